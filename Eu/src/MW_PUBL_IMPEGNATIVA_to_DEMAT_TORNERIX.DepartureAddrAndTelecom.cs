/*
 * Writes an HL7 v3 address element and a telecom element into the running XSLT query output, with
 * each value taken from the source document. Every field value comes from SelectNestedValue, which
 * walks four fixed levels of child elements below the context node and returns the first matching
 * leaf's text, or an empty string. WriteDepartureAddrAndTelecomBody calls it once per field, so the output order is house
 * number, street, postal code, city, county, then telecom. The output writer is state shared by
 * all writes, so each element must be closed before the next sibling opens.
 */
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
    private static void WriteDepartureAddrAndTelecomBody(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator codesystem_esenzione, XPathNavigator codice_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_regionale_esenzione, XPathNavigator otto_per_regione, XPathNavigator descrizione_mw_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator riquadro_numero_esenzione, XPathNavigator barcode, XPathNavigator assistito_regione, XPathNavigator piano_AIFA, XPathNavigator is_trasporto, XPathNavigator tipo_di_prescrizione, XPathNavigator CodDiagnosi, XPathNavigator DescrizioneDiagnosi, XPathNavigator oscurata, XPathNavigator motivo, XPathNavigator sintesi, XPathNavigator tipo_impegnativa, XPathNavigator titolare_codice_fiscale, XPathNavigator code_specializzazione_displayname, XPathNavigator code_specializzazione, XPathNavigator referring_doctor_contratto, XPathNavigator medico_codice_fiscale, XPathNavigator medico_codice_regionale_mmg, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator ora_compilazione, XPathNavigator data_compilazione, XPathNavigator confidentiality_code, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator catalogo_accertamenti_versione, XPathNavigator catalogo_accertamenti_nome, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator id_univoco_delle_revisioni, XPathNavigator id_univoco_del_documento, XPathNavigator nome_regione, XPathNavigator codice_asl_di_convenzione, XPathNavigator codice_regione_di_convenzione, XPathNavigator assistito_provincia, XPathNavigator assistito_asl, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, XPathNavigator classCode, XPathNavigator n_prescrizione_2, XPathNavigator id_item_prescrizione_2, XPathNavigator codice_locale_prestazione, XPathNavigator io_id_problema, XPathNavigator codice_icd9_cm_problema_mw, XPathNavigator codice_icd9_cm, XPathNavigator AndataRitornoMW, XPathNavigator AndataRitornoCodice, XPathNavigator AndataRitornoDescrizione)
    {
        // Every write below goes to this one writer, so the order of calls in this method is the
        // order of the elements in the output.
        XmlQueryOutput output = runtime.Output;

        // Opens addr with the p prefix in the urn:hl7-org:v3epre namespace. The default and xsi
        // namespaces are declared on it, so every nested element is in their scope.
        output.WriteStartElement("p", "addr", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // Ends the namespace and attribute part of addr. Once content has started, no further
        // attributes or declarations can be added to this element.
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "houseNumber", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // When the source has no house number, the lookup returns an empty string. The houseNumber
        // element is still written, but empty, so all five address parts are always present.
        output.WriteStringUnchecked(SelectNestedValue(runtime, context, 104));
        output.WriteEndElementUnchecked("p", "houseNumber", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "streetName", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(SelectNestedValue(runtime, context, 105));
        output.WriteEndElementUnchecked("p", "streetName", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "postalCode", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // Each field passes its own leaf-name index. The four parent levels searched are the same
        // for every field.
        output.WriteStringUnchecked(SelectNestedValue(runtime, context, 57));
        output.WriteEndElementUnchecked("p", "postalCode", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "city", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(SelectNestedValue(runtime, context, 106));
        output.WriteEndElementUnchecked("p", "city", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "county", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(SelectNestedValue(runtime, context, 107));
        output.WriteEndElementUnchecked("p", "county", "urn:hl7-org:v3epre");
        // Closes addr, the element opened with the checked WriteStartElement above. All the
        // address parts inside it were closed with their own end calls.
        output.WriteEndElement();
        // Because addr was closed just above, telecom is its sibling and not a child. This is why
        // it declares the same two namespaces again.
        output.WriteStartElement("p", "telecom", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // The phone number goes into a value attribute and not into content. This attribute is the
        // only thing written inside telecom.
        output.WriteStartAttributeUnchecked("value");
        // The attribute is the prefix "+39|" followed by the looked-up text. For example, a leaf
        // holding 055123456 gives "+39|055123456", and a missing leaf gives just "+39|". The text
        // is built as a result-tree fragment, and its Value reads the string back.
        output.WriteStringUnchecked("+39|" + runtime.TextRtfConstruction(SelectNestedValue(runtime, context, 108), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
        output.WriteEndAttributeUnchecked();
        // Closes telecom, which has an attribute but no content.
        output.WriteEndElement();
    }

    // Value of the first element reached through the four fixed child levels and the given leaf name, or "" when none exists.
    private static string SelectNestedValue(XmlQueryRuntime runtime, XPathNavigator context, int leafNameIndex)
    {
        // The iterators are structs declared once. Create resets each one for every new parent, so
        // a single instance serves a whole level of the search.
        ElementContentIterator level1 = default(ElementContentIterator);
        ElementContentIterator level2 = default(ElementContentIterator);
        ElementContentIterator level3 = default(ElementContentIterator);
        ElementContentIterator level4 = default(ElementContentIterator);
        ElementContentIterator leaf = default(ElementContentIterator);
        // The same namespace name is used for every level and for the leaf, so an element in any
        // other namespace never matches at any depth.
        string ns = runtime.GetAtomizedName(1);

        // Starts the search at the direct children of the context node that have the name at index
        // 88.
        level1.Create(context, runtime.GetAtomizedName(88), ns);
        // The nested loops search depth first. If one branch lacks the leaf, the search moves on
        // to the next matching sibling at each level. For example, if the first level-four element
        // has no leaf but the second does, the second one's value is returned.
        while (level1.MoveNext())
        {
            level2.Create(level1.Current, runtime.GetAtomizedName(89), ns);
            while (level2.MoveNext())
            {
                level3.Create(level2.Current, runtime.GetAtomizedName(90), ns);
                while (level3.MoveNext())
                {
                    level4.Create(level3.Current, runtime.GetAtomizedName(98), ns);
                    while (level4.MoveNext())
                    {
                        // Only the first child with the leaf name under each level-four element is
                        // checked. A second leaf with the same name under that same parent is
                        // never read.
                        leaf.Create(level4.Current, runtime.GetAtomizedName(leafNameIndex), ns);
                        if (leaf.MoveNext())
                        {
                            // Returns the string value of the first leaf found in document order,
                            // which is the joined text of all its descendants, and stops the
                            // search there.
                            return leaf.Current.Value;
                        }
                    }
                }
            }
        }
        // Reached only when no full five-level path exists. The caller then writes an empty
        // element, or a bare "+39|" for the telephone.
        return "";
    }
}
