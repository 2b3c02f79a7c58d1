/*
 * Turns each item element found under the context node into one HL7 entry holding a request
 * observation, writing directly to the runtime's XmlQueryOutput. For every item it assigns a
 * running number, builds a reference label from it, takes a code from the item's children, and
 * looks up a repeat count and a diagnosis code in lists two levels above the item by matching
 * attribute values. It then writes the code, an optional priority, the repeat count and an
 * optional diagnosis reason. Next it calls WriteAccessTypeEncounter with the derived values and
 * every incoming parameter, then closes the observation and the entry. Most parameters are only
 * passed on; the body itself reads just the catalog OID and version, the four urgency values and
 * the two diagnosis values.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.Schema;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
    /// <summary>
    /// Writes nothing when current has no matching list children or those lists have no item
    /// children. The parameters read here are dereferenced through .Value with no null check. The
    /// specialist catalog OID and version, urgenza_della_prestazione_codice and DescrizioneDiagnosi
    /// are read for every item. The other urgency values and CodDiagnosi are read only inside their
    /// conditional blocks. All other parameters travel unchanged to WriteAccessTypeEncounter.
    /// </summary>
    private static void WriteRehabEntriesBody(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator oscurata, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator is_trasporto, XPathNavigator piano_AIFA, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione)
    {
        // The ElementContentIterator locals are declared once and reused for every item. Each use
        // starts with Create, which sets the iterator's context and target name, so it never
        // resumes where the previous item left it. The navigator locals are likewise reassigned
        // through SyncToNavigator before each move.
        ElementContentIterator itemListIterator = default(ElementContentIterator);
        ElementContentIterator itemIterator = default(ElementContentIterator);
        ElementContentIterator codeListIterator = default(ElementContentIterator);
        ElementContentIterator codeIterator = default(ElementContentIterator);
        ElementContentIterator codeListIterator2 = default(ElementContentIterator);
        ElementContentIterator codeIterator2 = default(ElementContentIterator);
        XPathNavigator idNavigator = default(XPathNavigator);
        XPathNavigator parentNavigator = default(XPathNavigator);
        XPathNavigator grandParentNavigator = default(XPathNavigator);
        ElementContentIterator repeatGroupIterator = default(ElementContentIterator);
        ElementContentIterator repeatSectionIterator = default(ElementContentIterator);
        ElementContentIterator repeatListIterator = default(ElementContentIterator);
        ElementContentIterator repeatEntryIterator = default(ElementContentIterator);
        XPathNavigator repeatIdNavigator = default(XPathNavigator);
        ElementContentIterator repeatValueIterator = default(ElementContentIterator);
        XPathNavigator diagnosisKeyNavigator = default(XPathNavigator);
        XPathNavigator diagnosisParentNavigator = default(XPathNavigator);
        XPathNavigator diagnosisGrandParentNavigator = default(XPathNavigator);
        ElementContentIterator diagnosisListIterator = default(ElementContentIterator);
        ElementContentIterator diagnosisEntryIterator = default(ElementContentIterator);
        XPathNavigator diagnosisEntryKeyNavigator = default(XPathNavigator);
        ElementContentIterator diagnosisCodeIterator = default(ElementContentIterator);
        ElementContentIterator accessTypeIterator = default(ElementContentIterator);
        // Every element and attribute below is written to this single output, so the order of the
        // write calls is the order of the produced XML.
        XmlQueryOutput output = runtime.Output;
        // Running item counter. It is not reset between outer list elements, so numbering
        // continues across lists: two lists holding two items each yield 1, 2, 3, 4.
        int position = 0;
        // Outer walk over the context node's child elements selected by one atomized name; each of
        // them is then searched for item children.
        itemListIterator.Create(current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
        while (true)
        {
            if (itemListIterator.MoveNext())
            {
                // Item children of the current list element. Each one produces exactly one entry
                // element in the output.
                itemIterator.Create(itemListIterator.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
                while (true)
                {
                    if (!itemIterator.MoveNext())
                        break;
                    // Incremented before use, so the first item is numbered 1 rather than 0.
                    position++;
                    // The count goes through double and then XSLT string conversion, which for
                    // whole numbers gives plain digits with no decimal part, e.g. 3 becomes "3".
                    XPathNavigator positionText = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(position)), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
                    // Reference label built from the position text, e.g. the third item overall
                    // gets "prest_3". It later becomes the value attribute of
                    // originalText/reference.
                    XPathNavigator reference = runtime.TextRtfConstruction("prest_" + positionText.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
                    // Scans the item's children of one name in document order and stops at the
                    // first one that has a child of a second name. That grandchild's string value
                    // is the result. If no such pair exists, the loop exits with an empty string.
                    codeListIterator.Create(itemIterator.Current, runtime.GetAtomizedName(94), runtime.GetAtomizedName(1));
                    string firstCode;
                    while (true)
                    {
                        if (!codeListIterator.MoveNext())
                        {
                            firstCode = "";
                            break;
                        }
                        codeIterator.Create(codeListIterator.Current, runtime.GetAtomizedName(95), runtime.GetAtomizedName(1));
                        if (codeIterator.MoveNext()) { firstCode = codeIterator.Current.Value; break; }
                    }
                    string code;
                    // When the first scan found a value, code is obtained by repeating the same
                    // walk over the same children. The else branch covers the case where nothing
                    // was found.
                    if (firstCode.Length > 0)
                    {
                        codeListIterator2.Create(itemIterator.Current, runtime.GetAtomizedName(94), runtime.GetAtomizedName(1));
                        while (true)
                        {
                            if (!codeListIterator2.MoveNext())
                            {
                                code = "";
                                break;
                            }
                            codeIterator2.Create(codeListIterator2.Current, runtime.GetAtomizedName(95), runtime.GetAtomizedName(1));
                            if (codeIterator2.MoveNext()) { code = codeIterator2.Current.Value; break; }
                        }
                    }
                    else
                        code = "TODO";
                    // Wrapped as a navigator so the string can be read back through .Value when
                    // the code attribute is written and handed on to WriteAccessTypeEncounter.
                    XPathNavigator codeText = runtime.TextRtfConstruction(code, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
                    // The attribute move happens on idNavigator rather than on
                    // itemIterator.Current. itemId is that attribute's value, or an empty string
                    // when the item lacks it.
                    idNavigator = SyncToNavigator(idNavigator, itemIterator.Current);
                    XPathNavigator itemId = runtime.TextRtfConstruction((!idNavigator.MoveToAttribute(runtime.GetAtomizedName(85), runtime.GetAtomizedName(1)) ? "" : idNavigator.Value), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
                    // The repeat-count lookup starts at the item's grandparent. If the item has no
                    // parent or no grandparent, the repeat value is empty and no search is made.
                    parentNavigator = SyncToNavigator(parentNavigator, itemIterator.Current);
                    string repeatValue;
                    if (parentNavigator.MoveToParent())
                    {
                        grandParentNavigator = SyncToNavigator(grandParentNavigator, parentNavigator);
                        if (grandParentNavigator.MoveToParent())
                        {
                            // Four nested levels of children under the grandparent are searched
                            // for the first entry whose id-style attribute equals itemId. Entries
                            // without that attribute are skipped. An entry that matches but has no
                            // value child leaves repeatFound false, so the search continues.
                            // Example: an item with attribute "A2" takes the value of the first
                            // A2-matching entry that has a value child.
                            repeatGroupIterator.Create(grandParentNavigator, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                            bool repeatFound = false;
                            while (!repeatFound && repeatGroupIterator.MoveNext())
                            {
                                repeatSectionIterator.Create(repeatGroupIterator.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
                                while (!repeatFound && repeatSectionIterator.MoveNext())
                                {
                                    repeatListIterator.Create(repeatSectionIterator.Current, runtime.GetAtomizedName(83), runtime.GetAtomizedName(1));
                                    while (!repeatFound && repeatListIterator.MoveNext())
                                    {
                                        repeatEntryIterator.Create(repeatListIterator.Current, runtime.GetAtomizedName(84), runtime.GetAtomizedName(1));
                                        while (!repeatFound && repeatEntryIterator.MoveNext())
                                        {
                                            repeatIdNavigator = SyncToNavigator(repeatIdNavigator, repeatEntryIterator.Current);
                                            if (repeatIdNavigator.MoveToAttribute(runtime.GetAtomizedName(85), runtime.GetAtomizedName(1)))
                                            {
                                                if (string.Equals(repeatIdNavigator.Value, itemId.Value))
                                                {
                                                    repeatValueIterator.Create(repeatEntryIterator.Current, runtime.GetAtomizedName(86), runtime.GetAtomizedName(1));
                                                    repeatFound = repeatValueIterator.MoveNext();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // repeatValueIterator.Current is read only when a match set
                            // repeatFound. Otherwise the repeat value is empty.
                            repeatValue = repeatFound ? repeatValueIterator.Current.Value : "";
                        }
                        else
                            repeatValue = "";
                    }
                    else
                        repeatValue = "";
                    // Always written as the repeatNumber value attribute, so an item with no match
                    // still gets a repeatNumber element with an empty value.
                    XPathNavigator repeatNumber = runtime.TextRtfConstruction(repeatValue, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
                    // Key for the diagnosis lookup, taken from a different item attribute than
                    // itemId. It becomes an empty string when absent, and an empty key can still
                    // match an entry whose key attribute is empty.
                    diagnosisKeyNavigator = SyncToNavigator(diagnosisKeyNavigator, itemIterator.Current);
                    XPathNavigator diagnosisKey = runtime.TextRtfConstruction((!diagnosisKeyNavigator.MoveToAttribute(runtime.GetAtomizedName(87), runtime.GetAtomizedName(1)) ? "" : diagnosisKeyNavigator.Value), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
                    diagnosisParentNavigator = SyncToNavigator(diagnosisParentNavigator, itemIterator.Current);
                    string diagnosisValue;
                    // Same grandparent-based lookup pattern as the repeat count, but only two list
                    // levels deep. It stops at the first entry whose key attribute matches and
                    // that has a code child.
                    if (diagnosisParentNavigator.MoveToParent())
                    {
                        diagnosisGrandParentNavigator = SyncToNavigator(diagnosisGrandParentNavigator, diagnosisParentNavigator);
                        if (diagnosisGrandParentNavigator.MoveToParent())
                        {
                            diagnosisListIterator.Create(diagnosisGrandParentNavigator, runtime.GetAtomizedName(30), runtime.GetAtomizedName(1));
                            bool diagnosisFound = false;
                            while (!diagnosisFound && diagnosisListIterator.MoveNext())
                            {
                                diagnosisEntryIterator.Create(diagnosisListIterator.Current, runtime.GetAtomizedName(31), runtime.GetAtomizedName(1));
                                while (!diagnosisFound && diagnosisEntryIterator.MoveNext())
                                {
                                    diagnosisEntryKeyNavigator = SyncToNavigator(diagnosisEntryKeyNavigator, diagnosisEntryIterator.Current);
                                    if (diagnosisEntryKeyNavigator.MoveToAttribute(runtime.GetAtomizedName(87), runtime.GetAtomizedName(1)))
                                    {
                                        if (string.Equals(diagnosisEntryKeyNavigator.Value, diagnosisKey.Value))
                                        {
                                            diagnosisCodeIterator.Create(diagnosisEntryIterator.Current, runtime.GetAtomizedName(32), runtime.GetAtomizedName(1));
                                            diagnosisFound = diagnosisCodeIterator.MoveNext();
                                        }
                                    }
                                }
                            }
                            // The code iterator is read only after a successful match. Otherwise
                            // diagnosisValue is empty, and the fallback in the
                            // WriteAccessTypeEncounter call applies.
                            diagnosisValue = diagnosisFound ? diagnosisCodeIterator.Current.Value : "";
                        }
                        else
                            diagnosisValue = "";
                    }
                    else
                        diagnosisValue = "";
                    XPathNavigator diagnosisCode = runtime.TextRtfConstruction(diagnosisValue, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
                    // String value of the item's first child of this name, or an empty string when
                    // there is none. Only "1" and "0" are given a label further down.
                    accessTypeIterator.Create(itemIterator.Current, runtime.GetAtomizedName(109), runtime.GetAtomizedName(1));
                    XPathNavigator accessType = runtime.TextRtfConstruction((!accessTypeIterator.MoveNext() ? "" : accessTypeIterator.Current.Value), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
                    // The entry element uses prefix p for the urn:hl7-org:v3epre namespace. It
                    // also declares the default namespace as urn:hl7-org:v3 and binds the xsi
                    // prefix, so later writes can use the unchecked variants.
                    output.WriteStartElement("p", "entry", "urn:hl7-org:v3epre");
                    output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                    output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                    // Observation in HL7 request mood (classCode OBS, moodCode RQO). Its
                    // attributes must be written before StartElementContentUnchecked, because no
                    // attributes can be added once content has started.
                    output.WriteStartElement("p", "observation", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("classCode");
                    output.WriteStringUnchecked("OBS");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("moodCode");
                    output.WriteStringUnchecked("RQO");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // The item code is always labelled with the specialist catalog OID, name and
                    // version. This holds whatever list the item came from, because those
                    // parameters are used for every item.
                    output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("code");
                    output.WriteStringUnchecked(codeText.Value);
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("codeSystem");
                    output.WriteStringUnchecked(OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche.Value);
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("codeSystemName");
                    output.WriteStringUnchecked("Catalogo Regione Tornerix");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("codeSystemVersion");
                    output.WriteStringUnchecked(codeSystemVersion_catalogo_prestazioni_specialistiche.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                    output.StartElementContentUnchecked();
                    // The reference element is empty; it carries only the prest_N label in its
                    // value attribute.
                    output.WriteStartElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("value");
                    output.WriteStringUnchecked(reference.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                    output.WriteEndElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                    output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                    // priorityCode, together with its translation, is emitted only when the
                    // urgency code is non-empty. The description and translation values are
                    // written as given, even when they are empty.
                    if (urgenza_della_prestazione_codice.Value.Length > 0)
                    {
                        output.WriteStartElementUnchecked("p", "priorityCode", "urn:hl7-org:v3epre");
                        output.WriteStartAttributeUnchecked("code");
                        output.WriteStringUnchecked(urgenza_della_prestazione_codice.Value);
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("codeSystem");
                        output.WriteStringUnchecked("2.16.840.1.113883.5.7");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("codeSystemName");
                        output.WriteStringUnchecked("Act Priority");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("displayName");
                        output.WriteStringUnchecked(urgenza_della_prestazione_descrizione.Value);
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        // The translation carries the urgency's code and description in a second
                        // code system, next to the Act Priority coding on the enclosing
                        // priorityCode.
                        output.WriteStartElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                        output.WriteStartAttributeUnchecked("codeSystemName");
                        output.WriteStringUnchecked("Priorita'' Ricetta");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("code");
                        output.WriteStringUnchecked(urgenza_della_prestazione_translation_codice.Value);
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("codeSystem");
                        output.WriteStringUnchecked("2.16.840.1.113883.2.9.5.2.3");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("displayName");
                        output.WriteStringUnchecked(urgenza_della_prestazione_translation_descrizione.Value);
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                        output.WriteEndElementUnchecked("p", "priorityCode", "urn:hl7-org:v3epre");
                    }
                    // Written for every item regardless of lookup outcome, with the value computed
                    // by the grandparent search above.
                    output.WriteStartElementUnchecked("p", "repeatNumber", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("value");
                    output.WriteStringUnchecked(repeatNumber.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("p", "repeatNumber", "urn:hl7-org:v3epre");
                    // The reason observation (typeCode RSON, moodCode EVN) is gated on the
                    // DescrizioneDiagnosi parameter. It uses CodDiagnosi rather than the per-item
                    // diagnosisCode, so every entry produced in one call carries the same
                    // diagnosis block.
                    if (!string.Equals(DescrizioneDiagnosi.Value, ""))
                    {
                        output.WriteStartElementUnchecked("p", "entryRelationship", "urn:hl7-org:v3epre");
                        output.WriteStartAttributeUnchecked("typeCode");
                        output.WriteStringUnchecked("RSON");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
                        output.WriteStartAttributeUnchecked("classCode");
                        output.WriteStringUnchecked("OBS");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("moodCode");
                        output.WriteStringUnchecked("EVN");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                        output.WriteStartAttributeUnchecked("codeSystem");
                        output.WriteStringUnchecked("2.16.840.1.113883.6.103");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("codeSystemName");
                        output.WriteStringUnchecked("ICD-9CM");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("code");
                        output.WriteStringUnchecked(CodDiagnosi.Value);
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("displayName");
                        output.WriteStringUnchecked(DescrizioneDiagnosi.Value);
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                        output.WriteEndElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
                        output.WriteEndElementUnchecked("p", "entryRelationship", "urn:hl7-org:v3epre");
                    }
                    // Several derived values are passed first. The access-type label is "Primo
                    // Accesso" for "1", "Altra tipologia di Accesso" for "0" and empty for
                    // anything else. The diagnosis code falls back to the literal 799.9 when the
                    // per-item lookup gave an empty string. These come before the raw per-item
                    // values and every original parameter, which appear in reverse declaration
                    // order. Whatever this call writes lands inside the still-open observation
                    // element.
                    WriteAccessTypeEncounter(runtime, runtime.TextRtfConstruction(!string.Equals(accessType.Value, "1") ? !string.Equals(accessType.Value, "0") ? "" : "Altra tipologia di Accesso" : "Primo Accesso", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), accessType, runtime.TextRtfConstruction((diagnosisCode.Value.Length <= 0 ? "799.9" : diagnosisCode.Value), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), diagnosisCode, diagnosisKey, repeatNumber, itemId, codeText, reference, positionText, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, codeSystemVersion_catalogo_locale_prestazioni);
                    // Two closes without names: the first ends the observation and the second ends
                    // the entry opened for this item. Any unbalanced output from
                    // WriteAccessTypeEncounter would shift which elements these two calls close.
                    output.WriteEndElement();
                    output.WriteEndElement();
                }
                // After an outer list element's items are exhausted, control returns to the outer
                // loop to try the next list element.
                continue;
            }
            // Reached only when the outer iterator has no more list elements, which ends the
            // method.
            break;
        }
    }
}
