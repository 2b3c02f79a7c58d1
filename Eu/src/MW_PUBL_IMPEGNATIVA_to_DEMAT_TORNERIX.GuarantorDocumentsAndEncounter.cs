/*
 * Writes the last header elements of the HL7 document. It first searches the input context for a
 * non-empty value, and the result decides which branch of the source tree supplies an identifier
 * prefix. It then writes a guarantor participant, two related-document links and the encounter, in
 * that order, all to the shared runtime output. Every write goes to the same output, so the order
 * of the write calls is the order of the elements in the result. The prefix and the document id
 * are wrapped as text fragments and passed with all incoming parameters to WriteStructuredBody, which goes on
 * writing to the same output.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
    
    /// <summary>
    /// Writes to runtime.Output and returns nothing; context is the input node where every
    /// child-element search starts. Most parameters are not read here and only pass through to WriteStructuredBody.
    /// The ones used are assistito_asl, assistito_provincia, piano_AIFA,
    /// tipologia_della_ricetta_amb_dom and id_univoco_del_documento.
    /// </summary>
    private static void WriteGuarantorDocumentsAndEncounter(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator oscurata, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator is_trasporto, XPathNavigator piano_AIFA)
    {
        // The five iterators are reused by every search below. Each one is re-created at each
        // level, so no position carries over from one search to the next.
        ElementContentIterator iter50 = default(ElementContentIterator);
        ElementContentIterator iter51 = default(ElementContentIterator);
        ElementContentIterator iterSection = default(ElementContentIterator);
        ElementContentIterator iter5 = default(ElementContentIterator);
        ElementContentIterator iterValue = default(ElementContentIterator);
        // The writer keeps a stack of open elements, so every start written below is matched by an
        // end in reverse order.
        XmlQueryOutput output = runtime.Output;

        // Becomes true when some element reached by the child path 50, 51, 67, 5, 68 (by
        // atomized-name index) has a string value other than the empty string. Whitespace-only
        // content counts as non-empty, because the value is compared without trimming.
        bool hasNonEmptyValue = false;
        // Each Create walks the child elements of the given node whose name is the atomized name
        // at that index, in namespace index 1. The loops nest, going one level deeper each time,
        // and every loop condition tests the flag so the whole search stops at the first match.
        iter50.Create(context, runtime.GetAtomizedName(50), runtime.GetAtomizedName(1));
        while (!hasNonEmptyValue && iter50.MoveNext())
        {
            iter51.Create(iter50.Current, runtime.GetAtomizedName(51), runtime.GetAtomizedName(1));
            while (!hasNonEmptyValue && iter51.MoveNext())
            {
                iterSection.Create(iter51.Current, runtime.GetAtomizedName(67), runtime.GetAtomizedName(1));
                while (!hasNonEmptyValue && iterSection.MoveNext())
                {
                    iter5.Create(iterSection.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                    while (!hasNonEmptyValue && iter5.MoveNext())
                    {
                        iterValue.Create(iter5.Current, runtime.GetAtomizedName(68), runtime.GetAtomizedName(1));
                        // This innermost loop does not test the flag, so it relies on the break
                        // below to stop.
                        while (iterValue.MoveNext())
                        {
                            if (!string.Equals(iterValue.Current.Value, ""))
                            {
                                hasNonEmptyValue = true;
                                // The break leaves only the innermost loop; the enclosing loops
                                // then stop because their conditions test hasNonEmptyValue.
                                break;
                            }
                        }
                    }
                }
            }
        }

        // Stays empty when neither search below finds an element, and the guarantor extension is
        // then just assistito_asl.
        string extensionPrefix = "";
        bool prefixFound = false;
        // The first search picks the branch. If a non-empty value was found, the prefix is read
        // under the 67 path; otherwise it is read under the 69 path. Both branches look for the
        // first child with name index 70.
        if (hasNonEmptyValue)
        {
            iter50.Create(context, runtime.GetAtomizedName(50), runtime.GetAtomizedName(1));
            while (!prefixFound && iter50.MoveNext())
            {
                iter51.Create(iter50.Current, runtime.GetAtomizedName(51), runtime.GetAtomizedName(1));
                while (!prefixFound && iter51.MoveNext())
                {
                    iterSection.Create(iter51.Current, runtime.GetAtomizedName(67), runtime.GetAtomizedName(1));
                    while (!prefixFound && iterSection.MoveNext())
                    {
                        iter5.Create(iterSection.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                        while (!prefixFound && iter5.MoveNext())
                        {
                            // Only the first 70 child of a given 5 element is read. The 5 element
                            // used is the first one that has such a child, which need not be the
                            // one whose 68 value set the flag.
                            iterValue.Create(iter5.Current, runtime.GetAtomizedName(70), runtime.GetAtomizedName(1));
                            if (iterValue.MoveNext())
                            {
                                extensionPrefix = iterValue.Current.Value;
                                // Setting the flag ends every enclosing loop, so the first match
                                // in document order wins and later ones are ignored.
                                prefixFound = true;
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Same walk as the other branch, starting again from context.
            iter50.Create(context, runtime.GetAtomizedName(50), runtime.GetAtomizedName(1));
            while (!prefixFound && iter50.MoveNext())
            {
                iter51.Create(iter50.Current, runtime.GetAtomizedName(51), runtime.GetAtomizedName(1));
                while (!prefixFound && iter51.MoveNext())
                {
                    // The only difference from the other branch is that the third level matches
                    // name index 69 instead of 67.
                    iterSection.Create(iter51.Current, runtime.GetAtomizedName(69), runtime.GetAtomizedName(1));
                    while (!prefixFound && iterSection.MoveNext())
                    {
                        iter5.Create(iterSection.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                        while (!prefixFound && iter5.MoveNext())
                        {
                            iterValue.Create(iter5.Current, runtime.GetAtomizedName(70), runtime.GetAtomizedName(1));
                            if (iterValue.MoveNext())
                            {
                                extensionPrefix = iterValue.Current.Value;
                                prefixFound = true;
                            }
                        }
                    }
                }
            }
        }

        // Wraps the prefix as a text-only result tree fragment so it can be handed to WriteStructuredBody as a node.
        // Reading .Value on it returns the same string, which the extension below uses.
        XPathNavigator extensionPrefixRtf = runtime.TextRtfConstruction(extensionPrefix, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
        // The guarantor block is written only when both values still hold something after
        // normalize-space. For example, "  " gives length 0 and skips the whole participant, while
        // " 12 " passes. The values written inside are the raw strings, not the normalized ones.
        if (XsltFunctions.NormalizeSpace(assistito_asl.Value).Length > 0 && XsltFunctions.NormalizeSpace(assistito_provincia.Value).Length > 0)
        {
            // Each top-level element opens with the checked WriteStartElement and is closed by the
            // plain WriteEndElement. Inner elements use the Unchecked pairs, whose end call
            // repeats the prefix, local name and namespace of its start.
            output.WriteStartElement("p", "participant", "urn:hl7-org:v3epre");
            // Each top-level element repeats the default and xsi namespace declarations, so it
            // carries its own bindings wherever it lands in the result.
            output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
            output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            output.WriteStartAttributeUnchecked("typeCode");
            output.WriteStringUnchecked("IND");
            output.WriteEndAttributeUnchecked();
            // All attributes of an element must be written before StartElementContentUnchecked;
            // after this call only child content may follow.
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("p", "associatedEntity", "urn:hl7-org:v3epre");
            output.WriteStartAttributeUnchecked("classCode");
            output.WriteStringUnchecked("GUAR");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("p", "scopingOrganization", "urn:hl7-org:v3epre");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("p", "id", "urn:hl7-org:v3epre");
            output.WriteStartAttributeUnchecked("root");
            // The root and the assigning authority name are fixed text; only the extension depends
            // on the input.
            output.WriteStringUnchecked("2.16.840.1.113883.2.9.4.1.1");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("assigningAuthorityName");
            output.WriteStringUnchecked("Ministero della Salute");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("extension");
            // The extension is the prefix followed by the ASL value with no separator. For
            // example, prefix "ab" and assistito_asl "123" give "ab123"; if no prefix was found,
            // it is just "123".
            output.WriteStringUnchecked(string.Concat(extensionPrefixRtf.Value, assistito_asl.Value));
            output.WriteEndAttributeUnchecked();
            // The id has only attributes, so its content is started and the element closed at
            // once, leaving it empty.
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("p", "id", "urn:hl7-org:v3epre");
            output.WriteStartElementUnchecked("p", "addr", "urn:hl7-org:v3epre");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("p", "county", "urn:hl7-org:v3epre");
            output.StartElementContentUnchecked();
            // The county text is the province value exactly as received, untrimmed.
            output.WriteStringUnchecked(assistito_provincia.Value);
            output.WriteEndElementUnchecked("p", "county", "urn:hl7-org:v3epre");
            output.WriteEndElementUnchecked("p", "addr", "urn:hl7-org:v3epre");
            output.WriteEndElementUnchecked("p", "scopingOrganization", "urn:hl7-org:v3epre");
            output.WriteEndElementUnchecked("p", "associatedEntity", "urn:hl7-org:v3epre");
            // Closes participant, after the Unchecked ends above have closed county, addr,
            // scopingOrganization and associatedEntity.
            output.WriteEndElement();
        }
        // This first related-document link is fixed text that uses no input value, and it is
        // written for every record.
        output.WriteStartElement("p", "relatedDocument", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        output.WriteStartAttributeUnchecked("typeCode");
        output.WriteStringUnchecked("XFRM");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "parentDocument", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("classCode");
        output.WriteStringUnchecked("DOCCLIN");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("moodCode");
        output.WriteStringUnchecked("EVN");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // The id carries only a fixed root here, with no extension.
        output.WriteStartElementUnchecked("p", "id", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("root");
        output.WriteStringUnchecked("2.16.840.1.113883.2.9.4.3.4");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "id", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "parentDocument", "urn:hl7-org:v3epre");
        output.WriteEndElement();
        // The second link is also always written, whether or not the guarantor block was.
        output.WriteStartElement("p", "relatedDocument", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        output.WriteStartAttributeUnchecked("typeCode");
        output.WriteStringUnchecked("APND");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "parentDocument", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "id", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("root");
        output.WriteStringUnchecked("2.16.840.1.113883.2.9.4.3");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("assigningAuthorityName");
        output.WriteStringUnchecked("SistemaTS - SI Piani terapeutici");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("extension");
        // Taken straight from piano_AIFA. If that value is empty, the id still appears, with an
        // empty extension.
        output.WriteStringUnchecked(piano_AIFA.Value);
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "id", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "parentDocument", "urn:hl7-org:v3epre");
        output.WriteEndElement();
        // Written unconditionally after both related-document links; it carries the encounter code
        // and a time that has no value.
        output.WriteStartElement("p", "componentOf", "urn:hl7-org:v3epre");
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "encompassingEncounter", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("code");
        // Copied verbatim from tipologia_della_ricetta_amb_dom, with no check for an empty value.
        output.WriteStringUnchecked(tipologia_della_ricetta_amb_dom.Value);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("codeSystem");
        output.WriteStringUnchecked("2.16.840.1.113883.5.4");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "effectiveTime", "urn:hl7-org:v3epre");
        // The time is given as a null flavor instead of a value, so no date from the input is
        // written here.
        output.WriteStartAttributeUnchecked("nullFlavor");
        output.WriteStringUnchecked("NI");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "effectiveTime", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "encompassingEncounter", "urn:hl7-org:v3epre");
        output.WriteEndElement();
        // Control passes to WriteStructuredBody, which keeps writing to the same output after the encounter. The
        // first two extra arguments are the document id as a new text fragment and the prefix
        // fragment built above. The rest repeat this method's parameters in reverse order, from
        // piano_AIFA back to assistito_asl, so any parameter added or moved here must be placed to
        // match in this call.
        MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.WriteStructuredBody(runtime, context, runtime.TextRtfConstruction(id_univoco_del_documento.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), extensionPrefixRtf, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl);
    }
}
