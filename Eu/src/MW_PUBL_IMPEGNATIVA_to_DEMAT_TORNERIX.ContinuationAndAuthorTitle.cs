/*
 * Writes parts of an HL7 v3 prescription document to the runtime's output writer, as a series of
 * start-element, attribute and end-element calls. WriteContinuationRepeatAndNoteLink writes nothing unless the barcode is exactly
 * 12 characters after whitespace normalisation. When it is, it writes three things in order: a
 * SUBJ entryRelationship holding a coded act whose code is "0" or "1", an optional repeatNumber,
 * and a COMP entryRelationship whose text points at the note identifier. Most values come from
 * child elements of the var_br node, found by atomized names in the runtime's name table. WriteAuthorTitleAndContacts takes
 * a smaller set of parameters and passes them on to WriteAuthorTitleAndContactsBody. Both methods write to the one shared
 * runtime.Output, so their elements appear wherever the caller's writer currently is.
 */
using System;
using System.IO;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
    // Methods
    private static void WriteContinuationRepeatAndNoteLink(XmlQueryRuntime runtime, XPathNavigator var_br, XPathNavigator var_motivo_senza_TDL, XPathNavigator var_nota_cuf_1, XPathNavigator var_assistito_asl, XPathNavigator var_assistito_provincia, XPathNavigator var_codice_regione_di_convenzione, XPathNavigator var_codice_asl_di_convenzione, XPathNavigator var_nome_regione, XPathNavigator var_id_univoco_del_documento, XPathNavigator var_id_univoco_delle_revisioni, XPathNavigator var_descrizione_generatore_identificativo_impegnativa, XPathNavigator var_catalogo_accertamenti_nome, XPathNavigator var_catalogo_accertamenti_versione, XPathNavigator var_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator var_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator var_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator var_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator var_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator var_descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator var_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator var_descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator var_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator var_descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator var_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator var_descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator var_OID_HL7_IT_codice_fiscale, XPathNavigator var_OID_HL7_IT_codice_regionale_mmg, XPathNavigator var_OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator var_codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator var_codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator var_codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator var_codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator var_codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator var_OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator var_identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator var_OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator var_tipologia_della_prescrizione_codice, XPathNavigator var_tipologia_della_prescrizione_descrizione, XPathNavigator var_tipologia_della_ricetta_codice, XPathNavigator var_tipologia_della_ricetta_descrizione, XPathNavigator var_tipologia_della_ricetta_amb_dom, XPathNavigator var_urgenza_della_prestazione_codice, XPathNavigator var_urgenza_della_prestazione_descrizione, XPathNavigator var_urgenza_della_prestazione_translation_codice, XPathNavigator var_urgenza_della_prestazione_translation_descrizione, XPathNavigator var_confidentiality_code, XPathNavigator var_data_compilazione, XPathNavigator var_ora_compilazione, XPathNavigator var_offset_rispetto_ora_di_greenwich, XPathNavigator var_medico_codice_regionale_mmg, XPathNavigator var_medico_codice_fiscale, XPathNavigator var_referring_doctor_contratto, XPathNavigator var_code_specializzazione, XPathNavigator var_code_specializzazione_displayname, XPathNavigator var_titolare_codice_fiscale, XPathNavigator var_tipo_impegnativa, XPathNavigator var_sintesi, XPathNavigator var_motivo, XPathNavigator var_oscurata, XPathNavigator var_DescrizioneDiagnosi, XPathNavigator var_CodDiagnosi, XPathNavigator var_tipo_di_prescrizione, XPathNavigator var_is_trasporto, XPathNavigator var_piano_AIFA, XPathNavigator var_assistito_regione, XPathNavigator var_barcode, XPathNavigator var_riquadro_numero_esenzione, XPathNavigator var_codice_mw_esenzione, XPathNavigator var_descrizione_mw_esenzione, XPathNavigator var_otto_per_regione, XPathNavigator var_codice_regionale_esenzione, XPathNavigator var_codice_nazionale_esenzione, XPathNavigator var_codice_esenzione, XPathNavigator var_codesystem_esenzione, XPathNavigator var_nota_cuf_2, XPathNavigator var_n_prescrizione_2, XPathNavigator var_id_item_farmaco_2, XPathNavigator var_id_item_farmaco_2_nota, XPathNavigator var_codice_aic_farmaco, XPathNavigator var_descrizione_farmaco_ap, XPathNavigator var_descrizione_farmaco, XPathNavigator var_descrizione_farmaco_nc, XPathNavigator var_codice_atc_principio_attivo, XPathNavigator var_non_sostituibile, XPathNavigator var_motivo_per_non_sostituibile, XPathNavigator var_codice_gruppo_equivalenza, XPathNavigator var_io_id_prescrizione_farmaco, XPathNavigator var_confezioni_quantita, XPathNavigator var_prescrizioni_numero_ripetibilita, double var_num_riga, XPathNavigator var_nota_cuf, XPathNavigator var_dpp_dopo2, XPathNavigator var_dpp_dopo3, XPathNavigator var_codice_nota_AIFA, XPathNavigator var_io_id_problema, XPathNavigator var_codice_icd9_cm_problema_mw, XPathNavigator var_codice_icd9_cm)
    {
        // Three separate iterators are needed because each scan of var_br's children starts from
        // the beginning. iter2 is used up by its MoveNext, so it cannot be reused for the second
        // read of the same child. The default values only become usable after Create is called on
        // them.
        ElementContentIterator iter = default(ElementContentIterator), iter2 = default(ElementContentIterator), iter3 = default(ElementContentIterator);
        // This is the runtime's only writer, and everything below is appended at its current
        // position. The caller must therefore have an element open that can take these
        // entryRelationship and repeatNumber children.
        XmlQueryOutput output = runtime.Output;
        // NormalizeSpace trims both ends and collapses inner whitespace runs to one space. For
        // example, "  ABCDEFGHIJKL  " becomes 12 characters and passes. "ABCDEF GHIJKL" stays 13
        // characters, so nothing is written. That includes the note link further down.
        if (XsltFunctions.NormalizeSpace(var_barcode.Value).Length == 12)
        {
            // The checked WriteStartElement lets the writer bind prefix p to the epre namespace.
            // The default-namespace declaration makes the empty-prefix act and code below resolve
            // to urn:hl7-org:v3. Every namespace declaration and attribute has to be written
            // before StartElementContentUnchecked, because once content has started the writer no
            // longer accepts attributes for that element.
            output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
            output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
            output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            output.WriteStartAttributeUnchecked("typeCode");
            output.WriteStringUnchecked("SUBJ");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("", "act", "urn:hl7-org:v3");
            output.WriteStartAttributeUnchecked("moodCode");
            output.WriteStringUnchecked("EVN");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("classCode");
            output.WriteStringUnchecked("ACT");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // codeSystem and displayName are fixed strings here; only the code attribute depends
            // on the input.
            output.WriteStartElementUnchecked("", "code", "urn:hl7-org:v3");
            output.WriteStartAttributeUnchecked("codeSystem");
            output.WriteStringUnchecked("2.16.840.1.113883.2.9.2.90.4.99.02");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("displayName");
            output.WriteStringUnchecked("TDL");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("code");
            // Walks the child elements of var_br whose local name and namespace are the atomized
            // entries 128 and 1 of the runtime's name table.
            iter.Create(var_br, runtime.GetAtomizedName(128), runtime.GetAtomizedName(1));
            // The code stays "0" when no such child exists, or when none of them has the exact
            // value "true". The check is ordinal and case-sensitive, with no trimming. For
            // example, children "false" then "true" give "1" on the second pass. A single child "
            // true" or "TRUE" leaves "0".
            string code = "0";
            while (iter.MoveNext())
            {
                if (string.Equals(iter.Current.Value, "true"))
                {
                    code = "1";
                    // The first match is enough, so later children are not read.
                    break;
                }
            }
            // TextRtfConstruction wraps the string in a text-only tree fragment tied to the given
            // base URI. Value returns the same "0" or "1", which becomes the attribute text.
            output.WriteStringUnchecked(runtime.TextRtfConstruction(code, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // The elements are closed in reverse order of opening: code, then act. The plain
            // WriteEndElement then closes the entryRelationship that the checked WriteStartElement
            // opened.
            output.WriteEndElementUnchecked("", "code", "urn:hl7-org:v3");
            output.WriteEndElementUnchecked("", "act", "urn:hl7-org:v3");
            output.WriteEndElement();
            // Only the first child matching atomized names 126 and 1 counts. Any later children
            // with the same name are ignored.
            iter2.Create(var_br, runtime.GetAtomizedName(126), runtime.GetAtomizedName(1));
            // If the child is missing, string.Empty is used. A whitespace-only value normalises to
            // length 0. Both cases skip repeatNumber entirely, with no empty element.
            if (XsltFunctions.NormalizeSpace(iter2.MoveNext() ? iter2.Current.Value : string.Empty).Length > 0)
            {
                // repeatNumber goes in the default HL7 namespace as a sibling of the first
                // entryRelationship. It declares xsi and p again itself.
                output.WriteStartElement("", "repeatNumber", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                output.WriteNamespaceDeclarationUnchecked("p", "urn:hl7-org:v3epre");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("", "high", "urn:hl7-org:v3");
                output.WriteStartAttributeUnchecked("value");
                // Scans again from the start because iter2 has already moved past the child. The
                // value is written raw, without normalisation. For example, "  2 " passes the
                // length test as "2" but is written as "  2 ".
                iter3.Create(var_br, runtime.GetAtomizedName(126), runtime.GetAtomizedName(1));
                output.WriteStringUnchecked(iter3.MoveNext() ? iter3.Current.Value : string.Empty);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("", "high", "urn:hl7-org:v3");
                output.WriteEndElement();
            }
            output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
            output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
            output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            output.WriteStartAttributeUnchecked("typeCode");
            output.WriteStringUnchecked("COMP");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // Unlike the first act, this act and its children sit in the epre namespace under
            // prefix p.
            output.WriteStartElementUnchecked("p", "act", "urn:hl7-org:v3epre");
            output.WriteStartAttributeUnchecked("moodCode");
            output.WriteStringUnchecked("EVN");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("classCode");
            output.WriteStringUnchecked("ACT");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("p", "id", "urn:hl7-org:v3epre");
            output.StartElementContentUnchecked();
            // The id text is a fixed string, so every call writes the same identifier.
            output.WriteStringUnchecked("idc1");
            output.WriteEndElementUnchecked("p", "id", "urn:hl7-org:v3epre");
            // Every attribute of this code element is a constant: the LOINC code, the code-system
            // identifier, its name and the version.
            output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
            output.WriteStartAttributeUnchecked("code");
            output.WriteStringUnchecked("48767-8");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("codeSystem");
            output.WriteStringUnchecked("2.16.840.1.113883.6.1");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("codeSystemName");
            output.WriteStringUnchecked("LOINC");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("codeSystemVersion");
            output.WriteStringUnchecked("2.19");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
            output.WriteStartElementUnchecked("p", "text", "urn:hl7-org:v3epre");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
            output.WriteStartAttributeUnchecked("value");
            // The reference value is the note identifier copied as is. An empty value produces an
            // empty value attribute, not a missing one.
            output.WriteStringUnchecked(var_id_item_farmaco_2_nota.Value);
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
            output.WriteEndElementUnchecked("p", "text", "urn:hl7-org:v3epre");
            output.WriteEndElementUnchecked("p", "act", "urn:hl7-org:v3epre");
            // Closes the COMP entryRelationship. After this, the writer is back at the nesting
            // level it had when WriteContinuationRepeatAndNoteLink was entered.
            output.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes nothing itself: all output comes from WriteAuthorTitleAndContactsBody, which shares the same runtime writer.
    /// </summary>
    private static void WriteAuthorTitleAndContacts(XmlQueryRuntime runtime, XPathNavigator var_br, XPathNavigator var_piano_AIFA, XPathNavigator var_is_trasporto, XPathNavigator var_tipo_di_prescrizione, XPathNavigator var_CodDiagnosi, XPathNavigator var_DescrizioneDiagnosi, XPathNavigator var_oscurata, XPathNavigator var_motivo, XPathNavigator var_sintesi, XPathNavigator var_tipo_impegnativa, XPathNavigator var_titolare_codice_fiscale, XPathNavigator var_code_specializzazione_displayname, XPathNavigator var_code_specializzazione, XPathNavigator var_referring_doctor_contratto, XPathNavigator var_medico_codice_fiscale, XPathNavigator var_medico_codice_regionale_mmg, XPathNavigator var_offset_rispetto_ora_di_greenwich, XPathNavigator var_ora_compilazione, XPathNavigator var_data_compilazione, XPathNavigator var_confidentiality_code, XPathNavigator var_urgenza_della_prestazione_translation_descrizione, XPathNavigator var_urgenza_della_prestazione_translation_codice, XPathNavigator var_urgenza_della_prestazione_descrizione, XPathNavigator var_urgenza_della_prestazione_codice, XPathNavigator var_tipologia_della_ricetta_amb_dom, XPathNavigator var_tipologia_della_ricetta_descrizione, XPathNavigator var_tipologia_della_ricetta_codice, XPathNavigator var_tipologia_della_prescrizione_descrizione, XPathNavigator var_tipologia_della_prescrizione_codice, XPathNavigator var_OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator var_identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator var_OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator var_codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator var_codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator var_codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator var_codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator var_codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator var_OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator var_OID_HL7_IT_codice_regionale_mmg, XPathNavigator var_OID_HL7_IT_codice_fiscale, XPathNavigator var_descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator var_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator var_descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator var_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator var_descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator var_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator var_descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator var_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator var_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator var_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator var_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator var_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator var_catalogo_accertamenti_versione, XPathNavigator var_catalogo_accertamenti_nome, XPathNavigator var_descrizione_generatore_identificativo_impegnativa, XPathNavigator var_id_univoco_delle_revisioni, XPathNavigator var_id_univoco_del_documento, XPathNavigator var_nome_regione, XPathNavigator var_codice_asl_di_convenzione, XPathNavigator var_codice_regione_di_convenzione)
    {
        // Every argument is an XPathNavigator, so swapping two of them would compile without
        // error. Here, after var_br, they are passed in the reverse of this method's own parameter order.
        // That matches the order WriteContinuationRepeatAndNoteLink lists them in, from var_codice_regione_di_convenzione through
        // var_piano_AIFA.
        WriteAuthorTitleAndContactsBody(runtime, var_br, var_codice_regione_di_convenzione, var_codice_asl_di_convenzione, var_nome_regione, var_id_univoco_del_documento, var_id_univoco_delle_revisioni, var_descrizione_generatore_identificativo_impegnativa, var_catalogo_accertamenti_nome, var_catalogo_accertamenti_versione, var_codice_LOINC_relativo_alla_prescrizione_farmaceutica, var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, var_codice_LOINC_relativo_alla_prescrizione_specialistica, var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, var_codice_LOINC_relativo_alla_prescrizione_di_ricovero, var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, var_codice_LOINC_relativo_alla_prescrizione_riabilitativa, var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, var_codice_LOINC_relativo_a_presidi_e_ausili, var_descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, var_codice_LOINC_relativo_a_richiesta_trasporto, var_descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, var_codice_LOINC_relativo_a_section_Esenzioni, var_descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, var_codice_LOINC_relativo_a_section_Prescrizioni, var_descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, var_OID_HL7_IT_codice_fiscale, var_OID_HL7_IT_codice_regionale_mmg, var_OID_HL7_IT_codeSystem_esenzioni_regionali, var_OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, var_codeSystemVersion_catalogo_prestazioni_specialistiche, var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, var_codeSystemVersion_catalogo_locale_prestazioni_riabilitative, var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, var_codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, var_codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, var_codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, var_OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, var_identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, var_OID_HL7_IT_codeSystem_note_AIFA, var_tipologia_della_prescrizione_codice, var_tipologia_della_prescrizione_descrizione, var_tipologia_della_ricetta_codice, var_tipologia_della_ricetta_descrizione, var_tipologia_della_ricetta_amb_dom, var_urgenza_della_prestazione_codice, var_urgenza_della_prestazione_descrizione, var_urgenza_della_prestazione_translation_codice, var_urgenza_della_prestazione_translation_descrizione, var_confidentiality_code, var_data_compilazione, var_ora_compilazione, var_offset_rispetto_ora_di_greenwich, var_medico_codice_regionale_mmg, var_medico_codice_fiscale, var_referring_doctor_contratto, var_code_specializzazione, var_code_specializzazione_displayname, var_titolare_codice_fiscale, var_tipo_impegnativa, var_sintesi, var_motivo, var_oscurata, var_DescrizioneDiagnosi, var_CodDiagnosi, var_tipo_di_prescrizione, var_is_trasporto, var_piano_AIFA);
    }
}
