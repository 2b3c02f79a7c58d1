/*
 * Writes three sibling header elements (author, custodian and legalAuthenticator, in that order)
 * into the XSLT runtime's shared output writer. Their attribute values come from the string values
 * of the navigator parameters and from fixed literals. Every element is named with prefix p in the
 * urn:hl7-org:v3epre namespace, and each of the three top-level elements declares the default
 * urn:hl7-org:v3 and xsi namespaces itself. Control leaves the method twice: once to WriteAuthorTitleAndContacts while
 * assignedAuthor is still open, and once to WriteSubstitutedDoctor after legalAuthenticator has been closed. Both calls
 * receive the full parameter set. The compilation time string is built the same way in two places,
 * so author and legalAuthenticator always carry the same time value.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
    /// <summary>
    /// Writes at whatever position the output writer holds on entry, so the caller must have it
    /// inside element content, not in the middle of an attribute list. The navigators read here
    /// must not be null, because .Value is dereferenced with no check. They are data_compilazione,
    /// ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_fiscale,
    /// code_specializzazione, code_specializzazione_displayname, the two custodian values and
    /// OID_HL7_IT_codice_fiscale. The other parameters are only passed on. Adding or removing a
    /// parameter means editing both forwarding calls, which list them in reverse order.
    /// </summary>
    private static void WriteAuthorCustodianAuthenticator(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator oscurata, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator is_trasporto, XPathNavigator piano_AIFA)
    {
        // This one writer is shared with WriteAuthorTitleAndContacts and WriteSubstitutedDoctor, so everything the three methods emit ends up in
        // a single stream in call order.
        XmlQueryOutput output = runtime.Output;

        // author
        output.WriteStartElement("p", "author", "urn:hl7-org:v3epre");
        // The declarations sit on author itself because author, custodian and legalAuthenticator
        // are siblings, and a namespace declaration only reaches its own subtree. Each of the
        // three sections therefore repeats the same pair.
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // Ends the attribute phase of author. All attributes of an element must be written before
        // this call, and child elements only after it. The same attribute-then-content pattern
        // repeats for every element below.
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "time", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("value");
        // The value is a plain concatenation with no formatting or checks, and the literal plus
        // sign is the only separator added. For example, data_compilazione "A", ora_compilazione
        // "B" and offset "C" give "AB+C". An empty part simply vanishes, so an empty
        // ora_compilazione turns the same inputs into "A+C".
        output.WriteStringUnchecked(string.Concat(data_compilazione.Value, ora_compilazione.Value, "+", offset_rispetto_ora_di_greenwich.Value));
        output.WriteEndAttributeUnchecked();
        // time has no children, so starting its content and ending it straight away leaves an
        // empty element that carries only the value attribute.
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "time", "urn:hl7-org:v3epre");
        // Opened with the checked call and closed by the first of the two nameless WriteEndElement
        // calls after WriteAuthorTitleAndContacts. It therefore stays open while it runs.
        output.WriteStartElement("p", "assignedAuthor", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // The author's id takes its root and authority name from literals, with
        // medico_codice_fiscale as extension. The legalAuthenticator id further down takes its
        // root from OID_HL7_IT_codice_fiscale instead, though its extension is the same value.
        output.WriteStartElementUnchecked("p", "id", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("root");
        output.WriteStringUnchecked("2.16.840.1.113883.2.9.4.3.2");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("assigningAuthorityName");
        output.WriteStringUnchecked("Ministero Economia e Finanze");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("extension");
        output.WriteStringUnchecked(medico_codice_fiscale.Value);
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "id", "urn:hl7-org:v3epre");
        // Only code and displayName vary per document, taken from code_specializzazione and
        // code_specializzazione_displayname. The code system, its name and version 1.0 are fixed
        // literals.
        output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("code");
        output.WriteStringUnchecked(code_specializzazione.Value);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("codeSystem");
        output.WriteStringUnchecked("2.16.840.1.113883.2.9.5.1.111");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("codeSystemName");
        output.WriteStringUnchecked("Estensione Vocabolario RoleCode");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("codeSystemVersion");
        output.WriteStringUnchecked("1.0");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("displayName");
        output.WriteStringUnchecked(code_specializzazione_displayname.Value);
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
        // Opened and closed around its single id child before WriteAuthorTitleAndContacts is called, so nothing written
        // during that call can end up inside representedOrganization.
        output.WriteStartElementUnchecked("p", "representedOrganization", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "id", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("root");
        output.WriteStringUnchecked("2.16.840.1.113883.2.9.4.1.1");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("assigningAuthorityName");
        output.WriteStringUnchecked("Ministero della Salute");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("extension");
        // Reuses the custodian identifier as the extension, so the author's organisation and the
        // custodian always carry the same number. Here the root is a literal, while the custodian
        // takes its root from
        // OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale.
        output.WriteStringUnchecked(identificativo_organizzazione_incaricata_della_custodia_del_documento_originale.Value);
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "id", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "representedOrganization", "urn:hl7-org:v3epre");
        // Made while assignedAuthor is still open, so anything emitted during the call becomes
        // content of assignedAuthor, placed after representedOrganization. After runtime and
        // current, the arguments are this method's own parameters from piano_AIFA back to
        // codice_regione_di_convenzione, which is reverse declaration order.
        WriteAuthorTitleAndContacts(runtime, current, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione);
        // A nameless WriteEndElement closes the innermost open element, so this one closes
        // assignedAuthor and the next closes author. The pairing relies on the output being back
        // at the same nesting depth when WriteAuthorTitleAndContacts returns.
        output.WriteEndElement();
        output.WriteEndElement();

        // custodian
        output.WriteStartElement("p", "custodian", "urn:hl7-org:v3epre");
        // custodian opens a fresh subtree, so it needs its own copy of both namespace
        // declarations. It reads only the two custodian parameters.
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "assignedCustodian", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // The nesting runs custodian, assignedCustodian, representedCustodianOrganization, id. The
        // inner three are closed by name in exactly the reverse order of opening, and the closing
        // sequence must keep mirroring the opening one.
        output.WriteStartElementUnchecked("p", "representedCustodianOrganization", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "id", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("root");
        // Both root and extension come from parameters here. The attributes are written root,
        // extension, assigningAuthorityName, an order that differs from the author's ids, which
        // write assigningAuthorityName before extension.
        output.WriteStringUnchecked(OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale.Value);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("extension");
        output.WriteStringUnchecked(identificativo_organizzazione_incaricata_della_custodia_del_documento_originale.Value);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("assigningAuthorityName");
        output.WriteStringUnchecked("Ministero della Salute");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "id", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "representedCustodianOrganization", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "assignedCustodian", "urn:hl7-org:v3epre");
        // Closes custodian, the only element still open from this section, because it was opened
        // with the checked WriteStartElement.
        output.WriteEndElement();

        // legalAuthenticator
        output.WriteStartElement("p", "legalAuthenticator", "urn:hl7-org:v3epre");
        // legalAuthenticator is a third sibling subtree and repeats the same default and xsi
        // namespace declarations.
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "time", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("value");
        // Same concatenation as the author time and reads the same three navigators. The two time
        // values in one output therefore cannot differ; with "A", "B" and "C" both read "AB+C".
        output.WriteStringUnchecked(string.Concat(data_compilazione.Value, ora_compilazione.Value, "+", offset_rispetto_ora_di_greenwich.Value));
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "time", "urn:hl7-org:v3epre");
        // signatureCode carries the fixed HL7 code S (signed) on every output; no parameter
        // affects it.
        output.WriteStartElementUnchecked("p", "signatureCode", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("code");
        output.WriteStringUnchecked("S");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "signatureCode", "urn:hl7-org:v3epre");
        // assignedEntity holds only the signer's id here. It is closed by name, and
        // legalAuthenticator is closed separately after it.
        output.WriteStartElementUnchecked("p", "assignedEntity", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // The signer id's extension is medico_codice_fiscale, the same value the author id uses,
        // so signer and author always share one tax code. The root comes from
        // OID_HL7_IT_codice_fiscale, and the authority name is a literal.
        output.WriteStartElementUnchecked("p", "id", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("root");
        output.WriteStringUnchecked(OID_HL7_IT_codice_fiscale.Value);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("extension");
        output.WriteStringUnchecked(medico_codice_fiscale.Value);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("assigningAuthorityName");
        output.WriteStringUnchecked("Ministero Economia e Finanze");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "id", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "assignedEntity", "urn:hl7-org:v3epre");
        // Closes legalAuthenticator, the element opened with the checked call. After this nothing
        // opened by this method remains open.
        output.WriteEndElement();
        // Gets the same reversed argument list as WriteAuthorTitleAndContacts. No element of this method is open during the
        // call, so its output follows legalAuthenticator directly at the caller's nesting level.
        WriteSubstitutedDoctor(runtime, current, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione);
    }
}
