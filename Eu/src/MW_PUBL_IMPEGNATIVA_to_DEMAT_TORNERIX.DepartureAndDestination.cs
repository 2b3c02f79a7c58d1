// This file contains auto-generated code.

using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {

    /// <summary>
    /// Writes one entryRelationship fragment to runtime.Output. The fragment holds an act with an
    /// ORG participant, and its participantRole carries an optional realmCode and a code, each
    /// filled from the first matching descendant of br. The method then calls WriteDepartureAddrAndTelecom and WriteDestinationParticipant. Only
    /// runtime and br are read here; every other parameter is passed through untouched.
    /// </summary>
    private static void WriteDepartureAndDestination(XmlQueryRuntime runtime, XPathNavigator br, XPathNavigator codesystem_esenzione, XPathNavigator codice_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_regionale_esenzione, XPathNavigator otto_per_regione, XPathNavigator descrizione_mw_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator riquadro_numero_esenzione, XPathNavigator barcode, XPathNavigator assistito_regione, XPathNavigator piano_AIFA, XPathNavigator is_trasporto, XPathNavigator tipo_di_prescrizione, XPathNavigator CodDiagnosi, XPathNavigator DescrizioneDiagnosi, XPathNavigator oscurata, XPathNavigator motivo, XPathNavigator sintesi, XPathNavigator tipo_impegnativa, XPathNavigator titolare_codice_fiscale, XPathNavigator code_specializzazione_displayname, XPathNavigator code_specializzazione, XPathNavigator referring_doctor_contratto, XPathNavigator medico_codice_fiscale, XPathNavigator medico_codice_regionale_mmg, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator ora_compilazione, XPathNavigator data_compilazione, XPathNavigator confidentiality_code, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator catalogo_accertamenti_versione, XPathNavigator catalogo_accertamenti_nome, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator id_univoco_delle_revisioni, XPathNavigator id_univoco_del_documento, XPathNavigator nome_regione, XPathNavigator codice_asl_di_convenzione, XPathNavigator codice_regione_di_convenzione, XPathNavigator assistito_provincia, XPathNavigator assistito_asl, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, XPathNavigator classCode, XPathNavigator n_prescrizione_2, XPathNavigator id_item_prescrizione_2, XPathNavigator codice_locale_prestazione, XPathNavigator io_id_problema, XPathNavigator codice_icd9_cm_problema_mw, XPathNavigator codice_icd9_cm, XPathNavigator AndataRitornoMW, XPathNavigator AndataRitornoCodice, XPathNavigator AndataRitornoDescrizione) {
        // Each of the five lookups below has its own set of five struct iterators, one per path
        // step. default(...) leaves them unset until Create is called, and each step is re-created
        // for every node that the step above yields.
        ElementContentIterator presenceStep1 = default(ElementContentIterator), presenceStep2 = default(ElementContentIterator), presenceStep3 = default(ElementContentIterator), presenceStep4 = default(ElementContentIterator), presenceStep5 = default(ElementContentIterator), realmCodeStep1 = default(ElementContentIterator), realmCodeStep2 = default(ElementContentIterator), realmCodeStep3 = default(ElementContentIterator), realmCodeStep4 = default(ElementContentIterator), realmCodeStep5 = default(ElementContentIterator), realmNameStep1 = default(ElementContentIterator), realmNameStep2 = default(ElementContentIterator), realmNameStep3 = default(ElementContentIterator), realmNameStep4 = default(ElementContentIterator), realmNameStep5 = default(ElementContentIterator), codeStep1 = default(ElementContentIterator), codeStep2 = default(ElementContentIterator), codeStep3 = default(ElementContentIterator), codeStep4 = default(ElementContentIterator), codeStep5 = default(ElementContentIterator), nameStep1 = default(ElementContentIterator), nameStep2 = default(ElementContentIterator), nameStep3 = default(ElementContentIterator), nameStep4 = default(ElementContentIterator), nameStep5 = default(ElementContentIterator);
        // One stop flag is shared by all five lookups. Each lookup resets it to false before it
        // starts, so a match in one search never cuts the next one short.
        bool found;
        // All writes go to this single XmlQueryOutput. Start and end calls must pair up exactly,
        // including those made inside WriteDepartureAddrAndTelecom and WriteDestinationParticipant, or the closing calls at the end of the method
        // close the wrong elements.
        XmlQueryOutput output = runtime.Output;
        // The checked WriteStartElement lets the writer finish any start tag the caller left open
        // before this element begins. Prefix p maps to urn:hl7-org:v3epre throughout.
        output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
        // The default namespace and the xsi prefix are declared on this fragment's root element.
        // Every element written below, including anything written during WriteDepartureAddrAndTelecom and WriteDestinationParticipant, is in their
        // scope without redeclaring them.
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // typeCode SUBJ with inversionInd true are HL7 v3 entryRelationship values. They are
        // constants here and never depend on br.
        output.WriteStartAttributeUnchecked("typeCode");
        output.WriteStringUnchecked("SUBJ");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("inversionInd");
        output.WriteStringUnchecked("true");
        output.WriteEndAttributeUnchecked();
        // The entryRelationship start tag is still open, so the checked call closes it before the
        // act element starts.
        output.WriteStartElement("p", "act", "urn:hl7-org:v3epre");
        // The act is always written in event mood (EVN) with class ACT, whatever br contains.
        output.WriteStartAttributeUnchecked("moodCode");
        output.WriteStringUnchecked("EVN");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("classCode");
        output.WriteStringUnchecked("ACT");
        output.WriteEndAttributeUnchecked();
        // Closes the act start tag so the participant element can be written with the unchecked
        // call, which does no state checking of its own.
        output.StartElementContentUnchecked();
        // Only an organisation participant is written here; typeCode is the constant ORG.
        output.WriteStartElementUnchecked("p", "participant", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("typeCode");
        output.WriteStringUnchecked("ORG");
        output.WriteEndAttributeUnchecked();
        // This call is checked because participantRole may receive either a realmCode child or,
        // when the realm value is empty, the code element directly. The writer closes this start
        // tag on whichever path runs.
        output.WriteStartElement("p", "participantRole", "urn:hl7-org:v3epre");
        // Every lookup walks the same four steps from br: child elements with atomized names 88,
        // 89, 90 and 98, all in the namespace at index 1. The lookups differ only in the name used
        // for the last step.
        presenceStep1.Create(br, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
        // Starts empty so that, if no path matches at all, the realmCode element is skipped rather
        // than written with empty attributes.
        string realmValue = "";
        // Reset here and again before each later lookup.
        found = false;
        // The !found guard on every loop level stops the whole search at the first match in
        // document order. Once found is set, every enclosing loop exits on its next test.
        while (!found && presenceStep1.MoveNext())
        {
            // Created anew for each node of the step above, so the search covers every branch and
            // not just the first child at each level.
            presenceStep2.Create(presenceStep1.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
            while (!found && presenceStep2.MoveNext())
            {
                presenceStep3.Create(presenceStep2.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                while (!found && presenceStep3.MoveNext())
                {
                    presenceStep4.Create(presenceStep3.Current, runtime.GetAtomizedName(98), runtime.GetAtomizedName(1));
                    while (!found && presenceStep4.MoveNext())
                    {
                        // The last step is tested with if, not while, so only the first step-5
                        // child of each step-4 element is examined. Example: a step-4 element with
                        // two such children holding A and B yields A. A step-4 element with none
                        // leaves found false, and the loop moves on to the next step-4 sibling.
                        presenceStep5.Create(presenceStep4.Current, runtime.GetAtomizedName(99), runtime.GetAtomizedName(1));
                        if (presenceStep5.MoveNext())
                        {
                            // Value is the node's string value: the concatenation of all its
                            // descendant text.
                            realmValue = presenceStep5.Current.Value;
                            found = true;
                        }
                    }
                }
            }
        }
        // This tests length, not null, because realmValue is never null. An element that is
        // present but has empty text counts as absent. A single space (length 1) still produces a
        // realmCode element.
        if (realmValue.Length > 0)
        {
            // Ends the participantRole start tag so realmCode can use the unchecked writer. This
            // call runs only in this branch, which is why the code element below uses the checked
            // WriteStartElement.
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("p", "realmCode", "urn:hl7-org:v3epre");
            output.WriteStartAttributeUnchecked("code");
            // Repeats the presence check's five-step walk with the same names 88, 89, 90, 98 and
            // 99. It therefore returns the same first match that made realmValue non-empty.
            realmCodeStep1.Create(br, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
            string realmCode = "";
            found = false;
            while (!found && realmCodeStep1.MoveNext())
            {
                realmCodeStep2.Create(realmCodeStep1.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
                while (!found && realmCodeStep2.MoveNext())
                {
                    realmCodeStep3.Create(realmCodeStep2.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                    while (!found && realmCodeStep3.MoveNext())
                    {
                        realmCodeStep4.Create(realmCodeStep3.Current, runtime.GetAtomizedName(98), runtime.GetAtomizedName(1));
                        while (!found && realmCodeStep4.MoveNext())
                        {
                            realmCodeStep5.Create(realmCodeStep4.Current, runtime.GetAtomizedName(99), runtime.GetAtomizedName(1));
                            if (realmCodeStep5.MoveNext())
                            {
                                realmCode = realmCodeStep5.Current.Value;
                                found = true;
                            }
                        }
                    }
                }
            }
            // Written inside the code attribute opened above. The attribute value is exactly the
            // found text, with no trimming.
            output.WriteStringUnchecked(realmCode);
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("codeSystem");
            // Fixed code system identifier for the realm code; it is not read from br.
            output.WriteStringUnchecked("2.16.840.1.113883.2.9.2.90.4.99.11");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("displayName");
            // Uses the same four-step prefix, but the last step uses name 100. If the first step-4
            // element has a name-99 child but no name-100 child, the display name comes from a
            // later step-4 element than the code.
            realmNameStep1.Create(br, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
            string realmDisplayName = "";
            found = false;
            while (!found && realmNameStep1.MoveNext())
            {
                realmNameStep2.Create(realmNameStep1.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
                while (!found && realmNameStep2.MoveNext())
                {
                    realmNameStep3.Create(realmNameStep2.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                    while (!found && realmNameStep3.MoveNext())
                    {
                        realmNameStep4.Create(realmNameStep3.Current, runtime.GetAtomizedName(98), runtime.GetAtomizedName(1));
                        while (!found && realmNameStep4.MoveNext())
                        {
                            realmNameStep5.Create(realmNameStep4.Current, runtime.GetAtomizedName(100), runtime.GetAtomizedName(1));
                            if (realmNameStep5.MoveNext())
                            {
                                realmDisplayName = realmNameStep5.Current.Value;
                                found = true;
                            }
                        }
                    }
                }
            }
            // Empty when no path ends in a name-100 element. The displayName attribute is then
            // written with an empty value rather than left out.
            output.WriteStringUnchecked(realmDisplayName);
            output.WriteEndAttributeUnchecked();
            // realmCode has no child content, but this call is still needed to close its start tag
            // before the end tag is written.
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("p", "realmCode", "urn:hl7-org:v3epre");
        }
        // Written whether or not realmCode was. Both code and displayName attributes are always
        // written, even when they end up empty.
        output.WriteStartElement("p", "code", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("code");
        // Same prefix walk, with 101 as the last step. This search is independent of the realm
        // lookups, so a br with no realm data can still yield a code.
        codeStep1.Create(br, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
        // Stays empty when nothing matches, which gives code="" in the output.
        string codeValue = "";
        found = false;
        while (!found && codeStep1.MoveNext())
        {
            codeStep2.Create(codeStep1.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
            while (!found && codeStep2.MoveNext())
            {
                codeStep3.Create(codeStep2.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                while (!found && codeStep3.MoveNext())
                {
                    codeStep4.Create(codeStep3.Current, runtime.GetAtomizedName(98), runtime.GetAtomizedName(1));
                    while (!found && codeStep4.MoveNext())
                    {
                        // As in the other lookups, only the first name-101 child of each step-4
                        // element is taken.
                        codeStep5.Create(codeStep4.Current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(1));
                        if (codeStep5.MoveNext())
                        {
                            codeValue = codeStep5.Current.Value;
                            found = true;
                        }
                    }
                }
            }
        }
        output.WriteStringUnchecked(codeValue);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("codeSystem");
        // Fixed code system identifier for this code, different from the realm one and not read
        // from br.
        output.WriteStringUnchecked("2.16.840.1.113883.2.9.2.90.4.99.09");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("displayName");
        // The code's display name uses 102 as the last step. Like the realm display name, it may
        // come from a different step-4 element than codeValue.
        nameStep1.Create(br, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
        string codeDisplayName = "";
        found = false;
        while (!found && nameStep1.MoveNext())
        {
            nameStep2.Create(nameStep1.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
            while (!found && nameStep2.MoveNext())
            {
                nameStep3.Create(nameStep2.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                while (!found && nameStep3.MoveNext())
                {
                    nameStep4.Create(nameStep3.Current, runtime.GetAtomizedName(98), runtime.GetAtomizedName(1));
                    while (!found && nameStep4.MoveNext())
                    {
                        nameStep5.Create(nameStep4.Current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(1));
                        if (nameStep5.MoveNext())
                        {
                            codeDisplayName = nameStep5.Current.Value;
                            found = true;
                        }
                    }
                }
            }
        }
        // Written verbatim; empty if no name-102 element was found.
        output.WriteStringUnchecked(codeDisplayName);
        output.WriteEndAttributeUnchecked();
        // The checked WriteEndElement closes the contentless code element, finishing its start tag
        // first.
        output.WriteEndElement();
        // Called while participantRole is the innermost open element. The arguments are forwarded
        // in exactly the reverse order of this method's own parameter list, so any change to
        // either list must keep the positions aligned.
        WriteDepartureAddrAndTelecom(runtime, br, AndataRitornoDescrizione, AndataRitornoCodice, AndataRitornoMW, codice_icd9_cm, codice_icd9_cm_problema_mw, io_id_problema, codice_locale_prestazione, id_item_prescrizione_2, n_prescrizione_2, classCode, codeSystemVersion_catalogo_locale_prestazioni, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, assistito_asl, assistito_provincia, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, oscurata, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, is_trasporto, piano_AIFA, assistito_regione, barcode, riquadro_numero_esenzione, codice_mw_esenzione, descrizione_mw_esenzione, otto_per_regione, codice_regionale_esenzione, codice_nazionale_esenzione, codice_esenzione, codesystem_esenzione);
        // Closes participantRole. This is correct only if the call above leaves the elements it
        // opens balanced.
        output.WriteEndElement();
        // Closes participant, after which the act is again the innermost open element.
        output.WriteEndElementUnchecked("p", "participant", "urn:hl7-org:v3epre");
        // Called with the same reversed argument list as WriteDepartureAddrAndTelecom, but now with the act as the open
        // element, after the participant.
        WriteDestinationParticipant(runtime, br, AndataRitornoDescrizione, AndataRitornoCodice, AndataRitornoMW, codice_icd9_cm, codice_icd9_cm_problema_mw, io_id_problema, codice_locale_prestazione, id_item_prescrizione_2, n_prescrizione_2, classCode, codeSystemVersion_catalogo_locale_prestazioni, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, assistito_asl, assistito_provincia, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, oscurata, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, is_trasporto, piano_AIFA, assistito_regione, barcode, riquadro_numero_esenzione, codice_mw_esenzione, descrizione_mw_esenzione, otto_per_regione, codice_regionale_esenzione, codice_nazionale_esenzione, codice_esenzione, codesystem_esenzione);
        // Closes the act. The next call closes entryRelationship, ending the fragment at the same
        // nesting depth where it began.
        output.WriteEndElement();
        output.WriteEndElement();
    }
}
