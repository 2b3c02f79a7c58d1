/*
 * These helpers write the prescription-line fields of the output document in a fixed order:
 * DescrProdPrest, CodGruppoEquival, DescrGruppoEquival, Catalog and DescrizioneSpecialistica, then
 * whatever WriteTestoLiberoAndNonSost adds. The type code in var_tipo_impegnativa ("F", "A", "V")
 * picks which element group the source document is searched under. WriteProductAndGroupCode calls
 * WriteGroupDescription, which calls WriteCatalogAndSpecialistica, which calls
 * WriteTestoLiberoAndNonSost, so one call emits the whole run in order. Each step finds the
 * prescription item whose identifying attribute equals var_io_id_prescrizione.Value. All of them
 * write to the shared runtime.Output writer.
 */
#pragma warning disable 1591

    using System;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Collections.Generic;
    
    public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF {
        
        /// <summary>
        /// Writes a Patologia element and then an empty modo_farmaco_stampato element. For type "A"
        /// the search runs under one group/item pair of element names, and for "V" under another.
        /// The element gets the first value child of the matching item. For any other type, or when
        /// nothing matches, Patologia is written empty. Only var_tipo_impegnativa,
        /// var_io_id_prescrizione and contextNode are read; the other parameters are accepted but
        /// not used here.
        /// </summary>
        private static void WriteCatalogLinePatologiaFields(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator contextNode, System.Xml.XPath.XPathNavigator var_codice_nomenclatore_tariffario, System.Xml.XPath.XPathNavigator var_io_id_prescrizione, System.Xml.XPath.XPathNavigator var_nota_cuf_2, System.Xml.XPath.XPathNavigator var_nota_cuf_1, System.Xml.XPath.XPathNavigator var_marca_urg, System.Xml.XPath.XPathNavigator var_farmaci_lista_56, System.Xml.XPath.XPathNavigator var_opzione_icd9, System.Xml.XPath.XPathNavigator var_diagnosi, System.Xml.XPath.XPathNavigator var_marca_r, System.Xml.XPath.XPathNavigator var_marca_non_esente, System.Xml.XPath.XPathNavigator var_tipo_impegnativa, System.Xml.XPath.XPathNavigator var_tipo_indirizzo, System.Xml.XPath.XPathNavigator var_codice_pacc, System.Xml.XPath.XPathNavigator var_motivo, System.Xml.XPath.XPathNavigator var_io_id_paziente, System.Xml.XPath.XPathNavigator var_codRegione, System.Xml.XPath.XPathNavigator var_referring_doctor_contratto, System.Xml.XPath.XPathNavigator var_testata_2, System.Xml.XPath.XPathNavigator var_codEsenzione, System.Xml.XPath.XPathNavigator var_farmaci_lista_antibiotici, System.Xml.XPath.XPathNavigator var_farmaci_stampa_icd9, System.Xml.XPath.XPathNavigator var_urgenza, System.Xml.XPath.XPathNavigator var_marca_sra_s, System.Xml.XPath.XPathNavigator var_marca_sra_r, System.Xml.XPath.XPathNavigator var_marca_sra, System.Xml.XPath.XPathNavigator var_marca_urg_b, System.Xml.XPath.XPathNavigator var_marca_urg_d, System.Xml.XPath.XPathNavigator var_marca_urg_p, System.Xml.XPath.XPathNavigator var_marca_urg_u, System.Xml.XPath.XPathNavigator var_tipo_accesso_pngla, System.Xml.XPath.XPathNavigator var_tipo_accesso) {
            ElementContentIterator documentIter = default(ElementContentIterator);
            ElementContentIterator groupIter = default(ElementContentIterator);
            ElementContentIterator itemIter = default(ElementContentIterator);
            ElementContentIterator valueIter = default(ElementContentIterator);
            System.Xml.XPath.XPathNavigator rootNav = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator attributeNav = default(System.Xml.XPath.XPathNavigator);
            // The local copy of runtime.Output is used for every write, so this method must run
            // while that writer is positioned where a child element may start.
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("Patologia");
            // Element content is opened only inside the "A" and "V" branches. For any other type
            // the start tag is followed directly by WriteEndElement, which gives an empty
            // Patologia.
            if (string.Equals(var_tipo_impegnativa.Value, "A")) {
                output.StartElementContentUnchecked();
                // The navigator is synced to the context node and moved to the root, so the search
                // covers the whole document that holds contextNode, whatever node the context is
                // on.
                rootNav = SyncToNavigator(rootNav, contextNode);
                rootNav.MoveToRoot();
                // The iterators walk child elements by atomized local name and namespace: document
                // element, then group, then item, then value. Only direct children at each level
                // are visited.
                documentIter.Create(rootNav, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                string patologia = "";
                bool found = false;
                // The shared found flag is tested by all three loops, so one match stops the whole
                // search at once and the first matching item in document order wins.
                while (!found && documentIter.MoveNext()) {
                    groupIter.Create(documentIter.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(1));
                    while (!found && groupIter.MoveNext()) {
                        itemIter.Create(groupIter.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(1));
                        while (!found && itemIter.MoveNext()) {
                            attributeNav = SyncToNavigator(attributeNav, itemIter.Current);
                            // MoveToAttribute moves attributeNav off the item and onto the
                            // attribute. That is why the navigator is synced to itemIter.Current
                            // again on every pass. An item with no such attribute, or with a
                            // different id, is skipped.
                            if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNav.Value, var_io_id_prescrizione.Value)) {
                                valueIter.Create(itemIter.Current, runtime.GetAtomizedName(106), runtime.GetAtomizedName(1));
                                // If the item's id matches but it has no value child, found stays
                                // false and the search goes on to later items. A later duplicate
                                // id can therefore still supply the value.
                                if (valueIter.MoveNext()) {
                                    patologia = valueIter.Current.Value;
                                    found = true;
                                }
                            }
                        }
                    }
                }
                // patologia is still "" when no item matched, so the element is written but empty.
                output.WriteStringUnchecked(patologia);
            }
            else {
                // This branch repeats the "A" search, but under the other group and item names
                // used for type "V". The value child name is the same.
                if (string.Equals(var_tipo_impegnativa.Value, "V")) {
                    output.StartElementContentUnchecked();
                    rootNav = SyncToNavigator(rootNav, contextNode);
                    rootNav.MoveToRoot();
                    documentIter.Create(rootNav, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                    string patologia = "";
                    bool found = false;
                    while (!found && documentIter.MoveNext()) {
                        groupIter.Create(documentIter.Current, runtime.GetAtomizedName(91), runtime.GetAtomizedName(1));
                        while (!found && groupIter.MoveNext()) {
                            itemIter.Create(groupIter.Current, runtime.GetAtomizedName(92), runtime.GetAtomizedName(1));
                            while (!found && itemIter.MoveNext()) {
                                attributeNav = SyncToNavigator(attributeNav, itemIter.Current);
                                if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNav.Value, var_io_id_prescrizione.Value)) {
                                    valueIter.Create(itemIter.Current, runtime.GetAtomizedName(106), runtime.GetAtomizedName(1));
                                    if (valueIter.MoveNext()) {
                                        patologia = valueIter.Current.Value;
                                        found = true;
                                    }
                                }
                            }
                        }
                    }
                    output.WriteStringUnchecked(patologia);
                }
            }
            
            
            // Closes Patologia in every branch; both branches open it before the type test.
            output.WriteEndElement();
            // modo_farmaco_stampato is always written with no content, whatever the prescription
            // type.
            output.WriteStartElementLocalName("modo_farmaco_stampato");
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Writes DescrProdPrest and CodGruppoEquival, then hands every argument on to
        /// WriteGroupDescription. Each of the three methods in this chain lists its parameters in a
        /// different order and passes them by position. A new parameter must therefore be added to
        /// each signature and each call at the matching place.
        /// </summary>
        private static void WriteProductAndGroupCode(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator contextNode, System.Xml.XPath.XPathNavigator var_solo_principio_attivo, System.Xml.XPath.XPathNavigator var_motivo_per_non_sostituibile, System.Xml.XPath.XPathNavigator var_non_sostituibile, IList<System.Xml.XPath.XPathNavigator> var_nome_prescrizione, System.Xml.XPath.XPathNavigator var_codice_nomenclatore_tariffario, System.Xml.XPath.XPathNavigator var_io_id_prescrizione, System.Xml.XPath.XPathNavigator var_nota_cuf, double var_num_riga, System.Xml.XPath.XPathNavigator var_nota_cuf_2, System.Xml.XPath.XPathNavigator var_nota_cuf_1, System.Xml.XPath.XPathNavigator var_marca_urg, System.Xml.XPath.XPathNavigator var_farmaci_lista_56, System.Xml.XPath.XPathNavigator var_opzione_icd9, System.Xml.XPath.XPathNavigator var_diagnosi, System.Xml.XPath.XPathNavigator var_marca_r, System.Xml.XPath.XPathNavigator var_marca_non_esente, System.Xml.XPath.XPathNavigator var_tipo_impegnativa, System.Xml.XPath.XPathNavigator var_tipo_indirizzo, System.Xml.XPath.XPathNavigator var_codice_pacc, System.Xml.XPath.XPathNavigator var_motivo, System.Xml.XPath.XPathNavigator var_io_id_paziente, System.Xml.XPath.XPathNavigator var_codRegione, System.Xml.XPath.XPathNavigator var_referring_doctor_contratto, System.Xml.XPath.XPathNavigator var_testata_2, System.Xml.XPath.XPathNavigator var_codEsenzione, System.Xml.XPath.XPathNavigator var_farmaci_lista_antibiotici, System.Xml.XPath.XPathNavigator var_farmaci_stampa_icd9, System.Xml.XPath.XPathNavigator var_urgenza, System.Xml.XPath.XPathNavigator var_marca_sra_s, System.Xml.XPath.XPathNavigator var_marca_sra_r, System.Xml.XPath.XPathNavigator var_marca_sra, System.Xml.XPath.XPathNavigator var_marca_urg_b, System.Xml.XPath.XPathNavigator var_marca_urg_d, System.Xml.XPath.XPathNavigator var_marca_urg_p, System.Xml.XPath.XPathNavigator var_marca_urg_u) {
            XmlQueryNodeSequence descriptionSeq = default(XmlQueryNodeSequence);
            ElementContentIterator documentIter = default(ElementContentIterator);
            ElementContentIterator groupIter = default(ElementContentIterator);
            ElementContentIterator itemIter = default(ElementContentIterator);
            ElementContentIterator valueIter = default(ElementContentIterator);
            System.Xml.XPath.XPathNavigator rootNav = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator attributeNav = default(System.Xml.XPath.XPathNavigator);
            XmlQueryOutput output = runtime.Output;
            // Type "F" reads from one group/item pair of names, while "A" and "V" each read from
            // their own pair. Any other type writes no DescrProdPrest at all, although
            // CodGruppoEquival below is still written.
            if (string.Equals(var_tipo_impegnativa.Value, "F")) {
                // When var_solo_principio_attivo is "si", DescrProdPrest is written empty and no
                // search runs.
                if (string.Equals(var_solo_principio_attivo.Value, "si")) {
                    output.WriteStartElementLocalName("DescrProdPrest");
                    output.WriteEndElement();
                }
                else {
                    output.WriteStartElementLocalName("DescrProdPrest");
                    output.StartElementContentUnchecked();
                    XmlQueryOutput elementOutput = output;
                    // StartRtfConstruction sends output to a fresh fragment builder. The element's
                    // own writer is kept in elementOutput so the fragment's string can be written
                    // into DescrProdPrest afterwards.
                    runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
                    
                    // CreateOrReuse empties the sequence before use, so no nodes from an earlier
                    // branch are left in it.
                    descriptionSeq = XmlQueryNodeSequence.CreateOrReuse(descriptionSeq);
                    rootNav = SyncToNavigator(rootNav, contextNode);
                    rootNav.MoveToRoot();
                    documentIter.Create(rootNav, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                    // This search has no found flag. Every value child of every matching item is
                    // cloned into the sequence, so duplicate ids add more nodes instead of
                    // stopping at the first.
                    while (documentIter.MoveNext()) {
                        groupIter.Create(documentIter.Current, runtime.GetAtomizedName(52), runtime.GetAtomizedName(1));
                        while (groupIter.MoveNext()) {
                            itemIter.Create(groupIter.Current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(1));
                            while (itemIter.MoveNext()) {
                                attributeNav = SyncToNavigator(attributeNav, itemIter.Current);
                                if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNav.Value, var_io_id_prescrizione.Value)) {
                                    valueIter.Create(itemIter.Current, runtime.GetAtomizedName(93), runtime.GetAtomizedName(1));
                                    while (valueIter.MoveNext()) {
                                        descriptionSeq.AddClone(valueIter.Current);
                                    }
                                }
                            }
                        }
                    }
                    
                    
                    // The collected nodes go to FilterPrintable while output still points at the
                    // fragment builder, so whatever it writes becomes the fragment content.
                    FilterPrintable(runtime, descriptionSeq);
                    // EndRtfConstruction returns the fragment and sets output back to the outer
                    // writer. The fragment's string value is then written as the text of
                    // DescrProdPrest.
                    elementOutput.WriteStringUnchecked(runtime.EndRtfConstruction(out output).Value);
                    // This closes DescrProdPrest on the restored writer. It works only because
                    // EndRtfConstruction has already put the outer writer back into output.
                    output.WriteEndElement();
                }
            }
            else {
                if (string.Equals(var_tipo_impegnativa.Value, "A")) {
                    output.WriteStartElementLocalName("DescrProdPrest");
                    // Content is written only for a non-empty code that starts with neither "MW"
                    // nor "DRG". For example, "89.7" gets the description, while "MW12", "DRG5" or
                    // "" leave DescrProdPrest empty. WriteCatalogAndSpecialistica uses the same
                    // test to send the description to its descrizione value instead.
                    if ((var_codice_nomenclatore_tariffario.Value.Length > 0 && !XsltFunctions.StartsWith(var_codice_nomenclatore_tariffario.Value, "MW")) && !XsltFunctions.StartsWith(var_codice_nomenclatore_tariffario.Value, "DRG")) {
                        output.StartElementContentUnchecked();
                        XmlQueryOutput elementOutput = output;
                        runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
                        
                        descriptionSeq = XmlQueryNodeSequence.CreateOrReuse(descriptionSeq);
                        rootNav = SyncToNavigator(rootNav, contextNode);
                        rootNav.MoveToRoot();
                        documentIter.Create(rootNav, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                        while (documentIter.MoveNext()) {
                            groupIter.Create(documentIter.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(1));
                            while (groupIter.MoveNext()) {
                                itemIter.Create(groupIter.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(1));
                                while (itemIter.MoveNext()) {
                                    attributeNav = SyncToNavigator(attributeNav, itemIter.Current);
                                    if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNav.Value, var_io_id_prescrizione.Value)) {
                                        valueIter.Create(itemIter.Current, runtime.GetAtomizedName(93), runtime.GetAtomizedName(1));
                                        while (valueIter.MoveNext()) {
                                            descriptionSeq.AddClone(valueIter.Current);
                                        }
                                    }
                                }
                            }
                        }
                        
                        
                        FilterPrintable(runtime, descriptionSeq);
                        // The fragment's text goes into the element here. Unlike the "F" branch,
                        // the element is closed after the if, so an unqualified code still gives
                        // an empty element.
                        elementOutput.WriteStringUnchecked(runtime.EndRtfConstruction(out output).Value);
                    }
                    
                    
                    // Reached both with and without content, so "A" always writes exactly one
                    // DescrProdPrest.
                    output.WriteEndElement();
                }
                else {
                    if (string.Equals(var_tipo_impegnativa.Value, "V")) {
                        output.WriteStartElementLocalName("DescrProdPrest");
                        // Same code test as the "A" branch, applied to the "V" group and item
                        // names.
                        if ((var_codice_nomenclatore_tariffario.Value.Length > 0 && !XsltFunctions.StartsWith(var_codice_nomenclatore_tariffario.Value, "MW")) && !XsltFunctions.StartsWith(var_codice_nomenclatore_tariffario.Value, "DRG")) {
                            output.StartElementContentUnchecked();
                            XmlQueryOutput elementOutput = output;
                            runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
                            
                            descriptionSeq = XmlQueryNodeSequence.CreateOrReuse(descriptionSeq);
                            rootNav = SyncToNavigator(rootNav, contextNode);
                            rootNav.MoveToRoot();
                            documentIter.Create(rootNav, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                            while (documentIter.MoveNext()) {
                                groupIter.Create(documentIter.Current, runtime.GetAtomizedName(91), runtime.GetAtomizedName(1));
                                while (groupIter.MoveNext()) {
                                    itemIter.Create(groupIter.Current, runtime.GetAtomizedName(92), runtime.GetAtomizedName(1));
                                    while (itemIter.MoveNext()) {
                                        attributeNav = SyncToNavigator(attributeNav, itemIter.Current);
                                        if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNav.Value, var_io_id_prescrizione.Value)) {
                                            valueIter.Create(itemIter.Current, runtime.GetAtomizedName(93), runtime.GetAtomizedName(1));
                                            while (valueIter.MoveNext()) {
                                                descriptionSeq.AddClone(valueIter.Current);
                                            }
                                        }
                                    }
                                }
                            }
                            
                            
                            FilterPrintable(runtime, descriptionSeq);
                            elementOutput.WriteStringUnchecked(runtime.EndRtfConstruction(out output).Value);
                        }
                        
                        
                        output.WriteEndElement();
                    }
                }
            }
            
            
            // CodGruppoEquival is filled only for type "F" with a motivo other than "4". Every
            // other case writes it empty, so the element is always present.
            if (string.Equals(var_tipo_impegnativa.Value, "F")) {
                if (string.Equals(var_motivo_per_non_sostituibile.Value, "4")) {
                    output.WriteStartElementLocalName("CodGruppoEquival");
                    output.WriteEndElement();
                }
                else {
                    output.WriteStartElementLocalName("CodGruppoEquival");
                    output.StartElementContentUnchecked();
                    XmlQueryOutput elementOutput = output;
                    rootNav = SyncToNavigator(rootNav, contextNode);
                    rootNav.MoveToRoot();
                    // Unlike DescrProdPrest, this looks up a single value. It stops at the first
                    // matching item that has the value child, and the plain string is written with
                    // no fragment step.
                    documentIter.Create(rootNav, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                    string codGruppo = "";
                    bool found = false;
                    while (!found && documentIter.MoveNext()) {
                        groupIter.Create(documentIter.Current, runtime.GetAtomizedName(52), runtime.GetAtomizedName(1));
                        while (!found && groupIter.MoveNext()) {
                            itemIter.Create(groupIter.Current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(1));
                            while (!found && itemIter.MoveNext()) {
                                attributeNav = SyncToNavigator(attributeNav, itemIter.Current);
                                if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNav.Value, var_io_id_prescrizione.Value)) {
                                    valueIter.Create(itemIter.Current, runtime.GetAtomizedName(107), runtime.GetAtomizedName(1));
                                    if (valueIter.MoveNext()) {
                                        codGruppo = valueIter.Current.Value;
                                        found = true;
                                    }
                                }
                            }
                        }
                    }
                    // codGruppo is "" when no item matched, giving an empty CodGruppoEquival.
                    elementOutput.WriteStringUnchecked(codGruppo);
                    
                    
                    output.WriteEndElement();
                }
            }
            else {
                output.WriteStartElementLocalName("CodGruppoEquival");
                output.WriteEndElement();
            }
            
            // Passes control on once both elements are written, so DescrGruppoEquival comes right
            // after CodGruppoEquival in the output.
            WriteGroupDescription(runtime, contextNode, var_marca_urg_u, var_marca_urg_p, var_marca_urg_d, var_marca_urg_b, var_marca_sra, var_marca_sra_r, var_marca_sra_s, var_urgenza, var_farmaci_stampa_icd9, var_farmaci_lista_antibiotici, var_codEsenzione, var_testata_2, var_referring_doctor_contratto, var_codRegione, var_io_id_paziente, var_motivo, var_codice_pacc, var_tipo_indirizzo, var_tipo_impegnativa, var_marca_non_esente, var_marca_r, var_diagnosi, var_opzione_icd9, var_farmaci_lista_56, var_marca_urg, var_nota_cuf_1, var_nota_cuf_2, var_num_riga, var_nota_cuf, var_io_id_prescrizione, var_codice_nomenclatore_tariffario, var_nome_prescrizione, var_non_sostituibile, var_motivo_per_non_sostituibile, var_solo_principio_attivo);
        }
        
        /// <summary>
        /// Writes DescrGruppoEquival and then calls WriteCatalogAndSpecialistica. As with
        /// CodGruppoEquival, it has content only for type "F" with a motivo other than "4", and is
        /// otherwise written empty. Descriptions longer than 200 characters are replaced by a
        /// second field of the same item.
        /// </summary>
        private static void WriteGroupDescription(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator contextNode, System.Xml.XPath.XPathNavigator var_marca_urg_u, System.Xml.XPath.XPathNavigator var_marca_urg_p, System.Xml.XPath.XPathNavigator var_marca_urg_d, System.Xml.XPath.XPathNavigator var_marca_urg_b, System.Xml.XPath.XPathNavigator var_marca_sra, System.Xml.XPath.XPathNavigator var_marca_sra_r, System.Xml.XPath.XPathNavigator var_marca_sra_s, System.Xml.XPath.XPathNavigator var_urgenza, System.Xml.XPath.XPathNavigator var_farmaci_stampa_icd9, System.Xml.XPath.XPathNavigator var_farmaci_lista_antibiotici, System.Xml.XPath.XPathNavigator var_codEsenzione, System.Xml.XPath.XPathNavigator var_testata_2, System.Xml.XPath.XPathNavigator var_referring_doctor_contratto, System.Xml.XPath.XPathNavigator var_codRegione, System.Xml.XPath.XPathNavigator var_io_id_paziente, System.Xml.XPath.XPathNavigator var_motivo, System.Xml.XPath.XPathNavigator var_codice_pacc, System.Xml.XPath.XPathNavigator var_tipo_indirizzo, System.Xml.XPath.XPathNavigator var_tipo_impegnativa, System.Xml.XPath.XPathNavigator var_marca_non_esente, System.Xml.XPath.XPathNavigator var_marca_r, System.Xml.XPath.XPathNavigator var_diagnosi, System.Xml.XPath.XPathNavigator var_opzione_icd9, System.Xml.XPath.XPathNavigator var_farmaci_lista_56, System.Xml.XPath.XPathNavigator var_marca_urg, System.Xml.XPath.XPathNavigator var_nota_cuf_1, System.Xml.XPath.XPathNavigator var_nota_cuf_2, double var_num_riga, System.Xml.XPath.XPathNavigator var_nota_cuf, System.Xml.XPath.XPathNavigator var_io_id_prescrizione, System.Xml.XPath.XPathNavigator var_codice_nomenclatore_tariffario, IList<System.Xml.XPath.XPathNavigator> var_nome_prescrizione, System.Xml.XPath.XPathNavigator var_non_sostituibile, System.Xml.XPath.XPathNavigator var_motivo_per_non_sostituibile, System.Xml.XPath.XPathNavigator var_solo_principio_attivo) {
            ElementContentIterator documentIter = default(ElementContentIterator);
            ElementContentIterator groupIter = default(ElementContentIterator);
            ElementContentIterator itemIter = default(ElementContentIterator);
            ElementContentIterator valueIter = default(ElementContentIterator);
            System.Xml.XPath.XPathNavigator rootNav = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator attributeNav = default(System.Xml.XPath.XPathNavigator);
            XmlQueryNodeSequence descriptionSeq = default(XmlQueryNodeSequence);
            XmlQueryOutput output = runtime.Output;
            if (string.Equals(var_tipo_impegnativa.Value, "F")) {
                if (string.Equals(var_motivo_per_non_sostituibile.Value, "4")) {
                    output.WriteStartElementLocalName("DescrGruppoEquival");
                    output.WriteEndElement();
                }
                else {
                    // The first search reads the usual description child of the first matching "F"
                    // item. It runs before the start tag is written, so a miss gives "" and an
                    // empty element.
                    rootNav = SyncToNavigator(rootNav, contextNode);
                    rootNav.MoveToRoot();
                    documentIter.Create(rootNav, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                    string descrGruppo = "";
                    bool found = false;
                    while (!found && documentIter.MoveNext()) {
                        groupIter.Create(documentIter.Current, runtime.GetAtomizedName(52), runtime.GetAtomizedName(1));
                        while (!found && groupIter.MoveNext()) {
                            itemIter.Create(groupIter.Current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(1));
                            while (!found && itemIter.MoveNext()) {
                                attributeNav = SyncToNavigator(attributeNav, itemIter.Current);
                                if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNav.Value, var_io_id_prescrizione.Value)) {
                                    valueIter.Create(itemIter.Current, runtime.GetAtomizedName(108), runtime.GetAtomizedName(1));
                                    if (valueIter.MoveNext()) {
                                        descrGruppo = valueIter.Current.Value;
                                        found = true;
                                    }
                                }
                            }
                        }
                    }
                    // The found description is wrapped as a text fragment, and only its string
                    // length is tested below.
                    System.Xml.XPath.XPathNavigator descrGruppoNav = runtime.TextRtfConstruction(descrGruppo, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
                    
                    output.WriteStartElementLocalName("DescrGruppoEquival");
                    output.StartElementContentUnchecked();
                    XmlQueryOutput elementOutput = output;
                    // The fragment builder collects the text that FilterPrintable writes.
                    // elementOutput keeps the element's own writer, as in DescrProdPrest.
                    runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
                    string descrText;
                    // Above 200 characters the item is searched again for a different value child,
                    // which takes the place of the description. For example, a 250-character
                    // description is dropped for that alternate field, while one of exactly 200 is
                    // kept. If the alternate child is missing, descrText ends up "".
                    if (descrGruppoNav.Value.Length > 200) {
                        rootNav = SyncToNavigator(rootNav, contextNode);
                        rootNav.MoveToRoot();
                        documentIter.Create(rootNav, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                        descrText = "";
                        // found is reset because the first search may have left it true. Without
                        // the reset, this second search would stop before it starts.
                        found = false;
                        while (!found && documentIter.MoveNext()) {
                            groupIter.Create(documentIter.Current, runtime.GetAtomizedName(52), runtime.GetAtomizedName(1));
                            while (!found && groupIter.MoveNext()) {
                                itemIter.Create(groupIter.Current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(1));
                                while (!found && itemIter.MoveNext()) {
                                    attributeNav = SyncToNavigator(attributeNav, itemIter.Current);
                                    if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(attributeNav.Value, var_io_id_prescrizione.Value)) {
                                        valueIter.Create(itemIter.Current, runtime.GetAtomizedName(109), runtime.GetAtomizedName(1));
                                        if (valueIter.MoveNext()) {
                                            descrText = valueIter.Current.Value;
                                            found = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // A description of 200 characters or fewer, including an empty one, is
                        // used as it is.
                        descrText = descrGruppoNav.Value;
                    }
                    
                    // The chosen text becomes a one-item sequence, so FilterPrintable gets it in
                    // the same form as the node lists used for DescrProdPrest.
                    descriptionSeq = XmlQueryNodeSequence.CreateOrReuse(descriptionSeq, runtime.TextRtfConstruction(descrText, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl"));
                    FilterPrintable(runtime, descriptionSeq);
                    // EndRtfConstruction puts the outer writer back into output before the
                    // filtered text is written and the element is closed.
                    elementOutput.WriteStringUnchecked(runtime.EndRtfConstruction(out output).Value);
                    output.WriteEndElement();
                }
            }
            else {
                output.WriteStartElementLocalName("DescrGruppoEquival");
                output.WriteEndElement();
            }
            
            WriteCatalogAndSpecialistica(runtime, contextNode, var_solo_principio_attivo, var_motivo_per_non_sostituibile, var_non_sostituibile, var_nome_prescrizione, var_codice_nomenclatore_tariffario, var_io_id_prescrizione, var_nota_cuf, var_num_riga, var_nota_cuf_2, var_nota_cuf_1, var_marca_urg, var_farmaci_lista_56, var_opzione_icd9, var_diagnosi, var_marca_r, var_marca_non_esente, var_tipo_impegnativa, var_tipo_indirizzo, var_codice_pacc, var_motivo, var_io_id_paziente, var_codRegione, var_referring_doctor_contratto, var_testata_2, var_codEsenzione, var_farmaci_lista_antibiotici, var_farmaci_stampa_icd9, var_urgenza, var_marca_sra_s, var_marca_sra_r, var_marca_sra, var_marca_urg_b, var_marca_urg_d, var_marca_urg_p, var_marca_urg_u);
        }
        
        /// <summary>
        /// Writes Catalog and DescrizioneSpecialistica, then builds the values
        /// WriteTestoLiberoAndNonSost needs and passes them on with all the other arguments. The
        /// catalog code and the note number come from the matched "A" or "V" item. The session
        /// count comes straight from the context node. The check fields are read only for "A".
        /// </summary>
        private static void WriteCatalogAndSpecialistica(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator contextNode, System.Xml.XPath.XPathNavigator var_solo_principio_attivo, System.Xml.XPath.XPathNavigator var_motivo_per_non_sostituibile, System.Xml.XPath.XPathNavigator var_non_sostituibile, IList<System.Xml.XPath.XPathNavigator> var_nome_prescrizione, System.Xml.XPath.XPathNavigator var_codice_nomenclatore_tariffario, System.Xml.XPath.XPathNavigator var_io_id_prescrizione, System.Xml.XPath.XPathNavigator var_nota_cuf, double var_num_riga, System.Xml.XPath.XPathNavigator var_nota_cuf_2, System.Xml.XPath.XPathNavigator var_nota_cuf_1, System.Xml.XPath.XPathNavigator var_marca_urg, System.Xml.XPath.XPathNavigator var_farmaci_lista_56, System.Xml.XPath.XPathNavigator var_opzione_icd9, System.Xml.XPath.XPathNavigator var_diagnosi, System.Xml.XPath.XPathNavigator var_marca_r, System.Xml.XPath.XPathNavigator var_marca_non_esente, System.Xml.XPath.XPathNavigator var_tipo_impegnativa, System.Xml.XPath.XPathNavigator var_tipo_indirizzo, System.Xml.XPath.XPathNavigator var_codice_pacc, System.Xml.XPath.XPathNavigator var_motivo, System.Xml.XPath.XPathNavigator var_io_id_paziente, System.Xml.XPath.XPathNavigator var_codRegione, System.Xml.XPath.XPathNavigator var_referring_doctor_contratto, System.Xml.XPath.XPathNavigator var_testata_2, System.Xml.XPath.XPathNavigator var_codEsenzione, System.Xml.XPath.XPathNavigator var_farmaci_lista_antibiotici, System.Xml.XPath.XPathNavigator var_farmaci_stampa_icd9, System.Xml.XPath.XPathNavigator var_urgenza, System.Xml.XPath.XPathNavigator var_marca_sra_s, System.Xml.XPath.XPathNavigator var_marca_sra_r, System.Xml.XPath.XPathNavigator var_marca_sra, System.Xml.XPath.XPathNavigator var_marca_urg_b, System.Xml.XPath.XPathNavigator var_marca_urg_d, System.Xml.XPath.XPathNavigator var_marca_urg_p, System.Xml.XPath.XPathNavigator var_marca_urg_u) {
            ElementContentIterator groupIter = default(ElementContentIterator);
            ElementContentIterator valueIter = default(ElementContentIterator);
            XmlQueryOutput output = runtime.Output;
            bool isA = string.Equals(var_tipo_impegnativa.Value, "A");
            bool isV = string.Equals(var_tipo_impegnativa.Value, "V");
            // Any type other than "A" gets the "V" names. For types other than "A" and "V" these
            // names are never used, because each lookup below is guarded by isA or isV.
            int groupName = isA ? 43 : 91;
            int itemName = isA ? 44 : 92;
            string catalogCode = "";
            bool found = false;
            if (isA || isV) {
                // found is declared outside the foreach and never reset, so the first catalog code
                // found across all selected items wins. Later items still run the foreach but skip
                // the inner loop.
                foreach (System.Xml.XPath.XPathNavigator item in SelectPrescriptions(runtime, contextNode, var_io_id_prescrizione, groupName, itemName)) {
                    groupIter.Create(item, runtime.GetAtomizedName(96), runtime.GetAtomizedName(1));
                    // Inside each item, the first child group that has a code child gives the
                    // value. A group without one is passed over.
                    while (!found && groupIter.MoveNext()) {
                        valueIter.Create(groupIter.Current, runtime.GetAtomizedName(98), runtime.GetAtomizedName(1));
                        if (valueIter.MoveNext()) {
                            catalogCode = valueIter.Current.Value;
                            found = true;
                        }
                    }
                }
            }
            // catalogCode stays "" for types other than "A" or "V" or when nothing matched, so
            // Catalog is then written empty.
            System.Xml.XPath.XPathNavigator catalog = runtime.TextRtfConstruction(catalogCode, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
            // numero_nota is filled only for "A" and "V". It is written nowhere in this method and
            // is handed to WriteTestoLiberoAndNonSost as its last argument.
            System.Xml.XPath.XPathNavigator numero_nota = runtime.TextRtfConstruction(isA || isV ? FindPrescriptionValue(runtime, contextNode, groupName, itemName, 103, var_io_id_prescrizione) : "", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
            output.WriteStartElementLocalName("Catalog");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(catalog.Value);
            output.WriteEndElement();
            output.WriteStartElementLocalName("DescrizioneSpecialistica");
            output.StartElementContentUnchecked();
            // DescrizioneSpecialistica is always written, but it has text only for type "V". The
            // lookup is fixed to the "V" group and item names.
            output.WriteStringUnchecked(isV ? FindPrescriptionValue(runtime, contextNode, 91, 92, 113, var_io_id_prescrizione) : "");
            output.WriteEndElement();
            // This lookup reads a child of contextNode itself, not of the matched prescription
            // item. Only the first such child counts, and "" is used when there is none.
            valueIter.Create(contextNode, runtime.GetAtomizedName(110), runtime.GetAtomizedName(1));
            System.Xml.XPath.XPathNavigator numero_sedute = runtime.TextRtfConstruction(valueIter.MoveNext() ? valueIter.Current.Value : "", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
            // Both check fields are read only for type "A". For every other type they are empty
            // fragments.
            System.Xml.XPath.XPathNavigator nota_accertamento_qta = runtime.TextRtfConstruction(isA ? FindPrescriptionValue(runtime, contextNode, 43, 44, 112, var_io_id_prescrizione) : "", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
            System.Xml.XPath.XPathNavigator nota_accertamento = runtime.TextRtfConstruction(isA ? FindPrescriptionValue(runtime, contextNode, 43, 44, 111, var_io_id_prescrizione) : "", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
            // An item without a national code (none, or an internal MW.../DRG... one) gets no DescrProdPrest
            // from WriteProductAndGroupCode, so its own description goes to the free-text note instead.
            System.Xml.XPath.XPathNavigator descrizione;
            if ((isA || isV) && !((var_codice_nomenclatore_tariffario.Value.Length > 0 && !XsltFunctions.StartsWith(var_codice_nomenclatore_tariffario.Value, "MW")) && !XsltFunctions.StartsWith(var_codice_nomenclatore_tariffario.Value, "DRG"))) {
                descrizione = runtime.TextRtfConstruction(FindPrescriptionValue(runtime, contextNode, groupName, itemName, 93, var_io_id_prescrizione), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
            }
            else {
                // For a qualifying code, or a type other than "A" or "V", the description falls
                // back to nota_accertamento. For "V" that means "", since nota_accertamento is
                // filled only for "A".
                descrizione = nota_accertamento;
            }
            // The four fragments built here go in as the leading arguments, and catalog and
            // numero_nota go last. The order of the parameters must match
            // WriteTestoLiberoAndNonSost's signature.
            WriteTestoLiberoAndNonSost(runtime, contextNode, descrizione, nota_accertamento, nota_accertamento_qta, numero_sedute, var_solo_principio_attivo, var_motivo_per_non_sostituibile, var_non_sostituibile, var_nome_prescrizione, var_codice_nomenclatore_tariffario, var_io_id_prescrizione, var_nota_cuf, var_num_riga, var_nota_cuf_2, var_nota_cuf_1, var_marca_urg, var_farmaci_lista_56, var_opzione_icd9, var_diagnosi, var_marca_r, var_marca_non_esente, var_tipo_impegnativa, var_tipo_indirizzo, var_codice_pacc, var_motivo, var_io_id_paziente, var_codRegione, var_referring_doctor_contratto, var_testata_2, var_codEsenzione, var_farmaci_lista_antibiotici, var_farmaci_stampa_icd9, var_urgenza, var_marca_sra_s, var_marca_sra_r, var_marca_sra, var_marca_urg_b, var_marca_urg_d, var_marca_urg_p, var_marca_urg_u, catalog, numero_nota);
        }
    }

#pragma warning restore 1591
