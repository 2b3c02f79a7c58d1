public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
    /// <summary>
    /// Writes four fixed-order header elements of an XML document to the transform's output stream:
    /// confidentialityCode, languageCode, setId and versionNumber. Only three of the many navigator
    /// parameters are read here: confidentiality_code,
    /// descrizione_generatore_identificativo_impegnativa and id_univoco_delle_revisioni. Every
    /// parameter, including those three, is then passed unchanged to WriteRecordTarget, which
    /// writes into the same output. The elements therefore always come before anything the
    /// continuation writes. Each element is built in the same steps: start tag, namespace
    /// declarations, attributes one by one, then an end tag.
    /// </summary>
    private static void WriteHeaderCodes(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, System.Xml.XPath.XPathNavigator codice_regione_di_convenzione, System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, System.Xml.XPath.XPathNavigator nome_regione, System.Xml.XPath.XPathNavigator id_univoco_del_documento, System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, System.Xml.XPath.XPathNavigator confidentiality_code, System.Xml.XPath.XPathNavigator data_compilazione, System.Xml.XPath.XPathNavigator ora_compilazione, System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, System.Xml.XPath.XPathNavigator medico_codice_fiscale, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator code_specializzazione, System.Xml.XPath.XPathNavigator code_specializzazione_displayname, System.Xml.XPath.XPathNavigator titolare_codice_fiscale, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator sintesi, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator oscurata, System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, System.Xml.XPath.XPathNavigator CodDiagnosi, System.Xml.XPath.XPathNavigator tipo_di_prescrizione, System.Xml.XPath.XPathNavigator is_trasporto, System.Xml.XPath.XPathNavigator piano_AIFA)
    {
        // All writes below go to this one XmlQueryOutput, so document order is exactly call order.
        // Moving a block changes the element order in the produced header.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;

        // The element gets the prefix p in the urn:hl7-org:v3epre namespace. The declarations that
        // follow must be written after this start call and before any attribute, because the
        // writer accepts namespaces only while the start tag is still open.
        output.WriteStartElement("p", "confidentialityCode", "urn:hl7-org:v3epre");
        // The default namespace and the xsi prefix are declared again on each of the four
        // elements. The Unchecked variants skip the writer's duplicate and conflict checks, so the
        // prefixes and URIs must stay consistent by hand across every block.
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // Each attribute takes three calls: start with the name, write the text, end. Leaving out
        // an end call leaves the attribute open, and the next start call then fails or produces a
        // malformed tag.
        output.WriteStartAttributeUnchecked("codeSystem");
        // The code system identifier and its name and version on the next lines are fixed strings.
        // Only the code attribute varies with the input.
        output.WriteStringUnchecked("2.16.840.1.113883.5.25");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("codeSystemName");
        output.WriteStringUnchecked("Confidentiality");
        output.WriteEndAttributeUnchecked();
        // This codeSystemVersion "1" and the versionNumber value "1" further down are separate
        // literals, so changing one leaves the other as it is.
        output.WriteStartAttributeUnchecked("codeSystemVersion");
        output.WriteStringUnchecked("1");
        output.WriteEndAttributeUnchecked();
        // Attributes appear in the tag in call order. code therefore comes after codeSystem,
        // codeSystemName and codeSystemVersion in the written element.
        output.WriteStartAttributeUnchecked("code");
        // The navigator's string value is written as is, with no check against a list of allowed
        // codes. For example, a node whose text is "N" yields code="N", and an empty node yields
        // code="".
        output.WriteStringUnchecked(confidentiality_code.Value);
        output.WriteEndAttributeUnchecked();
        // Closes confidentialityCode. The next element starts a sibling under the same parent, not
        // a child.
        output.WriteEndElement();

        // languageCode is written with the same prefix, namespace and declarations as the element
        // before it.
        output.WriteStartElement("p", "languageCode", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // languageCode carries a single attribute and has no child content, so nothing is written
        // between its attribute and its end tag.
        output.WriteStartAttributeUnchecked("code");
        // The language is always it-IT, whatever the input record contains.
        output.WriteStringUnchecked("it-IT");
        output.WriteEndAttributeUnchecked();
        // WriteEndElement takes no names and closes the innermost open element. The
        // WriteEndElementUnchecked calls in WriteRecordTarget differ: they pass the prefix, local
        // name and namespace explicitly.
        output.WriteEndElement();

        // setId combines a fixed root with two values taken from the input record.
        output.WriteStartElement("p", "setId", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        output.WriteStartAttributeUnchecked("root");
        // This root string is a constant and does not come from any parameter. Changing it changes
        // the identifier scheme of every document produced.
        output.WriteStringUnchecked("2.16.840.1.113883.2.9.99.99.99.4.8");
        output.WriteEndAttributeUnchecked();
        // Value on an XPathNavigator returns the node's string value. If the navigator sits on an
        // element rather than a text node, the attribute gets the concatenated text of all its
        // descendants.
        output.WriteStartAttributeUnchecked("assigningAuthorityName");
        // assigningAuthorityName is the string value of
        // descrizione_generatore_identificativo_impegnativa, written without change.
        output.WriteStringUnchecked(descrizione_generatore_identificativo_impegnativa.Value);
        output.WriteEndAttributeUnchecked();
        // Example: with a generator description of "X" and a revision id of "42", the element
        // reads as the constant root, then assigningAuthorityName="X", then extension="42", in
        // that order.
        output.WriteStartAttributeUnchecked("extension");
        // extension takes id_univoco_delle_revisioni, not id_univoco_del_documento. The setId
        // therefore carries the revision set identifier. The document identifier is passed on to
        // the continuation unread.
        output.WriteStringUnchecked(id_univoco_delle_revisioni.Value);
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();

        // versionNumber is written after setId with the same namespace setup as the other
        // elements.
        output.WriteStartElement("p", "versionNumber", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        output.WriteStartAttributeUnchecked("value");
        // The version is always the literal 1. No input value can raise it.
        output.WriteStringUnchecked("1");
        output.WriteEndAttributeUnchecked();
        // Once versionNumber closes, the writer is back at the level of these four siblings. The
        // recordTarget that WriteRecordTarget opens becomes their next sibling, because that
        // method builds its text fragments before it touches the shared output.
        output.WriteEndElement();

        // The arguments are listed in the reverse of this method's own parameter order, after
        // runtime and context. Every argument is an XPathNavigator, so the compiler cannot catch a
        // mismatch. Reordering or inserting one here would silently send a value into the wrong
        // parameter of WriteRecordTarget. confidentiality_code is passed on even though its
        // value was already written above.
        WriteRecordTarget(runtime, context, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione);
    }

    /// <summary>
    /// Writes recordTarget: the patient's tax code as id, the residence address (tipo_indirizzo
    /// "R") or else the domicile, then name, sex, birth date and birthplace. Then hands the
    /// parameters, reversed, to WriteAuthorCustodianAuthenticator.
    /// </summary>
    private static void WriteRecordTarget(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, System.Xml.XPath.XPathNavigator piano_AIFA, System.Xml.XPath.XPathNavigator is_trasporto, System.Xml.XPath.XPathNavigator tipo_di_prescrizione, System.Xml.XPath.XPathNavigator CodDiagnosi, System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, System.Xml.XPath.XPathNavigator oscurata, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator sintesi, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator titolare_codice_fiscale, System.Xml.XPath.XPathNavigator code_specializzazione_displayname, System.Xml.XPath.XPathNavigator code_specializzazione, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator medico_codice_fiscale, System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, System.Xml.XPath.XPathNavigator ora_compilazione, System.Xml.XPath.XPathNavigator data_compilazione, System.Xml.XPath.XPathNavigator confidentiality_code, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, System.Xml.XPath.XPathNavigator id_univoco_del_documento, System.Xml.XPath.XPathNavigator nome_regione, System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, System.Xml.XPath.XPathNavigator codice_regione_di_convenzione)
    {
        // The constant is handed to each fragment construction below as its base URI. Nothing in
        // this method opens or reads the location it names.
        const string stylesheetUri = "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl";
        // output starts as the document writer, but the two out calls that follow rebind it.
        // StartRtfConstruction points it at a fresh fragment, and EndRtfConstruction sets it back,
        // so the local must not be used for document writes in between.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The surname string is looked up once, up front, and wrapped in a text fragment
        // navigator. Its Value is read back only when family is written, after recordTarget and
        // several nested elements have already been opened.
        System.Xml.XPath.XPathNavigator paziente_cognome = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 50, 51, 37, 52), stylesheetUri);
        // From here until EndRtfConstruction, runtime.Output is the fragment builder. Everything
        // FormatDate writes therefore goes into the birth-date fragment instead of the document.
        runtime.StartRtfConstruction(stylesheetUri, out output);
        // CollectChildPath's result is the input that FormatDate formats. The birth date text is
        // exactly what FormatDate writes, with no further conversion in this method.
        FormatDate(runtime, CollectChildPath(runtime, context, 50, 51, 37, 53));
        // EndRtfConstruction returns a navigator over everything written since
        // StartRtfConstruction and restores the earlier writer into the local. A document write
        // placed between the start call and this one would land inside the birth date instead.
        System.Xml.XPath.XPathNavigator paziente_data_nascita = runtime.EndRtfConstruction(out output);
        // indirizzo picks one of two branches that serve all six address lookups below and the use
        // attribute of addr. Example: when the path ending in 54 holds "R", indirizzo is 55 and
        // addr gets use="H". Any other result gives 63 and use="HP".
        int indirizzo = ChildPathHasValue(runtime, context, "R", 50, 51, 37, 54) ? 55 : 63;
        // The six address values share the steps 50, 51, 37, indirizzo, 56 and differ only in the
        // last step, 57 through 62. Each is turned into its own text fragment, so it can be read
        // back by Value during the writes.
        System.Xml.XPath.XPathNavigator paziente_cap = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 50, 51, 37, indirizzo, 56, 57), stylesheetUri);
        System.Xml.XPath.XPathNavigator paziente_comune = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 50, 51, 37, indirizzo, 56, 58), stylesheetUri);
        System.Xml.XPath.XPathNavigator paziente_civico = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 50, 51, 37, indirizzo, 56, 59), stylesheetUri);
        System.Xml.XPath.XPathNavigator paziente_via = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 50, 51, 37, indirizzo, 56, 60), stylesheetUri);
        System.Xml.XPath.XPathNavigator paziente_codice_istat_comune = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 50, 51, 37, indirizzo, 56, 61), stylesheetUri);
        // The lookup order here differs from the write order below, which is county, street with
        // number, postal code, city, then census tract.
        System.Xml.XPath.XPathNavigator paziente_provincia = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 50, 51, 37, indirizzo, 56, 62), stylesheetUri);
        // recordTarget is opened with the checked WriteStartElement and matched by the plain
        // WriteEndElement at the end. Every element nested inside uses Unchecked calls with
        // explicit names, and the two sets must stay paired.
        output.WriteStartElement("p", "recordTarget", "urn:hl7-org:v3epre");
        // These are the same default and xsi declarations as on the header elements. The nested
        // elements below declare nothing and reuse the p prefix with the same namespace URI.
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // StartElementContentUnchecked ends the attribute phase of the open tag. Every nested
        // element below makes this call once after its attributes, even when, like id, it closes
        // right away with no content.
        output.StartElementContentUnchecked();
        // patientRole, with classCode PAT, wraps id, addr and patient in that order.
        output.WriteStartElementUnchecked("p", "patientRole", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("classCode");
        output.WriteStringUnchecked("PAT");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "id", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("root");
        // The id root is the string value of OID_HL7_IT_codice_fiscale. It is the only one of this
        // method's many navigator parameters that is read here; the rest pass straight through to
        // the next method.
        output.WriteStringUnchecked(OID_HL7_IT_codice_fiscale.Value);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("extension");
        // extension is read directly from the input path ending in 38 at write time, with no
        // fragment in between.
        output.WriteStringUnchecked(SelectChildPathValue(runtime, context, 50, 51, 37, 38));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("assigningAuthorityName");
        // The authority name is a literal and is the same for every input, whatever value the root
        // navigator holds.
        output.WriteStringUnchecked("Ministero Economia e Finanze");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // Each WriteEndElementUnchecked repeats the prefix, local name and namespace of its
        // matching start call exactly. The writer relies on the caller to keep these pairs in
        // step.
        output.WriteEndElementUnchecked("p", "id", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "addr", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("use");
        // Only the two indirizzo values can reach this point, so use is H exactly when indirizzo
        // is 55 and HP when it is 63.
        output.WriteStringUnchecked(indirizzo == 55 ? "H" : "HP");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "county", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // county takes the value from the step ending in 62. An empty lookup still writes a county
        // element, just with empty text.
        output.WriteStringUnchecked(paziente_provincia.Value);
        output.WriteEndElementUnchecked("p", "county", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "streetName", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // streetName joins the street and the house number with a comma and a space. Example: via
        // "Roma" and civico "12" give "Roma, 12"; if both are empty, the text is just ", ".
        output.WriteStringUnchecked(string.Concat(paziente_via.Value, ", ", paziente_civico.Value));
        output.WriteEndElementUnchecked("p", "streetName", "urn:hl7-org:v3epre");
        // postalCode, city and censusTract take the values from the steps ending in 57, 58 and 61
        // respectively. All three are read from the same branch that indirizzo chose.
        output.WriteStartElementUnchecked("p", "postalCode", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(paziente_cap.Value);
        output.WriteEndElementUnchecked("p", "postalCode", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "city", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(paziente_comune.Value);
        output.WriteEndElementUnchecked("p", "city", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "censusTract", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(paziente_codice_istat_comune.Value);
        output.WriteEndElementUnchecked("p", "censusTract", "urn:hl7-org:v3epre");
        // This closes the address that carries the use attribute. The birthplace block later opens
        // a separate addr nested under place, and that one has no attributes.
        output.WriteEndElementUnchecked("p", "addr", "urn:hl7-org:v3epre");
        // patient, with classCode PSN, holds name, administrativeGenderCode, birthTime and
        // birthplace in that order.
        output.WriteStartElementUnchecked("p", "patient", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("classCode");
        output.WriteStringUnchecked("PSN");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "name", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "family", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // family takes the surname fragment that was built before recordTarget was opened.
        output.WriteStringUnchecked(paziente_cognome.Value);
        output.WriteEndElementUnchecked("p", "family", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "given", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // given is read straight from the path ending in 11 at write time, unlike the surname,
        // which went through a fragment.
        output.WriteStringUnchecked(SelectChildPathValue(runtime, context, 50, 51, 37, 11));
        output.WriteEndElementUnchecked("p", "given", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "name", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "administrativeGenderCode", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("code");
        // The gender code is copied as read from the path ending in 64, with no mapping applied.
        // It is paired with a literal codeSystem attribute.
        output.WriteStringUnchecked(SelectChildPathValue(runtime, context, 50, 51, 37, 64));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("codeSystem");
        output.WriteStringUnchecked("2.16.840.1.113883.5.1");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "administrativeGenderCode", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "birthTime", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("value");
        // birthTime's value is the text that FormatDate produced into the fragment. If FormatDate
        // wrote nothing, the fragment's string value is empty and the attribute is written as
        // value="".
        output.WriteStringUnchecked(paziente_data_nascita.Value);
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "birthTime", "urn:hl7-org:v3epre");
        // birthplace nests place and then addr. Their country and city come from paths ending in
        // 66 and 65, outside the indirizzo branch, so the address choice above does not affect
        // them.
        output.WriteStartElementUnchecked("p", "birthplace", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "place", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "addr", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "country", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(SelectChildPathValue(runtime, context, 50, 51, 37, 66));
        output.WriteEndElementUnchecked("p", "country", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "city", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(SelectChildPathValue(runtime, context, 50, 51, 37, 65));
        output.WriteEndElementUnchecked("p", "city", "urn:hl7-org:v3epre");
        // The closing calls run innermost first: addr, place, birthplace, patient, then
        // patientRole. Each one mirrors a start call above, and reordering them would close
        // elements out of nesting order.
        output.WriteEndElementUnchecked("p", "addr", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "place", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "birthplace", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "patient", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "patientRole", "urn:hl7-org:v3epre");
        // This plain WriteEndElement closes recordTarget, the element that was opened with the
        // checked call. The writer is left at the level where the next method starts writing.
        output.WriteEndElement();
        // This call runs after recordTarget closes, so whatever it writes follows as a sibling.
        // The arguments go out in the reverse of this method's parameter order, which brings them
        // back to WriteHeaderCodes' order. Every argument is an XPathNavigator, so a swapped pair
        // still compiles and silently feeds the wrong value to WriteAuthorCustodianAuthenticator.
        WriteAuthorCustodianAuthenticator(runtime, context, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, oscurata, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, is_trasporto, piano_AIFA);
    }
}
