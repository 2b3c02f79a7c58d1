/*
 * Emits the Quantita element for one prescription row and then passes control to the next writer
 * in the chain. The raw quantity is the context node's name-101 child. When tipo_impegnativa
 * equals "A", the code first searches the whole document for entries whose name-89 attribute
 * matches io_id_prescrizione, and inspects their unit and package-size children. That can turn the
 * raw quantity into a package count. Three guarded blocks try this in turn and share the same
 * iterators and the resolved flag, so only the first block that succeeds sets the value; otherwise
 * the raw text is copied. An empty Prescrizione1 element follows, and every parameter is forwarded
 * to WriteTipoAccesso.
 */
#pragma warning disable 1591, 0162

using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.Schema;
using System.Xml.XPath;
using System.CodeDom.Compiler;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF {
    /// <summary>
    /// Only runtime, context, tipo_impegnativa and io_id_prescrizione steer what is written here;
    /// every other parameter is only forwarded to WriteTipoAccesso. Each search rescans the
    /// document from its root, so the cost of writing one row grows with the number of entries in
    /// the document, and a package-size block can scan it up to four times.
    /// </summary>
    private static void WriteQuantitaAndPrescrizione1(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator dpp_dopo3, XPathNavigator dpp_dopo2, XPathNavigator posologia, XPathNavigator motivazioneSostituibile, XPathNavigator numero_nota, XPathNavigator catalog, XPathNavigator marca_urg_u, XPathNavigator marca_urg_p, XPathNavigator marca_urg_d, XPathNavigator marca_urg_b, XPathNavigator marca_sra, XPathNavigator marca_sra_r, XPathNavigator marca_sra_s, XPathNavigator urgenza, XPathNavigator farmaci_stampa_icd9, XPathNavigator farmaci_lista_antibiotici, XPathNavigator codEsenzione, XPathNavigator testata_2, XPathNavigator referring_doctor_contratto, XPathNavigator codRegione, XPathNavigator io_id_paziente, XPathNavigator motivo, XPathNavigator codice_pacc, XPathNavigator tipo_indirizzo, XPathNavigator tipo_impegnativa, XPathNavigator marca_non_esente, XPathNavigator marca_r, XPathNavigator diagnosi, XPathNavigator opzione_icd9, XPathNavigator farmaci_lista_56, XPathNavigator marca_urg, XPathNavigator nota_cuf_1, XPathNavigator nota_cuf_2, Double num_riga, XPathNavigator nota_cuf, XPathNavigator io_id_prescrizione, XPathNavigator codice_nomenclatore_tariffario, IList<XPathNavigator> nome_prescrizione, XPathNavigator non_sostituibile, XPathNavigator motivo_per_non_sostituibile, XPathNavigator solo_principio_attivo, XPathNavigator numero_sedute, XPathNavigator nota_accertamento_qta, XPathNavigator nota_accertamento, XPathNavigator descrizione, XPathNavigator motivazione, XPathNavigator codice_ter, XPathNavigator informazioni_aggiuntive_1, XPathNavigator farmaco_continuazione, XPathNavigator codice_atc, XPathNavigator nota_insulina, XPathNavigator informazioni_aggiuntive) {
        // The four struct iterators walk the fixed path root → name 4 → name 43 → name 44 → child.
        // Each Create call restarts one, so the same locals serve every search below.
        ElementContentIterator documentIterator = default(ElementContentIterator);
        ElementContentIterator groupIterator = default(ElementContentIterator);
        ElementContentIterator prescriptionIterator = default(ElementContentIterator);
        ElementContentIterator childIterator = default(ElementContentIterator);
        XPathNavigator rootNavigator = null;
        XPathNavigator attributeNavigator = null;
        // Quantita is opened before any branch runs, so it is written for every row, even when the
        // text inside ends up empty.
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("Quantita");
        output.StartElementContentUnchecked();
        // resolved records that a block produced the value; the later blocks and the fallback
        // check it, so the first block that succeeds wins and the rest are skipped.
        string quantity = null;
        bool resolved = false;
        bool matchFound;

        // Unit type "N": the quantity is copied as it is.
        if (string.Equals(tipo_impegnativa.Value, "A")) {
            // matchFound becomes true once an entry with a matching id has a name-114 child equal
            // to "N". The !matchFound guards then stop every enclosing loop at that first hit.
            matchFound = false;
            // The search starts from the document root rather than the context node, so it sees
            // every entry wherever the current row sits.
            rootNavigator = SyncToNavigator(rootNavigator, context);
            rootNavigator.MoveToRoot();
            documentIterator.Create(rootNavigator, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
            while (!matchFound && documentIterator.MoveNext()) {
                groupIterator.Create(documentIterator.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(1));
                while (!matchFound && groupIterator.MoveNext()) {
                    prescriptionIterator.Create(groupIterator.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(1));
                    while (!matchFound && prescriptionIterator.MoveNext()) {
                        attributeNavigator = SyncToNavigator(attributeNavigator, prescriptionIterator.Current);
                        // Entries without the name-89 attribute are skipped. When several entries
                        // share the id, later ones are still examined until one carries the wanted
                        // unit value.
                        if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNavigator.Value, io_id_prescrizione.Value)) {
                            childIterator.Create(prescriptionIterator.Current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(1));
                            while (childIterator.MoveNext()) {
                                // string.Equals is ordinal and case-sensitive, so "n" or " N" do
                                // not match.
                                if (string.Equals(childIterator.Current.Value, "N")) {
                                    matchFound = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            if (matchFound) {
                // The value is the text of the first name-101 child of the context node, or the
                // empty string when there is none. resolved is set even for empty text, so the
                // fallback does not run.
                childIterator.Create(context, runtime.GetAtomizedName(101), runtime.GetAtomizedName(1));
                quantity = !childIterator.MoveNext() ? "" : childIterator.Current.Value;
                resolved = true;
            }
        }

        // Unit type "G": the quantity is rounded up to whole packages.
        if (!resolved && string.Equals(tipo_impegnativa.Value, "A")) {
            // This block is reached only when the first did not resolve, and it uses the same
            // tipo_impegnativa test. The search is repeated, this time for unit value "G".
            matchFound = false;
            rootNavigator = SyncToNavigator(rootNavigator, context);
            rootNavigator.MoveToRoot();
            documentIterator.Create(rootNavigator, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
            while (!matchFound && documentIterator.MoveNext()) {
                groupIterator.Create(documentIterator.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(1));
                while (!matchFound && groupIterator.MoveNext()) {
                    prescriptionIterator.Create(groupIterator.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(1));
                    while (!matchFound && prescriptionIterator.MoveNext()) {
                        attributeNavigator = SyncToNavigator(attributeNavigator, prescriptionIterator.Current);
                        if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNavigator.Value, io_id_prescrizione.Value)) {
                            childIterator.Create(prescriptionIterator.Current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(1));
                            while (childIterator.MoveNext()) {
                                if (string.Equals(childIterator.Current.Value, "G")) {
                                    matchFound = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            if (matchFound) {
                matchFound = false;
                rootNavigator = SyncToNavigator(rootNavigator, context);
                rootNavigator.MoveToRoot();
                documentIterator.Create(rootNavigator, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                while (!matchFound && documentIterator.MoveNext()) {
                    groupIterator.Create(documentIterator.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(1));
                    while (!matchFound && groupIterator.MoveNext()) {
                        prescriptionIterator.Create(groupIterator.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(1));
                        while (!matchFound && prescriptionIterator.MoveNext()) {
                            attributeNavigator = SyncToNavigator(attributeNavigator, prescriptionIterator.Current);
                            if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNavigator.Value, io_id_prescrizione.Value)) {
                                childIterator.Create(prescriptionIterator.Current, runtime.GetAtomizedName(115), runtime.GetAtomizedName(1));
                                while (childIterator.MoveNext()) {
                                    if (XsltConvert.ToDouble(childIterator.Current.Value) > 0d) {
                                        matchFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                if (matchFound) {
                    childIterator.Create(context, runtime.GetAtomizedName(101), runtime.GetAtomizedName(1));
                    // XPath number rules apply, so a missing or non-numeric quantity becomes NaN
                    // and the written result is "NaN".
                    double prescribedQuantity = XsltConvert.ToDouble(!childIterator.MoveNext() ? "" : childIterator.Current.Value);
                    string packageSize = "";
                    // The third pass takes the divisor from the first name-115 child of the first
                    // matching entry that has one.
                    matchFound = false;
                    rootNavigator = SyncToNavigator(rootNavigator, context);
                    rootNavigator.MoveToRoot();
                    documentIterator.Create(rootNavigator, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                    while (!matchFound && documentIterator.MoveNext()) {
                        groupIterator.Create(documentIterator.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(1));
                        while (!matchFound && groupIterator.MoveNext()) {
                            prescriptionIterator.Create(groupIterator.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(1));
                            while (!matchFound && prescriptionIterator.MoveNext()) {
                                attributeNavigator = SyncToNavigator(attributeNavigator, prescriptionIterator.Current);
                                if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNavigator.Value, io_id_prescrizione.Value)) {
                                    childIterator.Create(prescriptionIterator.Current, runtime.GetAtomizedName(115), runtime.GetAtomizedName(1));
                                    if (childIterator.MoveNext()) {
                                        packageSize = childIterator.Current.Value;
                                        matchFound = true;
                                    }
                                }
                            }
                        }
                    }
                    // Ceiling rounds any partial package up. Quantity 7 with package size 3 gives
                    // 7 / 3 = 2.33, then 3, written as "3". XsltConvert.ToString uses XPath number
                    // formatting, so whole results carry no decimal part.
                    quantity = XsltConvert.ToString(Math.Ceiling(prescribedQuantity / XsltConvert.ToDouble(packageSize)));
                    resolved = true;
                }
            }
        }

        // Unit type "C": whole packages plus the remainder.
        if (!resolved && string.Equals(tipo_impegnativa.Value, "A")) {
            // This is the third attempt, again under the tipo_impegnativa "A" test. It looks for
            // unit value "C" and then for a positive package size, as the block above does.
            matchFound = false;
            rootNavigator = SyncToNavigator(rootNavigator, context);
            rootNavigator.MoveToRoot();
            documentIterator.Create(rootNavigator, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
            while (!matchFound && documentIterator.MoveNext()) {
                groupIterator.Create(documentIterator.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(1));
                while (!matchFound && groupIterator.MoveNext()) {
                    prescriptionIterator.Create(groupIterator.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(1));
                    while (!matchFound && prescriptionIterator.MoveNext()) {
                        attributeNavigator = SyncToNavigator(attributeNavigator, prescriptionIterator.Current);
                        if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNavigator.Value, io_id_prescrizione.Value)) {
                            childIterator.Create(prescriptionIterator.Current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(1));
                            while (childIterator.MoveNext()) {
                                if (string.Equals(childIterator.Current.Value, "C")) {
                                    matchFound = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            if (matchFound) {
                matchFound = false;
                rootNavigator = SyncToNavigator(rootNavigator, context);
                rootNavigator.MoveToRoot();
                documentIterator.Create(rootNavigator, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                while (!matchFound && documentIterator.MoveNext()) {
                    groupIterator.Create(documentIterator.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(1));
                    while (!matchFound && groupIterator.MoveNext()) {
                        prescriptionIterator.Create(groupIterator.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(1));
                        while (!matchFound && prescriptionIterator.MoveNext()) {
                            attributeNavigator = SyncToNavigator(attributeNavigator, prescriptionIterator.Current);
                            if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNavigator.Value, io_id_prescrizione.Value)) {
                                childIterator.Create(prescriptionIterator.Current, runtime.GetAtomizedName(115), runtime.GetAtomizedName(1));
                                while (childIterator.MoveNext()) {
                                    if (XsltConvert.ToDouble(childIterator.Current.Value) > 0d) {
                                        matchFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                if (matchFound) {
                    childIterator.Create(context, runtime.GetAtomizedName(101), runtime.GetAtomizedName(1));
                    // The quantity and package size are each read twice in this block, once for
                    // the whole-package count and once for the remainder. Both reads follow
                    // identical paths over unchanged input, so they yield the same values.
                    double dividendQuantity = XsltConvert.ToDouble(!childIterator.MoveNext() ? "" : childIterator.Current.Value);
                    string divisorPackageSize = "";
                    matchFound = false;
                    rootNavigator = SyncToNavigator(rootNavigator, context);
                    rootNavigator.MoveToRoot();
                    documentIterator.Create(rootNavigator, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                    while (!matchFound && documentIterator.MoveNext()) {
                        groupIterator.Create(documentIterator.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(1));
                        while (!matchFound && groupIterator.MoveNext()) {
                            prescriptionIterator.Create(groupIterator.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(1));
                            while (!matchFound && prescriptionIterator.MoveNext()) {
                                attributeNavigator = SyncToNavigator(attributeNavigator, prescriptionIterator.Current);
                                if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNavigator.Value, io_id_prescrizione.Value)) {
                                    childIterator.Create(prescriptionIterator.Current, runtime.GetAtomizedName(115), runtime.GetAtomizedName(1));
                                    if (childIterator.MoveNext()) {
                                        divisorPackageSize = childIterator.Current.Value;
                                        matchFound = true;
                                    }
                                }
                            }
                        }
                    }
                    // Whole packages come from floor division: quantity 7 with package size 3
                    // gives floor(2.33) = 2.
                    double wholePackages = Math.Floor(dividendQuantity / XsltConvert.ToDouble(divisorPackageSize));
                    childIterator.Create(context, runtime.GetAtomizedName(101), runtime.GetAtomizedName(1));
                    double remainderQuantity = XsltConvert.ToDouble(!childIterator.MoveNext() ? "" : childIterator.Current.Value);
                    string remainderPackageSize = "";
                    matchFound = false;
                    rootNavigator = SyncToNavigator(rootNavigator, context);
                    rootNavigator.MoveToRoot();
                    documentIterator.Create(rootNavigator, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                    while (!matchFound && documentIterator.MoveNext()) {
                        groupIterator.Create(documentIterator.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(1));
                        while (!matchFound && groupIterator.MoveNext()) {
                            prescriptionIterator.Create(groupIterator.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(1));
                            while (!matchFound && prescriptionIterator.MoveNext()) {
                                attributeNavigator = SyncToNavigator(attributeNavigator, prescriptionIterator.Current);
                                if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNavigator.Value, io_id_prescrizione.Value)) {
                                    childIterator.Create(prescriptionIterator.Current, runtime.GetAtomizedName(115), runtime.GetAtomizedName(1));
                                    if (childIterator.MoveNext()) {
                                        remainderPackageSize = childIterator.Current.Value;
                                        matchFound = true;
                                    }
                                }
                            }
                        }
                    }
                    // The C# double % operator gives the remainder, with the sign of the dividend.
                    // With 7 and 3 the result is 2 + 1 = 3; with 6 and 3 it is 2 + 0 = 2. NaN in
                    // either operand yields "NaN".
                    quantity = XsltConvert.ToString(wholePackages + remainderQuantity % XsltConvert.ToDouble(remainderPackageSize));
                    resolved = true;
                }
            }
        }

        // The fallback covers every other case: tipo_impegnativa other than "A", no matching entry
        // with a listed unit value, or no positive package size. It copies the quantity text
        // unchanged, or the empty string when the child is missing.
        if (!resolved) {
            childIterator.Create(context, runtime.GetAtomizedName(101), runtime.GetAtomizedName(1));
            quantity = !childIterator.MoveNext() ? "" : childIterator.Current.Value;
        }
        output.WriteStringUnchecked(quantity);
        output.WriteEndElement();
        // Prescrizione1 is written as an empty element directly after Quantita closes.
        output.WriteStartElementLocalName("Prescrizione1");
        output.WriteEndElement();
        // The arguments are listed in a different order from this method's parameters. Any
        // parameter added to the chain must be placed to match WriteTipoAccesso's own signature,
        // not this list.
        WriteTipoAccesso(runtime, context, informazioni_aggiuntive, nota_insulina, codice_atc, farmaco_continuazione, informazioni_aggiuntive_1, codice_ter, motivazione, descrizione, nota_accertamento, nota_accertamento_qta, numero_sedute, solo_principio_attivo, motivo_per_non_sostituibile, non_sostituibile, nome_prescrizione, codice_nomenclatore_tariffario, io_id_prescrizione, nota_cuf, num_riga, nota_cuf_2, nota_cuf_1, marca_urg, farmaci_lista_56, opzione_icd9, diagnosi, marca_r, marca_non_esente, tipo_impegnativa, tipo_indirizzo, codice_pacc, motivo, io_id_paziente, codRegione, referring_doctor_contratto, testata_2, codEsenzione, farmaci_lista_antibiotici, farmaci_stampa_icd9, urgenza, marca_sra_s, marca_sra_r, marca_sra, marca_urg_b, marca_urg_d, marca_urg_p, marca_urg_u, catalog, numero_nota, motivazioneSostituibile, posologia, dpp_dopo2, dpp_dopo3);
    }
}
