/*
 * Writes the coded note fields of a prescription line and supplies the default recursive walk over
 * the source. WriteNoteFields writes NumeroNota, CondErogabilita and ApproprPrescrittiva, then
 * calls WritePatologiaFields for Patologia and modo_farmaco_stampato. FindPrescriptionValue
 * supplies each value, with the group and item names chosen by tipo_impegnativa: "A" and "V" each
 * map to their own pair, and any other type leaves these elements empty. ApplyBuiltInTemplates
 * sends the document element to WriteRicettaDemat and otherwise either recurses into children or
 * copies a node's text, depending on node type.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF {
        /// <summary>
        /// Every element here is started unconditionally; content is written only for types "A" and
        /// "V", so any other type produces empty elements rather than missing ones.
        /// </summary>
        private static void WriteNoteFields(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator tipo_accesso, XPathNavigator tipo_accesso_pngla, XPathNavigator dpp_dopo3, XPathNavigator dpp_dopo2, XPathNavigator posologia, XPathNavigator motivazioneSostituibile, XPathNavigator numero_nota, XPathNavigator catalog, XPathNavigator marca_urg_u, XPathNavigator marca_urg_p, XPathNavigator marca_urg_d, XPathNavigator marca_urg_b, XPathNavigator marca_sra, XPathNavigator marca_sra_r, XPathNavigator marca_sra_s, XPathNavigator urgenza, XPathNavigator farmaci_stampa_icd9, XPathNavigator farmaci_lista_antibiotici, XPathNavigator codEsenzione, XPathNavigator testata_2, XPathNavigator referring_doctor_contratto, XPathNavigator codRegione, XPathNavigator io_id_paziente, XPathNavigator motivo, XPathNavigator codice_pacc, XPathNavigator tipo_indirizzo, XPathNavigator tipo_impegnativa, XPathNavigator marca_non_esente, XPathNavigator marca_r, XPathNavigator diagnosi, XPathNavigator opzione_icd9, XPathNavigator farmaci_lista_56, XPathNavigator marca_urg, XPathNavigator nota_cuf_1, XPathNavigator nota_cuf_2, double num_riga, XPathNavigator nota_cuf, XPathNavigator io_id_prescrizione, XPathNavigator codice_nomenclatore_tariffario, IList<XPathNavigator> nome_prescrizione, XPathNavigator non_sostituibile, XPathNavigator motivo_per_non_sostituibile, XPathNavigator solo_principio_attivo, XPathNavigator numero_sedute, XPathNavigator nota_accertamento_qta, XPathNavigator nota_accertamento, XPathNavigator descrizione, XPathNavigator motivazione, XPathNavigator codice_ter, XPathNavigator informazioni_aggiuntive_1, XPathNavigator farmaco_continuazione, XPathNavigator codice_atc, XPathNavigator nota_insulina, XPathNavigator informazioni_aggiuntive) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("NumeroNota");
            if (string.Equals(tipo_impegnativa.Value, "A")) {
                output.StartElementContentUnchecked();
                // Type "A" reads from groups at name index 43 and items at 44, type "V" from 91
                // and 92; the field index (103 here) is the same for both.
                output.WriteStringUnchecked(FindPrescriptionValue(runtime, current, 43, 44, 103, io_id_prescrizione));
            }
            else if (string.Equals(tipo_impegnativa.Value, "V")) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(FindPrescriptionValue(runtime, current, 91, 92, 103, io_id_prescrizione));
            }
            output.WriteEndElement();
            output.WriteStartElementLocalName("CondErogabilita");
            if (string.Equals(tipo_impegnativa.Value, "A")) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(FindPrescriptionValue(runtime, current, 43, 44, 104, io_id_prescrizione));
            }
            else if (string.Equals(tipo_impegnativa.Value, "V")) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(FindPrescriptionValue(runtime, current, 91, 92, 104, io_id_prescrizione));
            }
            output.WriteEndElement();
            output.WriteStartElementLocalName("ApproprPrescrittiva");
            if (string.Equals(tipo_impegnativa.Value, "A")) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(FindPrescriptionValue(runtime, current, 43, 44, 105, io_id_prescrizione));
            }
            else if (string.Equals(tipo_impegnativa.Value, "V")) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(FindPrescriptionValue(runtime, current, 91, 92, 105, io_id_prescrizione));
            }
            output.WriteEndElement();
            // Passes all context through unchanged, with the four extra parameters placed at the
            // end of the callee's list.
            WritePatologiaFields(runtime, current, informazioni_aggiuntive, nota_insulina, codice_atc, farmaco_continuazione, informazioni_aggiuntive_1, codice_ter, motivazione, descrizione, nota_accertamento, nota_accertamento_qta, numero_sedute, solo_principio_attivo, motivo_per_non_sostituibile, non_sostituibile, nome_prescrizione, codice_nomenclatore_tariffario, io_id_prescrizione, nota_cuf, num_riga, nota_cuf_2, nota_cuf_1, marca_urg, farmaci_lista_56, opzione_icd9, diagnosi, marca_r, marca_non_esente, tipo_impegnativa, tipo_indirizzo, codice_pacc, motivo, io_id_paziente, codRegione, referring_doctor_contratto, testata_2, codEsenzione, farmaci_lista_antibiotici, farmaci_stampa_icd9, urgenza, marca_sra_s, marca_sra_r, marca_sra, marca_urg_b, marca_urg_d, marca_urg_p, marca_urg_u, catalog, numero_nota, motivazioneSostituibile, posologia, dpp_dopo2, dpp_dopo3, tipo_accesso_pngla, tipo_accesso);
        }
        private static void WritePatologiaFields(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator informazioni_aggiuntive, XPathNavigator nota_insulina, XPathNavigator codice_atc, XPathNavigator farmaco_continuazione, XPathNavigator informazioni_aggiuntive_1, XPathNavigator codice_ter, XPathNavigator motivazione, XPathNavigator descrizione, XPathNavigator nota_accertamento, XPathNavigator nota_accertamento_qta, XPathNavigator numero_sedute, XPathNavigator solo_principio_attivo, XPathNavigator motivo_per_non_sostituibile, XPathNavigator non_sostituibile, IList<XPathNavigator> nome_prescrizione, XPathNavigator codice_nomenclatore_tariffario, XPathNavigator io_id_prescrizione, XPathNavigator nota_cuf, double num_riga, XPathNavigator nota_cuf_2, XPathNavigator nota_cuf_1, XPathNavigator marca_urg, XPathNavigator farmaci_lista_56, XPathNavigator opzione_icd9, XPathNavigator diagnosi, XPathNavigator marca_r, XPathNavigator marca_non_esente, XPathNavigator tipo_impegnativa, XPathNavigator tipo_indirizzo, XPathNavigator codice_pacc, XPathNavigator motivo, XPathNavigator io_id_paziente, XPathNavigator codRegione, XPathNavigator referring_doctor_contratto, XPathNavigator testata_2, XPathNavigator codEsenzione, XPathNavigator farmaci_lista_antibiotici, XPathNavigator farmaci_stampa_icd9, XPathNavigator urgenza, XPathNavigator marca_sra_s, XPathNavigator marca_sra_r, XPathNavigator marca_sra, XPathNavigator marca_urg_b, XPathNavigator marca_urg_d, XPathNavigator marca_urg_p, XPathNavigator marca_urg_u, XPathNavigator catalog, XPathNavigator numero_nota, XPathNavigator motivazioneSostituibile, XPathNavigator posologia, XPathNavigator dpp_dopo2, XPathNavigator dpp_dopo3, XPathNavigator tipo_accesso_pngla, XPathNavigator tipo_accesso) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("Patologia");
            if (string.Equals(tipo_impegnativa.Value, "A")) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(FindPrescriptionValue(runtime, current, 43, 44, 106, io_id_prescrizione));
            }
            else if (string.Equals(tipo_impegnativa.Value, "V")) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(FindPrescriptionValue(runtime, current, 91, 92, 106, io_id_prescrizione));
            }
            output.WriteEndElement();
            // Unlike the fields above, this element is filled for every type, always from group 52
            // and item 53.
            output.WriteStartElementLocalName("modo_farmaco_stampato");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(FindPrescriptionValue(runtime, current, 52, 53, 94, io_id_prescrizione));
            output.WriteEndElement();
        }
        /// <summary>
        /// Searches root element (index 4), then groups, then items; the first item whose attribute
        /// at index 89 equals the prescription id and that has the requested field returns that
        /// field's first value.
        /// </summary>
        private static string FindPrescriptionValue(XmlQueryRuntime runtime, XPathNavigator current, int groupName, int itemName, int fieldName, XPathNavigator io_id_prescrizione) {
            XPathNavigator document = null;
            XPathNavigator attribute = null;
            ElementContentIterator roots = default(ElementContentIterator);
            ElementContentIterator groups = default(ElementContentIterator);
            ElementContentIterator items = default(ElementContentIterator);
            ElementContentIterator fields = default(ElementContentIterator);
            document = SyncToNavigator(document, current);
            // Moving to the root means the search always covers the whole document, whatever node
            // current is.
            document.MoveToRoot();
            roots.Create(document, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
            while (roots.MoveNext()) {
                groups.Create(roots.Current, runtime.GetAtomizedName(groupName), runtime.GetAtomizedName(1));
                while (groups.MoveNext()) {
                    items.Create(groups.Current, runtime.GetAtomizedName(itemName), runtime.GetAtomizedName(1));
                    while (items.MoveNext()) {
                        // The attribute navigator is re-synced to each item because
                        // MoveToAttribute moves it off the item.
                        attribute = SyncToNavigator(attribute, items.Current);
                        if (attribute.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1))) {
                            if (string.Equals(attribute.Value, io_id_prescrizione.Value)) {
                                fields.Create(items.Current, runtime.GetAtomizedName(fieldName), runtime.GetAtomizedName(1));
                                // A matching item without the field does not end the search; later
                                // items are still examined, and "" is returned only when none
                                // qualifies.
                                if (fields.MoveNext())
                                    return fields.Current.Value;
                            }
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Default traversal: only the element at name index 4 whose parent is the root is handed
        /// to WriteRicettaDemat, after which the walk stops.
        /// </summary>
        private static void ApplyBuiltInTemplates(XmlQueryRuntime runtime, XPathNavigator current) {
            XPathNavigator parent = null;
            ContentIterator children = default(ContentIterator);
            XmlQueryOutput output = runtime.Output;
            bool isDocumentElement = false;
            if (current.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(current, 4, 1)) {
                parent = SyncToNavigator(parent, current);
                // MoveToParent must succeed and land on the root node, so an element with that
                // name deeper in the tree does not count.
                isDocumentElement = parent.MoveToParent() && parent.NodeType == XPathNodeType.Root;
            }
            if (isDocumentElement) {
                WriteRicettaDemat(runtime, current);
                return;
            }
            // Node types whose bit is not in mask 508 have their children visited recursively; of
            // the remaining types, those whose bit is also outside mask 395 have their string
            // value written, and the rest produce nothing.
            if ((1 << (int)current.NodeType & 508) == 0) {
                children.Create(current);
                while (children.MoveNext())
                    ApplyBuiltInTemplates(runtime, children.Current);
            }
            else if ((1 << (int)current.NodeType & 395) == 0)
                output.WriteString(current.Value);
        }
}
