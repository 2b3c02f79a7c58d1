/*
 * Turns the requested-service elements of an input document into observation entries on an XSLT
 * query output stream. Two loop methods walk services nested two levels below the current node and
 * number them across the whole walk. For each service they derive text values such as a reference,
 * codes, a display name and a repeat number. They then call WriteEntryStart, which leaves an entry
 * and an observation element open, pass the values on to a relationship writer, and close both
 * elements. The remaining helpers read child elements, attributes and keyed lookups relative to
 * the service node and supply those values.
 */
using System;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
static public partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {

    /// <summary>
    /// Builds one entry per service element found under child elements of the current node, using
    /// atomized names 23 then 24. Unlike the visit variant, the repeat number depends on the
    /// service's own child values and falls back to keyed lookups. The method also splits a service
    /// code into a prefix and remainder before the relationships are written. Every entry opened
    /// through WriteEntryStart is closed here by the two WriteEndElement calls, so the relationship
    /// writer must leave the observation element as the current open element.
    /// </summary>
    static private void WriteExamEntriesBody(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator oscurata, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator is_trasporto, XPathNavigator piano_AIFA, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione) {
        // Base URI attached to every result-tree text node this method builds; the nodes' text
        // values do not depend on it.
        string baseUri = @"file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl";
        XmlQueryOutput output = runtime.Output;
        // Running number shared by all catalogs, not reset per catalog, so three services in the
        // first catalog and two in the second are numbered 1 to 5.
        int counter = 0;
        ElementContentIterator catalogs = default(ElementContentIterator);
        // Outer loop over the catalog-level children; services are their children, so the
        // service's grandparent is the node searched by LookupInGrandparent.
        catalogs.Create(current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
        while (catalogs.MoveNext()) {
            ElementContentIterator services = default(ElementContentIterator);
            services.Create(catalogs.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(1));
            while (services.MoveNext()) {
                XPathNavigator service = services.Current;
                counter++;
                // The counter goes through XPath number-to-string conversion, so 1 becomes "1"
                // with no decimal part. Each string is wrapped as a text node because the writer
                // methods take XPathNavigator arguments.
                XPathNavigator index = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(counter)), baseUri);
                // The reference is "prest_" plus the running number, for example "prest_3", and is
                // written by WriteEntryStart as the originalText reference value.
                XPathNavigator reference = runtime.TextRtfConstruction(string.Concat(@"prest_", index.Value), baseUri);
                // The raw text is kept apart from the wrapped value because the local-text rule
                // below must see whether it was really empty, not the "NC" default.
                string regionalCodeText = FirstChildValue(runtime, service, 22);
                // An empty or missing regional code becomes "NC" for output.
                XPathNavigator regionalCode = runtime.TextRtfConstruction(regionalCodeText.Length > 0 ? regionalCodeText : @"NC", baseUri);
                XPathNavigator catalogCode = runtime.TextRtfConstruction(FirstGrandchildValue(runtime, service, 94, 95), baseUri);
                XPathNavigator displayName = runtime.TextRtfConstruction(FirstChildValue(runtime, service, 80), baseUri);
                // The key attribute is read from the service itself. When the attribute is absent
                // it is the empty string, which can only match elements whose key attribute is
                // present and empty.
                XPathNavigator key = runtime.TextRtfConstruction(AttributeValue(runtime, service, 85), baseUri);
                // Both lookups use the same path and key and differ only in which child of the
                // matched element they read. If no element matches, each yields the empty string.
                XPathNavigator mappedValue = runtime.TextRtfConstruction(LookupInGrandparent(runtime, service, new int[] { 7, 8, 83, 84 }, 85, key.Value, 86), baseUri);
                XPathNavigator mappedQuantity = runtime.TextRtfConstruction(LookupInGrandparent(runtime, service, new int[] { 7, 8, 83, 84 }, 85, key.Value, 110), baseUri);

                // Chooses the repeat text by the first matching rule in this order. A service
                // whose children with name 111 include both "N" and "G" therefore takes the "N"
                // rule.
                string repeatText;
                // Rule "N" uses the amount child (name 113) unchanged as the repeat text.
                if (AnyChildEquals(runtime, service, 111, @"N")) {
                    repeatText = FirstChildValue(runtime, service, 113);
                }
                else if (AnyChildEquals(runtime, service, 111, @"G") && AnyChildAboveZero(runtime, service, 112)) {
                    // A positive mapped quantity from the grandparent table overrides the computed
                    // value; an empty quantity converts to NaN and falls through to the
                    // calculation.
                    if (XsltConvert.ToDouble(mappedQuantity.Value) > 0d) {
                        repeatText = mappedValue.Value;
                    }
                    else {
                        // The calculation reads the first amount and first step children. For
                        // amount 10 and step 3 it gives ceiling(3.33) = 4, written as "4".
                        double amount = XsltConvert.ToDouble(FirstChildValue(runtime, service, 113));
                        double step = XsltConvert.ToDouble(FirstChildValue(runtime, service, 112));
                        repeatText = XsltConvert.ToString(Math.Ceiling(amount / step));
                    }
                }
                else if (AnyChildEquals(runtime, service, 111, @"C") && AnyChildAboveZero(runtime, service, 112)) {
                    if (XsltConvert.ToDouble(mappedQuantity.Value) > 0d) {
                        repeatText = mappedValue.Value;
                    }
                    else {
                        // Adds the floored quotient and the remainder: amount 10 and step 3 give 3
                        // + 1 = "4", and amount 9 and step 3 give 3 + 0 = "3".
                        double amount = XsltConvert.ToDouble(FirstChildValue(runtime, service, 113));
                        double step = XsltConvert.ToDouble(FirstChildValue(runtime, service, 112));
                        repeatText = XsltConvert.ToString(Math.Floor(amount / step) + amount % step);
                    }
                }
                else if (AnyChildEquals(runtime, service, 114, @"true")) {
                    repeatText = LookupInGrandparent(runtime, service, new int[] { 7, 8, 115, 116 }, 85, key.Value, 86);
                }
                else {
                    // Default rule: the same lookup that produced mappedValue, so in this case the
                    // repeat number equals that value.
                    repeatText = LookupInGrandparent(runtime, service, new int[] { 7, 8, 83, 84 }, 85, key.Value, 86);
                }
                XPathNavigator repeatNumber = runtime.TextRtfConstruction(repeatText, baseUri);
                XPathNavigator secondKey = runtime.TextRtfConstruction(AttributeValue(runtime, service, 87), baseUri);
                // The second lookup searches a shorter two-level path below the grandparent, keyed
                // on a different attribute (name 87), and reads the child with name 32.
                XPathNavigator secondValue = runtime.TextRtfConstruction(LookupInGrandparent(runtime, service, new int[] { 30, 31 }, 87, secondKey.Value, 32), baseUri);
                XPathNavigator accessCode = runtime.TextRtfConstruction(FirstChildValue(runtime, service, 109), baseUri);

                // Opens the entry and observation elements and writes the code, priority and
                // repeat number. They stay open until the two WriteEndElement calls at the end of
                // this iteration.
                WriteEntryStart(output, reference, regionalCode, catalogCode, displayName, repeatNumber, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione);

                // Maps access code "1" and "0" to fixed descriptions; any other value, including a
                // missing child, gives an empty description.
                XPathNavigator accessDescription = runtime.TextRtfConstruction(string.Equals(accessCode.Value, @"1") ? @"Primo Accesso" : string.Equals(accessCode.Value, @"0") ? @"Altra tipologia di Accesso" : @"", baseUri);
                XPathNavigator fixedCode = runtime.TextRtfConstruction(@"799.9", baseUri);
                XPathNavigator optionalValue = runtime.TextRtfConstruction(FirstChildValue(runtime, service, 117), baseUri);

                string code = FirstChildValue(runtime, service, 118);
                // A code counts as "97"-prefixed only when it is longer than the prefix and some
                // child with name 119 holds a value other than "97". With no such child,
                // AnyChildDiffers returns false and the prefix is not split off.
                bool prefix97 = XsltFunctions.StartsWith(code, @"97") && code.Length > 2 && AnyChildDiffers(runtime, service, 119, @"97");
                // The "85" test runs only when the "97" test failed. A code starting with "101"
                // can match neither "97" nor "85", so at most one of the three flags is ever true.
                bool prefix85 = !prefix97 && XsltFunctions.StartsWith(code, @"85") && code.Length > 2 && AnyChildDiffers(runtime, service, 119, @"85");
                // The "101" rule instead requires some child with name 120 whose value is not
                // empty. A missing child again makes the flag false.
                bool prefix101 = XsltFunctions.StartsWith(code, @"101") && code.Length > 3 && AnyChildDiffers(runtime, service, 120, @"");

                string strippedText;
                if (prefix97 || prefix85) {
                    // XPath substring is 1-based, so a start of 3 drops the first two characters:
                    // "97123" becomes "123" and "8540" becomes "40".
                    strippedText = XsltFunctions.Substring(code, 3d);
                }
                else if (prefix101) {
                    // A start of 4 drops the three-character prefix: "101456" becomes "456".
                    strippedText = XsltFunctions.Substring(code, 4d);
                }
                else {
                    // When no prefix rule applies, the remainder comes from a separate child (name
                    // 121) instead of from the code.
                    strippedText = FirstChildValue(runtime, service, 121);
                }
                XPathNavigator strippedCode = runtime.TextRtfConstruction(strippedText, baseUri);
                // For "101" codes the secondary code is emptied, because that prefix was judged
                // from the same child with name 120.
                XPathNavigator secondaryCode = runtime.TextRtfConstruction(prefix101 ? @"" : FirstChildValue(runtime, service, 120), baseUri);

                // The prefix text is the literal that was split off, or the child with name 119
                // when no split happened. For a "101" code this is that child's value and not
                // "101".
                string prefixText;
                if (prefix97) {
                    prefixText = @"97";
                }
                else if (prefix85) {
                    prefixText = @"85";
                }
                else {
                    prefixText = FirstChildValue(runtime, service, 119);
                }
                XPathNavigator codePrefix = runtime.TextRtfConstruction(prefixText, baseUri);

                string localText = @"";
                // Local text is read only for a present regional code that starts with neither
                // "MW" nor "DRG". A service that got the "NC" default always passes an empty local
                // text.
                if (regionalCodeText.Length > 0 && !XsltFunctions.StartsWith(regionalCodeText, @"MW") && !XsltFunctions.StartsWith(regionalCodeText, @"DRG")) {
                    localText = FirstChildValue(runtime, service, 122);
                }

                // Writes the service's relationships into the still-open observation, with every
                // value derived above followed by all document-level parameters.
                WriteExamEntryRelationships(runtime, accessDescription, accessCode, fixedCode, secondValue, secondKey, repeatNumber, mappedQuantity, mappedValue, key, optionalValue, strippedCode, secondaryCode, codePrefix, runtime.TextRtfConstruction(localText, baseUri), displayName, catalogCode, regionalCode, reference, index, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl);
                // The first call closes the observation and the second closes the entry, matching
                // the two elements WriteEntryStart left open.
                output.WriteEndElement();
                output.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Builds visit entries in the same way as WriteExamEntriesBody, but walks services under
    /// children with atomized names 18 then 19. The repeat number always comes straight from the
    /// grandparent lookup, and no code splitting or local text is derived. The counter and
    /// reference numbering restart at 1 for each call, independently of the exam walk.
    /// </summary>
    static private void WriteVisitEntriesBody(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator oscurata, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator is_trasporto, XPathNavigator piano_AIFA, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione) {
        string baseUri = @"file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl";
        XmlQueryOutput output = runtime.Output;
        // One empty text node is reused for the five positions that the exam variant fills with
        // the optional value, the split code parts and the local text.
        XPathNavigator empty = runtime.TextRtfConstruction(@"", baseUri);
        int counter = 0;
        ElementContentIterator groups = default(ElementContentIterator);
        groups.Create(current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
        while (groups.MoveNext()) {
            ElementContentIterator services = default(ElementContentIterator);
            services.Create(groups.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
            while (services.MoveNext()) {
                XPathNavigator service = services.Current;
                counter++;
                XPathNavigator index = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(counter)), baseUri);
                XPathNavigator reference = runtime.TextRtfConstruction(string.Concat(@"prest_", index.Value), baseUri);
                string regionalCodeText = FirstChildValue(runtime, service, 22);
                XPathNavigator regionalCode = runtime.TextRtfConstruction(regionalCodeText.Length > 0 ? regionalCodeText : @"NC", baseUri);
                XPathNavigator catalogCode = runtime.TextRtfConstruction(FirstGrandchildValue(runtime, service, 94, 95), baseUri);
                XPathNavigator displayName = runtime.TextRtfConstruction(FirstChildValue(runtime, service, 80), baseUri);
                XPathNavigator key = runtime.TextRtfConstruction(AttributeValue(runtime, service, 85), baseUri);
                // Unlike the exam variant, no quantity rules apply here: the repeat number is the
                // value found for the service's key, or empty when no keyed element matches.
                XPathNavigator repeatNumber = runtime.TextRtfConstruction(LookupInGrandparent(runtime, service, new int[] { 7, 8, 83, 84 }, 85, key.Value, 86), baseUri);
                XPathNavigator mappedQuantity = runtime.TextRtfConstruction(LookupInGrandparent(runtime, service, new int[] { 7, 8, 83, 84 }, 85, key.Value, 110), baseUri);
                XPathNavigator secondKey = runtime.TextRtfConstruction(AttributeValue(runtime, service, 87), baseUri);
                XPathNavigator secondValue = runtime.TextRtfConstruction(LookupInGrandparent(runtime, service, new int[] { 30, 31 }, 87, secondKey.Value, 32), baseUri);
                XPathNavigator accessCode = runtime.TextRtfConstruction(FirstChildValue(runtime, service, 109), baseUri);

                WriteEntryStart(output, reference, regionalCode, catalogCode, displayName, repeatNumber, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione);

                XPathNavigator accessDescription = runtime.TextRtfConstruction(string.Equals(accessCode.Value, @"1") ? @"Primo Accesso" : string.Equals(accessCode.Value, @"0") ? @"Altra tipologia di Accesso" : @"", baseUri);
                // Passes the fixed "799.9" code and the empty placeholders to the visit
                // relationship writer while the observation opened by WriteEntryStart is still
                // open.
                WriteVisitEntryRelationships(runtime, accessDescription, accessCode, runtime.TextRtfConstruction(@"799.9", baseUri), secondValue, secondKey, mappedQuantity, repeatNumber, key, empty, empty, empty, empty, empty, displayName, catalogCode, regionalCode, reference, index, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl);
                // These two calls close the observation and then the entry, in that order.
                output.WriteEndElement();
                output.WriteEndElement();
            }
        }
    }

    // Opens the entry and observation of a requested service and writes its code, priority and repeat number.
    static private void WriteEntryStart(XmlQueryOutput output, XPathNavigator reference, XPathNavigator regionalCode, XPathNavigator catalogCode, XPathNavigator displayName, XPathNavigator repeatNumber, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione) {
        // The prefixed elements are written in this namespace, while the default namespace
        // declared on the entry is a different URI. Output with no prefix therefore lands in the
        // declared default namespace.
        string hl7Namespace = @"urn:hl7-org:v3epre";
        // The entry and observation are started here and left open. The caller closes both, which
        // lets it write more children into the observation first.
        output.WriteStartElement(@"p", @"entry", hl7Namespace);
        // Declares the default and xsi namespaces on the entry, so nested output can use them
        // without repeating the declarations.
        output.WriteNamespaceDeclarationUnchecked(@"", @"urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked(@"xsi", @"http://www.w3.org/2001/XMLSchema-instance");
        output.WriteStartElement(@"p", @"observation", hl7Namespace);
        // Attributes are written after each element start and before StartElementContentUnchecked,
        // as WriteAttribute requires throughout this method.
        WriteAttribute(output, @"classCode", @"OBS");
        WriteAttribute(output, @"moodCode", @"RQO");
        output.StartElementContentUnchecked();

        output.WriteStartElementUnchecked(@"p", @"code", hl7Namespace);
        // The catalog code may be empty when the service has no matching grandchild; the attribute
        // is still written with an empty value.
        WriteAttribute(output, @"code", catalogCode.Value);
        WriteAttribute(output, @"codeSystem", OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche.Value);
        WriteAttribute(output, @"codeSystemName", @"Catalogo Regione Tornerix");
        WriteAttribute(output, @"codeSystemVersion", codeSystemVersion_catalogo_prestazioni_specialistiche.Value);
        WriteAttribute(output, @"displayName", displayName.Value);
        output.StartElementContentUnchecked();
        // originalText holds only a reference to the per-service "prest_N" identifier, not the
        // text itself.
        output.WriteStartElementUnchecked(@"p", @"originalText", hl7Namespace);
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked(@"p", @"reference", hl7Namespace);
        WriteAttribute(output, @"value", reference.Value);
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked(@"p", @"reference", hl7Namespace);
        output.WriteEndElementUnchecked(@"p", @"originalText", hl7Namespace);
        // The translation carries the regional code, which is "NC" when the service had none,
        // under a fixed code system identifier and version "-".
        output.WriteStartElementUnchecked(@"p", @"translation", hl7Namespace);
        WriteAttribute(output, @"code", regionalCode.Value);
        WriteAttribute(output, @"codeSystem", @"2.16.840.1.113883.2.9.2.90.6.12");
        WriteAttribute(output, @"codeSystemName", @"Nomenclatore Regione Tornerix");
        WriteAttribute(output, @"codeSystemVersion", @"-");
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked(@"p", @"translation", hl7Namespace);
        output.WriteEndElementUnchecked(@"p", @"code", hl7Namespace);

        // The priority code and its translation are written only when the urgency code is
        // non-empty. With an empty code, no priority element appears and the urgency descriptions
        // are ignored.
        if (urgenza_della_prestazione_codice.Value.Length > 0) {
            output.WriteStartElementUnchecked(@"p", @"priorityCode", hl7Namespace);
            WriteAttribute(output, @"code", urgenza_della_prestazione_codice.Value);
            WriteAttribute(output, @"codeSystem", @"2.16.840.1.113883.5.7");
            WriteAttribute(output, @"codeSystemName", @"Act Priority");
            WriteAttribute(output, @"displayName", urgenza_della_prestazione_descrizione.Value);
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked(@"p", @"translation", hl7Namespace);
            WriteAttribute(output, @"codeSystemName", @"Priorita'' Ricetta");
            WriteAttribute(output, @"code", urgenza_della_prestazione_translation_codice.Value);
            WriteAttribute(output, @"codeSystem", @"2.16.840.1.113883.2.9.5.2.3");
            WriteAttribute(output, @"displayName", urgenza_della_prestazione_translation_descrizione.Value);
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked(@"p", @"translation", hl7Namespace);
            output.WriteEndElementUnchecked(@"p", @"priorityCode", hl7Namespace);
        }

        // The repeat number element is always written, even when its value is empty, for example
        // when no keyed element matched in the lookup.
        output.WriteStartElementUnchecked(@"p", @"repeatNumber", hl7Namespace);
        WriteAttribute(output, @"value", repeatNumber.Value);
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked(@"p", @"repeatNumber", hl7Namespace);
    }

    /// <summary>
    /// Writes one attribute with no namespace through the unchecked API. It is only valid while an
    /// element start is open and before its content has begun.
    /// </summary>
    static private void WriteAttribute(XmlQueryOutput output, string localName, string value) {
        output.WriteStartAttributeUnchecked(localName);
        output.WriteStringUnchecked(value);
        output.WriteEndAttributeUnchecked();
    }

    /// <summary>
    /// Returns the string value of the first child element with the given atomized name, which
    /// includes all descendant text. It returns the empty string when there is no such child, so
    /// callers cannot tell a missing child from an empty one.
    /// </summary>
    static private string FirstChildValue(XmlQueryRuntime runtime, XPathNavigator node, int name) {
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(node, runtime.GetAtomizedName(name), runtime.GetAtomizedName(1));
        return children.MoveNext() ? children.Current.Value : @"";
    }

    /// <summary>
    /// Searches the child elements in document order and returns the value of the first grandchild
    /// found. A child without a matching grandchild is skipped rather than ending the search, and
    /// the result is empty if none is found.
    /// </summary>
    static private string FirstGrandchildValue(XmlQueryRuntime runtime, XPathNavigator node, int childName, int grandchildName) {
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(node, runtime.GetAtomizedName(childName), runtime.GetAtomizedName(1));
        while (children.MoveNext()) {
            ElementContentIterator grandchildren = default(ElementContentIterator);
            grandchildren.Create(children.Current, runtime.GetAtomizedName(grandchildName), runtime.GetAtomizedName(1));
            if (grandchildren.MoveNext()) {
                return grandchildren.Current.Value;
            }
        }
        return @"";
    }

    static private string AttributeValue(XmlQueryRuntime runtime, XPathNavigator node, int name) {
        // Works on a clone because MoveToAttribute moves the navigator it is called on. Moving the
        // caller's service navigator would break the later child lookups made from it.
        XPathNavigator attribute = node.Clone();
        return attribute.MoveToAttribute(runtime.GetAtomizedName(name), runtime.GetAtomizedName(1)) ? attribute.Value : @"";
    }

    /// <summary>
    /// Reports whether any child with the name has exactly the given value, using ordinal
    /// comparison without trimming. With no such child it returns false.
    /// </summary>
    static private bool AnyChildEquals(XmlQueryRuntime runtime, XPathNavigator node, int name, string value) {
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(node, runtime.GetAtomizedName(name), runtime.GetAtomizedName(1));
        while (children.MoveNext()) {
            if (string.Equals(children.Current.Value, value)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True as soon as one child with the name has a different value, so children "97" and "40"
    /// compared against "97" give true. It returns false when every such child matches or when
    /// there is no such child.
    /// </summary>
    static private bool AnyChildDiffers(XmlQueryRuntime runtime, XPathNavigator node, int name, string value) {
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(node, runtime.GetAtomizedName(name), runtime.GetAtomizedName(1));
        while (children.MoveNext()) {
            if (!string.Equals(children.Current.Value, value)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Converts each child's text with XPath number rules. Empty or non-numeric text becomes NaN,
    /// which never compares greater than zero, and any one positive child is enough.
    /// </summary>
    static private bool AnyChildAboveZero(XmlQueryRuntime runtime, XPathNavigator node, int name) {
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(node, runtime.GetAtomizedName(name), runtime.GetAtomizedName(1));
        while (children.MoveNext()) {
            if (XsltConvert.ToDouble(children.Current.Value) > 0d) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Starts from the node two levels above the given node, cloned so the caller's navigator stays
    /// in place. It returns the empty string when either parent step fails or when the keyed search
    /// finds nothing.
    /// </summary>
    static private string LookupInGrandparent(XmlQueryRuntime runtime, XPathNavigator node, int[] path, int keyName, string key, int resultName) {
        XPathNavigator ancestor = node.Clone();
        if (!ancestor.MoveToParent() || !ancestor.MoveToParent()) {
            return @"";
        }
        // The search returns null for "not found", which is turned into the empty string so
        // callers always get a string.
        return FindKeyedValue(runtime, ancestor, path, 0, keyName, key, resultName) ?? @"";
    }

    /// <summary>
    /// Depth-first walk along the child-name path. At the last path name it tests each element's
    /// key attribute against the key and returns the value of that element's first result child.
    /// The path must contain at least one name, because path[depth] is read before any test.
    /// </summary>
    static private string FindKeyedValue(XmlQueryRuntime runtime, XPathNavigator context, int[] path, int depth, int keyName, string key, int resultName) {
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(context, runtime.GetAtomizedName(path[depth]), runtime.GetAtomizedName(1));
        while (children.MoveNext()) {
            if (depth < path.Length - 1) {
                // A null from a deeper branch means that branch held no match, so the search moves
                // on to the next sibling instead of stopping.
                string found = FindKeyedValue(runtime, children.Current, path, depth + 1, keyName, key, resultName);
                if (found != null) {
                    return found;
                }
            }
            else {
                XPathNavigator attribute = children.Current.Clone();
                // An element without the key attribute never matches, even when the key is empty.
                // Only an attribute that is present and equal to the key counts.
                if (attribute.MoveToAttribute(runtime.GetAtomizedName(keyName), runtime.GetAtomizedName(1)) && string.Equals(attribute.Value, key)) {
                    ElementContentIterator result = default(ElementContentIterator);
                    result.Create(children.Current, runtime.GetAtomizedName(resultName), runtime.GetAtomizedName(1));
                    // A matching element that lacks the result child does not end the search;
                    // later elements with the same key can still supply the value.
                    if (result.MoveNext()) {
                        return result.Current.Value;
                    }
                }
            }
        }
        // Null, rather than the empty string, tells the caller that nothing was found, so a match
        // whose result child is empty is still returned.
        return null;
    }
}
