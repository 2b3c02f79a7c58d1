/*
 * Writes the narrative list of requested services for one prescription into the runtime's writer,
 * then hands off to a type-specific entries writer. The branch is chosen by an exact match on
 * tipo_di_prescrizione's value, and at most one branch runs. Most branches open a p:text element
 * holding an RQO list, walk group and item children of navRoot by atomized names, and number the
 * items with one running counter. Each item's description is built by redirecting output into a
 * text fragment with StartRtfConstruction and restoring it with EndRtfConstruction, so the local
 * output variable changes writer and every Start must be paired with its End. After the list is
 * closed, the branch calls its entries writer, sometimes with extra fragments, followed by the
 * remaining values in reversed order.
 */
using System;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
using System.Xml.Schema;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
  /// <summary>
  /// Everything goes to runtime.Output at its current position, so the caller must already have an
  /// element open that can take a p:text child followed by whatever the entries writer adds. If
  /// tipo_di_prescrizione matches none of the seven literals, the method writes nothing and calls
  /// no entries writer. Every value parameter is an XPathNavigator whose Value is read as a string.
  /// </summary>
  static private void DatiBase(XmlQueryRuntime runtime, XPathNavigator navRoot, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator oscurata, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator is_trasporto, XPathNavigator piano_AIFA, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione) {
    // This is captured once, but StartRtfConstruction and EndRtfConstruction below both assign to
    // this local through their out parameters. After a fragment is opened, it points at the
    // fragment's writer until the matching End restores the outer writer.
    XmlQueryOutput output = runtime.Output;
    // The comparison is ordinal and case-sensitive, with no trimming. A value such as "
    // prescrizione_farmaceutica" or a capitalised variant falls through every branch. The tests
    // run in order, so later branches are reached only after earlier literals fail.
    if (string.Equals(tipo_di_prescrizione.Value, "prescrizione_farmaceutica")) {
      // The checked WriteStartElement opens p:text in the epre namespace. The declarations that
      // follow set HL7 v3 as the default namespace and bind xsi. Both have to come before
      // StartElementContentUnchecked, because after that the element no longer accepts
      // declarations or attributes.
      output.WriteStartElement("p", "text", "urn:hl7-org:v3epre");
      output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
      output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
      output.StartElementContentUnchecked();
      // Each list branch writes the same fixed ID "RQO" and the same caption text. Neither depends
      // on the prescription type.
      output.WriteStartElementUnchecked("p", "list", "urn:hl7-org:v3epre");
      output.WriteStartAttributeUnchecked("ID");
      output.WriteStringUnchecked("RQO");
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("p", "caption", "urn:hl7-org:v3epre");
      output.StartElementContentUnchecked();
      output.WriteStringUnchecked("Prestazioni richieste");
      output.WriteEndElementUnchecked("p", "caption", "urn:hl7-org:v3epre");
      // The counter is declared outside the group loop, so numbering runs on across groups instead
      // of restarting. For example, two items in the first group and one in the second give
      // prest_1, prest_2 and prest_3.
      int itemCount = 0;
      // Groups are name-25 children of navRoot. A root with none leaves the list holding only its
      // caption.
      ElementContentIterator groupIterator = new ElementContentIterator();
      groupIterator.Create(navRoot, runtime.GetAtomizedName(25), runtime.GetAtomizedName(1));
      // This iterator is allocated once and re-created for every group. Each Create restarts the
      // scan at that group's first child.
      ElementContentIterator itemIterator = new ElementContentIterator();
      // The sequence starts as null. The first CreateOrReuse allocates it, and later items reuse
      // the same object.
      XmlQueryNodeSequence descriptionSequence = null;
      // There is one iterator per fixed-code test, and each is re-created from the current item.
      // Each pass therefore scans all the item's code children from the start, independent of
      // where the previous pass stopped.
      ElementContentIterator firstCodeIterator = new ElementContentIterator();
      ElementContentIterator secondCodeIterator = new ElementContentIterator();
      ElementContentIterator thirdCodeIterator = new ElementContentIterator();
      ElementContentIterator descriptionIterator = new ElementContentIterator();
      ElementContentIterator noteIterator = new ElementContentIterator();
      ElementContentIterator noteTextIterator = new ElementContentIterator();
      while (groupIterator.MoveNext()) {
        // Items are name-26 children of the current group.
        itemIterator.Create(groupIterator.Current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(1));
        while (itemIterator.MoveNext()) {
          // The counter is incremented before use, so the first item is numbered 1, not 0.
          itemCount++;
          XPathNavigator itemNumber = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(itemCount)), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
          // Each item holds one content element with the service text and, optionally, a second
          // content element with the note.
          output.WriteStartElementUnchecked("p", "item", "urn:hl7-org:v3epre");
          output.StartElementContentUnchecked();
          output.WriteStartElementUnchecked("p", "content", "urn:hl7-org:v3epre");
          output.WriteStartAttributeUnchecked("ID");
          // The ID attribute is "prest_" followed by the item number, for example prest_3 for the
          // third item.
          output.WriteStringUnchecked(runtime.TextRtfConstruction(("prest_" + itemNumber.Value), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
          output.WriteEndAttributeUnchecked();
          output.StartElementContentUnchecked();
          // This saves the writer that is positioned inside this content element. If the fallback
          // below redirects output into a fragment, the description must still be written here and
          // not into that fragment.
          XmlQueryOutput contentOutput = output;
          // A null value means no fixed description has been chosen yet. Each later test runs only
          // while it is still null.
          string description = null;
          // Code children are matched by atomized names 79 and 1. This first pass looks for one
          // exact value across all of them.
          firstCodeIterator.Create(itemIterator.Current, runtime.GetAtomizedName(79), runtime.GetAtomizedName(1));
          while (firstCodeIterator.MoveNext()) {
            // This is an exact ordinal match. Because this pass runs first, its code takes
            // priority over the other two whatever the child order. For example, children
            // "984144384" then "983790294" still produce this first description.
            if (string.Equals(firstCodeIterator.Current.Value, "983790294")) {
              description = "ESECUZIONE TAMPONE RAPIDO RICONOSCIUTO UE PER COVID-19 A STUDENTI DI SCUOLE SECONDARIE DI I E II GRADO SU PRESCRIZIONE PLS O MMG (A CARICO SSN)";
              // The loop stops at the first match, so repeated copies of the same code change
              // nothing.
              break;
            }
          }
          // The second code is tried only when the first pass found nothing. The order of these
          // blocks fixes the priority.
          if (description == null) {
            secondCodeIterator.Create(itemIterator.Current, runtime.GetAtomizedName(79), runtime.GetAtomizedName(1));
            while (secondCodeIterator.MoveNext()) {
              if (string.Equals(secondCodeIterator.Current.Value, "984144384")) {
                description = "TAMPONE RAPIDO UE*COVID19 STUDENTI PRIMARIE E SECOND I II SU PRESCRIZIONE PLS O MMG (A CARICO SSN)";
                break;
              }
            }
          }
          // The third code is the last fixed lookup and is reached only when neither earlier code
          // is present.
          if (description == null) {
            thirdCodeIterator.Create(itemIterator.Current, runtime.GetAtomizedName(79), runtime.GetAtomizedName(1));
            while (thirdCodeIterator.MoveNext()) {
              if (string.Equals(thirdCodeIterator.Current.Value, "983800602")) {
                description = "ESECUZIONE TAMPONE RAPIDO RICONOSCIUTO UE PER COVID-19 A STUDENTI DI SCUOLE PRIMARIE SU PRESCRIZIONE PLS O MMG (A CARICO SSN)";
                break;
              }
            }
          }
          // This fallback runs when none of the three codes appears, including an item with no
          // code children. The description then comes from the item's name-80 children instead.
          if (description == null) {
            // From here, the local output is the fragment's writer. Anything written through the
            // runtime before EndRtfConstruction goes into the fragment, not into the document.
            runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
            // CreateOrReuse clears and reuses the sequence, so nodes collected for the previous
            // item are not carried into this one.
            descriptionSequence = XmlQueryNodeSequence.CreateOrReuse(descriptionSequence);
            descriptionIterator.Create(itemIterator.Current, runtime.GetAtomizedName(80), runtime.GetAtomizedName(1));
            // Every name-80 child of the item is collected in document order, not just the first.
            while (descriptionIterator.MoveNext()) {
              // AddClone stores a copy of the navigator position, so advancing the iterator does
              // not move nodes already added. With no matching children, the sequence stays empty.
              descriptionSequence.AddClone(descriptionIterator.Current);
            }
            // FilterPrintable receives the collected nodes. Whatever it writes through the runtime
            // while the fragment is open becomes the description text.
            FilterPrintable(runtime, descriptionSequence);
            // EndRtfConstruction closes the fragment and puts the outer writer back into output,
            // and Value flattens the fragment to a string. Without this call, the element writes
            // that follow would go into the fragment.
            description = runtime.EndRtfConstruction(out output).Value;
          }
          // Every path reaches this line with a non-null description. It is written through the
          // saved writer, so it always lands in the prest_ content element.
          contentOutput.WriteStringUnchecked(runtime.TextRtfConstruction(description, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
          // In the fallback path, output has been restored by now. In the fixed-code paths it was
          // never changed. Either way it is the same writer as contentOutput.
          output.WriteEndElementUnchecked("p", "content", "urn:hl7-org:v3epre");
          // Note children are matched by atomized names 81 and 1.
          noteIterator.Create(itemIterator.Current, runtime.GetAtomizedName(81), runtime.GetAtomizedName(1));
          // Only the first note child counts. A missing note gives the empty string.
          string note = noteIterator.MoveNext() ? noteIterator.Current.Value : "";
          // A note needs a non-empty raw value and a barcode that is exactly 12 characters after
          // NormalizeSpace. The raw value is not trimmed, so a whitespace-only note passes the
          // first test. For example, note "X" with barcode " ABCDEFGHIJKL " writes the note, while
          // the same note with an 11-character barcode writes nothing extra.
          if (note.Length > 0 && XsltFunctions.NormalizeSpace(barcode.Value).Length == 12) {
            output.WriteStartElementUnchecked("p", "content", "urn:hl7-org:v3epre");
            output.WriteStartAttributeUnchecked("ID");
            // The note's ID is "nota_" plus the same item number used for prest_. Both content
            // elements of one item therefore share a suffix, such as prest_2 and nota_2.
            output.WriteStringUnchecked(runtime.TextRtfConstruction(("nota_" + itemNumber.Value), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // This is a fresh scan from the item's first child, because noteIterator has already
            // moved past the note. It reads that same first note child again.
            noteTextIterator.Create(itemIterator.Current, runtime.GetAtomizedName(81), runtime.GetAtomizedName(1));
            // The note text is written raw, with its surrounding whitespace kept.
            output.WriteStringUnchecked(noteTextIterator.MoveNext() ? noteTextIterator.Current.Value : "");
            output.WriteEndElementUnchecked("p", "content", "urn:hl7-org:v3epre");
          }
          // This closes the item opened at the top of the loop, leaving the writer ready for the
          // next item or for the end of the list.
          output.WriteEndElementUnchecked("p", "item", "urn:hl7-org:v3epre");
        }
      }
      // The list is closed first, then text. Text was opened with the checked WriteStartElement,
      // so it is closed with the checked WriteEndElement.
      output.WriteEndElementUnchecked("p", "list", "urn:hl7-org:v3epre");
      output.WriteEndElement();
      // A second fragment gathers exemption codes. It is never written to the document here; it
      // becomes the third argument of WriteDrugEntries.
      runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
      // A new sequence is created for this fragment, separate from the description sequence used
      // above.
      XmlQueryNodeSequence exemptionSequence = XmlQueryNodeSequence.CreateOrReuse(null);
      ElementContentIterator exemptionGroupIterator = new ElementContentIterator();
      ElementContentIterator exemptionItemIterator = new ElementContentIterator();
      ElementContentIterator exemptionCodeIterator = new ElementContentIterator();
      // Three nested scans collect the codes: name-7 children of navRoot, their name-8 children,
      // and those children's name-82 children.
      exemptionGroupIterator.Create(navRoot, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
      while (exemptionGroupIterator.MoveNext()) {
        exemptionItemIterator.Create(exemptionGroupIterator.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
        while (exemptionItemIterator.MoveNext()) {
          exemptionCodeIterator.Create(exemptionItemIterator.Current, runtime.GetAtomizedName(82), runtime.GetAtomizedName(1));
          // Every matching node is cloned into the one sequence in document order, so codes from
          // several groups and items all end up together.
          while (exemptionCodeIterator.MoveNext()) {
            exemptionSequence.AddClone(exemptionCodeIterator.Current);
          }
        }
      }
      // ReplaceString receives the collected codes with "/" and "" as arguments. What it writes
      // while the fragment is open becomes the fragment's content.
      ReplaceString(runtime, exemptionSequence, "/", "");
      // EndRtfConstruction is evaluated as an argument, so the fragment is closed and output
      // restored before WriteDrugEntries runs. After it, the arguments are this method's
      // parameters in reverse order, from codesystem_esenzione back to assistito_asl. They are all
      // XPathNavigator, so a swapped pair would still compile.
      WriteDrugEntries(runtime, navRoot, runtime.EndRtfConstruction(out output), codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl);
    }
    else if (string.Equals(tipo_di_prescrizione.Value, "prescrizione_specialistica")) {
      // This branch uses the same list layout as the pharmacy branch, but with no fixed-code
      // lookups and no note content. Each item's text comes only from its name-80 children.
      output.WriteStartElement("p", "text", "urn:hl7-org:v3epre");
      output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
      output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("p", "list", "urn:hl7-org:v3epre");
      output.WriteStartAttributeUnchecked("ID");
      output.WriteStringUnchecked("RQO");
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("p", "caption", "urn:hl7-org:v3epre");
      output.StartElementContentUnchecked();
      output.WriteStringUnchecked("Prestazioni richieste");
      output.WriteEndElementUnchecked("p", "caption", "urn:hl7-org:v3epre");
      // The count again runs across all groups of this branch and restarts only when the method is
      // called again.
      int itemCount = 0;
      ElementContentIterator groupIterator = new ElementContentIterator();
      // Groups here are name-18 children of navRoot, and items are their name-19 children. The
      // rehabilitation and presidi branches use the same pair.
      groupIterator.Create(navRoot, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
      ElementContentIterator itemIterator = new ElementContentIterator();
      ElementContentIterator descriptionIterator = new ElementContentIterator();
      XmlQueryNodeSequence descriptionSequence = null;
      while (groupIterator.MoveNext()) {
        itemIterator.Create(groupIterator.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
        while (itemIterator.MoveNext()) {
          itemCount++;
          output.WriteStartElementUnchecked("p", "item", "urn:hl7-org:v3epre");
          output.StartElementContentUnchecked();
          output.WriteStartElementUnchecked("p", "content", "urn:hl7-org:v3epre");
          output.WriteStartAttributeUnchecked("ID");
          // The item number is built inline. Nested TextRtfConstruction calls give "prest_" plus
          // the count, for example prest_1 for the first item.
          output.WriteStringUnchecked(runtime.TextRtfConstruction(("prest_" + (runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(itemCount)), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl")).Value), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
          output.WriteEndAttributeUnchecked();
          output.StartElementContentUnchecked();
          // The current writer is saved before redirection, so the description is written inside
          // this content element.
          XmlQueryOutput contentOutput = output;
          // Every item here redirects output into a fragment. The description exists only as the
          // fragment's string once EndRtfConstruction has run.
          runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
          // Reusing and clearing the sequence keeps each item's description limited to its own
          // name-80 children.
          descriptionSequence = XmlQueryNodeSequence.CreateOrReuse(descriptionSequence);
          descriptionIterator.Create(itemIterator.Current, runtime.GetAtomizedName(80), runtime.GetAtomizedName(1));
          while (descriptionIterator.MoveNext()) {
            descriptionSequence.AddClone(descriptionIterator.Current);
          }
          // FilterPrintable's output, written while the fragment is open, forms this item's
          // description.
          FilterPrintable(runtime, descriptionSequence);
          // End closes the fragment and restores output in the same expression. The resulting
          // string goes straight to the saved writer.
          contentOutput.WriteStringUnchecked(runtime.EndRtfConstruction(out output).Value);
          // This uses the restored output, which is again the same writer as contentOutput.
          output.WriteEndElementUnchecked("p", "content", "urn:hl7-org:v3epre");
          output.WriteEndElementUnchecked("p", "item", "urn:hl7-org:v3epre");
        }
      }
      output.WriteEndElementUnchecked("p", "list", "urn:hl7-org:v3epre");
      // This closes the p:text opened with the checked call, returning the writer to the level it
      // had on entry.
      output.WriteEndElement();
      // Unlike the pharmacy branch, WriteVisitEntries gets no extra fragment. navRoot is followed
      // directly by the reversed parameter list.
      WriteVisitEntries(runtime, navRoot, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl);
    }
    else if (string.Equals(tipo_di_prescrizione.Value, "prescrizione_specialistica_A")) {
      // This branch differs from prescrizione_specialistica only in its group and item names, 23
      // and 24, and in calling WriteExamEntries afterwards.
      output.WriteStartElement("p", "text", "urn:hl7-org:v3epre");
      output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
      output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("p", "list", "urn:hl7-org:v3epre");
      output.WriteStartAttributeUnchecked("ID");
      output.WriteStringUnchecked("RQO");
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("p", "caption", "urn:hl7-org:v3epre");
      output.StartElementContentUnchecked();
      output.WriteStringUnchecked("Prestazioni richieste");
      output.WriteEndElementUnchecked("p", "caption", "urn:hl7-org:v3epre");
      int itemCount = 0;
      ElementContentIterator groupIterator = new ElementContentIterator();
      // Groups are name-23 children of navRoot. The admission branch uses the same pair.
      groupIterator.Create(navRoot, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
      ElementContentIterator itemIterator = new ElementContentIterator();
      ElementContentIterator descriptionIterator = new ElementContentIterator();
      XmlQueryNodeSequence descriptionSequence = null;
      while (groupIterator.MoveNext()) {
        itemIterator.Create(groupIterator.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(1));
        while (itemIterator.MoveNext()) {
          itemCount++;
          output.WriteStartElementUnchecked("p", "item", "urn:hl7-org:v3epre");
          output.StartElementContentUnchecked();
          output.WriteStartElementUnchecked("p", "content", "urn:hl7-org:v3epre");
          output.WriteStartAttributeUnchecked("ID");
          // The ID is "prest_" plus the running count across all name-23 groups.
          output.WriteStringUnchecked(runtime.TextRtfConstruction(("prest_" + (runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(itemCount)), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl")).Value), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
          output.WriteEndAttributeUnchecked();
          output.StartElementContentUnchecked();
          XmlQueryOutput contentOutput = output;
          // The output local switches to the fragment's writer until the End call in the
          // description write below.
          runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
          descriptionSequence = XmlQueryNodeSequence.CreateOrReuse(descriptionSequence);
          descriptionIterator.Create(itemIterator.Current, runtime.GetAtomizedName(80), runtime.GetAtomizedName(1));
          while (descriptionIterator.MoveNext()) {
            descriptionSequence.AddClone(descriptionIterator.Current);
          }
          FilterPrintable(runtime, descriptionSequence);
          // Closing the fragment here restores output before the content and item elements are
          // closed.
          contentOutput.WriteStringUnchecked(runtime.EndRtfConstruction(out output).Value);
          output.WriteEndElementUnchecked("p", "content", "urn:hl7-org:v3epre");
          output.WriteEndElementUnchecked("p", "item", "urn:hl7-org:v3epre");
        }
      }
      output.WriteEndElementUnchecked("p", "list", "urn:hl7-org:v3epre");
      output.WriteEndElement();
      // As with WriteVisitEntries, no extra fragment is passed, and the values follow navRoot in
      // reversed order.
      WriteExamEntries(runtime, navRoot, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl);
    }
    else if (string.Equals(tipo_di_prescrizione.Value, "prescrizione_riabilitativa")) {
      // The list code is the same as in the specialistica branch, including the name-18 groups and
      // name-19 items. Only the entries call afterwards differs.
      output.WriteStartElement("p", "text", "urn:hl7-org:v3epre");
      output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
      output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("p", "list", "urn:hl7-org:v3epre");
      output.WriteStartAttributeUnchecked("ID");
      output.WriteStringUnchecked("RQO");
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("p", "caption", "urn:hl7-org:v3epre");
      output.StartElementContentUnchecked();
      output.WriteStringUnchecked("Prestazioni richieste");
      output.WriteEndElementUnchecked("p", "caption", "urn:hl7-org:v3epre");
      int itemCount = 0;
      ElementContentIterator groupIterator = new ElementContentIterator();
      groupIterator.Create(navRoot, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
      ElementContentIterator itemIterator = new ElementContentIterator();
      ElementContentIterator descriptionIterator = new ElementContentIterator();
      XmlQueryNodeSequence descriptionSequence = null;
      while (groupIterator.MoveNext()) {
        itemIterator.Create(groupIterator.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
        while (itemIterator.MoveNext()) {
          itemCount++;
          output.WriteStartElementUnchecked("p", "item", "urn:hl7-org:v3epre");
          output.StartElementContentUnchecked();
          output.WriteStartElementUnchecked("p", "content", "urn:hl7-org:v3epre");
          output.WriteStartAttributeUnchecked("ID");
          output.WriteStringUnchecked(runtime.TextRtfConstruction(("prest_" + (runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(itemCount)), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl")).Value), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
          output.WriteEndAttributeUnchecked();
          output.StartElementContentUnchecked();
          XmlQueryOutput contentOutput = output;
          // Each item again needs its own Start and End pair. An unpaired Start would leave later
          // element writes going into the fragment.
          runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
          descriptionSequence = XmlQueryNodeSequence.CreateOrReuse(descriptionSequence);
          descriptionIterator.Create(itemIterator.Current, runtime.GetAtomizedName(80), runtime.GetAtomizedName(1));
          while (descriptionIterator.MoveNext()) {
            descriptionSequence.AddClone(descriptionIterator.Current);
          }
          FilterPrintable(runtime, descriptionSequence);
          // This writes the description through the saved writer while restoring output to it.
          contentOutput.WriteStringUnchecked(runtime.EndRtfConstruction(out output).Value);
          output.WriteEndElementUnchecked("p", "content", "urn:hl7-org:v3epre");
          output.WriteEndElementUnchecked("p", "item", "urn:hl7-org:v3epre");
        }
      }
      output.WriteEndElementUnchecked("p", "list", "urn:hl7-org:v3epre");
      output.WriteEndElement();
      // Two extra fragments are passed before the usual reversed list: the rehabilitation
      // catalogue version and its code-system value, each copied as plain text. The same two
      // values also appear later among the navigator arguments.
      WriteRehabEntries(runtime, navRoot, runtime.TextRtfConstruction(codeSystemVersion_catalogo_locale_prestazioni_riabilitative.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), runtime.TextRtfConstruction(OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl);
    }
    else if (string.Equals(tipo_di_prescrizione.Value, "prescrizione_di_ricovero")) {
      // This branch uses the same name-23 groups and name-24 items as
      // prescrizione_specialistica_A, so it lists the same kind of nodes.
      output.WriteStartElement("p", "text", "urn:hl7-org:v3epre");
      output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
      output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("p", "list", "urn:hl7-org:v3epre");
      output.WriteStartAttributeUnchecked("ID");
      output.WriteStringUnchecked("RQO");
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("p", "caption", "urn:hl7-org:v3epre");
      output.StartElementContentUnchecked();
      output.WriteStringUnchecked("Prestazioni richieste");
      output.WriteEndElementUnchecked("p", "caption", "urn:hl7-org:v3epre");
      int itemCount = 0;
      ElementContentIterator groupIterator = new ElementContentIterator();
      groupIterator.Create(navRoot, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
      ElementContentIterator itemIterator = new ElementContentIterator();
      ElementContentIterator descriptionIterator = new ElementContentIterator();
      XmlQueryNodeSequence descriptionSequence = null;
      while (groupIterator.MoveNext()) {
        itemIterator.Create(groupIterator.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(1));
        while (itemIterator.MoveNext()) {
          itemCount++;
          output.WriteStartElementUnchecked("p", "item", "urn:hl7-org:v3epre");
          output.StartElementContentUnchecked();
          output.WriteStartElementUnchecked("p", "content", "urn:hl7-org:v3epre");
          output.WriteStartAttributeUnchecked("ID");
          output.WriteStringUnchecked(runtime.TextRtfConstruction(("prest_" + (runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(itemCount)), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl")).Value), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
          output.WriteEndAttributeUnchecked();
          output.StartElementContentUnchecked();
          XmlQueryOutput contentOutput = output;
          runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
          descriptionSequence = XmlQueryNodeSequence.CreateOrReuse(descriptionSequence);
          descriptionIterator.Create(itemIterator.Current, runtime.GetAtomizedName(80), runtime.GetAtomizedName(1));
          while (descriptionIterator.MoveNext()) {
            descriptionSequence.AddClone(descriptionIterator.Current);
          }
          FilterPrintable(runtime, descriptionSequence);
          // The End call both yields the description and puts the outer writer back before the
          // closing element writes.
          contentOutput.WriteStringUnchecked(runtime.EndRtfConstruction(out output).Value);
          output.WriteEndElementUnchecked("p", "content", "urn:hl7-org:v3epre");
          output.WriteEndElementUnchecked("p", "item", "urn:hl7-org:v3epre");
        }
      }
      output.WriteEndElementUnchecked("p", "list", "urn:hl7-org:v3epre");
      output.WriteEndElement();
      // Three extra fragments are passed: the fixed text "ACCM", then the admission catalogue
      // version and code-system values as text fragments. The reversed parameter list follows
      // them.
      WriteAdmissionEntries(runtime, navRoot, runtime.TextRtfConstruction("ACCM", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), runtime.TextRtfConstruction(codeSystemVersion_catalogo_locale_prestazioni_di_ricovero.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), runtime.TextRtfConstruction(OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl);
    }
    else if (string.Equals(tipo_di_prescrizione.Value, "prescrizione_richiesta_trasporto")) {
      // This branch writes a list with one fixed item, ID m_1 and text "Motivo", whatever navRoot
      // holds. No counter, scan or fragment is used for the list.
      output.WriteStartElement("p", "text", "urn:hl7-org:v3epre");
      output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
      output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("p", "list", "urn:hl7-org:v3epre");
      output.WriteStartAttributeUnchecked("ID");
      output.WriteStringUnchecked("RQO");
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("p", "caption", "urn:hl7-org:v3epre");
      output.StartElementContentUnchecked();
      output.WriteStringUnchecked("Prestazioni richieste");
      output.WriteEndElementUnchecked("p", "caption", "urn:hl7-org:v3epre");
      // The lone item is written directly, so its ID never takes the prest_ form.
      output.WriteStartElementUnchecked("p", "item", "urn:hl7-org:v3epre");
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("p", "content", "urn:hl7-org:v3epre");
      output.WriteStartAttributeUnchecked("ID");
      output.WriteStringUnchecked("m_1");
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();
      output.WriteStringUnchecked("Motivo");
      output.WriteEndElementUnchecked("p", "content", "urn:hl7-org:v3epre");
      output.WriteEndElementUnchecked("p", "item", "urn:hl7-org:v3epre");
      output.WriteEndElementUnchecked("p", "list", "urn:hl7-org:v3epre");
      // This closes p:text, after which the transport entries follow at the caller's level.
      output.WriteEndElement();
      // This call passes the fixed text "TRNS" and the transport catalogue version and code-system
      // values as fragments, then the reversed list.
      WriteTransportEntries(runtime, navRoot, runtime.TextRtfConstruction("TRNS", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), runtime.TextRtfConstruction(codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), runtime.TextRtfConstruction(OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl);
    }
    else if (string.Equals(tipo_di_prescrizione.Value, "prescrizione_presidi_e_ausili")) {
      // The list code is the same as in the specialistica and rehabilitation branches, over
      // name-18 groups and name-19 items. The two catalogue fragments are built after the list.
      output.WriteStartElement("p", "text", "urn:hl7-org:v3epre");
      output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
      output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("p", "list", "urn:hl7-org:v3epre");
      output.WriteStartAttributeUnchecked("ID");
      output.WriteStringUnchecked("RQO");
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("p", "caption", "urn:hl7-org:v3epre");
      output.StartElementContentUnchecked();
      output.WriteStringUnchecked("Prestazioni richieste");
      output.WriteEndElementUnchecked("p", "caption", "urn:hl7-org:v3epre");
      int itemCount = 0;
      ElementContentIterator groupIterator = new ElementContentIterator();
      // The same group names as the specialistica branch mean the same nodes are listed, and only
      // the entries writer differs.
      groupIterator.Create(navRoot, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
      ElementContentIterator itemIterator = new ElementContentIterator();
      ElementContentIterator descriptionIterator = new ElementContentIterator();
      XmlQueryNodeSequence descriptionSequence = null;
      while (groupIterator.MoveNext()) {
        itemIterator.Create(groupIterator.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
        while (itemIterator.MoveNext()) {
          itemCount++;
          output.WriteStartElementUnchecked("p", "item", "urn:hl7-org:v3epre");
          output.StartElementContentUnchecked();
          output.WriteStartElementUnchecked("p", "content", "urn:hl7-org:v3epre");
          output.WriteStartAttributeUnchecked("ID");
          output.WriteStringUnchecked(runtime.TextRtfConstruction(("prest_" + (runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(itemCount)), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl")).Value), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
          output.WriteEndAttributeUnchecked();
          output.StartElementContentUnchecked();
          XmlQueryOutput contentOutput = output;
          runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
          descriptionSequence = XmlQueryNodeSequence.CreateOrReuse(descriptionSequence);
          descriptionIterator.Create(itemIterator.Current, runtime.GetAtomizedName(80), runtime.GetAtomizedName(1));
          while (descriptionIterator.MoveNext()) {
            descriptionSequence.AddClone(descriptionIterator.Current);
          }
          FilterPrintable(runtime, descriptionSequence);
          // This restores output and writes the description in one step, so the item closes on the
          // outer writer.
          contentOutput.WriteStringUnchecked(runtime.EndRtfConstruction(out output).Value);
          output.WriteEndElementUnchecked("p", "content", "urn:hl7-org:v3epre");
          output.WriteEndElementUnchecked("p", "item", "urn:hl7-org:v3epre");
        }
      }
      output.WriteEndElementUnchecked("p", "list", "urn:hl7-org:v3epre");
      output.WriteEndElement();
      // This opens a fragment for the catalogue version. Within this branch the repeated type test
      // is met, so the fragment holds the version string.
      runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
      if (string.Equals(tipo_di_prescrizione.Value, "prescrizione_presidi_e_ausili")) {
        output.WriteStringUnchecked(codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili.Value);
      }
      // The first fragment must end before the second starts, because each Start pairs with its
      // own End. catalogVersion keeps the finished fragment for the call below.
      XPathNavigator catalogVersion = runtime.EndRtfConstruction(out output);
      // A second fragment is built the same way to hold the catalogue's code-system value.
      runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
      if (string.Equals(tipo_di_prescrizione.Value, "prescrizione_presidi_e_ausili")) {
        output.WriteStringUnchecked(OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili.Value);
      }
      // The second fragment is ended as an argument, so output is restored before
      // WritePresidiEntries runs. The version and code-system fragments come first, then the
      // reversed parameter list.
      WritePresidiEntries(runtime, navRoot, catalogVersion, runtime.EndRtfConstruction(out output), codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl);
    }
  }
}
