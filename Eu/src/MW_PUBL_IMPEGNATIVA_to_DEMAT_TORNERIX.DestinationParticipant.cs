/*
 * Writes one participant element with a fixed typeCode and a participantRole child, filling that
 * child from text values found under the context node. Each value is found by its own independent
 * walk down the same four-level chain of child elements, ending at a different leaf name, and the
 * first leaf found in document order wins. The region code picked by the first walk decides
 * whether an optional realmCode element is written; a code element is always written. The method
 * then passes its whole parameter set to WriteAddrAndTelecom, and after it returns closes participantRole and
 * participant. Every attribute is written before its element's content is started, which the
 * writer requires.
 */
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
    /// <summary>
    /// Only runtime and container are read here: container is the node all lookups start from.
    /// Every other parameter goes on unchanged to WriteAddrAndTelecom.
    /// </summary>
    private static void WriteDestinationParticipantBody(XmlQueryRuntime runtime, XPathNavigator container, XPathNavigator codesystem_esenzione, XPathNavigator codice_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_regionale_esenzione, XPathNavigator otto_per_regione, XPathNavigator descrizione_mw_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator riquadro_numero_esenzione, XPathNavigator barcode, XPathNavigator assistito_regione, XPathNavigator piano_AIFA, XPathNavigator is_trasporto, XPathNavigator tipo_di_prescrizione, XPathNavigator CodDiagnosi, XPathNavigator DescrizioneDiagnosi, XPathNavigator oscurata, XPathNavigator motivo, XPathNavigator sintesi, XPathNavigator tipo_impegnativa, XPathNavigator titolare_codice_fiscale, XPathNavigator code_specializzazione_displayname, XPathNavigator code_specializzazione, XPathNavigator referring_doctor_contratto, XPathNavigator medico_codice_fiscale, XPathNavigator medico_codice_regionale_mmg, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator ora_compilazione, XPathNavigator data_compilazione, XPathNavigator confidentiality_code, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator catalogo_accertamenti_versione, XPathNavigator catalogo_accertamenti_nome, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator id_univoco_delle_revisioni, XPathNavigator id_univoco_del_documento, XPathNavigator nome_regione, XPathNavigator codice_asl_di_convenzione, XPathNavigator codice_regione_di_convenzione, XPathNavigator assistito_provincia, XPathNavigator assistito_asl, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, XPathNavigator classCode, XPathNavigator n_prescrizione_2, XPathNavigator id_item_prescrizione_2, XPathNavigator codice_locale_prestazione, XPathNavigator io_id_problema, XPathNavigator codice_icd9_cm_problema_mw, XPathNavigator codice_icd9_cm, XPathNavigator AndataRitornoMW, XPathNavigator AndataRitornoCodice, XPathNavigator AndataRitornoDescrizione) {
        // Five iterators serve each of the five lookups, one per step of the path. Create resets
        // an iterator each time it is called, so the default values only matter until a lookup
        // first runs.
        ElementContentIterator _for1 = default(ElementContentIterator), _for2 = default(ElementContentIterator), _for3 = default(ElementContentIterator), _for4 = default(ElementContentIterator), _for5 = default(ElementContentIterator), _for6 = default(ElementContentIterator), _for7 = default(ElementContentIterator), _for8 = default(ElementContentIterator), _for9 = default(ElementContentIterator), _for10 = default(ElementContentIterator), _for11 = default(ElementContentIterator), _for12 = default(ElementContentIterator), _for13 = default(ElementContentIterator), _for14 = default(ElementContentIterator), _for15 = default(ElementContentIterator), _for16 = default(ElementContentIterator), _for17 = default(ElementContentIterator), _for18 = default(ElementContentIterator), _for19 = default(ElementContentIterator), _for20 = default(ElementContentIterator), _for21 = default(ElementContentIterator), _for22 = default(ElementContentIterator), _for23 = default(ElementContentIterator), _for24 = default(ElementContentIterator), _for25 = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        // The participant element and all its children are written in the urn:hl7-org:v3epre
        // namespace with the prefix p.
        output.WriteStartElement("p", "participant", "urn:hl7-org:v3epre");
        // The default namespace declared here differs from the p namespace. Any element written
        // below without a prefix therefore lands in urn:hl7-org:v3.
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // typeCode is always the literal DST. It does not depend on the source data.
        output.WriteStartAttributeUnchecked("typeCode");
        output.WriteStringUnchecked("DST");
        output.WriteEndAttributeUnchecked();
        // participantRole gets no attributes. Its start tag stays open until the first child
        // element starts its content.
        output.WriteStartElement("p", "participantRole", "urn:hl7-org:v3epre");
        // First lookup. It takes the children of container with one name, their children with a
        // second, then a third, then a fourth, and under each fourth-level element it looks for
        // the leaf. The same namespace index is used at every step.
        _for1.Create(container, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
        // If no leaf is found at any depth, regionCode stays empty. The realmCode test below then
        // fails.
        string regionCode = "";
        bool found1 = false;
        // found1 is checked at every level, so once a leaf is taken all enclosing loops stop at
        // once rather than scanning further siblings.
        while (!found1 && _for1.MoveNext()) {
            _for2.Create(_for1.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
            while (!found1 && _for2.MoveNext()) {
                _for3.Create(_for2.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                while (!found1 && _for3.MoveNext()) {
                    _for4.Create(_for3.Current, runtime.GetAtomizedName(103), runtime.GetAtomizedName(1));
                    while (!found1 && _for4.MoveNext()) {
                        _for5.Create(_for4.Current, runtime.GetAtomizedName(99), runtime.GetAtomizedName(1));
                        // Only the first leaf under each fourth-level element is checked. For
                        // example, if the first fourth-level element has no such leaf but the
                        // second has one with text R, then regionCode becomes R.
                        if (_for5.MoveNext()) {
                            regionCode = _for5.Current.Value;
                            found1 = true;
                        }
                    }
                }
            }
        }
        // realmCode is written only when the region code has text. A leaf that exists but is empty
        // counts the same as a missing one, and no realmCode appears.
        if (regionCode.Length > 0) {
            // This ends participantRole's start tag, because realmCode is about to be written as a
            // child using the unchecked calls.
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("p", "realmCode", "urn:hl7-org:v3epre");
            output.WriteStartAttributeUnchecked("code");
            // This repeats the first lookup over the same path and leaf, so realmCodeText gets the same
            // value that passed the length test.
            _for6.Create(container, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
            string realmCodeText = "";
            bool found2 = false;
            while (!found2 && _for6.MoveNext()) {
                _for7.Create(_for6.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
                while (!found2 && _for7.MoveNext()) {
                    _for8.Create(_for7.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                    while (!found2 && _for8.MoveNext()) {
                        _for9.Create(_for8.Current, runtime.GetAtomizedName(103), runtime.GetAtomizedName(1));
                        while (!found2 && _for9.MoveNext()) {
                            _for10.Create(_for9.Current, runtime.GetAtomizedName(99), runtime.GetAtomizedName(1));
                            if (_for10.MoveNext()) {
                                realmCodeText = _for10.Current.Value;
                                found2 = true;
                            }
                        }
                    }
                }
            }
            // The region code goes straight into the code attribute. Here it is known to be
            // non-empty.
            output.WriteStringUnchecked(realmCodeText);
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("codeSystem");
            // codeSystem is a fixed identifier string. It is not taken from the data.
            output.WriteStringUnchecked("2.16.840.1.113883.2.9.2.90.4.99.11");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("displayName");
            // displayName searches for a different leaf along the same path as a separate search.
            // It can therefore come from a different fourth-level element than the code did: if
            // the first one holds only the code leaf and the second only this leaf, each attribute
            // takes its value from a different element.
            _for11.Create(container, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
            string realmDisplayName = "";
            bool found3 = false;
            while (!found3 && _for11.MoveNext()) {
                _for12.Create(_for11.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
                while (!found3 && _for12.MoveNext()) {
                    _for13.Create(_for12.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                    while (!found3 && _for13.MoveNext()) {
                        _for14.Create(_for13.Current, runtime.GetAtomizedName(103), runtime.GetAtomizedName(1));
                        while (!found3 && _for14.MoveNext()) {
                            _for15.Create(_for14.Current, runtime.GetAtomizedName(100), runtime.GetAtomizedName(1));
                            if (_for15.MoveNext()) {
                                realmDisplayName = _for15.Current.Value;
                                found3 = true;
                            }
                        }
                    }
                }
            }
            // If no displayName leaf is found, the attribute is still written, with an empty
            // value.
            output.WriteStringUnchecked(realmDisplayName);
            output.WriteEndAttributeUnchecked();
            // Starting content and then ending at once leaves realmCode as an element with
            // attributes only and no children.
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("p", "realmCode", "urn:hl7-org:v3epre");
        }
        // The checked WriteStartElement is used here because participantRole's start tag may or
        // may not have been ended already, depending on whether realmCode was written.
        output.WriteStartElement("p", "code", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("code");
        // The code lookup follows the same path with another leaf name. Unlike realmCode, the code
        // element does not depend on this value being present.
        _for16.Create(container, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
        string placeCode = "";
        bool found4 = false;
        while (!found4 && _for16.MoveNext()) {
            _for17.Create(_for16.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
            while (!found4 && _for17.MoveNext()) {
                _for18.Create(_for17.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                while (!found4 && _for18.MoveNext()) {
                    _for19.Create(_for18.Current, runtime.GetAtomizedName(103), runtime.GetAtomizedName(1));
                    while (!found4 && _for19.MoveNext()) {
                        _for20.Create(_for19.Current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(1));
                        if (_for20.MoveNext()) {
                            placeCode = _for20.Current.Value;
                            found4 = true;
                        }
                    }
                }
            }
        }
        // If the leaf is missing, the code attribute is still written, with an empty value.
        output.WriteStringUnchecked(placeCode);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("codeSystem");
        // A fixed codeSystem identifier, different from the one used for realmCode.
        output.WriteStringUnchecked("2.16.840.1.113883.2.9.2.90.4.99.09");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("displayName");
        // The last lookup takes a fourth leaf name for displayName. Again it is searched on its
        // own, apart from the code value above.
        _for21.Create(container, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
        string placeDisplayName = "";
        bool found5 = false;
        while (!found5 && _for21.MoveNext()) {
            _for22.Create(_for21.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
            while (!found5 && _for22.MoveNext()) {
                _for23.Create(_for22.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
                while (!found5 && _for23.MoveNext()) {
                    _for24.Create(_for23.Current, runtime.GetAtomizedName(103), runtime.GetAtomizedName(1));
                    while (!found5 && _for24.MoveNext()) {
                        _for25.Create(_for24.Current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(1));
                        if (_for25.MoveNext()) {
                            placeDisplayName = _for25.Current.Value;
                            found5 = true;
                        }
                    }
                }
            }
        }
        output.WriteStringUnchecked(placeDisplayName);
        output.WriteEndAttributeUnchecked();
        // This closes the code element. It has attributes only and no children.
        output.WriteEndElement();
        // Every forwarded parameter is passed to WriteAddrAndTelecom in the reverse of this method's own parameter
        // order. Anyone changing either signature must keep both lists aligned position by
        // position. WriteAddrAndTelecom is called with the writer positioned inside participantRole, after the code
        // element.
        WriteAddrAndTelecom(runtime, container, AndataRitornoDescrizione, AndataRitornoCodice, AndataRitornoMW, codice_icd9_cm, codice_icd9_cm_problema_mw, io_id_problema, codice_locale_prestazione, id_item_prescrizione_2, n_prescrizione_2, classCode, codeSystemVersion_catalogo_locale_prestazioni, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, assistito_asl, assistito_provincia, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, oscurata, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, is_trasporto, piano_AIFA, assistito_regione, barcode, riquadro_numero_esenzione, codice_mw_esenzione, descrizione_mw_esenzione, otto_per_regione, codice_regionale_esenzione, codice_nazionale_esenzione, codice_esenzione, codesystem_esenzione);
        // These two calls close participantRole and then participant, the reverse of the order in
        // which they were opened.
        output.WriteEndElement();
        output.WriteEndElement();
    }
}
