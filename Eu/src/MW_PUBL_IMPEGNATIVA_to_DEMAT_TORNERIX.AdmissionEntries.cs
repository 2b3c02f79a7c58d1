/*
 * Walks the children of the context node on two levels and writes one p:entry element for every
 * matching second-level element. Each entry holds an act whose code is taken from that element,
 * while every other value comes from the method's navigator parameters. A running position counter
 * is shared across all outer elements and numbers each entry, and it builds the text reference
 * prest_N. The priority and diagnosis blocks are added only when their parameter values are
 * non-empty, and they repeat unchanged in every entry. All output goes straight into the runtime's
 * XmlQueryOutput, so each element's attributes must be written before its content starts, and
 * every start call needs a matching end call in order.
 */
using System.Xml;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
    /// <summary>
    /// Writes zero or more entries at the current point of runtime.Output; if the context node has
    /// no matching children, nothing is written. classCode, the local catalogue code system and
    /// version, the urgency values and the diagnosis values are read through .Value, so a null
    /// navigator among them throws a NullReferenceException, possibly after earlier entries were
    /// already written.
    /// </summary>
    private static void WriteAdmissionEntriesBody(XmlQueryRuntime runtime, XPathNavigator contextNode, XPathNavigator classCode, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator oscurata, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator is_trasporto, XPathNavigator piano_AIFA, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione)
    {
        // These iterators are structs that each Create call resets, so one variable per nesting
        // level is reused for every pass.
        ElementContentIterator rootIterator = default(ElementContentIterator);
        ElementContentIterator itemIterator = default(ElementContentIterator);
        ElementContentIterator codeIterator = default(ElementContentIterator);
        ElementContentIterator valueIterator = default(ElementContentIterator);
        ElementContentIterator codeCheckIterator = default(ElementContentIterator);
        ElementContentIterator valueCheckIterator = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        // Counts entries across all outer elements and is never reset. With two outer elements
        // holding two and three matching children, the references run from prest_1 to prest_5.
        int position = 0;
        // Outer level: each child of the context node that matches the atomized name pair is
        // visited in document order. The inner loop then visits that child's own matching
        // children, and each of those becomes one entry.
        rootIterator.Create(contextNode, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
        while (rootIterator.MoveNext())
        {
            itemIterator.Create(rootIterator.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(1));
            while (itemIterator.MoveNext())
            {
                // Incremented before anything is written, so the first entry gets position 1.
                position++;
                // The checked start call opens the entry, and the plain WriteEndElement at the end
                // of the loop body closes it. Everything in between uses unchecked calls, which
                // depend on the strict order of start, attributes, content start and end.
                output.WriteStartElement("p", "entry", "urn:hl7-org:v3epre");
                // The default and xsi namespace declarations are emitted on every entry, although
                // all elements written below use the p prefix bound to urn:hl7-org:v3epre.
                output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                // Ends the attribute phase of the entry, so no further attributes or namespace
                // declarations can follow.
                output.StartElementContentUnchecked();
                {
                    // moodCode is always EVN, while classCode is copied from the parameter
                    // unchanged, even when it is empty.
                    output.WriteStartElementUnchecked("p", "act", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked(string.Empty, "moodCode", string.Empty);
                    output.WriteStringUnchecked("EVN");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked(string.Empty, "classCode", string.Empty);
                    output.WriteStringUnchecked(classCode.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    {
                        // The code element opens here, and the block below computes its code
                        // attribute before the attribute is closed.
                        output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                        output.WriteStartAttributeUnchecked(string.Empty, "code", string.Empty);
                        {
                            // First pass: scans the item's matching children and takes the value
                            // of the first matching grandchild, stopping at the first hit. A child
                            // with no such grandchild is skipped and the scan moves on.
                            string codeCheck = string.Empty;
                            codeCheckIterator.Create(itemIterator.Current, runtime.GetAtomizedName(94), runtime.GetAtomizedName(1));
                            while (codeCheckIterator.MoveNext())
                            {
                                valueCheckIterator.Create(codeCheckIterator.Current, runtime.GetAtomizedName(95), runtime.GetAtomizedName(1));
                                if (valueCheckIterator.MoveNext())
                                {
                                    codeCheck = valueCheckIterator.Current.Value;
                                    break;
                                }
                            }
                            string codeValue;
                            // When that value is non-empty, the same scan runs again over the item
                            // with separate iterators, and its result becomes the code attribute.
                            // For example, an item whose first matching child holds a grandchild
                            // with text 89.7 yields code="89.7".
                            if (codeCheck.Length > 0)
                            {
                                codeValue = string.Empty;
                                codeIterator.Create(itemIterator.Current, runtime.GetAtomizedName(94), runtime.GetAtomizedName(1));
                                while (codeIterator.MoveNext())
                                {
                                    valueIterator.Create(codeIterator.Current, runtime.GetAtomizedName(95), runtime.GetAtomizedName(1));
                                    if (valueIterator.MoveNext())
                                    {
                                        codeValue = valueIterator.Current.Value;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                codeValue = "TODO";
                            }
                            // TextRtfConstruction wraps the string in a text fragment and reads
                            // back its Value, which returns the same string.
                            output.WriteStringUnchecked(runtime.TextRtfConstruction(codeValue, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
                        }
                        output.WriteEndAttributeUnchecked();
                        // The code system OID and version come from parameters and are the same
                        // for every entry; only the code attribute varies per item.
                        output.WriteStartAttributeUnchecked(string.Empty, "codeSystem", string.Empty);
                        output.WriteStringUnchecked(OID_HL7_IT_codeSystem_catalogo_locale_prestazioni.Value);
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked(string.Empty, "codeSystemName", string.Empty);
                        output.WriteStringUnchecked("Dizionario regionale delle prestazioni sanitarie");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked(string.Empty, "codeSystemVersion", string.Empty);
                        output.WriteStringUnchecked(codeSystemVersion_catalogo_locale_prestazioni.Value);
                        output.WriteEndAttributeUnchecked();
                        // The attributes of code end here, and originalText follows as its only
                        // child.
                        output.StartElementContentUnchecked();
                        {
                            output.WriteStartElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                            output.StartElementContentUnchecked();
                            {
                                // originalText holds no text of its own, only a reference element
                                // that points to prest_N.
                                output.WriteStartElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                                output.WriteStartAttributeUnchecked(string.Empty, "value", string.Empty);
                                // position is converted to an XPath number and then back to a
                                // string, so whole positions print without decimals: position 3
                                // gives the value prest_3.
                                output.WriteStringUnchecked(runtime.TextRtfConstruction(string.Concat("prest_", runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(position)), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteEndElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                                output.WriteEndElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                            }
                            // code is closed here, so priorityCode and entryRelationship below
                            // become siblings of code inside act, not its children.
                            output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                            // The priority block is emitted only when the urgency code has at
                            // least one character. Its description and translation values are
                            // written as they are, even when empty.
                            if (urgenza_della_prestazione_codice.Value.Length > 0)
                            {
                                // The fixed codeSystem goes with the codeSystemName Act Priority
                                // written next to it.
                                output.WriteStartElementUnchecked("p", "priorityCode", "urn:hl7-org:v3epre");
                                output.WriteStartAttributeUnchecked(string.Empty, "code", string.Empty);
                                output.WriteStringUnchecked(urgenza_della_prestazione_codice.Value);
                                output.WriteEndAttributeUnchecked();
                                output.WriteStartAttributeUnchecked(string.Empty, "codeSystem", string.Empty);
                                output.WriteStringUnchecked("2.16.840.1.113883.5.7");
                                output.WriteEndAttributeUnchecked();
                                output.WriteStartAttributeUnchecked(string.Empty, "codeSystemName", string.Empty);
                                output.WriteStringUnchecked("Act Priority");
                                output.WriteEndAttributeUnchecked();
                                output.WriteStartAttributeUnchecked(string.Empty, "displayName", string.Empty);
                                output.WriteStringUnchecked(urgenza_della_prestazione_descrizione.Value);
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                {
                                    // The translation carries the urgency translation parameters
                                    // under a second fixed code system. It has attributes only and
                                    // no content.
                                    output.WriteStartElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                                    output.WriteStartAttributeUnchecked(string.Empty, "codeSystemName", string.Empty);
                                    output.WriteStringUnchecked("Priorita'' Ricetta");
                                    output.WriteEndAttributeUnchecked();
                                    output.WriteStartAttributeUnchecked(string.Empty, "code", string.Empty);
                                    output.WriteStringUnchecked(urgenza_della_prestazione_translation_codice.Value);
                                    output.WriteEndAttributeUnchecked();
                                    output.WriteStartAttributeUnchecked(string.Empty, "codeSystem", string.Empty);
                                    output.WriteStringUnchecked("2.16.840.1.113883.2.9.5.2.3");
                                    output.WriteEndAttributeUnchecked();
                                    output.WriteStartAttributeUnchecked(string.Empty, "displayName", string.Empty);
                                    output.WriteStringUnchecked(urgenza_della_prestazione_translation_descrizione.Value);
                                    output.WriteEndAttributeUnchecked();
                                    output.StartElementContentUnchecked();
                                    output.WriteEndElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                                    // priorityCode is closed right after its single translation
                                    // child.
                                    output.WriteEndElementUnchecked("p", "priorityCode", "urn:hl7-org:v3epre");
                                }
                            }
                            // The diagnosis block depends only on the description. A non-empty
                            // description with an empty CodDiagnosi still yields a code element
                            // with an empty code attribute, and an empty description drops the
                            // block even when a code is present.
                            if (!(string.Equals(DescrizioneDiagnosi.Value, string.Empty)))
                            {
                                // typeCode RSON links the observation to the act as its reason.
                                output.WriteStartElementUnchecked("p", "entryRelationship", "urn:hl7-org:v3epre");
                                output.WriteStartAttributeUnchecked(string.Empty, "typeCode", string.Empty);
                                output.WriteStringUnchecked("RSON");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                {
                                    output.WriteStartElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
                                    output.WriteStartAttributeUnchecked(string.Empty, "classCode", string.Empty);
                                    output.WriteStringUnchecked("OBS");
                                    output.WriteEndAttributeUnchecked();
                                    output.WriteStartAttributeUnchecked(string.Empty, "moodCode", string.Empty);
                                    output.WriteStringUnchecked("EVN");
                                    output.WriteEndAttributeUnchecked();
                                    output.StartElementContentUnchecked();
                                    {
                                        // The fixed codeSystem goes with the codeSystemName
                                        // ICD-9CM written after it.
                                        output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                                        output.WriteStartAttributeUnchecked(string.Empty, "codeSystem", string.Empty);
                                        output.WriteStringUnchecked("2.16.840.1.113883.6.103");
                                        output.WriteEndAttributeUnchecked();
                                        output.WriteStartAttributeUnchecked(string.Empty, "codeSystemName", string.Empty);
                                        output.WriteStringUnchecked("ICD-9CM");
                                        output.WriteEndAttributeUnchecked();
                                        output.WriteStartAttributeUnchecked(string.Empty, "code", string.Empty);
                                        output.WriteStringUnchecked(CodDiagnosi.Value);
                                        output.WriteEndAttributeUnchecked();
                                        output.WriteStartAttributeUnchecked(string.Empty, "displayName", string.Empty);
                                        output.WriteStringUnchecked(DescrizioneDiagnosi.Value);
                                        output.WriteEndAttributeUnchecked();
                                        output.StartElementContentUnchecked();
                                        output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                                    }
                                    output.WriteEndElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
                                }
                                output.WriteEndElementUnchecked("p", "entryRelationship", "urn:hl7-org:v3epre");
                            }
                        }
                        // Closing act completes the shape entry, act, then code with optional
                        // priorityCode and entryRelationship.
                        output.WriteEndElementUnchecked("p", "act", "urn:hl7-org:v3epre");
                    }
                }
                // The unchecked end calls above must balance exactly, because this checked call
                // closes whatever element is innermost, and that must be the entry opened at the
                // top of the loop body.
                output.WriteEndElement();
            }
        }
    }
}
