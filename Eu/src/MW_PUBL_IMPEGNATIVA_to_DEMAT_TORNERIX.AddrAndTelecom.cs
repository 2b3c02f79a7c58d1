/*
 * Writes an HL7 addr element with houseNumber, streetName, postalCode, city and county children,
 * then a sibling telecom element whose value attribute holds "+39|" followed by a phone string.
 * WriteAddrAndTelecom is the entry point and hands every argument to WriteAddrAndTelecomBody. The
 * body does all the lookups, starting from the context node and using the runtime for atomized
 * names and output. For each of the six values, the body walks the same four levels of child
 * elements below the context node, then looks for one final child whose name differs per value. It
 * takes the string value of the first match in document order, or an empty string when nothing
 * matches. All writing goes through the runtime's single XmlQueryOutput in strict order: namespace
 * declarations and attributes come before an element's content, and each element closes before its
 * next sibling opens.
 */
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;


public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
    
    /// <summary>
    /// Entry point called with the runtime, the node to search from, and a long list of navigators.
    /// It writes nothing itself and only delegates to the body.
    /// </summary>
    private static void WriteAddrAndTelecom(XmlQueryRuntime runtime, XPathNavigator contextNode, XPathNavigator AndataRitornoDescrizione, XPathNavigator AndataRitornoCodice, XPathNavigator AndataRitornoMW, XPathNavigator codice_icd9_cm, XPathNavigator codice_icd9_cm_problema_mw, XPathNavigator io_id_problema, XPathNavigator codice_locale_prestazione, XPathNavigator id_item_prescrizione_2, XPathNavigator n_prescrizione_2, XPathNavigator classCode, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator oscurata, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator is_trasporto, XPathNavigator piano_AIFA, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione) {
        // Every argument after contextNode is passed in the reverse of this method's parameter
        // order. All of them share the XPathNavigator type, so a mismatch between the two
        // signatures would still compile. Keep both lists mirrored whenever one of them is edited.
        WriteAddrAndTelecomBody(runtime, contextNode, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, codeSystemVersion_catalogo_locale_prestazioni, classCode, n_prescrizione_2, id_item_prescrizione_2, codice_locale_prestazione, io_id_problema, codice_icd9_cm_problema_mw, codice_icd9_cm, AndataRitornoMW, AndataRitornoCodice, AndataRitornoDescrizione);
    }
    
    /// <summary>
    /// Each of the six values is looked up on its own, again from contextNode. Two values can
    /// therefore come from different branches of the source tree. For example, houseNumber may come
    /// from the first fourth-level element while streetName comes from a later one, if the first
    /// lacks a street-name child.
    /// </summary>
    private static void WriteAddrAndTelecomBody(XmlQueryRuntime runtime, XPathNavigator contextNode, XPathNavigator codesystem_esenzione, XPathNavigator codice_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_regionale_esenzione, XPathNavigator otto_per_regione, XPathNavigator descrizione_mw_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator riquadro_numero_esenzione, XPathNavigator barcode, XPathNavigator assistito_regione, XPathNavigator piano_AIFA, XPathNavigator is_trasporto, XPathNavigator tipo_di_prescrizione, XPathNavigator CodDiagnosi, XPathNavigator DescrizioneDiagnosi, XPathNavigator oscurata, XPathNavigator motivo, XPathNavigator sintesi, XPathNavigator tipo_impegnativa, XPathNavigator titolare_codice_fiscale, XPathNavigator code_specializzazione_displayname, XPathNavigator code_specializzazione, XPathNavigator referring_doctor_contratto, XPathNavigator medico_codice_fiscale, XPathNavigator medico_codice_regionale_mmg, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator ora_compilazione, XPathNavigator data_compilazione, XPathNavigator confidentiality_code, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator catalogo_accertamenti_versione, XPathNavigator catalogo_accertamenti_nome, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator id_univoco_delle_revisioni, XPathNavigator id_univoco_del_documento, XPathNavigator nome_regione, XPathNavigator codice_asl_di_convenzione, XPathNavigator codice_regione_di_convenzione, XPathNavigator assistito_provincia, XPathNavigator assistito_asl, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, XPathNavigator classCode, XPathNavigator n_prescrizione_2, XPathNavigator id_item_prescrizione_2, XPathNavigator codice_locale_prestazione, XPathNavigator io_id_problema, XPathNavigator codice_icd9_cm_problema_mw, XPathNavigator codice_icd9_cm, XPathNavigator AndataRitornoMW, XPathNavigator AndataRitornoCodice, XPathNavigator AndataRitornoDescrizione) {
        // ElementContentIterator is a struct, so each one starts as a default value. Each value
        // gets its own chain of five. A deeper iterator is re-created with Create for every node
        // its parent level yields, so one variable serves all siblings at that depth.
        ElementContentIterator houseNumberIter1 = default(ElementContentIterator);
        ElementContentIterator houseNumberIter2 = default(ElementContentIterator);
        ElementContentIterator houseNumberIter3 = default(ElementContentIterator);
        ElementContentIterator houseNumberIter4 = default(ElementContentIterator);
        ElementContentIterator houseNumberIter5 = default(ElementContentIterator);
        ElementContentIterator streetNameIter1 = default(ElementContentIterator);
        ElementContentIterator streetNameIter2 = default(ElementContentIterator);
        ElementContentIterator streetNameIter3 = default(ElementContentIterator);
        ElementContentIterator streetNameIter4 = default(ElementContentIterator);
        ElementContentIterator streetNameIter5 = default(ElementContentIterator);
        ElementContentIterator postalCodeIter1 = default(ElementContentIterator);
        ElementContentIterator postalCodeIter2 = default(ElementContentIterator);
        ElementContentIterator postalCodeIter3 = default(ElementContentIterator);
        ElementContentIterator postalCodeIter4 = default(ElementContentIterator);
        ElementContentIterator postalCodeIter5 = default(ElementContentIterator);
        ElementContentIterator cityIter1 = default(ElementContentIterator);
        ElementContentIterator cityIter2 = default(ElementContentIterator);
        ElementContentIterator cityIter3 = default(ElementContentIterator);
        ElementContentIterator cityIter4 = default(ElementContentIterator);
        ElementContentIterator cityIter5 = default(ElementContentIterator);
        ElementContentIterator countyIter1 = default(ElementContentIterator);
        ElementContentIterator countyIter2 = default(ElementContentIterator);
        ElementContentIterator countyIter3 = default(ElementContentIterator);
        ElementContentIterator countyIter4 = default(ElementContentIterator);
        ElementContentIterator countyIter5 = default(ElementContentIterator);
        // The telecom chain follows the same five-level shape as the address chains but has a
        // different final name.
        ElementContentIterator telecomIter1 = default(ElementContentIterator);
        ElementContentIterator telecomIter2 = default(ElementContentIterator);
        ElementContentIterator telecomIter3 = default(ElementContentIterator);
        ElementContentIterator telecomIter4 = default(ElementContentIterator);
        ElementContentIterator telecomIter5 = default(ElementContentIterator);
        // XmlQueryOutput is a reference type. The per-field aliases assigned below all point to
        // this same writer, not to separate buffers, so everything lands in one stream in call
        // order.
        XmlQueryOutput output = runtime.Output;
        // The outer addr element opens with the checked WriteStartElement. Its children use the
        // unchecked writes, which skip the writer's state checks, so the order of calls below has
        // to stay valid as written.
        output.WriteStartElement("p", "addr", "urn:hl7-org:v3epre");
        // Namespace declarations are accepted only before content starts. The default namespace
        // and the xsi prefix are declared on addr, while addr and its children are in the
        // namespace bound to prefix p.
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // Ends the addr start tag. After this, no further namespace declarations or attributes can
        // be added to addr.
        output.StartElementContentUnchecked();
        // houseNumber is the first child. It is always written, even when the search below finds
        // nothing.
        output.WriteStartElementUnchecked("p", "houseNumber", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        
        // Level one walks the child elements of the context node that match atomized local name 88
        // in namespace atom 1. The same outer names (88, 89, 90, 103) are repeated for every value
        // in this method; only the fifth-level name changes.
        houseNumberIter1.Create(contextNode, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
        // The default is the empty string, so a source without a match yields an empty houseNumber
        // element rather than omitting it.
        string houseNumber = "";
        bool houseNumberFound = false;
        // The found flag is tested in every loop condition. After the first hit, all levels stop
        // at once, which keeps the first match in document order instead of letting later matches
        // overwrite it.
        while (!houseNumberFound && houseNumberIter1.MoveNext()) {
            houseNumberIter2.Create(houseNumberIter1.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
            while (!houseNumberFound && houseNumberIter2.MoveNext()) {
                // Level three is re-created under each level-two node, so every combination of
                // ancestors is visited in document order until a match appears.
                houseNumberIter3.Create(houseNumberIter2.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                while (!houseNumberFound && houseNumberIter3.MoveNext()) {
                    // Level four is tried node by node. A level-four node without the wanted child
                    // does not end the search; the loop moves on to its next sibling and then to
                    // later ancestors.
                    houseNumberIter4.Create(houseNumberIter3.Current, runtime.GetAtomizedName(103), runtime.GetAtomizedName(1));
                    while (!houseNumberFound && houseNumberIter4.MoveNext()) {
                        // The fifth and last level looks for name atom 104 under the current
                        // fourth-level node.
                        houseNumberIter5.Create(houseNumberIter4.Current, runtime.GetAtomizedName(104), runtime.GetAtomizedName(1));
                        // This is an if, not a loop: only the first matching fifth-level child of
                        // a given fourth-level node is read. Once it is found, the flag ends every
                        // enclosing loop.
                        if (houseNumberIter5.MoveNext()) {
                            // The Value of an element navigator is the concatenated text of all
                            // its descendant text nodes. Any nested markup inside the source
                            // element is flattened into one string.
                            houseNumber = houseNumberIter5.Current.Value;
                            houseNumberFound = true;
                        }
                    }
                }
            }
        }
        // The found text, or the empty default, is written as escaped text content of houseNumber.
        output.WriteStringUnchecked(houseNumber);
        output.WriteEndElementUnchecked("p", "houseNumber", "urn:hl7-org:v3epre");
        // streetName opens only after houseNumber is closed. This keeps the children in the fixed
        // order houseNumber, streetName, postalCode, city, county.
        output.WriteStartElementUnchecked("p", "streetName", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        
        // The walk restarts from contextNode with fresh iterators, so this result does not depend
        // on where the house-number search stopped.
        streetNameIter1.Create(contextNode, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
        string streetName = "";
        bool streetNameFound = false;
        while (!streetNameFound && streetNameIter1.MoveNext()) {
            streetNameIter2.Create(streetNameIter1.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
            while (!streetNameFound && streetNameIter2.MoveNext()) {
                streetNameIter3.Create(streetNameIter2.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                while (!streetNameFound && streetNameIter3.MoveNext()) {
                    streetNameIter4.Create(streetNameIter3.Current, runtime.GetAtomizedName(103), runtime.GetAtomizedName(1));
                    while (!streetNameFound && streetNameIter4.MoveNext()) {
                        // Only this final name, atom 105, differs from the house-number search.
                        // The four outer levels are identical.
                        streetNameIter5.Create(streetNameIter4.Current, runtime.GetAtomizedName(105), runtime.GetAtomizedName(1));
                        if (streetNameIter5.MoveNext()) {
                            streetName = streetNameIter5.Current.Value;
                            streetNameFound = true;
                        }
                    }
                }
            }
        }
        // An empty streetName is written when no fourth-level node has a matching child.
        output.WriteStringUnchecked(streetName);
        output.WriteEndElementUnchecked("p", "streetName", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "postalCode", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        
        // The postal-code walk uses the same four outer levels, starting again at the context
        // node.
        postalCodeIter1.Create(contextNode, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
        string postalCode = "";
        bool postalCodeFound = false;
        while (!postalCodeFound && postalCodeIter1.MoveNext()) {
            postalCodeIter2.Create(postalCodeIter1.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
            while (!postalCodeFound && postalCodeIter2.MoveNext()) {
                postalCodeIter3.Create(postalCodeIter2.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                while (!postalCodeFound && postalCodeIter3.MoveNext()) {
                    postalCodeIter4.Create(postalCodeIter3.Current, runtime.GetAtomizedName(103), runtime.GetAtomizedName(1));
                    while (!postalCodeFound && postalCodeIter4.MoveNext()) {
                        // Atom 57 selects the postal-code child at the last level. It is the one
                        // final name here outside the run from 104 to 108.
                        postalCodeIter5.Create(postalCodeIter4.Current, runtime.GetAtomizedName(57), runtime.GetAtomizedName(1));
                        if (postalCodeIter5.MoveNext()) {
                            postalCode = postalCodeIter5.Current.Value;
                            postalCodeFound = true;
                        }
                    }
                }
            }
        }
        // The string is written as text, not as a number, so leading zeros in the source value are
        // kept exactly as found.
        output.WriteStringUnchecked(postalCode);
        output.WriteEndElementUnchecked("p", "postalCode", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "city", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        
        // The city walk uses the same four outer levels, starting again at the context node.
        cityIter1.Create(contextNode, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
        string city = "";
        bool cityFound = false;
        while (!cityFound && cityIter1.MoveNext()) {
            cityIter2.Create(cityIter1.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
            while (!cityFound && cityIter2.MoveNext()) {
                cityIter3.Create(cityIter2.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                while (!cityFound && cityIter3.MoveNext()) {
                    cityIter4.Create(cityIter3.Current, runtime.GetAtomizedName(103), runtime.GetAtomizedName(1));
                    while (!cityFound && cityIter4.MoveNext()) {
                        // Atom 106 selects the city child under the current fourth-level node.
                        cityIter5.Create(cityIter4.Current, runtime.GetAtomizedName(106), runtime.GetAtomizedName(1));
                        if (cityIter5.MoveNext()) {
                            city = cityIter5.Current.Value;
                            cityFound = true;
                        }
                    }
                }
            }
        }
        // The found text, or the empty default, becomes the text content of city.
        output.WriteStringUnchecked(city);
        output.WriteEndElementUnchecked("p", "city", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "county", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        
        // The county walk repeats the same four-level descent from the context node.
        countyIter1.Create(contextNode, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
        string county = "";
        bool countyFound = false;
        while (!countyFound && countyIter1.MoveNext()) {
            countyIter2.Create(countyIter1.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
            while (!countyFound && countyIter2.MoveNext()) {
                countyIter3.Create(countyIter2.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                while (!countyFound && countyIter3.MoveNext()) {
                    countyIter4.Create(countyIter3.Current, runtime.GetAtomizedName(103), runtime.GetAtomizedName(1));
                    while (!countyFound && countyIter4.MoveNext()) {
                        // Atom 107 selects the county child. Only the first match in document
                        // order is kept.
                        countyIter5.Create(countyIter4.Current, runtime.GetAtomizedName(107), runtime.GetAtomizedName(1));
                        if (countyIter5.MoveNext()) {
                            county = countyIter5.Current.Value;
                            countyFound = true;
                        }
                    }
                }
            }
        }
        // county is the last child of addr, and its text is written before the closing tags.
        output.WriteStringUnchecked(county);
        output.WriteEndElementUnchecked("p", "county", "urn:hl7-org:v3epre");
        // Closes addr with the checked call. telecom is then written as the next sibling of addr,
        // not inside it.
        output.WriteEndElement();
        // The two namespace declarations are repeated because the ones on addr go out of scope
        // when addr closes.
        output.WriteStartElement("p", "telecom", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // The phone string goes into the value attribute, and telecom gets no element content. The
        // attribute has to be ended before the element can be closed.
        output.WriteStartAttributeUnchecked("value");
        
        // A fixed prefix placed before the found number. It is emitted even when no number is
        // found.
        string phonePrefix = "+39|";
        
        // The telephone walk uses the same four outer levels from the context node.
        telecomIter1.Create(contextNode, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
        string phone = "";
        bool phoneFound = false;
        while (!phoneFound && telecomIter1.MoveNext()) {
            telecomIter2.Create(telecomIter1.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
            while (!phoneFound && telecomIter2.MoveNext()) {
                telecomIter3.Create(telecomIter2.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                while (!phoneFound && telecomIter3.MoveNext()) {
                    telecomIter4.Create(telecomIter3.Current, runtime.GetAtomizedName(103), runtime.GetAtomizedName(1));
                    while (!phoneFound && telecomIter4.MoveNext()) {
                        // Atom 108 selects the phone child under the current fourth-level node.
                        telecomIter5.Create(telecomIter4.Current, runtime.GetAtomizedName(108), runtime.GetAtomizedName(1));
                        // The first fourth-level node that has this child supplies the number, and
                        // the flag then stops all four loops.
                        if (telecomIter5.MoveNext()) {
                            phone = telecomIter5.Current.Value;
                            phoneFound = true;
                        }
                    }
                }
            }
        }
        // TextRtfConstruction wraps the found text in a result tree fragment, and Value reads the
        // same text back, so the attribute is the prefix joined to that text. For example, a
        // source value of 123 gives "+39|123", and a missing one gives "+39|". The second argument
        // is the fragment's base URI and does not change the text.
        output.WriteStringUnchecked(string.Concat(phonePrefix, runtime.TextRtfConstruction(phone, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value));
        // Ends the value attribute before the element close below. Without this, the attribute
        // would still be open when telecom ends.
        output.WriteEndAttributeUnchecked();
        // Closes telecom with the checked call, finishing the output. The writer is left after the
        // telecom element, ready for whatever the caller writes next.
        output.WriteEndElement();
    }
}
