/*
 * Writes up to two HL7 v3 entryRelationship elements, in the urn:hl7-org:v3epre namespace, into
 * the element that the transform's output stream currently has open. One element gives an ICD-9-CM
 * diagnosis as the reason for the referral. The other gives the requested access type as an
 * intended encounter. WriteVisitEntryRelationships receives the whole set of referral fields as XPath navigators and hands
 * them, unchanged, to WriteVisitEntryRelationshipsBody, which reads only four of them. Both methods write through the one
 * XmlQueryOutput held by the runtime, so the caller must already have a parent element open and
 * must close it afterwards. Each entry appears only when its description text is non-empty.
 */
#pragma warning disable 1591

    using System;
    using System.Data.SqlTypes;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;

    public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
    {
        
        /// <summary>
        /// Forwards every navigator it receives to WriteVisitEntryRelationshipsBody and writes nothing itself. The navigators are
        /// passed by position, and WriteVisitEntryRelationshipsBody declares them in a different order: the shared leading group
        /// runs up to n_prescrizione_2, while the remaining groups are swapped or reversed. Any
        /// change to either signature must therefore be mirrored in the argument list below, or
        /// values will silently land in the wrong parameters. All navigators must be non-null
        /// wherever WriteVisitEntryRelationshipsBody reads their Value.
        /// </summary>
        private static void WriteVisitEntryRelationships(XmlQueryRuntime runtime, XPathNavigator DescrizioneTipoAccesso, XPathNavigator CodTipoAccesso, XPathNavigator codice_icd9_cm, XPathNavigator codice_icd9_cm_problema_mw, XPathNavigator io_id_problema, XPathNavigator numero_sedute, XPathNavigator prescrizioni_quantita, XPathNavigator io_id_prescrizione_accertamento, XPathNavigator prescrivibilita_patologia, XPathNavigator prescrivibilita_erogabilita, XPathNavigator prescrivibilita_appropriatezza, XPathNavigator prescrivibilita_nota, XPathNavigator nota_locale_prestazione, XPathNavigator descrizione_locale_prestazione, XPathNavigator codice_locale_prestazione, XPathNavigator codice_mw_prestazione, XPathNavigator id_item_prescrizione_2, XPathNavigator n_prescrizione_2, XPathNavigator codesystem_esenzione, XPathNavigator codice_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_regionale_esenzione, XPathNavigator otto_per_regione, XPathNavigator descrizione_mw_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator riquadro_numero_esenzione, XPathNavigator barcode, XPathNavigator assistito_regione, XPathNavigator piano_AIFA, XPathNavigator is_trasporto, XPathNavigator tipo_di_prescrizione, XPathNavigator CodDiagnosi, XPathNavigator DescrizioneDiagnosi, XPathNavigator oscurata, XPathNavigator motivo, XPathNavigator sintesi, XPathNavigator tipo_impegnativa, XPathNavigator titolare_codice_fiscale, XPathNavigator code_specializzazione_displayname, XPathNavigator code_specializzazione, XPathNavigator referring_doctor_contratto, XPathNavigator medico_codice_fiscale, XPathNavigator medico_codice_regionale_mmg, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator ora_compilazione, XPathNavigator data_compilazione, XPathNavigator confidentiality_code, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator catalogo_accertamenti_versione, XPathNavigator catalogo_accertamenti_nome, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator id_univoco_delle_revisioni, XPathNavigator id_univoco_del_documento, XPathNavigator nome_regione, XPathNavigator codice_asl_di_convenzione, XPathNavigator codice_regione_di_convenzione, XPathNavigator assistito_provincia, XPathNavigator assistito_asl)
        {
            // The argument order here follows WriteVisitEntryRelationshipsBody's parameter list, not this method's. For example,
            // assistito_asl is this method's last parameter but is passed in WriteVisitEntryRelationshipsBody's nineteenth slot.
            WriteVisitEntryRelationshipsBody(runtime, DescrizioneTipoAccesso, CodTipoAccesso, codice_icd9_cm, codice_icd9_cm_problema_mw, io_id_problema, numero_sedute, prescrizioni_quantita, io_id_prescrizione_accertamento, prescrivibilita_patologia, prescrivibilita_erogabilita, prescrivibilita_appropriatezza, prescrivibilita_nota, nota_locale_prestazione, descrizione_locale_prestazione, codice_locale_prestazione, codice_mw_prestazione, id_item_prescrizione_2, n_prescrizione_2, assistito_asl, assistito_provincia, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, oscurata, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, is_trasporto, piano_AIFA, assistito_regione, barcode, riquadro_numero_esenzione, codice_mw_esenzione, descrizione_mw_esenzione, otto_per_regione, codice_regionale_esenzione, codice_nazionale_esenzione, codice_esenzione, codesystem_esenzione);
        }
        
        /// <summary>
        /// Appends zero, one or two sibling entryRelationship elements at the current output
        /// position, diagnosis first and access type second, so their order in the document is
        /// fixed by the order of the two blocks. Only DescrizioneDiagnosi, CodDiagnosi,
        /// DescrizioneTipoAccesso and CodTipoAccesso are read; a null navigator among those four
        /// raises NullReferenceException when its Value is read. The two blocks are independent, so
        /// either entry can be written without the other.
        /// </summary>
        private static void WriteVisitEntryRelationshipsBody(XmlQueryRuntime runtime, XPathNavigator DescrizioneTipoAccesso, XPathNavigator CodTipoAccesso, XPathNavigator codice_icd9_cm, XPathNavigator codice_icd9_cm_problema_mw, XPathNavigator io_id_problema, XPathNavigator numero_sedute, XPathNavigator prescrizioni_quantita, XPathNavigator io_id_prescrizione_accertamento, XPathNavigator prescrivibilita_patologia, XPathNavigator prescrivibilita_erogabilita, XPathNavigator prescrivibilita_appropriatezza, XPathNavigator prescrivibilita_nota, XPathNavigator nota_locale_prestazione, XPathNavigator descrizione_locale_prestazione, XPathNavigator codice_locale_prestazione, XPathNavigator codice_mw_prestazione, XPathNavigator id_item_prescrizione_2, XPathNavigator n_prescrizione_2, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator oscurata, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator is_trasporto, XPathNavigator piano_AIFA, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione)
        {
            // All writes below go to this one stream, in call order, and nothing is buffered or
            // reordered.
            XmlQueryOutput output = runtime.Output;
            // The gate tests only the description, so an empty CodDiagnosi still produces a code
            // attribute with an empty value. Whitespace-only text counts as non-empty and is
            // written as it stands.
            if (!string.Equals(DescrizioneDiagnosi.Value, ""))
            {
                // The outer element is opened with the checked WriteStartElement, so the writer
                // does its own namespace bookkeeping here, while every nested element uses the
                // unchecked calls with the prefix and URI spelled out. It is closed by the plain
                // WriteEndElement, so the checked open and checked close must stay paired.
                output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
                // Declares the default namespace urn:hl7-org:v3 and the xsi prefix on this
                // element, for any unprefixed or xsi-qualified content beneath it. The elements
                // written here all carry the p prefix and stay in the v3epre namespace.
                output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                // In HL7 v3, RSON marks the target act as the reason for the act that contains
                // this relationship. Here that target is the diagnosis observation.
                output.WriteStartAttributeUnchecked("typeCode");
                output.WriteStringUnchecked("RSON");
                output.WriteEndAttributeUnchecked();
                // Ends the attribute list of entryRelationship. Every attribute and namespace
                // declaration must be written before this call, and no child element may be
                // started before it.
                output.StartElementContentUnchecked();
                // classCode OBS with moodCode EVN states, in HL7 v3 vocabulary, an observation
                // that has already occurred: the diagnosis as recorded, not as planned.
                output.WriteStartElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("classCode");
                output.WriteStringUnchecked("OBS");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("moodCode");
                output.WriteStringUnchecked("EVN");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // The code element carries everything as attributes and is written empty, so its
                // content is started and then ended at once.
                output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("codeSystem");
                // The codeSystem value is fixed text paired with the codeSystemName ICD-9CM on the
                // next attribute. Supplied codes are written without any check against that
                // system.
                output.WriteStringUnchecked("2.16.840.1.113883.6.103");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemName");
                output.WriteStringUnchecked("ICD-9CM");
                output.WriteEndAttributeUnchecked();
                // With CodDiagnosi empty and DescrizioneDiagnosi non-empty, the result is still a
                // complete code element: the displayName attribute holds the description and the
                // code attribute is empty.
                output.WriteStartAttributeUnchecked("code");
                output.WriteStringUnchecked(CodDiagnosi.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("displayName");
                // The description is written as the displayName attribute's text, taken exactly as
                // the navigator returns it.
                output.WriteStringUnchecked(DescrizioneDiagnosi.Value);
                output.WriteEndAttributeUnchecked();
                // There are no further attributes and no child nodes, so this call, followed
                // directly by the end call, yields an empty code element.
                output.StartElementContentUnchecked();
                // Elements close in reverse order of opening: code, then observation, then the
                // outer entryRelationship.
                output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
                // Closes entryRelationship through the checked call that matches its checked
                // opening. After this the stream is back at the caller's parent element, ready for
                // the access-type block.
                output.WriteEndElement();
            }
            // Has the same shape as the diagnosis block, gated only on DescrizioneTipoAccesso. An
            // empty CodTipoAccesso therefore still writes an empty code attribute, and this block
            // runs whether or not the diagnosis entry was written.
            if (!string.Equals(DescrizioneTipoAccesso.Value, ""))
            {
                // Repeats the namespace declarations, so each entryRelationship carries the same
                // in-scope namespaces whether it is written alone or after the other entry.
                output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
                output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                output.WriteStartAttributeUnchecked("typeCode");
                // In HL7 v3, REFR links the containing act to a referenced act, here the encounter
                // that is being requested.
                output.WriteStringUnchecked("REFR");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // classCode ENC with moodCode INT expresses an intended encounter, one that is
                // asked for rather than already carried out, which suits a requested access.
                output.WriteStartElementUnchecked("p", "encounter", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("classCode");
                output.WriteStringUnchecked("ENC");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("moodCode");
                output.WriteStringUnchecked("INT");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // This code element carries no codeSystemName, unlike the diagnosis entry; only
                // the system identifier, the code and the display text are written.
                output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("codeSystem");
                // Fixed code-system identifier for access types. CodTipoAccesso is written under
                // it without any check against that system.
                output.WriteStringUnchecked("2.16.840.1.113883.2.9.6.3.1.4");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("code");
                // CodTipoAccesso is copied as it stands. It is not trimmed, and it is not checked
                // for presence, since only the description gates this block.
                output.WriteStringUnchecked(CodTipoAccesso.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("displayName");
                output.WriteStringUnchecked(DescrizioneTipoAccesso.Value);
                output.WriteEndAttributeUnchecked();
                // Closes the attribute list with nothing further to add, so the code element is
                // written empty, matching the diagnosis block.
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "encounter", "urn:hl7-org:v3epre");
                // Closes the second entryRelationship with the checked call, leaving the caller's
                // parent element open for whatever the caller writes next.
                output.WriteEndElement();
            }
        }
    }

#pragma warning restore 1591
