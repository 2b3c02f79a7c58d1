    /*
     * Writes a run of HL7 v3 entryRelationship elements for one prescribed item into the XSLT
     * runtime output, then hands control to WriteContinuationRepeatAndNoteLink. A COMP supply
     * relationship with the package quantity is always written first. After it, three optional
     * relationships are each written only when their value is non-blank after whitespace
     * normalization: a non-substitutability reason, an AIFA note code, and a free-text reason. The
     * free-text reason is first run through ReplaceString into a temporary result tree fragment,
     * and that processed value is what gets tested, written and passed on. Most parameters are not
     * read here and are only forwarded, so the call order fixes the element order in the output.
     */
    using System;
    
    
    /// <summary>
    ///XSLT file: file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl
    ///XSLT file: file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl</summary>
    public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
        
        /// <summary>
        /// Only confezioni_quantita, motivo_per_non_sostituibile, codice_nota_AIFA,
        /// OID_HL7_IT_codeSystem_note_AIFA and motivo are read here. Their Value is read directly,
        /// so each must be non-null when its branch runs; the OID is read only when a note code is
        /// present. num_riga is the one parameter that is not a navigator.
        /// </summary>
        private static void WriteDrugEntryRelationships(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator br, System.Xml.XPath.XPathNavigator codice_icd9_cm, System.Xml.XPath.XPathNavigator codice_icd9_cm_problema_mw, System.Xml.XPath.XPathNavigator io_id_problema, System.Xml.XPath.XPathNavigator codice_nota_AIFA, System.Xml.XPath.XPathNavigator dpp_dopo3, System.Xml.XPath.XPathNavigator dpp_dopo2, System.Xml.XPath.XPathNavigator nota_cuf, double num_riga, System.Xml.XPath.XPathNavigator prescrizioni_numero_ripetibilita, System.Xml.XPath.XPathNavigator confezioni_quantita, System.Xml.XPath.XPathNavigator io_id_prescrizione_farmaco, System.Xml.XPath.XPathNavigator codice_gruppo_equivalenza, System.Xml.XPath.XPathNavigator motivo_per_non_sostituibile, System.Xml.XPath.XPathNavigator non_sostituibile, System.Xml.XPath.XPathNavigator codice_atc_principio_attivo, System.Xml.XPath.XPathNavigator descrizione_farmaco_nc, System.Xml.XPath.XPathNavigator descrizione_farmaco, System.Xml.XPath.XPathNavigator descrizione_farmaco_ap, System.Xml.XPath.XPathNavigator codice_aic_farmaco, System.Xml.XPath.XPathNavigator id_item_farmaco_2_nota, System.Xml.XPath.XPathNavigator id_item_farmaco_2, System.Xml.XPath.XPathNavigator n_prescrizione_2, System.Xml.XPath.XPathNavigator nota_cuf_2, System.Xml.XPath.XPathNavigator codesystem_esenzione, System.Xml.XPath.XPathNavigator codice_esenzione, System.Xml.XPath.XPathNavigator codice_nazionale_esenzione, System.Xml.XPath.XPathNavigator codice_regionale_esenzione, System.Xml.XPath.XPathNavigator otto_per_regione, System.Xml.XPath.XPathNavigator descrizione_mw_esenzione, System.Xml.XPath.XPathNavigator codice_mw_esenzione, System.Xml.XPath.XPathNavigator riquadro_numero_esenzione, System.Xml.XPath.XPathNavigator barcode, System.Xml.XPath.XPathNavigator assistito_regione, System.Xml.XPath.XPathNavigator piano_AIFA, System.Xml.XPath.XPathNavigator is_trasporto, System.Xml.XPath.XPathNavigator tipo_di_prescrizione, System.Xml.XPath.XPathNavigator CodDiagnosi, System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, System.Xml.XPath.XPathNavigator oscurata, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator sintesi, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator titolare_codice_fiscale, System.Xml.XPath.XPathNavigator code_specializzazione_displayname, System.Xml.XPath.XPathNavigator code_specializzazione, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator medico_codice_fiscale, System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, System.Xml.XPath.XPathNavigator ora_compilazione, System.Xml.XPath.XPathNavigator data_compilazione, System.Xml.XPath.XPathNavigator confidentiality_code, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, System.Xml.XPath.XPathNavigator id_univoco_del_documento, System.Xml.XPath.XPathNavigator nome_regione, System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, System.Xml.XPath.XPathNavigator codice_regione_di_convenzione, System.Xml.XPath.XPathNavigator assistito_provincia, System.Xml.XPath.XPathNavigator assistito_asl, System.Xml.XPath.XPathNavigator nota_cuf_1) {
            // Local copy of the writer; StartRtfConstruction and EndRtfConstruction below reassign
            // it through their out parameter, so it does not always point at the main document.
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // The outer element is opened with the checked WriteStartElement and closed by the
            // nameless WriteEndElement further down, while inner elements use the Unchecked pairs
            // with explicit names that must match exactly.
            output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
            // Each entryRelationship declares the default namespace and the xsi prefix again, so
            // the element carries both declarations on its own.
            output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
            output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            // Namespace declarations and attributes are only valid before
            // StartElementContentUnchecked; moving any of these writes after that call would emit
            // them in the wrong place.
            output.WriteStartAttributeUnchecked("typeCode");
            output.WriteStringUnchecked("COMP");
            output.WriteEndAttributeUnchecked();
            // Closes the start tag of entryRelationship; from here on only child content may be
            // written to this element.
            output.StartElementContentUnchecked();
            // The supply element is written with fixed classCode SPLY and moodCode RQO,
            // independent of any input.
            output.WriteStartElementUnchecked("p", "supply", "urn:hl7-org:v3epre");
            output.WriteStartAttributeUnchecked("classCode");
            output.WriteStringUnchecked("SPLY");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("moodCode");
            output.WriteStringUnchecked("RQO");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // independentInd is always written with the fixed value false and has no children, so
            // its start is closed and ended at once.
            output.WriteStartElementUnchecked("p", "independentInd", "urn:hl7-org:v3epre");
            output.WriteStartAttributeUnchecked("value");
            output.WriteStringUnchecked("false");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("p", "independentInd", "urn:hl7-org:v3epre");
            // The quantity element is opened with the checked call and closed with the nameless
            // WriteEndElement below.
            output.WriteStartElement("p", "quantity", "urn:hl7-org:v3epre");
            // Only an exactly empty string falls back to 1. For example, a Value of "" writes
            // value="1", while "3" writes value="3". A Value of only spaces is not equal to "" and
            // is written as it stands.
            if (string.Equals(confezioni_quantita.Value, "")) {
                output.WriteStartAttributeUnchecked("value");
                output.WriteStringUnchecked("1");
                output.WriteEndAttributeUnchecked();
            }
            else {
                output.WriteStartAttributeUnchecked("value");
                output.WriteStringUnchecked(confezioni_quantita.Value);
                output.WriteEndAttributeUnchecked();
            }
            // Ends quantity, then supply by name, then the outer entryRelationship, in reverse
            // order of opening.
            output.WriteEndElement();
            output.WriteEndElementUnchecked("p", "supply", "urn:hl7-org:v3epre");
            output.WriteEndElement();
            // NormalizeSpace trims and collapses whitespace before the length test, so "  " counts
            // as absent and skips the block. A value such as " A1 " passes, and the raw Value,
            // spaces included, is what is written below.
            if ((System.Xml.Xsl.Runtime.XsltFunctions.NormalizeSpace(motivo_per_non_sostituibile.Value).Length > 0)) {
                output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
                output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                output.WriteStartAttributeUnchecked("typeCode");
                output.WriteStringUnchecked("SUBJ");
                output.WriteEndAttributeUnchecked();
                // inversionInd is written as true together with typeCode SUBJ on this
                // relationship.
                output.WriteStartAttributeUnchecked("inversionInd");
                output.WriteStringUnchecked("true");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("p", "act", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("classCode");
                output.WriteStringUnchecked("ACT");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("moodCode");
                output.WriteStringUnchecked("EVN");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // The code element carries fixed LOINC attributes; only the translation child
                // below depends on input.
                output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("code");
                output.WriteStringUnchecked("48767-8");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystem");
                output.WriteStringUnchecked("2.16.840.1.113883.6.1");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("displayName");
                output.WriteStringUnchecked("Annotation Comment");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemName");
                output.WriteStringUnchecked("LOINC");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemVersion");
                output.WriteStringUnchecked("2.19");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // The translation carries the raw reason value as its code attribute, under the
                // fixed code system, name and version written here.
                output.WriteStartElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("codeSystem");
                output.WriteStringUnchecked("2.16.840.1.113883.2.9.6.1.52");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemName");
                output.WriteStringUnchecked("DIZ_MotivazioniPerNonSostituibilitaPrescrizione");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemVersion");
                output.WriteStringUnchecked("1.00");
                output.WriteEndAttributeUnchecked();
                // The code attribute is written after the three fixed attributes. Attribute order
                // has no meaning in XML, but this sequence is what the serialized text will show.
                output.WriteStartAttributeUnchecked("code");
                output.WriteStringUnchecked(motivo_per_non_sostituibile.Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteStartElementUnchecked("p", "text", "urn:hl7-org:v3epre");
                output.StartElementContentUnchecked();
                // The fixed text includes the line breaks and indentation around the words; they
                // are written verbatim into the text element.
                output.WriteStringUnchecked("\n                                non sostituibile\n                              ");
                output.WriteEndElementUnchecked("p", "text", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "act", "urn:hl7-org:v3epre");
                // Closes the SUBJ entryRelationship opened with the checked call at the top of
                // this block.
                output.WriteEndElement();
            }
            // The AIFA note relationship is written only when the note code is non-blank after
            // normalization; otherwise nothing is emitted for it.
            if ((System.Xml.Xsl.Runtime.XsltFunctions.NormalizeSpace(codice_nota_AIFA.Value).Length > 0)) {
                output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
                output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                output.WriteStartAttributeUnchecked("typeCode");
                // typeCode REFR, with no inversionInd, unlike the two SUBJ blocks.
                output.WriteStringUnchecked("REFR");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("p", "act", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("classCode");
                output.WriteStringUnchecked("ACT");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("moodCode");
                output.WriteStringUnchecked("EVN");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("code");
                // Like the reason code above, the note code is written raw, without the whitespace
                // normalization used in the test.
                output.WriteStringUnchecked(codice_nota_AIFA.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystem");
                // The code system comes from a parameter rather than a constant, so this navigator
                // must hold a usable value whenever a note code is present.
                output.WriteStringUnchecked(OID_HL7_IT_codeSystem_note_AIFA.Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "act", "urn:hl7-org:v3epre");
                output.WriteEndElement();
            }
            // Opens a result tree fragment and redirects output to it through the out parameter.
            // Whatever ReplaceString writes from here until EndRtfConstruction lands in the
            // fragment, not in the main document.
            runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
            // Starting from the default (null) sequence, CreateOrReuse builds a new sequence
            // holding only the motivo node, which is the form ReplaceString takes as input.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence motivoNodes = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            motivoNodes = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(motivoNodes, motivo);
            // Called with the search string "TDL" and an empty replacement. The text it produces
            // becomes the fragment's content.
            ReplaceString(runtime, motivoNodes, "TDL", "");
            System.Xml.XPath.XPathNavigator motivo_senza_TDL = runtime.EndRtfConstruction(out output);
            // The test uses the processed fragment value, not motivo itself, so a reason that
            // reduces to blank text after ReplaceString writes no annotation.
            if ((System.Xml.Xsl.Runtime.XsltFunctions.NormalizeSpace(motivo_senza_TDL.Value).Length > 0)) {
                output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
                output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                output.WriteStartAttributeUnchecked("typeCode");
                output.WriteStringUnchecked("SUBJ");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("inversionInd");
                output.WriteStringUnchecked("true");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("p", "act", "urn:hl7-org:v3epre");
                // moodCode comes before classCode here, the reverse of the other act elements. The
                // values are the same, EVN and ACT, and only the serialized attribute order
                // differs.
                output.WriteStartAttributeUnchecked("moodCode");
                output.WriteStringUnchecked("EVN");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("classCode");
                output.WriteStringUnchecked("ACT");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // This LOINC code has no translation child, unlike the non-substitutability block;
                // the reason is carried only in the text element below.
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
                output.WriteStartAttributeUnchecked("displayName");
                output.WriteStringUnchecked("Annotation Comment");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteStartElementUnchecked("p", "text", "urn:hl7-org:v3epre");
                output.StartElementContentUnchecked();
                // The text element holds the fragment's full string value as produced, without the
                // whitespace normalization used in the test.
                output.WriteStringUnchecked(motivo_senza_TDL.Value);
                output.WriteEndElementUnchecked("p", "text", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "act", "urn:hl7-org:v3epre");
                output.WriteEndElement();
            }
            // Control passes on with br and the processed reason first, followed by this method's
            // navigator parameters in the reverse of their own declared order. All but num_riga
            // are XPathNavigator, so swapping two arguments still compiles and silently exchanges
            // their values; match positions against the callee's signature when editing this call.
            WriteContinuationRepeatAndNoteLink(runtime, br, motivo_senza_TDL, nota_cuf_1, assistito_asl, assistito_provincia, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, oscurata, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, is_trasporto, piano_AIFA, assistito_regione, barcode, riquadro_numero_esenzione, codice_mw_esenzione, descrizione_mw_esenzione, otto_per_regione, codice_regionale_esenzione, codice_nazionale_esenzione, codice_esenzione, codesystem_esenzione, nota_cuf_2, n_prescrizione_2, id_item_farmaco_2, id_item_farmaco_2_nota, codice_aic_farmaco, descrizione_farmaco_ap, descrizione_farmaco, descrizione_farmaco_nc, codice_atc_principio_attivo, non_sostituibile, motivo_per_non_sostituibile, codice_gruppo_equivalenza, io_id_prescrizione_farmaco, confezioni_quantita, prescrizioni_numero_ripetibilita, num_riga, nota_cuf, dpp_dopo2, dpp_dopo3, codice_nota_AIFA, io_id_problema, codice_icd9_cm_problema_mw, codice_icd9_cm);
        }
    }
