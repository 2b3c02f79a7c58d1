/*
 * Builds part of an XML output document through the XSLT runtime, in HL7 v3 namespaces, from
 * values found in a source tree. The main method runs only when the document identifier or the
 * transport flag qualifies. It then optionally emits a typeId element and gathers two phone-number
 * node sets and several text values into result tree fragments. Finally it hands all of these,
 * with every incoming parameter, to WriteMedicoDetails. Two recursive helpers walk fixed chains of
 * child element names, given as atomized-name indexes: one returns the first match's value, the
 * other collects every match.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
    /// <summary>
    /// Base URI handed to every result tree fragment this file builds, so all fragments share one
    /// base.
    /// </summary>
    private const string StylesheetBaseUri = "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl";

    /// <summary>
    /// Writes nothing unless its entry condition holds. Every parameter is forwarded unchanged to
    /// WriteMedicoDetails, and most are used only there.
    /// </summary>
    private static void WriteAuthorTitleAndContactsBody(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator oscurata, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator is_trasporto, XPathNavigator piano_AIFA) {
      XmlQueryOutput output = runtime.Output;
      // Leading, trailing and repeated inner whitespace are collapsed before counting. So "
      // 123456789012 " counts as 12 and qualifies even when is_trasporto is "0". The flag test is
      // an exact string comparison, so "1 " does not match.
      if (XsltFunctions.NormalizeSpace(id_univoco_del_documento.Value).Length == 12 || string.Equals(is_trasporto.Value, "1")) {
        // Reads the first element on the name chain 0/129/3/130 below current, or an empty string
        // when none exists, and wraps it as a text fragment. The same value is later passed to
        // WriteMedicoDetails.
        XPathNavigator typeIdExtension = runtime.TextRtfConstruction(FirstElementValue(runtime, current, 0, 129, 3, 130), StylesheetBaseUri);
        // A value that is empty or only whitespace skips the typeId element but not the rest of
        // the method.
        if (XsltFunctions.NormalizeSpace(typeIdExtension.Value).Length > 0) {
          // The element is opened with prefix p in one namespace, then declares the plain HL7
          // namespace as the default and the xsi prefix. Children written later under the default
          // namespace therefore need no prefix.
          output.WriteStartElement("p", "typeId", "urn:hl7-org:v3epre");
          output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
          output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
          output.WriteStartAttributeUnchecked("extension");
          output.WriteStringUnchecked(typeIdExtension.Value);
          output.WriteEndAttributeUnchecked();
          output.WriteStartAttributeUnchecked("root");
          output.WriteStringUnchecked("2.16.840.1.113883.2.9.2.90.4.99.06");
          output.WriteEndAttributeUnchecked();
          output.WriteEndElement();
        }

        // From here until EndRtfConstruction, the local output refers to a fragment writer rather
        // than the main output. Anything written in between lands in the fragment.
        runtime.StartRtfConstruction(StylesheetBaseUri, out output);
        XmlQueryNodeSequence firstPhones = new XmlQueryNodeSequence();
        // Gathers clones of every element on the chain 0/129/3/37/131, in document order, not just
        // the first one.
        CollectElements(runtime, current, firstPhones, 0, 129, 3, 37, 131);
        // The collected nodes, the string "+39" and an empty string go to ReplaceText while output
        // is still redirected. Whatever it writes becomes the content of firstPhoneList.
        ReplaceText(runtime, firstPhones, "+39", "");
        XPathNavigator firstPhoneList = runtime.EndRtfConstruction(out output);

        runtime.StartRtfConstruction(StylesheetBaseUri, out output);
        XmlQueryNodeSequence secondPhones = new XmlQueryNodeSequence();
        // Same steps as the first phone block; only the last name in the chain differs (108
        // instead of 131).
        CollectElements(runtime, current, secondPhones, 0, 129, 3, 37, 108);
        ReplaceText(runtime, secondPhones, "+39", "");
        XPathNavigator secondPhoneList = runtime.EndRtfConstruction(out output);

        // The five address values share the prefix 0/129/3/55/56 and differ only in the final
        // name. Each is an empty-text fragment when its element is absent.
        XPathNavigator addressValue1 = runtime.TextRtfConstruction(FirstElementValue(runtime, current, 0, 129, 3, 55, 56, 62), StylesheetBaseUri);
        XPathNavigator addressValue2 = runtime.TextRtfConstruction(FirstElementValue(runtime, current, 0, 129, 3, 55, 56, 58), StylesheetBaseUri);
        XPathNavigator addressValue3 = runtime.TextRtfConstruction(FirstElementValue(runtime, current, 0, 129, 3, 55, 56, 57), StylesheetBaseUri);
        XPathNavigator addressValue4 = runtime.TextRtfConstruction(FirstElementValue(runtime, current, 0, 129, 3, 55, 56, 59), StylesheetBaseUri);
        XPathNavigator addressValue5 = runtime.TextRtfConstruction(FirstElementValue(runtime, current, 0, 129, 3, 55, 56, 60), StylesheetBaseUri);
        XPathNavigator additionalValue = runtime.TextRtfConstruction(FirstElementValue(runtime, current, 0, 129, 3, 132), StylesheetBaseUri);

        // The argument order here differs from this method's own parameter order. Changing either
        // list means rechecking every position against WriteMedicoDetails' declaration.
        WriteMedicoDetails(runtime, firstPhoneList, secondPhoneList, addressValue1, addressValue2, addressValue3, addressValue4, addressValue5, additionalValue, typeIdExtension, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione);
        return;
      }
    }

    /// <summary>
    /// Starts the search at depth 0. It turns "not found" into an empty string, so callers never
    /// see null.
    /// </summary>
    private static string FirstElementValue(XmlQueryRuntime runtime, XPathNavigator node, params int[] path) {
      return FindElementValue(runtime, node, path, 0) ?? "";
    }

    /// <summary>
    /// Depth-first search over the name chain in path, starting at path[depth]. It returns the
    /// string value of the first element that completes the whole chain, or null when no branch
    /// does. An empty path throws on path[0].
    /// </summary>
    private static string FindElementValue(XmlQueryRuntime runtime, XPathNavigator node, int[] path, int depth) {
      ElementContentIterator children = default(ElementContentIterator);
      // Every step matches by local name from the atomized-name table and uses the name at index 1
      // as the namespace.
      children.Create(node, runtime.GetAtomizedName(path[depth]), runtime.GetAtomizedName(1));
      while (children.MoveNext()) {
        // At the last step the first matching child wins; later siblings are never looked at.
        if (depth == path.Length - 1) {
          return children.Current.Value;
        }
        // A child that leads nowhere does not end the search. For path (a,b), if the first a has
        // no b but the second a does, the second a's b is returned.
        string value = FindElementValue(runtime, children.Current, path, depth + 1);
        if (value != null) {
          return value;
        }
      }
      return null;
    }

    /// <summary>
    /// Starts the recursive collection at depth 0. Matches are appended to result, so one sequence
    /// can gather several calls.
    /// </summary>
    private static void CollectElements(XmlQueryRuntime runtime, XPathNavigator node, XmlQueryNodeSequence result, params int[] path) {
      CollectElements(runtime, node, result, path, 0);
    }

    /// <summary>
    /// Walks every branch of the name chain, not just the first. A tree with two matching elements
    /// at step 3, each holding two matching children at step 4, yields four nodes. No match adds
    /// nothing.
    /// </summary>
    private static void CollectElements(XmlQueryRuntime runtime, XPathNavigator node, XmlQueryNodeSequence result, int[] path, int depth) {
      ElementContentIterator children = default(ElementContentIterator);
      children.Create(node, runtime.GetAtomizedName(path[depth]), runtime.GetAtomizedName(1));
      while (children.MoveNext()) {
        if (depth == path.Length - 1) {
          // Clones are stored, so moving the shared iterator on does not shift navigators already
          // in result.
          result.AddClone(children.Current);
        }
        else {
          CollectElements(runtime, children.Current, result, path, depth + 1);
        }
      }
    }
  }
