public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
    /// <summary>
    /// Forwards every argument unchanged to WriteTransportReasonBody and writes nothing itself. Only the parameter order
    /// differs between the two signatures. Every parameter is an XPathNavigator, so the compiler
    /// cannot catch a swapped pair. Any edit to either parameter list must be matched by position
    /// at this call, or WriteTransportReasonBody will silently write one value where another belongs.
    /// </summary>
    private static void WriteTransportReason(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, System.Xml.XPath.XPathNavigator AndataRitornoDescrizione, System.Xml.XPath.XPathNavigator AndataRitornoCodice, System.Xml.XPath.XPathNavigator AndataRitornoMW, System.Xml.XPath.XPathNavigator codice_icd9_cm, System.Xml.XPath.XPathNavigator codice_icd9_cm_problema_mw, System.Xml.XPath.XPathNavigator io_id_problema, System.Xml.XPath.XPathNavigator codice_locale_prestazione, System.Xml.XPath.XPathNavigator id_item_prescrizione_2, System.Xml.XPath.XPathNavigator n_prescrizione_2, System.Xml.XPath.XPathNavigator codesystem_esenzione, System.Xml.XPath.XPathNavigator codice_esenzione, System.Xml.XPath.XPathNavigator codice_nazionale_esenzione, System.Xml.XPath.XPathNavigator codice_regionale_esenzione, System.Xml.XPath.XPathNavigator otto_per_regione, System.Xml.XPath.XPathNavigator descrizione_mw_esenzione, System.Xml.XPath.XPathNavigator codice_mw_esenzione, System.Xml.XPath.XPathNavigator riquadro_numero_esenzione, System.Xml.XPath.XPathNavigator barcode, System.Xml.XPath.XPathNavigator assistito_regione, System.Xml.XPath.XPathNavigator piano_AIFA, System.Xml.XPath.XPathNavigator is_trasporto, System.Xml.XPath.XPathNavigator tipo_di_prescrizione, System.Xml.XPath.XPathNavigator CodDiagnosi, System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, System.Xml.XPath.XPathNavigator oscurata, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator sintesi, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator titolare_codice_fiscale, System.Xml.XPath.XPathNavigator code_specializzazione_displayname, System.Xml.XPath.XPathNavigator code_specializzazione, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator medico_codice_fiscale, System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, System.Xml.XPath.XPathNavigator ora_compilazione, System.Xml.XPath.XPathNavigator data_compilazione, System.Xml.XPath.XPathNavigator confidentiality_code, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, System.Xml.XPath.XPathNavigator id_univoco_del_documento, System.Xml.XPath.XPathNavigator nome_regione, System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, System.Xml.XPath.XPathNavigator codice_regione_di_convenzione, System.Xml.XPath.XPathNavigator assistito_provincia, System.Xml.XPath.XPathNavigator assistito_asl, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, System.Xml.XPath.XPathNavigator classCode) {
        // The arguments follow WriteTransportReasonBody's parameter order, not this method's. For example, classCode is last here
        // but twelfth in WriteTransportReasonBody, so the mapping must be checked name by name.
        WriteTransportReasonBody(runtime, context, AndataRitornoDescrizione, AndataRitornoCodice, AndataRitornoMW, codice_icd9_cm, codice_icd9_cm_problema_mw, io_id_problema, codice_locale_prestazione, id_item_prescrizione_2, n_prescrizione_2, classCode, codeSystemVersion_catalogo_locale_prestazioni, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, assistito_asl, assistito_provincia, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, oscurata, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, is_trasporto, piano_AIFA, assistito_regione, barcode, riquadro_numero_esenzione, codice_mw_esenzione, descrizione_mw_esenzione, otto_per_regione, codice_regionale_esenzione, codice_nazionale_esenzione, codice_esenzione, codesystem_esenzione);
    }
    /// <summary>
    /// Writes one complete entryRelationship element to the shared output, then hands over to WriteDepartureAndDestination.
    /// Of its many parameters, only AndataRitornoCodice and AndataRitornoDescrizione are read here,
    /// together with runtime and context. All the others are passed straight through to WriteDepartureAndDestination. The
    /// element holds an observation with four empty child elements: realmCode, code, repeatNumber
    /// and reference. Their attribute values come from the two navigators, from three walks below
    /// context, and from fixed literals.
    /// </summary>
    private static void WriteTransportReasonBody(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, System.Xml.XPath.XPathNavigator AndataRitornoDescrizione, System.Xml.XPath.XPathNavigator AndataRitornoCodice, System.Xml.XPath.XPathNavigator AndataRitornoMW, System.Xml.XPath.XPathNavigator codice_icd9_cm, System.Xml.XPath.XPathNavigator codice_icd9_cm_problema_mw, System.Xml.XPath.XPathNavigator io_id_problema, System.Xml.XPath.XPathNavigator codice_locale_prestazione, System.Xml.XPath.XPathNavigator id_item_prescrizione_2, System.Xml.XPath.XPathNavigator n_prescrizione_2, System.Xml.XPath.XPathNavigator classCode, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, System.Xml.XPath.XPathNavigator assistito_asl, System.Xml.XPath.XPathNavigator assistito_provincia, System.Xml.XPath.XPathNavigator codice_regione_di_convenzione, System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, System.Xml.XPath.XPathNavigator nome_regione, System.Xml.XPath.XPathNavigator id_univoco_del_documento, System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, System.Xml.XPath.XPathNavigator confidentiality_code, System.Xml.XPath.XPathNavigator data_compilazione, System.Xml.XPath.XPathNavigator ora_compilazione, System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, System.Xml.XPath.XPathNavigator medico_codice_fiscale, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator code_specializzazione, System.Xml.XPath.XPathNavigator code_specializzazione_displayname, System.Xml.XPath.XPathNavigator titolare_codice_fiscale, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator sintesi, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator oscurata, System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, System.Xml.XPath.XPathNavigator CodDiagnosi, System.Xml.XPath.XPathNavigator tipo_di_prescrizione, System.Xml.XPath.XPathNavigator is_trasporto, System.Xml.XPath.XPathNavigator piano_AIFA, System.Xml.XPath.XPathNavigator assistito_regione, System.Xml.XPath.XPathNavigator barcode, System.Xml.XPath.XPathNavigator riquadro_numero_esenzione, System.Xml.XPath.XPathNavigator codice_mw_esenzione, System.Xml.XPath.XPathNavigator descrizione_mw_esenzione, System.Xml.XPath.XPathNavigator otto_per_regione, System.Xml.XPath.XPathNavigator codice_regionale_esenzione, System.Xml.XPath.XPathNavigator codice_nazionale_esenzione, System.Xml.XPath.XPathNavigator codice_esenzione, System.Xml.XPath.XPathNavigator codesystem_esenzione) {
        // Every write below and in WriteDepartureAndDestination goes to this single output. The order of the elements in the
        // result is therefore exactly the order of these calls.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // Only the outer element uses the checked start call, which takes care of binding the "p"
        // prefix to its namespace. The child elements below use unchecked calls and rely on that
        // binding still being in scope, so this element must stay the outermost one.
        output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // Each attribute is written as a start, value and end triple. A start without its end
        // would leave the writer inside an attribute.
        output.WriteStartAttributeUnchecked("typeCode");
        output.WriteStringUnchecked("RSON");
        output.WriteEndAttributeUnchecked();
        // Ends the attribute list of the outer element. From here on only child content can be
        // written, so any new attribute for entryRelationship must be added above this call.
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("typeCode");
        output.WriteStringUnchecked("RSON");
        output.WriteEndAttributeUnchecked();
        // Ends the attribute list of the observation, so its children can follow.
        output.StartElementContentUnchecked();
        // realmCode gets a code, a fixed codeSystem and a displayName, all taken from the
        // return-trip values passed in rather than from context.
        output.WriteStartElementUnchecked("p", "realmCode", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("code");
        // Reads the string value of the node that AndataRitornoCodice points at. A null navigator
        // here throws NullReferenceException, so callers must always supply one, even if it points
        // at an empty node.
        output.WriteStringUnchecked(AndataRitornoCodice.Value);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("codeSystem");
        // A fixed literal that is written the same on every call and does not depend on any input.
        output.WriteStringUnchecked("2.16.840.1.113883.2.9.2.90.4.99.10");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("displayName");
        // Same null rule as the code attribute: AndataRitornoDescrizione must be a non-null
        // navigator.
        output.WriteStringUnchecked(AndataRitornoDescrizione.Value);
        output.WriteEndAttributeUnchecked();
        // Calling StartElementContent and then End straight away produces an element with
        // attributes but no content. The same pattern closes code, repeatNumber and reference
        // below.
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "realmCode", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("code");
        // A fresh walk from context along the child names at indexes 88, 89, 90 and 96. If no
        // element matches the whole path, the attribute is still written, as code="".
        output.WriteStringUnchecked(FirstValueAlongPath(runtime, context, 88, 89, 90, 96));
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("codeSystem");
        // Another fixed literal, different from the realmCode one, written the same on every call.
        output.WriteStringUnchecked("2.16.840.1.113883.2.9.2.90.4.99.08");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("displayName");
        // A separate walk that shares the first three steps with the code attribute but ends on
        // name index 16. Because each walk backtracks on its own, code and displayName can come
        // from different branches. For example, suppose the first 90 element has only a 16 child
        // and the second has only a 96 child. Then displayName comes from the first 90 element and
        // code from the second.
        output.WriteStringUnchecked(FirstValueAlongPath(runtime, context, 88, 89, 90, 16));
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "repeatNumber", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("value");
        // The value is copied as text with no numeric check. A missing element gives value="", and
        // non-numeric text is passed through as it is.
        output.WriteStringUnchecked(FirstValueAlongPath(runtime, context, 88, 89, 90, 97));
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "repeatNumber", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("value");
        // A fixed reference value, identical on every call, whatever the context.
        output.WriteStringUnchecked("#m_1");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
        // Closes the observation. The outer entryRelationship is still open at this point.
        output.WriteEndElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
        output.WriteEndElement();
        WriteDepartureAndDestination(runtime, context, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, codeSystemVersion_catalogo_locale_prestazioni, classCode, n_prescrizione_2, id_item_prescrizione_2, codice_locale_prestazione, io_id_problema, codice_icd9_cm_problema_mw, codice_icd9_cm, AndataRitornoMW, AndataRitornoCodice, AndataRitornoDescrizione);
    }
    /// <summary>
    /// Returns the string value of the first element reached by following nameIndexes as a chain of
    /// child element names below context. It returns "" when no element completes the chain.
    /// Callers cannot tell a missing element apart from one that is present but has no text.
    /// </summary>
    private static string FirstValueAlongPath(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, params int[] nameIndexes) {
        // The search starts at depth 0, meaning the first name in the path. The internal not-found
        // null becomes "", so attribute writers always get a string.
        return FindFirstValueAlongPath(runtime, context, nameIndexes, 0) ?? "";
    }
    /// <summary>
    /// Depth-first search. At each depth it tries every child of context whose name matches
    /// nameIndexes[depth], in document order, and it backtracks to the next sibling when a branch
    /// cannot complete the rest of the path. The recursion is as deep as the path is long, four
    /// levels for the calls above. Null means that nothing under this context completes the path.
    /// </summary>
    private static string FindFirstValueAlongPath(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, int[] nameIndexes, int depth) {
        // The iterator is a struct, so it lives on the stack. It must be initialised by Create
        // before MoveNext is called.
        System.Xml.Xsl.Runtime.ElementContentIterator children = default;
        // Only the local name changes with depth. Every step uses the same namespace name, at
        // atomized index 1, so a child in any other namespace never matches. An empty nameIndexes
        // array throws IndexOutOfRangeException here, so callers must pass at least one index.
        children.Create(context, runtime.GetAtomizedName(nameIndexes[depth]), runtime.GetAtomizedName(1));
        // Visits the matching children one at a time in document order. The loop exits early as
        // soon as any branch produces a value.
        while (children.MoveNext()) {
            // At the last step, the first matching child wins and its later siblings are never
            // examined.
            if (depth == nameIndexes.Length - 1) {
                // Value is the XPath string value, meaning all descendant text concatenated. A
                // matching element with nested children returns their text joined together. A
                // matching element that is present but empty returns "", which is not null and so
                // stops the whole search, even if a later branch holds text.
                return children.Current.Value;
            }
            // Goes one level deeper below this child. If that subtree cannot complete the path,
            // the loop moves on to the next matching sibling.
            string value = FindFirstValueAlongPath(runtime, children.Current, nameIndexes, depth + 1);
            // The test is against null, not against an empty string, so an empty value found
            // deeper down is returned at once rather than skipped.
            if (value != null) {
                return value;
            }
        }
        // No matching child here, or none whose subtree completes the path. The caller at the
        // depth above then tries its next sibling.
        return null;
    }
}
