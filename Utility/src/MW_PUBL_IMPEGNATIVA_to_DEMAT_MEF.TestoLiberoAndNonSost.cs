/*
 * Writes the free-text, note-description and non-substitutable fields for one prescription row. It
 * then builds two result tree fragments and hands them to WriteMotivazNote. The first fragment
 * holds a code cut from a text node found at a fixed path in the document, but only when
 * non_sostituibile is "si". The second holds the name-116 text of the entry matching
 * io_id_prescrizione, with a separator in front when a code exists. The three plain elements go to
 * the main output; output is then redirected into each fragment in turn and restored by
 * EndRtfConstruction before WriteMotivazNote runs.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF {
    /// <summary>
    /// Only runtime, document, tipo_impegnativa, non_sostituibile, codRegione, io_id_prescrizione,
    /// nota_accertamento_qta and descrizione affect what is written here; every other parameter is
    /// forwarded to WriteMotivazNote unchanged.
    /// </summary>
    private static void WriteTestoLiberoAndNonSost(
        XmlQueryRuntime runtime,
        XPathNavigator document,
        XPathNavigator descrizione,
        XPathNavigator nota_accertamento,
        XPathNavigator nota_accertamento_qta,
        XPathNavigator numero_sedute,
        XPathNavigator solo_principio_attivo,
        XPathNavigator motivo_per_non_sostituibile,
        XPathNavigator non_sostituibile,
        IList<XPathNavigator> nome_prescrizione,
        XPathNavigator codice_nomenclatore_tariffario,
        XPathNavigator io_id_prescrizione,
        XPathNavigator nota_cuf,
        double num_riga,
        XPathNavigator nota_cuf_2,
        XPathNavigator nota_cuf_1,
        XPathNavigator marca_urg,
        XPathNavigator farmaci_lista_56,
        XPathNavigator opzione_icd9,
        XPathNavigator diagnosi,
        XPathNavigator marca_r,
        XPathNavigator marca_non_esente,
        XPathNavigator tipo_impegnativa,
        XPathNavigator tipo_indirizzo,
        XPathNavigator codice_pacc,
        XPathNavigator motivo,
        XPathNavigator io_id_paziente,
        XPathNavigator codRegione,
        XPathNavigator referring_doctor_contratto,
        XPathNavigator testata_2,
        XPathNavigator codEsenzione,
        XPathNavigator farmaci_lista_antibiotici,
        XPathNavigator farmaci_stampa_icd9,
        XPathNavigator urgenza,
        XPathNavigator marca_sra_s,
        XPathNavigator marca_sra_r,
        XPathNavigator marca_sra,
        XPathNavigator marca_urg_b,
        XPathNavigator marca_urg_d,
        XPathNavigator marca_urg_p,
        XPathNavigator marca_urg_u,
        XPathNavigator catalog,
        XPathNavigator numero_nota) {
        XmlQueryOutput output = runtime.Output;
        // For tipo_impegnativa "F" both text elements are empty. Otherwise TestoLibero is still
        // empty, and DescrTestoLiberoNote holds nota_accertamento_qta followed directly by
        // descrizione with no separator, so "2" and "ABC" give "2ABC".
        if (string.Equals(tipo_impegnativa.Value, "F")) {
          output.WriteStartElementLocalName("TestoLibero");
          output.WriteEndElement();
          output.WriteStartElementLocalName("DescrTestoLiberoNote");
          output.WriteEndElement();
        }
        else {
          output.WriteStartElementLocalName("TestoLibero");
          output.WriteEndElement();
          output.WriteStartElementLocalName("DescrTestoLiberoNote");
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked(string.Concat(nota_accertamento_qta.Value, descrizione.Value));
          output.WriteEndElement();
        }
        // NonSost holds "1" only for the exact lowercase value "si", since the comparison is
        // ordinal; any other value, "Si" included, gives an empty element.
        if (string.Equals(non_sostituibile.Value, "si")) {
          output.WriteStartElementLocalName("NonSost");
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked("1");
          output.WriteEndElement();
        }
        else {
          output.WriteStartElementLocalName("NonSost");
          output.WriteEndElement();
        }
        // From here until EndRtfConstruction, output points into a new fragment instead of the
        // main stream, and that fragment becomes substitutionCode. When non_sostituibile is not
        // "si", nothing is written, so the fragment's string value is empty, which later selects
        // the branch without a separator.
        runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
        if (string.Equals(non_sostituibile.Value, "si")) {
          string code = null;
          // Region code "180" gets its own extraction only if the text found below contains " *".
          // Otherwise code stays null and the general rule further down applies.
          if (string.Equals(codRegione.Value, "180")) {
            XPathNavigator regionRoot = SyncToNavigator(null, document);
            regionRoot.MoveToRoot();
            string regionText = "";
            bool regionFound = false;
            ElementContentIterator regionRootElements = default(ElementContentIterator);
            // The lookup finds the first name-56 child under name 4 → name 0 → name 2 in document
            // order. regionFound stops all the loops at that hit, and the text stays empty when no
            // such child exists.
            regionRootElements.Create(regionRoot, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
            while (!regionFound && regionRootElements.MoveNext()) {
              ElementContentIterator regionGroupElements = default(ElementContentIterator);
              regionGroupElements.Create(regionRootElements.Current, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
              while (!regionFound && regionGroupElements.MoveNext()) {
                ElementContentIterator regionItemElements = default(ElementContentIterator);
                regionItemElements.Create(regionGroupElements.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                while (!regionFound && regionItemElements.MoveNext()) {
                  ElementContentIterator regionValueElements = default(ElementContentIterator);
                  regionValueElements.Create(regionItemElements.Current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(1));
                  if (regionValueElements.MoveNext()) {
                    regionText = regionValueElements.Current.Value;
                    regionFound = true;
                  }
                }
              }
            }
            if (XsltFunctions.Contains(regionText, " *")) {
              // This repeats the lookup above over the same path, so starText equals regionText.
              XPathNavigator starRoot = SyncToNavigator(null, document);
              starRoot.MoveToRoot();
              string starText = "";
              bool starFound = false;
              ElementContentIterator starRootElements = default(ElementContentIterator);
              starRootElements.Create(starRoot, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
              while (!starFound && starRootElements.MoveNext()) {
                ElementContentIterator starGroupElements = default(ElementContentIterator);
                starGroupElements.Create(starRootElements.Current, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
                while (!starFound && starGroupElements.MoveNext()) {
                  ElementContentIterator starItemElements = default(ElementContentIterator);
                  starItemElements.Create(starGroupElements.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                  while (!starFound && starItemElements.MoveNext()) {
                    ElementContentIterator starValueElements = default(ElementContentIterator);
                    starValueElements.Create(starItemElements.Current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(1));
                    if (starValueElements.MoveNext()) {
                      starText = starValueElements.Current.Value;
                      starFound = true;
                    }
                  }
                }
              }
              // The code is the part after the first " *", kept from its sixth character on, since
              // XPath positions start at 1. For "AB *12345678" the part after is "12345678" and
              // the result is "678".
              code = XsltFunctions.Substring(XsltFunctions.SubstringAfter(starText, " *"), 6d);
            }
          }
          // This general rule also covers region "180" without " *": the same text from its third
          // character on, so "ABCDEF" gives "CDEF" and empty text gives "".
          if (code == null) {
            XPathNavigator plainRoot = SyncToNavigator(null, document);
            plainRoot.MoveToRoot();
            string plainText = "";
            bool plainFound = false;
            ElementContentIterator plainRootElements = default(ElementContentIterator);
            plainRootElements.Create(plainRoot, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
            while (!plainFound && plainRootElements.MoveNext()) {
              ElementContentIterator plainGroupElements = default(ElementContentIterator);
              plainGroupElements.Create(plainRootElements.Current, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
              while (!plainFound && plainGroupElements.MoveNext()) {
                ElementContentIterator plainItemElements = default(ElementContentIterator);
                plainItemElements.Create(plainGroupElements.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                while (!plainFound && plainItemElements.MoveNext()) {
                  ElementContentIterator plainValueElements = default(ElementContentIterator);
                  plainValueElements.Create(plainItemElements.Current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(1));
                  if (plainValueElements.MoveNext()) {
                    plainText = plainValueElements.Current.Value;
                    plainFound = true;
                  }
                }
              }
            }
            code = XsltFunctions.Substring(plainText, 3d);
          }
          // code is never null here, because one of the two branches above has assigned it.
          output.WriteStringUnchecked(code);
        }
        // Closing the fragment restores output to the enclosing writer, which must happen before
        // the next fragment is opened.
        XPathNavigator substitutionCode = runtime.EndRtfConstruction(out output);
        runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
        XPathNavigator checkRoot = SyncToNavigator(null, document);
        checkRoot.MoveToRoot();
        // hasNote becomes true when any entry under name 4 → name 52 → name 53 has a name-89
        // attribute equal to io_id_prescrizione and a non-empty name-116 child. The guards end
        // every loop once it is found.
        bool hasNote = false;
        XPathNavigator checkIdNavigator = null;
        ElementContentIterator checkRootElements = default(ElementContentIterator);
        checkRootElements.Create(checkRoot, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
        while (!hasNote && checkRootElements.MoveNext()) {
          ElementContentIterator checkListElements = default(ElementContentIterator);
          checkListElements.Create(checkRootElements.Current, runtime.GetAtomizedName(52), runtime.GetAtomizedName(1));
          while (!hasNote && checkListElements.MoveNext()) {
            ElementContentIterator checkPrescriptionElements = default(ElementContentIterator);
            checkPrescriptionElements.Create(checkListElements.Current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(1));
            while (!hasNote && checkPrescriptionElements.MoveNext()) {
              checkIdNavigator = SyncToNavigator(checkIdNavigator, checkPrescriptionElements.Current);
              if (checkIdNavigator.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1)) && string.Equals(checkIdNavigator.Value, io_id_prescrizione.Value)) {
                ElementContentIterator checkNoteElements = default(ElementContentIterator);
                checkNoteElements.Create(checkPrescriptionElements.Current, runtime.GetAtomizedName(116), runtime.GetAtomizedName(1));
                while (!hasNote && checkNoteElements.MoveNext()) {
                  if (!string.Equals(checkNoteElements.Current.Value, "")) {
                    hasNote = true;
                  }
                }
              }
            }
          }
        }
        // Note text is written only for tipo_impegnativa "F". For other types, or when no
        // non-empty note exists, the second fragment stays empty.
        if (hasNote && string.Equals(tipo_impegnativa.Value, "F")) {
          string noteText;
          // Without a substitution code, the note text is the first name-116 child of the first
          // matching entry that has one, written as it is.
          if (string.Equals(substitutionCode.Value, "")) {
            XPathNavigator noteRoot = SyncToNavigator(null, document);
            noteRoot.MoveToRoot();
            noteText = "";
            bool noteFound = false;
            XPathNavigator noteIdNavigator = null;
            ElementContentIterator noteRootElements = default(ElementContentIterator);
            noteRootElements.Create(noteRoot, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
            while (!noteFound && noteRootElements.MoveNext()) {
              ElementContentIterator noteListElements = default(ElementContentIterator);
              noteListElements.Create(noteRootElements.Current, runtime.GetAtomizedName(52), runtime.GetAtomizedName(1));
              while (!noteFound && noteListElements.MoveNext()) {
                ElementContentIterator notePrescriptionElements = default(ElementContentIterator);
                notePrescriptionElements.Create(noteListElements.Current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(1));
                while (!noteFound && notePrescriptionElements.MoveNext()) {
                  noteIdNavigator = SyncToNavigator(noteIdNavigator, notePrescriptionElements.Current);
                  if (noteIdNavigator.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1))) {
                    if (string.Equals(noteIdNavigator.Value, io_id_prescrizione.Value)) {
                      ElementContentIterator noteElements = default(ElementContentIterator);
                      noteElements.Create(notePrescriptionElements.Current, runtime.GetAtomizedName(116), runtime.GetAtomizedName(1));
                      if (noteElements.MoveNext()) {
                        noteText = noteElements.Current.Value;
                        noteFound = true;
                      }
                    }
                  }
                }
              }
            }
          }
          else {
            // With a substitution code present, the same note text gets " - " in front, so "1 x 2"
            // becomes " - 1 x 2".
            string separator = " - ";
            XPathNavigator suffixRoot = SyncToNavigator(null, document);
            suffixRoot.MoveToRoot();
            string suffixText = "";
            bool suffixFound = false;
            XPathNavigator suffixIdNavigator = null;
            ElementContentIterator suffixRootElements = default(ElementContentIterator);
            suffixRootElements.Create(suffixRoot, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
            while (!suffixFound && suffixRootElements.MoveNext()) {
              ElementContentIterator suffixListElements = default(ElementContentIterator);
              suffixListElements.Create(suffixRootElements.Current, runtime.GetAtomizedName(52), runtime.GetAtomizedName(1));
              while (!suffixFound && suffixListElements.MoveNext()) {
                ElementContentIterator suffixPrescriptionElements = default(ElementContentIterator);
                suffixPrescriptionElements.Create(suffixListElements.Current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(1));
                while (!suffixFound && suffixPrescriptionElements.MoveNext()) {
                  suffixIdNavigator = SyncToNavigator(suffixIdNavigator, suffixPrescriptionElements.Current);
                  if (suffixIdNavigator.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1))) {
                    if (string.Equals(suffixIdNavigator.Value, io_id_prescrizione.Value)) {
                      ElementContentIterator suffixNoteElements = default(ElementContentIterator);
                      suffixNoteElements.Create(suffixPrescriptionElements.Current, runtime.GetAtomizedName(116), runtime.GetAtomizedName(1));
                      if (suffixNoteElements.MoveNext()) {
                        suffixText = suffixNoteElements.Current.Value;
                        suffixFound = true;
                      }
                    }
                  }
                }
              }
            }
            noteText = string.Concat(separator, suffixText);
          }
          output.WriteStringUnchecked(noteText);
        }
        // EndRtfConstruction is evaluated as an argument before the call, so the note fragment is
        // closed and output points back at the main stream before WriteMotivazNote writes
        // anything.
        WriteMotivazNote(runtime, document, runtime.EndRtfConstruction(out output), substitutionCode, numero_nota, catalog, marca_urg_u, marca_urg_p, marca_urg_d, marca_urg_b, marca_sra, marca_sra_r, marca_sra_s, urgenza, farmaci_stampa_icd9, farmaci_lista_antibiotici, codEsenzione, testata_2, referring_doctor_contratto, codRegione, io_id_paziente, motivo, codice_pacc, tipo_indirizzo, tipo_impegnativa, marca_non_esente, marca_r, diagnosi, opzione_icd9, farmaci_lista_56, marca_urg, nota_cuf_1, nota_cuf_2, num_riga, nota_cuf, io_id_prescrizione, codice_nomenclatore_tariffario, nome_prescrizione, non_sostituibile, motivo_per_non_sostituibile, solo_principio_attivo, numero_sedute, nota_accertamento_qta, nota_accertamento, descrizione);
    }
}
