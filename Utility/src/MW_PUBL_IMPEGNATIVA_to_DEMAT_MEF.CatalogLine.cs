/*
 * Writes a group of elements for the prescription items whose name-89 attribute equals
 * io_id_prescrizione. In order, these are DescrProdPrest from the items' description children,
 * Quantita, a run of empty elements, CodCatalogoPrescr and TipoAccesso, followed by NumeroNota,
 * CondErogabilita and ApproprPrescrittiva chosen by tipo_impegnativa. SelectPrescriptions is the
 * shared lookup, and FirstChildValue and the catalog search build on it. Each write goes straight
 * to runtime.Output, so the order of the calls is the order of the elements.
 * WriteCatalogLineNoteFields then hands the rest of the line to WriteCatalogLinePatologiaFields.
 */
using System;
using System.Collections;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Collections.Generic;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF {
    
    /// <summary>
    /// Most parameters are only passed down the chain. The access type this method computes goes on
    /// twice: as the final tipo_accesso fragment and as the raw tipo_accesso_pngla value it was
    /// derived from.
    /// </summary>
    private static void WriteCatalogLine(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator codice_nomenclatore_tariffario, XPathNavigator io_id_prescrizione, XPathNavigator nota_cuf_2, XPathNavigator nota_cuf_1, XPathNavigator marca_urg, XPathNavigator farmaci_lista_56, XPathNavigator opzione_icd9, XPathNavigator diagnosi, XPathNavigator marca_r, XPathNavigator marca_non_esente, XPathNavigator tipo_impegnativa, XPathNavigator tipo_indirizzo, XPathNavigator codice_pacc, XPathNavigator motivo, XPathNavigator io_id_paziente, XPathNavigator codRegione, XPathNavigator referring_doctor_contratto, XPathNavigator testata_2, XPathNavigator codEsenzione, XPathNavigator farmaci_lista_antibiotici, XPathNavigator farmaci_stampa_icd9, XPathNavigator urgenza, XPathNavigator marca_sra_s, XPathNavigator marca_sra_r, XPathNavigator marca_sra, XPathNavigator marca_urg_b, XPathNavigator marca_urg_d, XPathNavigator marca_urg_p, XPathNavigator marca_urg_u) {
        ElementContentIterator descriptions = default(ElementContentIterator);
        ElementContentIterator quantity = default(ElementContentIterator);
        ElementContentIterator catalogs = default(ElementContentIterator);
        ElementContentIterator codes = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("DescrProdPrest");
        output.StartElementContentUnchecked();
        // Keeps the element writer, because StartRtfConstruction below replaces output with a
        // fragment writer. The description text is later written into DescrProdPrest through this
        // saved writer.
        XmlQueryOutput seqOutput = output;
        runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
        // Collects copies of every name-93 child of every matching item, across all matches, in
        // document order.
        XmlQueryNodeSequence seqRTF = XmlQueryNodeSequence.CreateOrReuse(null);
        foreach (XPathNavigator prescription in SelectPrescriptions(runtime, current, io_id_prescrizione, 43, 44)) {
            descriptions.Create(prescription, runtime.GetAtomizedName(93), runtime.GetAtomizedName(1));
            while (descriptions.MoveNext()) {
                seqRTF.AddClone(descriptions.Current);
            }
        }
        // FilterPrintable runs while the fragment is still open, so anything it writes becomes the
        // fragment's text. This method does not write seqRTF itself.
        FilterPrintable(runtime, seqRTF);
        // Ending the fragment restores output to the element writer. Only the fragment's string
        // value goes into DescrProdPrest, so any markup the fragment held ends up as plain text.
        seqOutput.WriteStringUnchecked(runtime.EndRtfConstruction(out output).Value);
        output.WriteEndElement();
        output.WriteStartElementLocalName("Quantita");
        output.StartElementContentUnchecked();
        // Quantita is the text of current's first name-101 child. When there is none, the element
        // is written empty.
        quantity.Create(current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(1));
        output.WriteStringUnchecked((quantity.MoveNext() ? quantity.Current.Value : String.Empty));
        output.WriteEndElement();
        // Every element from here to Prescrizione2 is written with no content. Each still appears
        // in the output, so dropping one changes the element sequence of the line.
        output.WriteStartElementLocalName("CodGruppoEquival");
        output.WriteEndElement();
        output.WriteStartElementLocalName("DescrGruppoEquival");
        output.WriteEndElement();
        output.WriteStartElementLocalName("Catalog");
        output.WriteEndElement();
        output.WriteStartElementLocalName("DescrizioneSpecialistica");
        output.WriteEndElement();
        output.WriteStartElementLocalName("TestoLibero");
        output.WriteEndElement();
        output.WriteStartElementLocalName("DescrTestoLiberoNote");
        output.WriteEndElement();
        output.WriteStartElementLocalName("NonSost");
        output.WriteEndElement();
        output.WriteStartElementLocalName("MotivazNote");
        output.WriteEndElement();
        output.WriteStartElementLocalName("CodMotivazione");
        output.WriteEndElement();
        output.WriteStartElementLocalName("NotaProd");
        output.WriteEndElement();
        output.WriteStartElementLocalName("Prescrizione1");
        output.WriteEndElement();
        output.WriteStartElementLocalName("Prescrizione2");
        output.WriteEndElement();
        output.WriteStartElementLocalName("CodCatalogoPrescr");
        output.StartElementContentUnchecked();
        // The catalog code is the text of the first name-98 child under the first name-96 child
        // that has one, scanning matching items in document order. A name-96 child without a
        // name-98 child is skipped, and the search goes on. With no hit at all, the element is
        // written empty.
        string catalogCode = String.Empty;
        bool catalogFound = false;
        foreach (XPathNavigator prescription in SelectPrescriptions(runtime, current, io_id_prescrizione, 43, 44)) {
            catalogs.Create(prescription, runtime.GetAtomizedName(96), runtime.GetAtomizedName(1));
            while (catalogs.MoveNext()) {
                codes.Create(catalogs.Current, runtime.GetAtomizedName(98), runtime.GetAtomizedName(1));
                if (codes.MoveNext()) {
                    catalogCode = codes.Current.Value;
                    // The flag carries the inner break out to the outer loop. Without it, the
                    // search would go on to the next matching item and could overwrite the code
                    // already found.
                    catalogFound = true;
                    break;
                }
            }
            if (catalogFound) {
                break;
            }
        }
        output.WriteStringUnchecked(catalogCode);
        output.WriteEndElement();
        // The value of the first name-102 child among the matching items, wrapped as a text
        // fragment. When it is non-empty, it takes priority over the path lookup below.
        XPathNavigator tipo_accesso_pngla = runtime.TextRtfConstruction(FirstChildValue(runtime, current, io_id_prescrizione, 43, 44, 102), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
        // Access type choice: the item value if non-empty; else '0' when any value on path 4, 0,
        // 2, 77 equals '2'; else '1' when one equals '3'; else nothing. The '2' test runs first,
        // so a document holding both values gets '0'. Example: an empty item value and a path
        // value of '3' give '1'.
        runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
        if (!String.Equals(tipo_accesso_pngla.Value, "")) {
            output.WriteStringUnchecked(tipo_accesso_pngla.Value);
        }
        else if (HasAccessValue(runtime, current, "2")) {
            output.WriteStringUnchecked("0");
        }
        else if (HasAccessValue(runtime, current, "3")) {
            output.WriteStringUnchecked("1");
        }
        // Ending the fragment restores output to the element writer before TipoAccesso is opened.
        // When no case matches, the fragment stays empty and so does TipoAccesso.
        XPathNavigator tipo_accesso = runtime.EndRtfConstruction(out output);
        output.WriteStartElementLocalName("TipoAccesso");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(tipo_accesso.Value);
        output.WriteEndElement();
        // The argument order here follows WriteCatalogLineNoteFields's parameter list, which
        // differs from this method's own parameter order.
        WriteCatalogLineNoteFields(runtime, current, tipo_accesso, tipo_accesso_pngla, marca_urg_u, marca_urg_p, marca_urg_d, marca_urg_b, marca_sra, marca_sra_r, marca_sra_s, urgenza, farmaci_stampa_icd9, farmaci_lista_antibiotici, codEsenzione, testata_2, referring_doctor_contratto, codRegione, io_id_paziente, motivo, codice_pacc, tipo_indirizzo, tipo_impegnativa, marca_non_esente, marca_r, diagnosi, opzione_icd9, farmaci_lista_56, marca_urg, nota_cuf_1, nota_cuf_2, io_id_prescrizione, codice_nomenclatore_tariffario);
    }
    
    /// <summary>
    /// Each of the three elements is read from the matching items: through the name-43/44 lists for
    /// tipo_impegnativa 'A' and through the name-91/92 lists for 'V'. Any other type, including an
    /// empty one, closes each element without content.
    /// </summary>
    private static void WriteCatalogLineNoteFields(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator tipo_accesso, XPathNavigator tipo_accesso_pngla, XPathNavigator marca_urg_u, XPathNavigator marca_urg_p, XPathNavigator marca_urg_d, XPathNavigator marca_urg_b, XPathNavigator marca_sra, XPathNavigator marca_sra_r, XPathNavigator marca_sra_s, XPathNavigator urgenza, XPathNavigator farmaci_stampa_icd9, XPathNavigator farmaci_lista_antibiotici, XPathNavigator codEsenzione, XPathNavigator testata_2, XPathNavigator referring_doctor_contratto, XPathNavigator codRegione, XPathNavigator io_id_paziente, XPathNavigator motivo, XPathNavigator codice_pacc, XPathNavigator tipo_indirizzo, XPathNavigator tipo_impegnativa, XPathNavigator marca_non_esente, XPathNavigator marca_r, XPathNavigator diagnosi, XPathNavigator opzione_icd9, XPathNavigator farmaci_lista_56, XPathNavigator marca_urg, XPathNavigator nota_cuf_1, XPathNavigator nota_cuf_2, XPathNavigator io_id_prescrizione, XPathNavigator codice_nomenclatore_tariffario) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("NumeroNota");
        if (String.Equals(tipo_impegnativa.Value, "A")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(FirstChildValue(runtime, current, io_id_prescrizione, 43, 44, 103));
        }
        else if (String.Equals(tipo_impegnativa.Value, "V")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(FirstChildValue(runtime, current, io_id_prescrizione, 91, 92, 103));
        }
        output.WriteEndElement();
        output.WriteStartElementLocalName("CondErogabilita");
        if (String.Equals(tipo_impegnativa.Value, "A")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(FirstChildValue(runtime, current, io_id_prescrizione, 43, 44, 104));
        }
        else if (String.Equals(tipo_impegnativa.Value, "V")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(FirstChildValue(runtime, current, io_id_prescrizione, 91, 92, 104));
        }
        output.WriteEndElement();
        output.WriteStartElementLocalName("ApproprPrescrittiva");
        if (String.Equals(tipo_impegnativa.Value, "A")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(FirstChildValue(runtime, current, io_id_prescrizione, 43, 44, 105));
        }
        else if (String.Equals(tipo_impegnativa.Value, "V")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(FirstChildValue(runtime, current, io_id_prescrizione, 91, 92, 105));
        }
        output.WriteEndElement();
        // The arguments are reordered to match WriteCatalogLinePatologiaFields, with the two
        // access fragments last.
        WriteCatalogLinePatologiaFields(runtime, current, codice_nomenclatore_tariffario, io_id_prescrizione, nota_cuf_2, nota_cuf_1, marca_urg, farmaci_lista_56, opzione_icd9, diagnosi, marca_r, marca_non_esente, tipo_impegnativa, tipo_indirizzo, codice_pacc, motivo, io_id_paziente, codRegione, referring_doctor_contratto, testata_2, codEsenzione, farmaci_lista_antibiotici, farmaci_stampa_icd9, urgenza, marca_sra_s, marca_sra_r, marca_sra, marca_urg_b, marca_urg_d, marca_urg_p, marca_urg_u, tipo_accesso_pngla, tipo_accesso);
    }
    
    /// <summary>
    /// Lazily yields, in document order, each itemName child of a listName child of a name-4 child
    /// of the root whose name-89 attribute equals io_id_prescrizione's value. Items without that
    /// attribute are skipped. Because this is an iterator, every enumeration walks the document
    /// again from the root.
    /// </summary>
    private static IEnumerable<XPathNavigator> SelectPrescriptions(XmlQueryRuntime runtime, XPathNavigator root, XPathNavigator io_id_prescrizione, int listName, int itemName) {
        XPathNavigator start = default(XPathNavigator);
        XPathNavigator attribute = default(XPathNavigator);
        ElementContentIterator documents = default(ElementContentIterator);
        ElementContentIterator lists = default(ElementContentIterator);
        ElementContentIterator items = default(ElementContentIterator);
        start = SyncToNavigator(start, root);
        // Whatever node root points at, the search starts from the document root.
        start.MoveToRoot();
        documents.Create(start, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
        while (documents.MoveNext()) {
            lists.Create(documents.Current, runtime.GetAtomizedName(listName), runtime.GetAtomizedName(1));
            while (lists.MoveNext()) {
                items.Create(lists.Current, runtime.GetAtomizedName(itemName), runtime.GetAtomizedName(1));
                while (items.MoveNext()) {
                    attribute = SyncToNavigator(attribute, items.Current);
                    // string.Equals compares ordinally with no trimming, so the attribute must
                    // match the id exactly.
                    if (attribute.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && String.Equals(attribute.Value, io_id_prescrizione.Value)) {
                        yield return items.Current;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Returns the value of the first valueName child of the first matching item that has one;
    /// items lacking that child are passed over. Returns an empty string when no item matches or
    /// none has the child, so callers cannot tell an absent value from an empty one.
    /// </summary>
    private static string FirstChildValue(XmlQueryRuntime runtime, XPathNavigator root, XPathNavigator io_id_prescrizione, int listName, int itemName, int valueName) {
        ElementContentIterator values = default(ElementContentIterator);
        foreach (XPathNavigator prescription in SelectPrescriptions(runtime, root, io_id_prescrizione, listName, itemName)) {
            values.Create(prescription, runtime.GetAtomizedName(valueName), runtime.GetAtomizedName(1));
            if (values.MoveNext()) {
                return values.Current.Value;
            }
        }
        return String.Empty;
    }
    
    /// <summary>
    /// Returns true as soon as any node at the end of path 4, 0, 2, 77 from the document root has
    /// text exactly equal to accessValue. Returns false when none does, including when the path
    /// does not exist.
    /// </summary>
    private static bool HasAccessValue(XmlQueryRuntime runtime, XPathNavigator root, string accessValue) {
        XPathNavigator start = default(XPathNavigator);
        ElementContentIterator documents = default(ElementContentIterator);
        ElementContentIterator headers = default(ElementContentIterator);
        ElementContentIterator sections = default(ElementContentIterator);
        ElementContentIterator values = default(ElementContentIterator);
        start = SyncToNavigator(start, root);
        start.MoveToRoot();
        documents.Create(start, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
        while (documents.MoveNext()) {
            headers.Create(documents.Current, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
            while (headers.MoveNext()) {
                sections.Create(headers.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                while (sections.MoveNext()) {
                    values.Create(sections.Current, runtime.GetAtomizedName(77), runtime.GetAtomizedName(1));
                    while (values.MoveNext()) {
                        if (String.Equals(values.Current.Value, accessValue)) {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }
}
