    
    
    public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
        
        /// <summary>
        /// Writes a participant element only when the medico and titolare fiscal codes differ. It
        /// then searches var_br twice, once for the patient's ASL code and once for the province
        /// abbreviation, wraps each found string as a text fragment, and passes both to
        /// WriteGuarantorDocumentsAndEncounter. Of its parameters, the method reads only var_br and
        /// the two fiscal codes. It passes all the others on unchanged, in reverse of their
        /// declared order, with var_br and the two fragments placed first.
        /// </summary>
        private static void WriteSubstitutedDoctor(
                    System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, 
                    System.Xml.XPath.XPathNavigator var_br, 
                    System.Xml.XPath.XPathNavigator var_piano_AIFA, 
                    System.Xml.XPath.XPathNavigator var_is_trasporto, 
                    System.Xml.XPath.XPathNavigator var_tipo_di_prescrizione, 
                    System.Xml.XPath.XPathNavigator var_CodDiagnosi, 
                    System.Xml.XPath.XPathNavigator var_DescrizioneDiagnosi, 
                    System.Xml.XPath.XPathNavigator var_oscurata, 
                    System.Xml.XPath.XPathNavigator var_motivo, 
                    System.Xml.XPath.XPathNavigator var_sintesi, 
                    System.Xml.XPath.XPathNavigator var_tipo_impegnativa, 
                    System.Xml.XPath.XPathNavigator var_titolare_codice_fiscale, 
                    System.Xml.XPath.XPathNavigator var_code_specializzazione_displayname, 
                    System.Xml.XPath.XPathNavigator var_code_specializzazione, 
                    System.Xml.XPath.XPathNavigator var_referring_doctor_contratto, 
                    System.Xml.XPath.XPathNavigator var_medico_codice_fiscale, 
                    System.Xml.XPath.XPathNavigator var_medico_codice_regionale_mmg, 
                    System.Xml.XPath.XPathNavigator var_offset_rispetto_ora_di_greenwich, 
                    System.Xml.XPath.XPathNavigator var_ora_compilazione, 
                    System.Xml.XPath.XPathNavigator var_data_compilazione, 
                    System.Xml.XPath.XPathNavigator var_confidentiality_code, 
                    System.Xml.XPath.XPathNavigator var_urgenza_della_prestazione_translation_descrizione, 
                    System.Xml.XPath.XPathNavigator var_urgenza_della_prestazione_translation_codice, 
                    System.Xml.XPath.XPathNavigator var_urgenza_della_prestazione_descrizione, 
                    System.Xml.XPath.XPathNavigator var_urgenza_della_prestazione_codice, 
                    System.Xml.XPath.XPathNavigator var_tipologia_della_ricetta_amb_dom, 
                    System.Xml.XPath.XPathNavigator var_tipologia_della_ricetta_descrizione, 
                    System.Xml.XPath.XPathNavigator var_tipologia_della_ricetta_codice, 
                    System.Xml.XPath.XPathNavigator var_tipologia_della_prescrizione_descrizione, 
                    System.Xml.XPath.XPathNavigator var_tipologia_della_prescrizione_codice, 
                    System.Xml.XPath.XPathNavigator var_OID_HL7_IT_codeSystem_note_AIFA, 
                    System.Xml.XPath.XPathNavigator var_identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, 
                    System.Xml.XPath.XPathNavigator var_OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, 
                    System.Xml.XPath.XPathNavigator var_codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, 
                    System.Xml.XPath.XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, 
                    System.Xml.XPath.XPathNavigator var_codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, 
                    System.Xml.XPath.XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, 
                    System.Xml.XPath.XPathNavigator var_codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, 
                    System.Xml.XPath.XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, 
                    System.Xml.XPath.XPathNavigator var_codeSystemVersion_catalogo_locale_prestazioni_riabilitative, 
                    System.Xml.XPath.XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, 
                    System.Xml.XPath.XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, 
                    System.Xml.XPath.XPathNavigator var_codeSystemVersion_catalogo_prestazioni_specialistiche, 
                    System.Xml.XPath.XPathNavigator var_OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, 
                    System.Xml.XPath.XPathNavigator var_OID_HL7_IT_codeSystem_esenzioni_regionali, 
                    System.Xml.XPath.XPathNavigator var_OID_HL7_IT_codice_regionale_mmg, 
                    System.Xml.XPath.XPathNavigator var_OID_HL7_IT_codice_fiscale, 
                    System.Xml.XPath.XPathNavigator var_descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, 
                    System.Xml.XPath.XPathNavigator var_codice_LOINC_relativo_a_section_Prescrizioni, 
                    System.Xml.XPath.XPathNavigator var_descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, 
                    System.Xml.XPath.XPathNavigator var_codice_LOINC_relativo_a_section_Esenzioni, 
                    System.Xml.XPath.XPathNavigator var_descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, 
                    System.Xml.XPath.XPathNavigator var_codice_LOINC_relativo_a_richiesta_trasporto, 
                    System.Xml.XPath.XPathNavigator var_descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, 
                    System.Xml.XPath.XPathNavigator var_codice_LOINC_relativo_a_presidi_e_ausili, 
                    System.Xml.XPath.XPathNavigator var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, 
                    System.Xml.XPath.XPathNavigator var_codice_LOINC_relativo_alla_prescrizione_riabilitativa, 
                    System.Xml.XPath.XPathNavigator var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, 
                    System.Xml.XPath.XPathNavigator var_codice_LOINC_relativo_alla_prescrizione_di_ricovero, 
                    System.Xml.XPath.XPathNavigator var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, 
                    System.Xml.XPath.XPathNavigator var_codice_LOINC_relativo_alla_prescrizione_specialistica, 
                    System.Xml.XPath.XPathNavigator var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, 
                    System.Xml.XPath.XPathNavigator var_codice_LOINC_relativo_alla_prescrizione_farmaceutica, 
                    System.Xml.XPath.XPathNavigator var_catalogo_accertamenti_versione, 
                    System.Xml.XPath.XPathNavigator var_catalogo_accertamenti_nome, 
                    System.Xml.XPath.XPathNavigator var_descrizione_generatore_identificativo_impegnativa, 
                    System.Xml.XPath.XPathNavigator var_id_univoco_delle_revisioni, 
                    System.Xml.XPath.XPathNavigator var_id_univoco_del_documento, 
                    System.Xml.XPath.XPathNavigator var_nome_regione, 
                    System.Xml.XPath.XPathNavigator var_codice_asl_di_convenzione, 
                    System.Xml.XPath.XPathNavigator var_codice_regione_di_convenzione) {
            // Every write below goes through this captured output, so the participant element and
            // whatever WriteGuarantorDocumentsAndEncounter writes land in the same result, in that
            // order.
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // Each ElementContentIterator walks the child elements of one context node that match
            // a local name and namespace. Each search goes five levels deep and there are four
            // searches, so twenty iterators are declared. Create re-initializes an iterator for
            // every new parent, which is why a default struct can be reused inside the loops.
            System.Xml.Xsl.Runtime.ElementContentIterator item = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator value = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator node = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result3 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result4 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result5 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result6 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result7 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result8 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result9 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result10 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result11 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result12 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result13 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result14 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result15 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result16 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator result17 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            // string.Equals compares the two values exactly, character by character. The
            // participant is written only when they differ. Two empty values count as equal, so
            // nothing is written when both fiscal codes are missing.
            if (!string.Equals(var_medico_codice_fiscale.Value, var_titolare_codice_fiscale.Value)) {
                // The outer element is opened with the checked WriteStartElement and closed with
                // the checked WriteEndElement at the end of this block. Every nested element uses
                // the Unchecked pairs. The default namespace and the xsi prefix are declared on
                // this element, before its attributes.
                output.WriteStartElement("p", "participant", "urn:hl7-org:v3epre");
                output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                // Each attribute is written as a start, value and end triple.
                // StartElementContentUnchecked then ends the attribute list, and only after that
                // can child elements be written.
                output.WriteStartAttributeUnchecked("typeCode");
                output.WriteStringUnchecked("IND");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // functionCode carries only fixed literal attributes for code, code system, code
                // system name and display name. It has no children, so its content is started and
                // ended at once.
                output.WriteStartElementUnchecked("p", "functionCode", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("code");
                output.WriteStringUnchecked("MEDSOST");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystem");
                output.WriteStringUnchecked("2.16.840.1.113883.2.9.5.1.88");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemName");
                output.WriteStringUnchecked("Estensione Vocabolario ParticipationFunction");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("displayName");
                output.WriteStringUnchecked("Medico Sostituito");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", "functionCode", "urn:hl7-org:v3epre");
                // associatedEntity wraps a single id element, and that id is the only place where
                // input data enters the participant.
                output.WriteStartElementUnchecked("p", "associatedEntity", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("classCode");
                output.WriteStringUnchecked("PROV");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // The root and assigningAuthorityName are fixed literals. The extension is the
                // titolare fiscal code, not the medico's, so the substituted party is identified
                // by the titolare value.
                output.WriteStartElementUnchecked("p", "id", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("root");
                output.WriteStringUnchecked("2.16.840.1.113883.2.9.4.3.2");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("assigningAuthorityName");
                output.WriteStringUnchecked("Ministero Economia e Finanze");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("extension");
                output.WriteStringUnchecked(var_titolare_codice_fiscale.Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", "id", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "associatedEntity", "urn:hl7-org:v3epre");
                // This closes participant, the element opened with the checked writer. The inner
                // elements were already closed in nesting order: id, then associatedEntity.
                output.WriteEndElement();
            }
            // The flag becomes true once any pazienti/paziente/asl_assistenza/asl/sigla_provincia
            // path under var_br has a non-empty value. Every loop level tests the flag, so all
            // five levels stop at the first hit. An empty value reassigns false and the walk goes
            // on.
            bool var_has_code = false;
            // The indices pick entries from the name table: 50 pazienti, 51 paziente, 67
            // asl_assistenza, 5 asl, 68 sigla_provincia, 69 asl_residenza and 6 codice_asl.
            node.Create(var_br, runtime.GetAtomizedName(50), runtime.GetAtomizedName(1));
            while (!var_has_code && node.MoveNext()) {
                result.Create(node.Current, runtime.GetAtomizedName(51), runtime.GetAtomizedName(1));
                while (!var_has_code && result.MoveNext()) {
                    result2.Create(result.Current, runtime.GetAtomizedName(67), runtime.GetAtomizedName(1));
                    while (!var_has_code && result2.MoveNext()) {
                        result3.Create(result2.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                        while (!var_has_code && result3.MoveNext()) {
                            result4.Create(result3.Current, runtime.GetAtomizedName(68), runtime.GetAtomizedName(1));
                            while (!var_has_code && result4.MoveNext()) {
                                // Example: a first asl with an empty sigla_provincia leaves the
                                // flag false, and a second asl with "XY" sets it true and ends the
                                // walk. If no sigla_provincia exists at all, the flag stays false.
                                var_has_code = !string.Equals(result4.Current.Value, "");
                            }
                        }
                    }
                }
            }
            // This search reads the ASL code from one branch. It uses asl_assistenza when the
            // check above found a non-empty sigla_provincia there, and asl_residenza otherwise. If
            // nothing matches, var_rtf_text stays empty.
            string var_rtf_text = "";
            bool var_found = false;
            value.Create(var_br, runtime.GetAtomizedName(50), runtime.GetAtomizedName(1));
            while (!var_found && value.MoveNext()) {
                result5.Create(value.Current, runtime.GetAtomizedName(51), runtime.GetAtomizedName(1));
                while (!var_found && result5.MoveNext()) {
                    // The branch is chosen once for the whole search. Residence data is never read
                    // when the assistance branch passed the check, even if the assistance branch
                    // has no codice_asl.
                    result6.Create(result5.Current, runtime.GetAtomizedName(var_has_code ? 67 : 69), runtime.GetAtomizedName(1));
                    while (!var_found && result6.MoveNext()) {
                        result7.Create(result6.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                        while (!var_found && result7.MoveNext()) {
                            result8.Create(result7.Current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                            // An if is used here, not a loop, so only the first codice_asl under
                            // each asl is read. That first one ends the whole search even when its
                            // value is empty. An asl without codice_asl leaves var_found false,
                            // and the walk moves on to the next asl.
                            if (result8.MoveNext()) {
                                var_rtf_text = result8.Current.Value;
                                var_found = true;
                            }
                        }
                    }
                }
            }
            // TextRtfConstruction turns the string into a text fragment, so it can be passed as an
            // XPathNavigator. An empty string still produces a navigator, whose value is empty.
            System.Xml.XPath.XPathNavigator var_tree = runtime.TextRtfConstruction(var_rtf_text, "file:///c:/build/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
            // var_has_code2 is computed by the same walk over the same var_br as var_has_code, so
            // the next search chooses the same branch as the codice_asl search.
            bool var_has_code2 = false;
            item.Create(var_br, runtime.GetAtomizedName(50), runtime.GetAtomizedName(1));
            while (!var_has_code2 && item.MoveNext()) {
                result9.Create(item.Current, runtime.GetAtomizedName(51), runtime.GetAtomizedName(1));
                while (!var_has_code2 && result9.MoveNext()) {
                    result10.Create(result9.Current, runtime.GetAtomizedName(67), runtime.GetAtomizedName(1));
                    while (!var_has_code2 && result10.MoveNext()) {
                        result11.Create(result10.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                        while (!var_has_code2 && result11.MoveNext()) {
                            result12.Create(result11.Current, runtime.GetAtomizedName(68), runtime.GetAtomizedName(1));
                            while (!var_has_code2 && result12.MoveNext()) {
                                var_has_code2 = !string.Equals(result12.Current.Value, "");
                            }
                        }
                    }
                }
            }
            // This search follows the same path as the codice_asl search, but it reads
            // sigla_provincia, so var_rtf_text2 holds the province abbreviation from the chosen
            // branch, or stays empty.
            string var_rtf_text2 = "";
            bool var_found2 = false;
            result13.Create(var_br, runtime.GetAtomizedName(50), runtime.GetAtomizedName(1));
            while (!var_found2 && result13.MoveNext()) {
                result14.Create(result13.Current, runtime.GetAtomizedName(51), runtime.GetAtomizedName(1));
                while (!var_found2 && result14.MoveNext()) {
                    // Under asl_assistenza, the first sigla_provincia found is taken. It can still
                    // be empty if an earlier asl has an empty sigla_provincia and a later one
                    // passed the check.
                    result15.Create(result14.Current, runtime.GetAtomizedName(var_has_code2 ? 67 : 69), runtime.GetAtomizedName(1));
                    while (!var_found2 && result15.MoveNext()) {
                        result16.Create(result15.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                        while (!var_found2 && result16.MoveNext()) {
                            result17.Create(result16.Current, runtime.GetAtomizedName(68), runtime.GetAtomizedName(1));
                            // As in the codice_asl search, the first matching child ends all five
                            // loops, and an asl without sigla_provincia is skipped.
                            if (result17.MoveNext()) {
                                var_rtf_text2 = result17.Current.Value;
                                var_found2 = true;
                            }
                        }
                    }
                }
            }
            // The callee receives var_br, then the codice_asl fragment, then the sigla_provincia
            // fragment, followed by the remaining parameters from last declared to first. Swapping
            // the two fragment arguments would exchange the ASL code and the province in
            // everything the callee writes. Nothing follows this call, so its output comes after
            // the optional participant.
            WriteGuarantorDocumentsAndEncounter(runtime, var_br, var_tree, runtime.TextRtfConstruction(var_rtf_text2, "file:///c:/build/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), var_codice_regione_di_convenzione, var_codice_asl_di_convenzione, var_nome_regione, var_id_univoco_del_documento, var_id_univoco_delle_revisioni, var_descrizione_generatore_identificativo_impegnativa, var_catalogo_accertamenti_nome, var_catalogo_accertamenti_versione, var_codice_LOINC_relativo_alla_prescrizione_farmaceutica, var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, var_codice_LOINC_relativo_alla_prescrizione_specialistica, var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, var_codice_LOINC_relativo_alla_prescrizione_di_ricovero, var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, var_codice_LOINC_relativo_alla_prescrizione_riabilitativa, var_descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, var_codice_LOINC_relativo_a_presidi_e_ausili, var_descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, var_codice_LOINC_relativo_a_richiesta_trasporto, var_descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, var_codice_LOINC_relativo_a_section_Esenzioni, var_descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, var_codice_LOINC_relativo_a_section_Prescrizioni, var_descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, var_OID_HL7_IT_codice_fiscale, var_OID_HL7_IT_codice_regionale_mmg, var_OID_HL7_IT_codeSystem_esenzioni_regionali, var_OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, var_codeSystemVersion_catalogo_prestazioni_specialistiche, var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, var_codeSystemVersion_catalogo_locale_prestazioni_riabilitative, var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, var_codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, var_codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, var_OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, var_codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, var_OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, var_identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, var_OID_HL7_IT_codeSystem_note_AIFA, var_tipologia_della_prescrizione_codice, var_tipologia_della_prescrizione_descrizione, var_tipologia_della_ricetta_codice, var_tipologia_della_ricetta_descrizione, var_tipologia_della_ricetta_amb_dom, var_urgenza_della_prestazione_codice, var_urgenza_della_prestazione_descrizione, var_urgenza_della_prestazione_translation_codice, var_urgenza_della_prestazione_translation_descrizione, var_confidentiality_code, var_data_compilazione, var_ora_compilazione, var_offset_rispetto_ora_di_greenwich, var_medico_codice_regionale_mmg, var_medico_codice_fiscale, var_referring_doctor_contratto, var_code_specializzazione, var_code_specializzazione_displayname, var_titolare_codice_fiscale, var_tipo_impegnativa, var_sintesi, var_motivo, var_oscurata, var_DescrizioneDiagnosi, var_CodDiagnosi, var_tipo_di_prescrizione, var_is_trasporto, var_piano_AIFA);
        }
    }
