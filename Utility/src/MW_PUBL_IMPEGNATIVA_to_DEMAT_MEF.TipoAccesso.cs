/*
 * Works out a single access-type code for one prescription and writes it as a TipoAccesso element,
 * then passes both the code and an intermediate lookup result on to WriteNoteFields. The code is
 * built in nested temporary result trees: the inner one holds a lookup of the prescription's own
 * entry in an "A" or "V" list, and the outer one holds the final code. When codRegione is "050"
 * the lookup value is remapped; for other regions it is used as is. If that leaves nothing, a
 * document-wide scan falls back to "0" when any code value equals "2", or "1" when any equals "3".
 * In region "150" the fallback is skipped and the result stays empty when any marker value is "P".
 */
using System;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
using System.Collections.Generic;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF {
    /// <summary>
    /// Only codRegione, tipo_impegnativa, io_id_prescrizione and current affect the value computed
    /// here. Every other parameter is handed on unchanged to WriteNoteFields at the end.
    /// </summary>
    private static void WriteTipoAccesso(XmlQueryRuntime basis, XPathNavigator current, XPathNavigator informazioni_aggiuntive, XPathNavigator nota_insulina, XPathNavigator codice_atc, XPathNavigator farmaco_continuazione, XPathNavigator informazioni_aggiuntive_1, XPathNavigator codice_ter, XPathNavigator motivazione, XPathNavigator descrizione, XPathNavigator nota_accertamento, XPathNavigator nota_accertamento_qta, XPathNavigator numero_sedute, XPathNavigator solo_principio_attivo, XPathNavigator motivo_per_non_sostituibile, XPathNavigator non_sostituibile, IList<XPathNavigator> nome_prescrizione, XPathNavigator codice_nomenclatore_tariffario, XPathNavigator io_id_prescrizione, XPathNavigator nota_cuf, double num_riga, XPathNavigator nota_cuf_2, XPathNavigator nota_cuf_1, XPathNavigator marca_urg, XPathNavigator farmaci_lista_56, XPathNavigator opzione_icd9, XPathNavigator diagnosi, XPathNavigator marca_r, XPathNavigator marca_non_esente, XPathNavigator tipo_impegnativa, XPathNavigator tipo_indirizzo, XPathNavigator codice_pacc, XPathNavigator motivo, XPathNavigator io_id_paziente, XPathNavigator codRegione, XPathNavigator referring_doctor_contratto, XPathNavigator testata_2, XPathNavigator codEsenzione, XPathNavigator farmaci_lista_antibiotici, XPathNavigator farmaci_stampa_icd9, XPathNavigator urgenza, XPathNavigator marca_sra_s, XPathNavigator marca_sra_r, XPathNavigator marca_sra, XPathNavigator marca_urg_b, XPathNavigator marca_urg_d, XPathNavigator marca_urg_p, XPathNavigator marca_urg_u, XPathNavigator catalog, XPathNavigator numero_nota, XPathNavigator motivazioneSostituibile, XPathNavigator posologia, XPathNavigator dpp_dopo2, XPathNavigator dpp_dopo3) {
        // Each lookup has its own iterators and navigators. SyncToNavigator can then move an
        // existing navigator, when MoveTo succeeds, instead of cloning a new one for every matched
        // item. Each iterator must be set up with Create before its first MoveNext.
        ElementContentIterator a1Root = default, a1Group = default, a1Item = default, a1Value = default;
        XPathNavigator a1Nav = default, a1Attr = default;
        ElementContentIterator v1Root = default, v1Group = default, v1Item = default, v1Value = default;
        XPathNavigator v1Nav = default, v1Attr = default;
        ElementContentIterator c2Root = default, c2Group = default, c2Item = default, c2Value = default;
        XPathNavigator c2Nav = default;
        ElementContentIterator c3Root = default, c3Group = default, c3Item = default, c3Value = default;
        XPathNavigator c3Nav = default;
        ElementContentIterator a2Root = default, a2Group = default, a2Item = default, a2Value = default;
        XPathNavigator a2Nav = default, a2Attr = default;
        ElementContentIterator v2Root = default, v2Group = default, v2Item = default, v2Value = default;
        XPathNavigator v2Nav = default, v2Attr = default;
        ElementContentIterator pRoot = default, pGroup = default, pItem = default, pValue = default;
        XPathNavigator pNav = default;
        ElementContentIterator d2Root = default, d2Group = default, d2Item = default, d2Value = default;
        XPathNavigator d2Nav = default;
        ElementContentIterator d3Root = default, d3Group = default, d3Item = default, d3Value = default;
        XPathNavigator d3Nav = default;
        XmlQueryOutput runtimeOutput = basis.Output;
        // The outer temporary tree collects the final code. Every write until the
        // EndRtfConstruction call that closes it goes into this tree and not into the real output.
        // The starts and ends must pair in nesting order, because each end hands back the writer
        // that was current before its start.
        basis.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out runtimeOutput);
        // Only region "050" goes through the nested tree and the remapping. All other regions take
        // the plain lookups further down.
        if (string.Equals(codRegione.Value, "050")) {
            // A second, nested tree captures the raw lookup value so that it can be tested and
            // remapped before anything reaches the outer tree.
            basis.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out runtimeOutput);
            if (string.Equals(tipo_impegnativa.Value, "A")) {
                a1Nav = SyncToNavigator(a1Nav, current);
                a1Nav.MoveToRoot();
                a1Root.Create(a1Nav, basis.GetAtomizedName(4), basis.GetAtomizedName(1));
                // If no item's attribute matches the prescription id, value_0 stays empty. An
                // empty string is then written, and the remapping below falls through to the code
                // scan.
                string value_0 = "";
                bool found_0 = false;
                // Walks from the document root through group and item elements. Every loop
                // condition checks found_0, so the search stops at the first item whose attribute
                // matches and that has a value child.
                while (!found_0 && a1Root.MoveNext()) {
                    a1Group.Create(a1Root.Current, basis.GetAtomizedName(43), basis.GetAtomizedName(1));
                    while (!found_0 && a1Group.MoveNext()) {
                        a1Item.Create(a1Group.Current, basis.GetAtomizedName(44), basis.GetAtomizedName(1));
                        while (!found_0 && a1Item.MoveNext()) {
                            a1Attr = SyncToNavigator(a1Attr, a1Item.Current);
                            // An item counts only if it has the attribute and that attribute
                            // equals io_id_prescrizione exactly. Items without the attribute are
                            // skipped.
                            if (a1Attr.MoveToAttribute(basis.GetAtomizedName(89), basis.GetAtomizedName(1))
                                && string.Equals(a1Attr.Value, io_id_prescrizione.Value)) {
                                // Only the first value child of the matching item is read. Further
                                // children of the same name are ignored.
                                a1Value.Create(a1Item.Current, basis.GetAtomizedName(123), basis.GetAtomizedName(1));
                                if (a1Value.MoveNext()) {
                                    value_0 = a1Value.Current.Value;
                                    found_0 = true;
                                }
                            }
                        }
                    }
                }
                runtimeOutput.WriteStringUnchecked(value_0);
            }
            else if (string.Equals(tipo_impegnativa.Value, "V")) {
                v1Nav = SyncToNavigator(v1Nav, current);
                v1Nav.MoveToRoot();
                v1Root.Create(v1Nav, basis.GetAtomizedName(4), basis.GetAtomizedName(1));
                string value_1 = "";
                bool found_1 = false;
                while (!found_1 && v1Root.MoveNext()) {
                    v1Group.Create(v1Root.Current, basis.GetAtomizedName(91), basis.GetAtomizedName(1));
                    while (!found_1 && v1Group.MoveNext()) {
                        v1Item.Create(v1Group.Current, basis.GetAtomizedName(92), basis.GetAtomizedName(1));
                        while (!found_1 && v1Item.MoveNext()) {
                            v1Attr = SyncToNavigator(v1Attr, v1Item.Current);
                            if (v1Attr.MoveToAttribute(basis.GetAtomizedName(89), basis.GetAtomizedName(1))
                                && string.Equals(v1Attr.Value, io_id_prescrizione.Value)) {
                                v1Value.Create(v1Item.Current, basis.GetAtomizedName(123), basis.GetAtomizedName(1));
                                if (v1Value.MoveNext()) {
                                    value_1 = v1Value.Current.Value;
                                    found_1 = true;
                                }
                            }
                        }
                    }
                }
                runtimeOutput.WriteStringUnchecked(value_1);
            }
            // Closing the inner tree gives back the outer tree's writer, so the "0" or "1" written
            // next lands in the outer result.
            XPathNavigator recordedAccess = basis.EndRtfConstruction(out runtimeOutput);
            // The lookup value is shifted down by one. Example: a stored "1" gives "0", and a
            // stored "2" gives "1". Any other value, including an empty one, is resolved by
            // scanning the document's code values instead.
            if (string.Equals(recordedAccess.Value, "1")) {
                runtimeOutput.WriteStringUnchecked("0");
            }
            else if (string.Equals(recordedAccess.Value, "2")) {
                runtimeOutput.WriteStringUnchecked("1");
            }
            else {
                c2Nav = SyncToNavigator(c2Nav, current);
                c2Nav.MoveToRoot();
                c2Root.Create(c2Nav, basis.GetAtomizedName(4), basis.GetAtomizedName(1));
                // Checks whether any code value anywhere in the document equals "2". The loops
                // stop at the first hit.
                bool hasCode2 = false;
                while (!hasCode2 && c2Root.MoveNext()) {
                    c2Group.Create(c2Root.Current, basis.GetAtomizedName(0), basis.GetAtomizedName(1));
                    while (!hasCode2 && c2Group.MoveNext()) {
                        c2Item.Create(c2Group.Current, basis.GetAtomizedName(2), basis.GetAtomizedName(1));
                        while (!hasCode2 && c2Item.MoveNext()) {
                            c2Value.Create(c2Item.Current, basis.GetAtomizedName(77), basis.GetAtomizedName(1));
                            while (!hasCode2 && c2Value.MoveNext()) {
                                hasCode2 = string.Equals(c2Value.Current.Value, "2");
                            }
                        }
                    }
                }
                // Because "2" is tested before "3", a document holding both yields "0". For
                // example, with code values "3" and "2", the result is "0".
                if (hasCode2) {
                    runtimeOutput.WriteStringUnchecked("0");
                }
                else {
                    c3Nav = SyncToNavigator(c3Nav, current);
                    c3Nav.MoveToRoot();
                    c3Root.Create(c3Nav, basis.GetAtomizedName(4), basis.GetAtomizedName(1));
                    bool hasCode3 = false;
                    while (!hasCode3 && c3Root.MoveNext()) {
                        c3Group.Create(c3Root.Current, basis.GetAtomizedName(0), basis.GetAtomizedName(1));
                        while (!hasCode3 && c3Group.MoveNext()) {
                            c3Item.Create(c3Group.Current, basis.GetAtomizedName(2), basis.GetAtomizedName(1));
                            while (!hasCode3 && c3Item.MoveNext()) {
                                c3Value.Create(c3Item.Current, basis.GetAtomizedName(77), basis.GetAtomizedName(1));
                                while (!hasCode3 && c3Value.MoveNext()) {
                                    hasCode3 = string.Equals(c3Value.Current.Value, "3");
                                }
                            }
                        }
                    }
                    if (hasCode3) {
                        runtimeOutput.WriteStringUnchecked("1");
                    }
                }
            }
        }
        else if (string.Equals(tipo_impegnativa.Value, "A")) {
            a2Nav = SyncToNavigator(a2Nav, current);
            a2Nav.MoveToRoot();
            a2Root.Create(a2Nav, basis.GetAtomizedName(4), basis.GetAtomizedName(1));
            string value_2 = "";
            bool found_2 = false;
            while (!found_2 && a2Root.MoveNext()) {
                a2Group.Create(a2Root.Current, basis.GetAtomizedName(43), basis.GetAtomizedName(1));
                while (!found_2 && a2Group.MoveNext()) {
                    a2Item.Create(a2Group.Current, basis.GetAtomizedName(44), basis.GetAtomizedName(1));
                    while (!found_2 && a2Item.MoveNext()) {
                        a2Attr = SyncToNavigator(a2Attr, a2Item.Current);
                        if (a2Attr.MoveToAttribute(basis.GetAtomizedName(89), basis.GetAtomizedName(1))
                            && string.Equals(a2Attr.Value, io_id_prescrizione.Value)) {
                            a2Value.Create(a2Item.Current, basis.GetAtomizedName(102), basis.GetAtomizedName(1));
                            if (a2Value.MoveNext()) {
                                value_2 = a2Value.Current.Value;
                                found_2 = true;
                            }
                        }
                    }
                }
            }
            runtimeOutput.WriteStringUnchecked(value_2);
        }
        else if (string.Equals(tipo_impegnativa.Value, "V")) {
            v2Nav = SyncToNavigator(v2Nav, current);
            v2Nav.MoveToRoot();
            v2Root.Create(v2Nav, basis.GetAtomizedName(4), basis.GetAtomizedName(1));
            string value_3 = "";
            bool found_3 = false;
            while (!found_3 && v2Root.MoveNext()) {
                v2Group.Create(v2Root.Current, basis.GetAtomizedName(91), basis.GetAtomizedName(1));
                while (!found_3 && v2Group.MoveNext()) {
                    v2Item.Create(v2Group.Current, basis.GetAtomizedName(92), basis.GetAtomizedName(1));
                    while (!found_3 && v2Item.MoveNext()) {
                        v2Attr = SyncToNavigator(v2Attr, v2Item.Current);
                        if (v2Attr.MoveToAttribute(basis.GetAtomizedName(89), basis.GetAtomizedName(1))
                            && string.Equals(v2Attr.Value, io_id_prescrizione.Value)) {
                            v2Value.Create(v2Item.Current, basis.GetAtomizedName(102), basis.GetAtomizedName(1));
                            if (v2Value.MoveNext()) {
                                value_3 = v2Value.Current.Value;
                                found_3 = true;
                            }
                        }
                    }
                }
            }
            runtimeOutput.WriteStringUnchecked(value_3);
        }
        XPathNavigator regionalAccessType = basis.EndRtfConstruction(out runtimeOutput);
        // A new temporary tree builds the final tipo_accesso. It either copies the region-specific
        // result or, when that is empty, applies the fallback rules.
        basis.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out runtimeOutput);
        // A non-empty region-specific result is used as is. Example: region "050", type "A",
        // stored "2" gives regionalAccessType "1", so TipoAccesso is "1".
        if (!string.Equals(regionalAccessType.Value, "")) {
            runtimeOutput.WriteStringUnchecked(regionalAccessType.Value);
        }
        else {
            bool hasMarkerP = false;
            // The "P" marker check runs only for region "150". For every other region, hasMarkerP
            // stays false and the code scan below always runs.
            if (string.Equals(codRegione.Value, "150")) {
                pNav = SyncToNavigator(pNav, current);
                pNav.MoveToRoot();
                pRoot.Create(pNav, basis.GetAtomizedName(4), basis.GetAtomizedName(1));
                while (!hasMarkerP && pRoot.MoveNext()) {
                    pGroup.Create(pRoot.Current, basis.GetAtomizedName(0), basis.GetAtomizedName(1));
                    while (!hasMarkerP && pGroup.MoveNext()) {
                        pItem.Create(pGroup.Current, basis.GetAtomizedName(2), basis.GetAtomizedName(1));
                        while (!hasMarkerP && pItem.MoveNext()) {
                            pValue.Create(pItem.Current, basis.GetAtomizedName(76), basis.GetAtomizedName(1));
                            while (!hasMarkerP && pValue.MoveNext()) {
                                // Any marker value equal to "P" stops the search and suppresses
                                // the code scan for this prescription.
                                hasMarkerP = string.Equals(pValue.Current.Value, "P");
                            }
                        }
                    }
                }
            }
            if (hasMarkerP) {
                // Writing an empty string leaves tipo_accesso empty, so the TipoAccesso element is
                // written with no text.
                runtimeOutput.WriteStringUnchecked("");
            }
            else {
                d2Nav = SyncToNavigator(d2Nav, current);
                d2Nav.MoveToRoot();
                d2Root.Create(d2Nav, basis.GetAtomizedName(4), basis.GetAtomizedName(1));
                // The same two-step scan as in the "050" branch: any "2" gives "0", otherwise any
                // "3" gives "1", otherwise nothing is written. For example, region "080" with an
                // unmatched type and only code "3" present gives "1".
                bool hasCode2 = false;
                while (!hasCode2 && d2Root.MoveNext()) {
                    d2Group.Create(d2Root.Current, basis.GetAtomizedName(0), basis.GetAtomizedName(1));
                    while (!hasCode2 && d2Group.MoveNext()) {
                        d2Item.Create(d2Group.Current, basis.GetAtomizedName(2), basis.GetAtomizedName(1));
                        while (!hasCode2 && d2Item.MoveNext()) {
                            d2Value.Create(d2Item.Current, basis.GetAtomizedName(77), basis.GetAtomizedName(1));
                            while (!hasCode2 && d2Value.MoveNext()) {
                                hasCode2 = string.Equals(d2Value.Current.Value, "2");
                            }
                        }
                    }
                }
                if (hasCode2) {
                    runtimeOutput.WriteStringUnchecked("0");
                }
                else {
                    d3Nav = SyncToNavigator(d3Nav, current);
                    d3Nav.MoveToRoot();
                    d3Root.Create(d3Nav, basis.GetAtomizedName(4), basis.GetAtomizedName(1));
                    bool hasCode3 = false;
                    while (!hasCode3 && d3Root.MoveNext()) {
                        d3Group.Create(d3Root.Current, basis.GetAtomizedName(0), basis.GetAtomizedName(1));
                        while (!hasCode3 && d3Group.MoveNext()) {
                            d3Item.Create(d3Group.Current, basis.GetAtomizedName(2), basis.GetAtomizedName(1));
                            while (!hasCode3 && d3Item.MoveNext()) {
                                d3Value.Create(d3Item.Current, basis.GetAtomizedName(77), basis.GetAtomizedName(1));
                                while (!hasCode3 && d3Value.MoveNext()) {
                                    hasCode3 = string.Equals(d3Value.Current.Value, "3");
                                }
                            }
                        }
                    }
                    if (hasCode3) {
                        runtimeOutput.WriteStringUnchecked("1");
                    }
                }
            }
        }
        // After this end call, runtimeOutput is back to the writer that was active on entry. The
        // element written next therefore goes to the real output, not to a temporary tree.
        XPathNavigator tipo_accesso = basis.EndRtfConstruction(out runtimeOutput);
        // The element is always written, even when tipo_accesso is empty, and it comes before
        // everything that WriteNoteFields emits.
        runtimeOutput.WriteStartElementLocalName("TipoAccesso");
        runtimeOutput.StartElementContentUnchecked();
        runtimeOutput.WriteStringUnchecked(tipo_accesso.Value);
        runtimeOutput.WriteEndElement();
        // Both the final code and the intermediate region result are passed on, so the note fields
        // can tell apart a code found by lookup from one produced by the fallback scan.
        WriteNoteFields(basis, current, tipo_accesso, regionalAccessType, dpp_dopo3, dpp_dopo2, posologia, motivazioneSostituibile, numero_nota, catalog, marca_urg_u, marca_urg_p, marca_urg_d, marca_urg_b, marca_sra, marca_sra_r, marca_sra_s, urgenza, farmaci_stampa_icd9, farmaci_lista_antibiotici, codEsenzione, testata_2, referring_doctor_contratto, codRegione, io_id_paziente, motivo, codice_pacc, tipo_indirizzo, tipo_impegnativa, marca_non_esente, marca_r, diagnosi, opzione_icd9, farmaci_lista_56, marca_urg, nota_cuf_1, nota_cuf_2, num_riga, nota_cuf, io_id_prescrizione, codice_nomenclatore_tariffario, nome_prescrizione, non_sostituibile, motivo_per_non_sostituibile, solo_principio_attivo, numero_sedute, nota_accertamento_qta, nota_accertamento, descrizione, motivazione, codice_ter, informazioni_aggiuntive_1, farmaco_continuazione, codice_atc, nota_insulina, informazioni_aggiuntive);
    }
}
