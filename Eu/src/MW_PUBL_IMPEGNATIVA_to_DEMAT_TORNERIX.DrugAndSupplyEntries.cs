/*
 * Builds one HL7 entry per requested item by walking two levels of child elements under the input
 * node and writing straight to the runtime's shared output writer. For each item it reads a
 * product code, looks up a quantity by matching the item's attribute at name index 85 against rule
 * elements reached from the input node, collects description nodes for displayName, and numbers
 * the item with a running position. One diagnosis, passed in as parameters, is attached to every
 * entry when its description is non-empty. A second method only forwards its many navigator
 * parameters to WriteDrugEntriesBody.
 */
#pragma warning disable 1591

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{

    /// <summary>
    /// Takes the input node plus one navigator per stylesheet parameter and hands them all to WriteDrugEntriesBody;
    /// it writes nothing to the output itself.
    /// </summary>
    private static void WriteDrugEntries(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator input, System.Xml.XPath.XPathNavigator nota_cuf_1, System.Xml.XPath.XPathNavigator codesystem_esenzione, System.Xml.XPath.XPathNavigator codice_esenzione, System.Xml.XPath.XPathNavigator codice_nazionale_esenzione, System.Xml.XPath.XPathNavigator codice_regionale_esenzione, System.Xml.XPath.XPathNavigator otto_per_regione, System.Xml.XPath.XPathNavigator descrizione_mw_esenzione, System.Xml.XPath.XPathNavigator codice_mw_esenzione, System.Xml.XPath.XPathNavigator riquadro_numero_esenzione, System.Xml.XPath.XPathNavigator barcode, System.Xml.XPath.XPathNavigator assistito_regione, System.Xml.XPath.XPathNavigator piano_AIFA, System.Xml.XPath.XPathNavigator is_trasporto, System.Xml.XPath.XPathNavigator tipo_di_prescrizione, System.Xml.XPath.XPathNavigator CodDiagnosi, System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, System.Xml.XPath.XPathNavigator oscurata, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator sintesi, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator titolare_codice_fiscale, System.Xml.XPath.XPathNavigator code_specializzazione_displayname, System.Xml.XPath.XPathNavigator code_specializzazione, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator medico_codice_fiscale, System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, System.Xml.XPath.XPathNavigator ora_compilazione, System.Xml.XPath.XPathNavigator data_compilazione, System.Xml.XPath.XPathNavigator confidentiality_code, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, System.Xml.XPath.XPathNavigator id_univoco_del_documento, System.Xml.XPath.XPathNavigator nome_regione, System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, System.Xml.XPath.XPathNavigator codice_regione_di_convenzione, System.Xml.XPath.XPathNavigator assistito_provincia, System.Xml.XPath.XPathNavigator assistito_asl)
    {
        // After runtime, input and nota_cuf_1, the navigators are passed in the exact reverse of
        // this method's parameter order, from assistito_asl back to codesystem_esenzione. Adding
        // or reordering a parameter therefore means editing both lists in step, or values land in
        // the wrong argument positions without any compile error, since every argument has the
        // same type.
        WriteDrugEntriesBody(runtime, input, nota_cuf_1, assistito_asl, assistito_provincia, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, oscurata, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, is_trasporto, piano_AIFA, assistito_regione, barcode, riquadro_numero_esenzione, codice_mw_esenzione, descrizione_mw_esenzione, otto_per_regione, codice_regionale_esenzione, codice_nazionale_esenzione, codice_esenzione, codesystem_esenzione);
    }

    /// <summary>
    /// Writes the entries in document order of the items. The two catalogue navigators fill
    /// codeSystem and codeSystemVersion on each product code. CodDiagnosi and DescrizioneDiagnosi
    /// drive the optional diagnosis observation. The output variable is swapped to a temporary
    /// writer and back while displayName is built, so every write after that point uses the
    /// restored writer.
    /// </summary>
    private static void WriteSupplyEntries(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator input, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, System.Xml.XPath.XPathNavigator assistito_asl, System.Xml.XPath.XPathNavigator assistito_provincia, System.Xml.XPath.XPathNavigator codice_regione_di_convenzione, System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, System.Xml.XPath.XPathNavigator nome_regione, System.Xml.XPath.XPathNavigator id_univoco_del_documento, System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, System.Xml.XPath.XPathNavigator confidentiality_code, System.Xml.XPath.XPathNavigator data_compilazione, System.Xml.XPath.XPathNavigator ora_compilazione, System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, System.Xml.XPath.XPathNavigator medico_codice_fiscale, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator code_specializzazione, System.Xml.XPath.XPathNavigator code_specializzazione_displayname, System.Xml.XPath.XPathNavigator titolare_codice_fiscale, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator sintesi, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator oscurata, System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, System.Xml.XPath.XPathNavigator CodDiagnosi, System.Xml.XPath.XPathNavigator tipo_di_prescrizione, System.Xml.XPath.XPathNavigator is_trasporto, System.Xml.XPath.XPathNavigator piano_AIFA, System.Xml.XPath.XPathNavigator assistito_regione, System.Xml.XPath.XPathNavigator barcode, System.Xml.XPath.XPathNavigator riquadro_numero_esenzione, System.Xml.XPath.XPathNavigator codice_mw_esenzione, System.Xml.XPath.XPathNavigator descrizione_mw_esenzione, System.Xml.XPath.XPathNavigator otto_per_regione, System.Xml.XPath.XPathNavigator codice_regionale_esenzione, System.Xml.XPath.XPathNavigator codice_nazionale_esenzione, System.Xml.XPath.XPathNavigator codice_esenzione, System.Xml.XPath.XPathNavigator codesystem_esenzione)
    {
        // Each iterator serves one loop level and is re-created with Create on every pass. An
        // iterator must never be shared between two nesting levels, or the outer loop would lose
        // its place.
        System.Xml.Xsl.Runtime.ElementContentIterator _iter0 = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator _iter1 = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator _iter2 = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // parent and grandParent are separate navigators because MoveToParent moves a navigator in
        // place. Climbing with _iter1.Current itself would move the item loop's own position.
        System.Xml.XPath.XPathNavigator parent = null;
        System.Xml.XPath.XPathNavigator grandParent = null;
        System.Xml.Xsl.Runtime.ElementContentIterator _iter3 = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator _iter4 = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator _iter5 = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator _iter6 = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // ruleNavigator and currentNavigator are moved onto attributes, so they too must stay
        // separate from the iterators' Current nodes.
        System.Xml.XPath.XPathNavigator ruleNavigator = null;
        System.Xml.XPath.XPathNavigator currentNavigator = null;
        System.Xml.Xsl.Runtime.ElementContentIterator _iter7 = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // Kept across items and reset for each item by CreateOrReuse at the displayName step.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence descriptionSequence = null;
        System.Xml.Xsl.Runtime.ElementContentIterator _iter8 = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // Counts items across all outer elements and is never reset. For example, two outer
        // elements holding 2 and 3 items give references prest_1 to prest_5.
        int position = 0;
        // Outer loop over the child elements of input with the local name at index 18 in the
        // namespace at index 1.
        _iter0.Create(input, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
        while (_iter0.MoveNext())
        {
            // Each child at name index 19 of the current outer element is one requested item and
            // yields exactly one entry.
            _iter1.Create(_iter0.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
            while (_iter1.MoveNext())
            {
                // Incremented before any output, so the first item is numbered 1.
                position++;
                _iter2.Create(_iter1.Current, runtime.GetAtomizedName(20), runtime.GetAtomizedName(1));
                // Only the first child at name index 20 is read. An item without one gets an empty
                // productCode, which becomes code NC further down.
                System.Xml.XPath.XPathNavigator productCode = runtime.TextRtfConstruction(_iter2.MoveNext() ? _iter2.Current.Value : string.Empty, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
                // Climbs from the item to its parent, the outer element, and then to that
                // element's parent, which is the input node. Every item therefore searches the
                // same rule tree, whichever outer element it sits in.
                parent = SyncToNavigator(parent, _iter1.Current);
                // quantityText stays empty and found stays false unless a rule below both matches
                // and has a quantity child.
                string quantityText = string.Empty;
                bool found = false;
                // If a climb fails, the whole search is skipped and the entry falls back to
                // quantity 1.
                if (parent.MoveToParent())
                {
                    grandParent = SyncToNavigator(grandParent, parent);
                    if (grandParent.MoveToParent())
                    {
                        // Searches the path of names at indices 7, 8, 83 and 84 below the input
                        // node. The !found test on every level stops all four loops at the first
                        // success, so the first match in document order wins and later duplicates
                        // are ignored.
                        _iter3.Create(grandParent, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                        while (!found && _iter3.MoveNext())
                        {
                            _iter4.Create(_iter3.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
                            while (!found && _iter4.MoveNext())
                            {
                                _iter5.Create(_iter4.Current, runtime.GetAtomizedName(83), runtime.GetAtomizedName(1));
                                while (!found && _iter5.MoveNext())
                                {
                                    _iter6.Create(_iter5.Current, runtime.GetAtomizedName(84), runtime.GetAtomizedName(1));
                                    while (!found && _iter6.MoveNext())
                                    {
                                        ruleNavigator = SyncToNavigator(ruleNavigator, _iter6.Current);
                                        // Rule elements lacking the attribute at name index 85 are
                                        // skipped and can never supply a quantity.
                                        if (ruleNavigator.MoveToAttribute(runtime.GetAtomizedName(85), runtime.GetAtomizedName(1)))
                                        {
                                            string ruleValue = ruleNavigator.Value;
                                            // Compares the rule's attribute with the item's
                                            // attribute of the same name, ordinally and
                                            // case-sensitively. An item without that attribute
                                            // compares as the empty string, so it can only match a
                                            // rule whose attribute is also empty.
                                            currentNavigator = SyncToNavigator(currentNavigator, _iter1.Current);
                                            if (string.Equals(ruleValue, runtime.TextRtfConstruction((currentNavigator.MoveToAttribute(runtime.GetAtomizedName(85), runtime.GetAtomizedName(1))) ? currentNavigator.Value : string.Empty, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value))
                                            {
                                                // A matching rule without a child at name index 86
                                                // leaves found false. The search then carries on to
                                                // later rules instead of stopping.
                                                _iter7.Create(_iter6.Current, runtime.GetAtomizedName(86), runtime.GetAtomizedName(1));
                                                if (_iter7.MoveNext())
                                                {
                                                    // The child's full text value is taken as is, with
                                                    // no numeric check or trimming.
                                                    quantityText = _iter7.Current.Value;
                                                    found = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Built after the search, so every path through the nested loops, including a
                // failed climb, ends here with either the found text or the empty string.
                System.Xml.XPath.XPathNavigator quantity = runtime.TextRtfConstruction(quantityText, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
                // Each entry is its own element carrying the default and xsi namespace
                // declarations. It is closed by the checked WriteEndElement at the end of the item
                // loop.
                output.WriteStartElement("p", "entry", "urn:hl7-org:v3epre");
                output.WriteNamespaceDeclarationUnchecked(string.Empty, "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                // Ends the attribute phase of entry so that supply can be written as its first
                // child.
                output.StartElementContentUnchecked();
                // supply is written with the fixed classCode SPLY and moodCode RQO.
                output.WriteStartElementUnchecked("p", "supply", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("classCode");
                output.WriteStringUnchecked("SPLY");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("moodCode");
                output.WriteStringUnchecked("RQO");
                output.WriteEndAttributeUnchecked();
                // Opened with the checked WriteStartElement and closed by the matching
                // WriteEndElement once the value attribute is written.
                output.WriteStartElement("p", "quantity", "urn:hl7-org:v3epre");
                // An empty quantity falls back to 1, whether no rule matched or the matching child
                // was empty. A matching child holding 3 writes value 3.
                if (string.Equals(quantity.Value, string.Empty))
                {
                    output.WriteStartAttributeUnchecked("value");
                    output.WriteStringUnchecked("1");
                    output.WriteEndAttributeUnchecked();
                }
                else
                {
                    output.WriteStartAttributeUnchecked("value");
                    output.WriteStringUnchecked(quantity.Value);
                    output.WriteEndAttributeUnchecked();
                }
                output.WriteEndElement();
                // product and manufacturedProduct carry no attributes and go straight into
                // content. manufacturedMaterial gets no explicit content call before code starts.
                output.WriteStartElementUnchecked("p", "product", "urn:hl7-org:v3epre");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("p", "manufacturedProduct", "urn:hl7-org:v3epre");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("p", "manufacturedMaterial", "urn:hl7-org:v3epre");
                // code stays open through displayName, the code system attributes and
                // originalText. It is closed by the checked WriteEndElement after reference.
                output.WriteStartElement("p", "code", "urn:hl7-org:v3epre");
                // An item with no product code child, or an empty one, is written with code NC.
                if (string.Equals(productCode.Value, string.Empty))
                {
                    output.WriteStartAttributeUnchecked("code");
                    output.WriteStringUnchecked("NC");
                    output.WriteEndAttributeUnchecked();
                }
                else
                {
                    output.WriteStartAttributeUnchecked("code");
                    output.WriteStringUnchecked(productCode.Value);
                    output.WriteEndAttributeUnchecked();
                }
                // displayName is opened on the real writer, saved as attributeOutput, before
                // output is redirected. StartRtfConstruction replaces output with a writer for a
                // temporary tree.
                output.WriteStartAttributeUnchecked("displayName");
                System.Xml.Xsl.Runtime.XmlQueryOutput attributeOutput = output;
                runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
                // Reset for each item so that description nodes from the previous item are not
                // carried into this one.
                descriptionSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(descriptionSequence);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence cache = descriptionSequence;
                // Collects clones of every child at name index 80 of the item, in document order.
                // With no such children, FilterPrintable receives an empty sequence.
                _iter8.Create(_iter1.Current, runtime.GetAtomizedName(80), runtime.GetAtomizedName(1));
                while (_iter8.MoveNext())
                {
                    cache.AddClone(_iter8.Current);
                    // cache is pointed back at the same sequence each time, so every clone lands
                    // in descriptionSequence.
                    cache = descriptionSequence;
                }
                // Called while output is still redirected, so anything written to output at this
                // point goes into the temporary tree and not into the entry.
                FilterPrintable(runtime, descriptionSequence);
                // EndRtfConstruction restores output to the real writer and returns the temporary
                // tree. The tree's string value becomes the displayName text, written through the
                // saved attributeOutput.
                attributeOutput.WriteStringUnchecked(runtime.EndRtfConstruction(out output).Value);
                // The attribute is closed only after output is restored, so it ends on the same
                // writer that opened it.
                output.WriteEndAttributeUnchecked();
                // The catalogue OID and version come from parameters and are the same for every
                // item. codeSystemName is fixed text.
                output.WriteStartAttributeUnchecked("codeSystem");
                output.WriteStringUnchecked(OID_HL7_IT_codeSystem_catalogo_locale_prestazioni.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemName");
                output.WriteStringUnchecked("Dizionario regionale delle prestazioni sanitarie");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemVersion");
                output.WriteStringUnchecked(codeSystemVersion_catalogo_locale_prestazioni.Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("value");
                // The value is prest_ followed by position converted as an XPath number, which
                // prints whole numbers without a decimal part. The third item therefore gets
                // prest_3.
                output.WriteStringUnchecked(runtime.TextRtfConstruction("prest_" + runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(position)), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // reference and originalText are empty elements, closed here before code.
                output.WriteEndElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                // Closes code, which was opened with the checked WriteStartElement.
                output.WriteEndElement();
                output.WriteEndElementUnchecked("p", "manufacturedMaterial", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "manufacturedProduct", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "product", "urn:hl7-org:v3epre");
                // The diagnosis values come from parameters, not from the item, so when
                // DescrizioneDiagnosi is non-empty the same observation is repeated in every
                // entry. CodDiagnosi is not tested, so a description without a code writes an
                // empty code attribute.
                if (!string.Equals(DescrizioneDiagnosi.Value, string.Empty))
                {
                    // entryRelationship with typeCode RSON wraps one observation with the fixed
                    // classCode OBS and moodCode EVN.
                    output.WriteStartElementUnchecked("p", "entryRelationship", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("typeCode");
                    output.WriteStringUnchecked("RSON");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("classCode");
                    output.WriteStringUnchecked("OBS");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("moodCode");
                    output.WriteStringUnchecked("EVN");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // The diagnosis code system OID and its name ICD-9CM are fixed text. Only code
                    // and displayName vary, both taken from parameters.
                    output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("codeSystem");
                    output.WriteStringUnchecked("2.16.840.1.113883.6.103");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("codeSystemName");
                    output.WriteStringUnchecked("ICD-9CM");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("code");
                    output.WriteStringUnchecked(CodDiagnosi.Value);
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("displayName");
                    output.WriteStringUnchecked(DescrizioneDiagnosi.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                    output.WriteEndElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
                    output.WriteEndElementUnchecked("p", "entryRelationship", "urn:hl7-org:v3epre");
                }
                // Closes supply, then closes entry with the checked WriteEndElement that matches
                // its checked opening.
                output.WriteEndElementUnchecked("p", "supply", "urn:hl7-org:v3epre");
                output.WriteEndElement();
            }
        }
    }
}

#pragma warning restore 1591
