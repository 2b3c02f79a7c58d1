public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
    /// <summary>
    /// Writes the opening header elements of the clinical document to the runtime's output stream,
    /// in a fixed order: typeId, templateId, id, code, title and effectiveTime. Most values are
    /// fixed strings; the rest come from the navigator parameters, whose string values are read
    /// through Value. Two choices are made on the way: the id root depends on the document id's
    /// length and the transport flag, and the LOINC code depends on the prescription kind. Then it
    /// hands the same parameter set to bl, which fills in the still-open code element, and to o,
    /// which writes whatever follows the header. All three methods write into one shared output, so
    /// their order is the order of the elements in the document.
    /// </summary>
    private static void n(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator piano_AIFA, System.Xml.XPath.XPathNavigator is_trasporto, System.Xml.XPath.XPathNavigator tipo_di_prescrizione, System.Xml.XPath.XPathNavigator CodDiagnosi, System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, System.Xml.XPath.XPathNavigator oscurata, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator sintesi, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator titolare_codice_fiscale, System.Xml.XPath.XPathNavigator code_specializzazione_displayname, System.Xml.XPath.XPathNavigator code_specializzazione, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator medico_codice_fiscale, System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, System.Xml.XPath.XPathNavigator ora_compilazione, System.Xml.XPath.XPathNavigator data_compilazione, System.Xml.XPath.XPathNavigator confidentiality_code, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, System.Xml.XPath.XPathNavigator id_univoco_del_documento, System.Xml.XPath.XPathNavigator nome_regione, System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, System.Xml.XPath.XPathNavigator codice_regione_di_convenzione) {
        // Every write below goes to this one output writer shared with bl and o, so the order of
        // the calls is the order of the result; moving a block moves the element in the output.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The typeId element has only fixed values, so it is the same for every input; like the
        // other header elements, it is written with the p prefix in the namespace
        // urn:hl7-org:v3epre and declares the default HL7 namespace and xsi on itself.
        output.WriteStartElement("p", "typeId", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // Each attribute is a start, value and end triple; all of an element's attributes must be
        // written before any child content, or the writer cannot place them on the element.
        output.WriteStartAttributeUnchecked("root");
        output.WriteStringUnchecked("2.16.840.1.113883.1.3");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("extension");
        output.WriteStringUnchecked("POCD_HD000040");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        // The templateId element carries only a fixed root and no extension, so no input affects
        // it.
        output.WriteStartElement("p", "templateId", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        output.WriteStartAttributeUnchecked("root");
        output.WriteStringUnchecked("2.16.840.1.113883.2.9.10.1.2");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        // The id element joins a root chosen from the input, the generator description as
        // authority name and the raw document id as extension.
        output.WriteStartElement("p", "id", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        output.WriteStartAttributeUnchecked("root");
        // The id value is space-normalized first, so leading, trailing and repeated inner
        // whitespace do not count toward the length. The first root is picked only when the
        // normalized id is not exactly 12 characters and is_trasporto is not the string "1"; every
        // other case gets the second root. Examples: a 12-character id padded with spaces → second
        // root; "ABC" with is_trasporto "0" → first root; any id with is_trasporto "1" → second
        // root. The flag test is an exact ordinal string match, so "1 " or "true" do not count as
        // set.
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.NormalizeSpace(id_univoco_del_documento.Value).Length != 12 && !string.Equals(is_trasporto.Value, "1") ? "2.16.840.1.113883.2.9.99.99.99.4.8" : "2.16.840.1.113883.2.9.2.99.99");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("assigningAuthorityName");
        // The generator description is copied unchanged, so an empty value yields an empty
        // assigningAuthorityName attribute rather than no attribute.
        output.WriteStringUnchecked(descrizione_generatore_identificativo_impegnativa.Value);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("extension");
        // The extension gets the raw id, not the normalized one used in the root test, so any
        // surrounding whitespace in the input appears in the output even though the length check
        // ignored it.
        output.WriteStringUnchecked(id_univoco_del_documento.Value);
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        // The code element stays open through the call to bl and is closed only afterwards, so
        // bl's output lands inside it.
        output.WriteStartElement("p", "code", "urn:hl7-org:v3epre");
        // Unlike the other header elements, these two declarations use the checked writer calls,
        // so the writer checks them against the prefixes already in scope on this element instead
        // of writing them as given.
        output.WriteNamespaceDeclaration("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclaration("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        output.WriteStartAttributeUnchecked("codeSystem");
        output.WriteStringUnchecked("2.16.840.1.113883.6.1");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("codeSystemName");
        output.WriteStringUnchecked("LOINC");
        output.WriteEndAttributeUnchecked();
        // The code system version is fixed at "2.19" whatever code is chosen below.
        output.WriteStartAttributeUnchecked("codeSystemVersion");
        output.WriteStringUnchecked("2.19");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("code");
        // Each prescription kind is tested in turn with an exact, case-sensitive match, and the
        // first hit picks its LOINC code parameter. Both "prescrizione_specialistica" and
        // "prescrizione_specialistica_A" map to the specialist code. A kind that matches none of
        // the seven strings, including an empty one, still gets a code attribute with an empty
        // value. For example, "prescrizione_di_ricovero" yields
        // codice_LOINC_relativo_alla_prescrizione_di_ricovero's value, while
        // "Prescrizione_farmaceutica" with a capital letter falls through to the empty string.
        output.WriteStringUnchecked(!string.Equals(tipo_di_prescrizione.Value, "prescrizione_farmaceutica") ? !string.Equals(tipo_di_prescrizione.Value, "prescrizione_specialistica") ? !string.Equals(tipo_di_prescrizione.Value, "prescrizione_specialistica_A") ? !string.Equals(tipo_di_prescrizione.Value, "prescrizione_di_ricovero") ? !string.Equals(tipo_di_prescrizione.Value, "prescrizione_riabilitativa") ? !string.Equals(tipo_di_prescrizione.Value, "prescrizione_presidi_e_ausili") ? !string.Equals(tipo_di_prescrizione.Value, "prescrizione_richiesta_trasporto") ? "" : codice_LOINC_relativo_a_richiesta_trasporto.Value : codice_LOINC_relativo_a_presidi_e_ausili.Value : codice_LOINC_relativo_alla_prescrizione_riabilitativa.Value : codice_LOINC_relativo_alla_prescrizione_di_ricovero.Value : codice_LOINC_relativo_alla_prescrizione_specialistica.Value : codice_LOINC_relativo_alla_prescrizione_specialistica.Value : codice_LOINC_relativo_alla_prescrizione_farmaceutica.Value);
        output.WriteEndAttributeUnchecked();
        // bl is called while the code element is open, after its attributes, so what it writes
        // becomes part of that element. Its arguments are passed in an order different from n's
        // own parameter list. Because every argument has the same navigator type, a swapped
        // position would still compile and would only show as wrong values in the output, so any
        // change here must follow bl's parameter order exactly.
        bl(runtime, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, oscurata, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, is_trasporto, piano_AIFA);
        // This closes the code element after bl has written into it; bl itself leaves the element
        // open for this call.
        output.WriteEndElement();
        // The title is the fixed text "Prescrizione" for every prescription kind, unlike the code
        // above, which varies by kind.
        output.WriteStartElement("p", "title", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // The title has no attributes, so this call marks the switch from the attribute phase to
        // element content before the text is written as the element's child.
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Prescrizione");
        output.WriteEndElement();
        output.WriteStartElement("p", "effectiveTime", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        output.WriteStartAttributeUnchecked("value");
        // The timestamp is built by plain concatenation of date, time, a literal "+" and the
        // offset, with no checks on their format. An eight-digit date, a six-digit time and an
        // offset of "0100" give those fourteen digits followed by "+0100". The sign is always "+"
        // and the offset is appended as given. Empty parts simply shorten the result; with all
        // three empty the value is just "+".
        output.WriteStringUnchecked(string.Concat(data_compilazione.Value, ora_compilazione.Value, "+", offset_rispetto_ora_di_greenwich.Value));
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        // o runs after effectiveTime is closed, so it writes the elements that follow the header.
        // Unlike bl, it also gets the current navigator. Its argument order also differs from n's
        // parameter list and must match o's own signature position by position.
        WriteHeaderCodes(runtime, current, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, oscurata, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, is_trasporto, piano_AIFA);
    }
    /// <summary>
    /// Writes the displayName attribute of the code element n has left open: the LOINC description
    /// that matches the prescription kind, chosen the same way as the code itself.
    /// </summary>
    private static void bl(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator codice_regione_di_convenzione, System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, System.Xml.XPath.XPathNavigator nome_regione, System.Xml.XPath.XPathNavigator id_univoco_del_documento, System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, System.Xml.XPath.XPathNavigator confidentiality_code, System.Xml.XPath.XPathNavigator data_compilazione, System.Xml.XPath.XPathNavigator ora_compilazione, System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, System.Xml.XPath.XPathNavigator medico_codice_fiscale, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator code_specializzazione, System.Xml.XPath.XPathNavigator code_specializzazione_displayname, System.Xml.XPath.XPathNavigator titolare_codice_fiscale, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator sintesi, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator oscurata, System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, System.Xml.XPath.XPathNavigator CodDiagnosi, System.Xml.XPath.XPathNavigator tipo_di_prescrizione, System.Xml.XPath.XPathNavigator is_trasporto, System.Xml.XPath.XPathNavigator piano_AIFA) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        output.WriteStartAttributeUnchecked("displayName");
        output.WriteStringUnchecked(!string.Equals(tipo_di_prescrizione.Value, "prescrizione_farmaceutica") ? !string.Equals(tipo_di_prescrizione.Value, "prescrizione_specialistica") ? !string.Equals(tipo_di_prescrizione.Value, "prescrizione_specialistica_A") ? !string.Equals(tipo_di_prescrizione.Value, "prescrizione_di_ricovero") ? !string.Equals(tipo_di_prescrizione.Value, "prescrizione_riabilitativa") ? !string.Equals(tipo_di_prescrizione.Value, "prescrizione_presidi_e_ausili") ? !string.Equals(tipo_di_prescrizione.Value, "prescrizione_richiesta_trasporto") ? "" : descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto.Value : descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili.Value : descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa.Value : descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero.Value : descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica.Value : descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica.Value : descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica.Value);
        output.WriteEndAttributeUnchecked();
    }
}
