/*
 * Writes up to four optional HL7 v3 entryRelationship elements for one referral item at the
 * current position of the runtime's output: a supply holding the session count, a reason
 * observation holding the diagnosis code, a referral encounter for the access type, and a
 * procedure holding the prescribability note with its optional texts. WriteExamEntryRelationships takes the full set of
 * navigators and forwards every one of them to WriteExamEntryRelationshipsBody, which does all the writing. Each block in it
 * checks its own gating value against the empty string and writes nothing when that value is
 * empty. Any mix of zero to four entries can therefore appear, always in the order sessions,
 * diagnosis, access type, note.
 */
#pragma warning disable 1591


    using System;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml;
    using System.Xml.Xsl.Qil;
    
    public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
    {
        /// <summary>
        /// Hands every navigator it receives to WriteExamEntryRelationshipsBody unchanged and
        /// writes nothing itself, so all output for these entries comes from WriteExamEntryRelationshipsBody. Each navigator
        /// that it reads must be non-null, because it reads its Value with no check and a null
        /// would throw NullReferenceException.
        /// </summary>
        private static void WriteExamEntryRelationships(XmlQueryRuntime runtime, XPathNavigator DescrizioneTipoAccesso, XPathNavigator CodTipoAccesso, XPathNavigator codice_icd9_cm, XPathNavigator codice_icd9_cm_problema_mw, XPathNavigator io_id_problema, XPathNavigator prescrizioni_quantita, XPathNavigator numero_sedute, XPathNavigator quantita, XPathNavigator io_id_prescrizione_accertamento, XPathNavigator prescrivibilita_patologia, XPathNavigator prescrivibilita_erogabilita, XPathNavigator prescrivibilita_appropriatezza, XPathNavigator prescrivibilita_nota, XPathNavigator nota_locale_prestazione, XPathNavigator descrizione_locale_prestazione, XPathNavigator codice_locale_prestazione, XPathNavigator codice_mw_prestazione, XPathNavigator id_item_prescrizione_2, XPathNavigator n_prescrizione_2, XPathNavigator codesystem_esenzione, XPathNavigator codice_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_regionale_esenzione, XPathNavigator otto_per_regione, XPathNavigator descrizione_mw_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator riquadro_numero_esenzione, XPathNavigator barcode, XPathNavigator assistito_regione, XPathNavigator piano_AIFA, XPathNavigator is_trasporto, XPathNavigator tipo_di_prescrizione, XPathNavigator CodDiagnosi, XPathNavigator DescrizioneDiagnosi, XPathNavigator oscurata, XPathNavigator motivo, XPathNavigator sintesi, XPathNavigator tipo_impegnativa, XPathNavigator titolare_codice_fiscale, XPathNavigator code_specializzazione_displayname, XPathNavigator code_specializzazione, XPathNavigator referring_doctor_contratto, XPathNavigator medico_codice_fiscale, XPathNavigator medico_codice_regionale_mmg, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator ora_compilazione, XPathNavigator data_compilazione, XPathNavigator confidentiality_code, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator catalogo_accertamenti_versione, XPathNavigator catalogo_accertamenti_nome, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator id_univoco_delle_revisioni, XPathNavigator id_univoco_del_documento, XPathNavigator nome_regione, XPathNavigator codice_asl_di_convenzione, XPathNavigator codice_regione_di_convenzione, XPathNavigator assistito_provincia, XPathNavigator assistito_asl) {
            // The arguments are positional and follow WriteExamEntryRelationshipsBody's parameter order, not this method's. The first
            // nineteen keep the same order up to n_prescrizione_2, and after that the remaining
            // list is reversed (assistito_asl first, codesystem_esenzione last). A parameter added
            // or moved in either signature has to be matched here by position, or a value silently
            // reaches the wrong slot, because every parameter has the same XPathNavigator type and
            // the compiler cannot catch the swap.
            WriteExamEntryRelationshipsBody(runtime, DescrizioneTipoAccesso, CodTipoAccesso, codice_icd9_cm, codice_icd9_cm_problema_mw, io_id_problema, prescrizioni_quantita, numero_sedute, quantita, io_id_prescrizione_accertamento, prescrivibilita_patologia, prescrivibilita_erogabilita, prescrivibilita_appropriatezza, prescrivibilita_nota, nota_locale_prestazione, descrizione_locale_prestazione, codice_locale_prestazione, codice_mw_prestazione, id_item_prescrizione_2, n_prescrizione_2, assistito_asl, assistito_provincia, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, oscurata, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, is_trasporto, piano_AIFA, assistito_regione, barcode, riquadro_numero_esenzione, codice_mw_esenzione, descrizione_mw_esenzione, otto_per_regione, codice_regionale_esenzione, codice_nazionale_esenzione, codice_esenzione, codesystem_esenzione);
        }
        /// <summary>
        /// Emits the four conditional entries one after another into runtime.Output. The blocks are
        /// independent, and each opens and closes its own entryRelationship, so one missing value
        /// never suppresses another entry. Example: numero_sedute "0", DescrizioneDiagnosi filled,
        /// and DescrizioneTipoAccesso and prescrivibilita_nota empty gives exactly one
        /// entryRelationship, the RSON diagnosis one.
        /// </summary>
        private static void WriteExamEntryRelationshipsBody(XmlQueryRuntime runtime, XPathNavigator DescrizioneTipoAccesso, XPathNavigator CodTipoAccesso, XPathNavigator codice_icd9_cm, XPathNavigator codice_icd9_cm_problema_mw, XPathNavigator io_id_problema, XPathNavigator prescrizioni_quantita, XPathNavigator numero_sedute, XPathNavigator quantita, XPathNavigator io_id_prescrizione_accertamento, XPathNavigator prescrivibilita_patologia, XPathNavigator prescrivibilita_erogabilita, XPathNavigator prescrivibilita_appropriatezza, XPathNavigator prescrivibilita_nota, XPathNavigator nota_locale_prestazione, XPathNavigator descrizione_locale_prestazione, XPathNavigator codice_locale_prestazione, XPathNavigator codice_mw_prestazione, XPathNavigator id_item_prescrizione_2, XPathNavigator n_prescrizione_2, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator oscurata, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator is_trasporto, XPathNavigator piano_AIFA, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione) {
            // All writes below go through this one shared writer, so the element nesting depends
            // entirely on the order of the start and end calls that follow.
            XmlQueryOutput output = runtime.Output;
            // A session entry needs a non-empty value. The test is an exact string comparison, so
            // a value of only spaces counts as filled.
            if (!string.Equals(numero_sedute.Value, "")) {
                // A literal "0" also suppresses the entry, but the check is textual and the value
                // is never parsed as a number: "00", " 0" or "0.0" pass and are written as they
                // are. Example: "10" gives quantity value="10", while "" or "0" gives no entry at
                // all.
                if (!string.Equals(numero_sedute.Value, "0")) {
                    // The checked start call opens the wrapper at whatever point the caller left
                    // the output. It is paired with the checked WriteEndElement at the end of this
                    // block.
                    output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
                    // Every entryRelationship redeclares the default namespace and the xsi prefix
                    // on itself, because each entry is written as a standalone subtree. The
                    // elements themselves use the p prefix.
                    output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                    output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                    // typeCode COMP marks this supply as a component of the enclosing item. The
                    // value is fixed and does not come from input.
                    output.WriteStartAttributeUnchecked("typeCode");
                    output.WriteStringUnchecked("COMP");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // A supply with classCode SPLY and moodCode RQO is the requested supply. Only
                    // its quantity depends on input.
                    output.WriteStartElementUnchecked("p", "supply", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("classCode");
                    output.WriteStringUnchecked("SPLY");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("moodCode");
                    output.WriteStringUnchecked("RQO");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // This is a constant false flag written as an empty element with a single
                    // value attribute. The element name is kept exactly as spelled here, so a
                    // change of spelling changes the output.
                    output.WriteStartElementUnchecked("p", "indipendentInd", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("value");
                    output.WriteStringUnchecked("false");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("p", "indipendentInd", "urn:hl7-org:v3epre");
                    // The session count is the only input value in this entry. It goes out as an
                    // attribute with no content in the element.
                    output.WriteStartElementUnchecked("p", "quantity", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("value");
                    // The raw text of numero_sedute is copied verbatim, so any formatting in the
                    // source, such as leading zeros, reaches the output unchanged.
                    output.WriteStringUnchecked(numero_sedute.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("p", "quantity", "urn:hl7-org:v3epre");
                    output.WriteEndElementUnchecked("p", "supply", "urn:hl7-org:v3epre");
                    // Closes the entryRelationship opened by the checked start call. supply has
                    // already been closed explicitly above, so the nesting is balanced.
                    output.WriteEndElement();
                }
            }
            // Only the diagnosis description gates this entry. CodDiagnosi is not tested, so a
            // description without a code still produces the entry with an empty code attribute.
            if (!string.Equals(DescrizioneDiagnosi.Value, "")) {
                output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
                output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                output.WriteStartAttributeUnchecked("typeCode");
                // typeCode RSON links the observation as the reason for the prescription.
                output.WriteStringUnchecked("RSON");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // classCode OBS with moodCode EVN: the diagnosis is written as an observed event
                // that holds only a coded value.
                output.WriteStartElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("classCode");
                output.WriteStringUnchecked("OBS");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("moodCode");
                output.WriteStringUnchecked("EVN");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // The code element pairs a fixed code-system OID with the name ICD-9CM. Only code
                // and displayName come from input, so the diagnosis code is assumed to belong to
                // that system.
                output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("codeSystem");
                output.WriteStringUnchecked("2.16.840.1.113883.6.103");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemName");
                output.WriteStringUnchecked("ICD-9CM");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("code");
                // Code and description are written side by side from two separate navigators.
                // Nothing here checks that they describe the same diagnosis.
                output.WriteStringUnchecked(CodDiagnosi.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("displayName");
                output.WriteStringUnchecked(DescrizioneDiagnosi.Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
                // Closes this block's entryRelationship, after code and observation were closed
                // explicitly.
                output.WriteEndElement();
            }
            // As with the diagnosis, only the description gates this entry. CodTipoAccesso is
            // copied even when it is empty.
            if (!string.Equals(DescrizioneTipoAccesso.Value, "")) {
                output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
                output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                output.WriteStartAttributeUnchecked("typeCode");
                // typeCode REFR attaches the encounter as a reference, not as a component.
                output.WriteStringUnchecked("REFR");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // classCode ENC with moodCode INT writes the access type as an intended encounter.
                output.WriteStartElementUnchecked("p", "encounter", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("classCode");
                output.WriteStringUnchecked("ENC");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("moodCode");
                output.WriteStringUnchecked("INT");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // The code system is a fixed OID and is not derived from input. Input only
                // supplies the code and the displayName.
                output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("codeSystem");
                output.WriteStringUnchecked("2.16.840.1.113883.2.9.6.3.1.4");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("code");
                // A blank CodTipoAccesso next to a filled description yields code="" and no error.
                output.WriteStringUnchecked(CodTipoAccesso.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("displayName");
                output.WriteStringUnchecked(DescrizioneTipoAccesso.Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "encounter", "urn:hl7-org:v3epre");
                // Closes the access-type entryRelationship through the checked end call that pairs
                // with its opening.
                output.WriteEndElement();
            }
            // The note entry is gated on prescrivibilita_nota alone. The other three
            // prescribability values only add optional parts inside it and never create the entry
            // by themselves. Example: nota empty and patologia filled writes nothing for this
            // block.
            if (!string.Equals(prescrivibilita_nota.Value, "")) {
                output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
                output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                output.WriteStartAttributeUnchecked("typeCode");
                output.WriteStringUnchecked("REFR");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // No StartElementContentUnchecked follows the procedure attributes. The next child
                // is opened with the checked WriteStartElement, which runs through the writer's
                // state handling, not through the unchecked path.
                output.WriteStartElementUnchecked("p", "procedure", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("classCode");
                output.WriteStringUnchecked("OBS");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("moodCode");
                output.WriteStringUnchecked("EVN");
                output.WriteEndAttributeUnchecked();
                // The checked start and end pair is used for code because whether code gets
                // content depends on prescrivibilita_erogabilita below. The checked
                // WriteEndElement at the close of code handles both the empty case and the case
                // with content.
                output.WriteStartElement("p", "code", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("code");
                // The note value becomes the code attribute. No code system is written for it in
                // this entry.
                output.WriteStringUnchecked(prescrivibilita_nota.Value);
                output.WriteEndAttributeUnchecked();
                // When erogabilita is filled, code is switched to content mode and receives an
                // originalText child. When it is empty, code stays attribute-only and is closed as
                // an empty element.
                if (!string.Equals(prescrivibilita_erogabilita.Value, "")) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(prescrivibilita_erogabilita.Value);
                    output.WriteEndElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                }
                // Closes code whether or not originalText was added. This must run before text or
                // precondition are written, or they would nest inside code instead of sitting
                // beside it under procedure.
                output.WriteEndElement();
                // The appropriateness text becomes a direct text child of procedure, placed after
                // code. Empty values leave it out.
                if (!string.Equals(prescrivibilita_appropriatezza.Value, "")) {
                    output.WriteStartElementUnchecked("p", "text", "urn:hl7-org:v3epre");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(prescrivibilita_appropriatezza.Value);
                    output.WriteEndElementUnchecked("p", "text", "urn:hl7-org:v3epre");
                }
                // The pathology text sits three levels deep, in precondition, then criterion, then
                // text. The three elements are opened and closed together, so they appear only
                // when the value is filled.
                if (!string.Equals(prescrivibilita_patologia.Value, "")) {
                    output.WriteStartElementUnchecked("p", "precondition", "urn:hl7-org:v3epre");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("p", "criterion", "urn:hl7-org:v3epre");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("p", "text", "urn:hl7-org:v3epre");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(prescrivibilita_patologia.Value);
                    output.WriteEndElementUnchecked("p", "text", "urn:hl7-org:v3epre");
                    output.WriteEndElementUnchecked("p", "criterion", "urn:hl7-org:v3epre");
                    output.WriteEndElementUnchecked("p", "precondition", "urn:hl7-org:v3epre");
                }
                // procedure was opened with an unchecked call and is closed here with the matching
                // unchecked end call. Its children are always written in the order code, text,
                // precondition.
                output.WriteEndElementUnchecked("p", "procedure", "urn:hl7-org:v3epre");
                // Closes this block's entryRelationship. It is the last write in WriteExamEntryRelationshipsBody, so the output
                // returns to the same depth it had on entry.
                output.WriteEndElement();
            }
        }
    }
#pragma warning restore 1591
