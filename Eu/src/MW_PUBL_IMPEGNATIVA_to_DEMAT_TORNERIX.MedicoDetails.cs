/*
 * Appends three HL7 v3 elements describing the prescriber to the XSLT runtime's output, in this
 * order: realmCode, which carries the registration code; addr, which holds the county, street,
 * postal code and city; and telecom, which holds a phone value with a "+39|" prefix.
 * WriteMedicoDetails only forwards its navigators to WriteMedicoDetailsContent. The content writer
 * reads each value through XPathNavigator.Value and streams it straight into runtime.Output, the
 * one writer both methods share. Because that writer is a forward-only stream, the order of calls
 * is the structure of the result. Attributes must follow their element's start, content must
 * follow StartElementContentUnchecked, and every start needs its matching end.
 */
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;
public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
    /// <summary>
    /// Forwards every navigator unchanged to WriteMedicoDetailsContent, in a different positional
    /// order from its own parameter list. All parameters share the type XPathNavigator, so a
    /// swapped pair in either signature or in this call still compiles and silently writes the
    /// wrong value. When a parameter is added or moved, check both lists and this call argument by
    /// argument.
    /// </summary>
    private static void WriteMedicoDetails(XmlQueryRuntime runtime, XPathNavigator medico_cellulare, XPathNavigator medico_telefono, XPathNavigator medico_provincia, XPathNavigator medico_comune, XPathNavigator medico_cap, XPathNavigator medico_civico, XPathNavigator medico_via, XPathNavigator medico_iscrizione, XPathNavigator medico_titoli_professionali, XPathNavigator piano_AIFA, XPathNavigator is_trasporto, XPathNavigator tipo_di_prescrizione, XPathNavigator CodDiagnosi, XPathNavigator DescrizioneDiagnosi, XPathNavigator oscurata, XPathNavigator motivo, XPathNavigator sintesi, XPathNavigator tipo_impegnativa, XPathNavigator titolare_codice_fiscale, XPathNavigator code_specializzazione_displayname, XPathNavigator code_specializzazione, XPathNavigator referring_doctor_contratto, XPathNavigator medico_codice_fiscale, XPathNavigator medico_codice_regionale_mmg, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator ora_compilazione, XPathNavigator data_compilazione, XPathNavigator confidentiality_code, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator catalogo_accertamenti_versione, XPathNavigator catalogo_accertamenti_nome, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator id_univoco_delle_revisioni, XPathNavigator id_univoco_del_documento, XPathNavigator nome_regione, XPathNavigator codice_asl_di_convenzione, XPathNavigator codice_regione_di_convenzione) {
        WriteMedicoDetailsContent(runtime, medico_cellulare, medico_telefono, medico_provincia, medico_comune, medico_cap, medico_civico, medico_via, medico_iscrizione, medico_titoli_professionali, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, oscurata, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, is_trasporto, piano_AIFA);
    }

    /// <summary>
    /// Writes the three elements as siblings at the writer's current position, inside whatever
    /// element the caller has left open. Every navigator it dereferences must be non-null, or
    /// .Value throws a NullReferenceException partway through, leaving a half-written element in
    /// the output. Values are copied as strings with no trimming, escaping decisions or validation
    /// beyond what the writer itself does.
    /// </summary>
    private static void WriteMedicoDetailsContent(XmlQueryRuntime runtime, XPathNavigator medico_cellulare, XPathNavigator medico_telefono, XPathNavigator medico_provincia, XPathNavigator medico_comune, XPathNavigator medico_cap, XPathNavigator medico_civico, XPathNavigator medico_via, XPathNavigator medico_iscrizione, XPathNavigator medico_titoli_professionali, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator oscurata, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator is_trasporto, XPathNavigator piano_AIFA) {
        // Keeps one local reference to the runtime's writer, so every call below appends to the
        // same stream in sequence.
        XmlQueryOutput output = runtime.Output;

        // Top-level elements use the prefix "p" and repeat the default-namespace and xsi
        // declarations on each sibling, so each element carries its own namespace context.
        // Removing them from one element changes the namespaces in scope for its unprefixed
        // descendants and attributes.
        output.WriteStartElement("p", "realmCode", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // The codeSystem attribute is a fixed literal, the same for every prescriber. Only the
        // code attribute below varies with the input.
        output.WriteStartAttributeUnchecked("codeSystem");
        output.WriteStringUnchecked("2.16.840.1.113883.2.9.2.90.4.99.01");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("code");
        // Copies the registration code as is. An empty node value still writes the attribute, as
        // code="".
        output.WriteStringUnchecked(medico_iscrizione.Value);
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();

        // Opens the address container. Its four children below are written in a fixed order:
        // county, streetName, postalCode, city.
        output.WriteStartElement("p", "addr", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // Ends the attribute and namespace phase of addr. Anything written after this is child
        // content, so no further attributes or declarations can be added to addr.
        output.StartElementContentUnchecked();
        // Child elements use the Unchecked writers and name the same prefix and namespace already
        // declared on addr, so they inherit that context without redeclaring it.
        output.WriteStartElementUnchecked("p", "county", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(medico_provincia.Value);
        // The end call repeats the exact prefix, local name and namespace of the matching start;
        // these must stay identical if either side is renamed.
        output.WriteEndElementUnchecked("p", "county", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "streetName", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // streetName joins the street and the house number with a comma and a space. For example,
        // via "Via Roma" and civico "12" give "Via Roma, 12". The number lives only here; no
        // separate house-number element is written.
        output.WriteStringUnchecked(string.Concat(medico_via.Value, ", ", medico_civico.Value));
        output.WriteEndElementUnchecked("p", "streetName", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "postalCode", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(medico_cap.Value);
        output.WriteEndElementUnchecked("p", "postalCode", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "city", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(medico_comune.Value);
        output.WriteEndElementUnchecked("p", "city", "urn:hl7-org:v3epre");
        // Closes addr with the checked WriteEndElement, which pairs with the checked
        // WriteStartElement that opened it. The inner children were closed with their own
        // Unchecked end calls.
        output.WriteEndElement();

        // telecom carries a single value attribute and no child content.
        output.WriteStartElement("p", "telecom", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // The value attribute is opened before the branch so that exactly one of the two strings
        // below becomes its text.
        output.WriteStartAttributeUnchecked("value");
        // NormalizeSpace trims the value and collapses inner whitespace, so a landline made only
        // of spaces counts as absent. The test uses the normalized text, but the raw value is
        // written. For example, " 055 123 " passes the test and yields "+39| 055 123 " with its
        // spaces kept.
        if (XsltFunctions.NormalizeSpace(medico_telefono.Value).Length > 0) {
            output.WriteStringUnchecked(string.Concat("+39|", medico_telefono.Value));
        }
        // This condition is the exact complement of the one above, so exactly one branch runs.
        // When the landline is blank, the mobile number is used with the same prefix. If the
        // mobile is empty too, the attribute becomes just "+39|".
        if (XsltFunctions.NormalizeSpace(medico_telefono.Value).Length == 0) {
            output.WriteStringUnchecked(string.Concat("+39|", medico_cellulare.Value));
        }
        // Closes the attribute and then telecom. This is the last output of the method; the
        // caller's enclosing element stays open for whatever it writes next.
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
    }
}
