/*
 * Writes the exemption and diagnosis elements through a chain of calls. WriteBrancaAndCodEsenzione
 * calls WriteNonEsenteAndReddito, which calls WriteCodDiagnosiStampa, which calls
 * WriteDiagnosisAndVisit, which continues with WriteProvAndAslAssistito. Each step writes to
 * runtime.Output, so the call order is the element order. Each step also passes computed values on
 * to the next as text fragments. Values come either from below current or from a walk of the whole
 * document along fixed name paths, usually taking the first match. Some arguments land in
 * differently named parameters of the next method, so trace each call.
 */
using System;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF {

    /// <summary>
    /// Writes Branca, an empty RicettaInterna and CodEsenzione. It then calls
    /// WriteNonEsenteAndReddito and hands it the CodEsenzione fragment built here.
    /// </summary>
    private static void WriteBrancaAndCodEsenzione(XmlQueryRuntime runtime, 
        XPathNavigator current, 
        XPathNavigator tipo_impegnativa, 
        XPathNavigator tipo_indirizzo, 
        XPathNavigator codice_pacc, 
        XPathNavigator motivo, 
        XPathNavigator io_id_paziente, 
        XPathNavigator codRegione, 
        XPathNavigator referring_doctor_contratto, 
        XPathNavigator testata_2
    ) {
        // Each iterator and navigator cache below serves a single lookup. The shared found flag is
        // reset before each search and read only right after it.
        ElementContentIterator iter = default(ElementContentIterator);
        XPathNavigator var0_cache = null;
        ElementContentIterator iter_0 = default(ElementContentIterator);
        ElementContentIterator iter_1 = default(ElementContentIterator);
        ElementContentIterator iter_2 = default(ElementContentIterator);
        ElementContentIterator iter_3 = default(ElementContentIterator);
        XPathNavigator var1_cache = null;
        ElementContentIterator iter_4 = default(ElementContentIterator);
        ElementContentIterator iter_5 = default(ElementContentIterator);
        ElementContentIterator iter_6 = default(ElementContentIterator);
        ElementContentIterator iter_7 = default(ElementContentIterator);
        XPathNavigator var2_cache = null;
        ElementContentIterator iter_8 = default(ElementContentIterator);
        ElementContentIterator iter_9 = default(ElementContentIterator);
        ElementContentIterator iter_10 = default(ElementContentIterator);
        ElementContentIterator iter_11 = default(ElementContentIterator);
        ElementContentIterator iter_12 = default(ElementContentIterator);
        ElementContentIterator iter_13 = default(ElementContentIterator);
        ElementContentIterator iter_14 = default(ElementContentIterator);
        ElementContentIterator iter_15 = default(ElementContentIterator);
        ElementContentIterator iter_16 = default(ElementContentIterator);
        ElementContentIterator iter_17 = default(ElementContentIterator);
        ElementContentIterator iter_18 = default(ElementContentIterator);
        ElementContentIterator iter_19 = default(ElementContentIterator);
        ElementContentIterator iter_20 = default(ElementContentIterator);
        ElementContentIterator iter_21 = default(ElementContentIterator);
        ElementContentIterator iter_22 = default(ElementContentIterator);
        ElementContentIterator iter_23 = default(ElementContentIterator);
        ElementContentIterator iter_24 = default(ElementContentIterator);
        ElementContentIterator iter_25 = default(ElementContentIterator);
        ElementContentIterator iter_26 = default(ElementContentIterator);
        XPathNavigator var3_cache = null;
        ElementContentIterator iter_27 = default(ElementContentIterator);
        ElementContentIterator iter_28 = default(ElementContentIterator);
        ElementContentIterator iter_29 = default(ElementContentIterator);
        ElementContentIterator iter_30 = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        bool found;

        // <Branca>...</Branca>
        output.WriteStartElementLocalName("Branca");
        int ctxpos;

        // Branca is filled only for tipo_impegnativa 'A'; any other type closes the element empty.
        // The value is the first name-45 child of the first name-44 item of a name-43 list under a
        // name-4 root child. Only the first item of each list is examined.
        if (string.Equals(tipo_impegnativa.Value, "A")) {
            output.StartElementContentUnchecked();
            var0_cache = SyncToNavigator(var0_cache, current);
            var0_cache.MoveToRoot();
            iter.Create(var0_cache, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
            found = false;
            while (!found && iter.MoveNext()) {
                iter_0.Create(iter.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(1));
                while (!found && iter_0.MoveNext()) {
                    // ctxpos counts items within the current list and restarts for each list. The
                    // break leaves the list after its first item, so a first item without a
                    // name-45 child moves the search on to the next list, not to the second item.
                    ctxpos = 0;
                    iter_1.Create(iter_0.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(1));
                    while (!found && iter_1.MoveNext()) {
                        ++ctxpos;
                        if (ctxpos > 1)
                            break;   // [1]
                        if (ctxpos == 1) {
                            iter_2.Create(iter_1.Current, runtime.GetAtomizedName(45), runtime.GetAtomizedName(1));
                            if (iter_2.MoveNext())
                                found = true;
                        }
                    }
                }
            }
            // iter_2.Current is read only when found is true, so it is the name-45 child that set
            // the flag.
            output.WriteStringUnchecked(found ? iter_2.Current.Value : "");
        }
        output.WriteEndElement();
        // ----

        // <RicettaInterna>...</RicettaInterna>
        output.WriteStartElementLocalName("RicettaInterna");
        // ----

        output.WriteEndElement();

        // CodEsenzione is built as a fragment so its text can be written below and also passed to
        // WriteNonEsenteAndReddito. Region '150', region '050' and all other regions follow
        // separate rules.
        runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
        // <xsl:choose>...</xsl:choose>
        if (string.Equals(codRegione.Value, "150")) {
            var1_cache = SyncToNavigator(var1_cache, current);
            var1_cache.MoveToRoot();
            iter_3.Create(var1_cache, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
            found = false;
            while (!found && iter_3.MoveNext()) {
                iter_4.Create(iter_3.Current, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
                while (!found && iter_4.MoveNext()) {
                    iter_5.Create(iter_4.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                    while (!found && iter_5.MoveNext()) {
                        iter_6.Create(iter_5.Current, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
                        while (!found && iter_6.MoveNext()) {
                            if (!string.Equals(iter_6.Current.Value, ""))
                                found = true;
                        }
                    }
                }
            }

            // The second walk takes the first name-46 child found in document order. That child is
            // not necessarily the non-empty one that passed the test above.
            if (found) {
                var2_cache = SyncToNavigator(var2_cache, current);
                var2_cache.MoveToRoot();
                iter_7.Create(var2_cache, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                found = false;
                while (!found && iter_7.MoveNext()) {
                    iter_8.Create(iter_7.Current, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
                    while (!found && iter_8.MoveNext()) {
                        iter_9.Create(iter_8.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                        while (!found && iter_9.MoveNext()) {
                            iter_10.Create(iter_9.Current, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
                            if (iter_10.MoveNext())
                                found = true;
                        }
                    }
                }
                // iter_10 is read only when the walk set found, so its value comes from the
                // name-46 child that ended the walk.
                output.WriteStringUnchecked(found ? iter_10.Current.Value : "");
            }
            else {
                iter_11.Create(current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                found = false;
                while (!found && iter_11.MoveNext()) {
                    iter_12.Create(iter_11.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                    while (!found && iter_12.MoveNext()) {
                        if (!string.Equals(iter_12.Current.Value, ""))
                            found = true;
                    }
                }

                if (found) {
                    // Any name-49 child of current above 2 opens this gate. Without one, nothing
                    // is written even when a non-empty name-48 value exists.
                    iter_13.Create(current, runtime.GetAtomizedName(49), runtime.GetAtomizedName(1));
                    found = false;
                    while (!found && iter_13.MoveNext()) {
                        if (XsltConvert.ToDouble(iter_13.Current.Value) > 2d)
                            found = true;
                    }

                    if (found) {
                        iter_14.Create(current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                        found = false;
                        while (!found && iter_14.MoveNext()) {
                            iter_15.Create(iter_14.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                            if (iter_15.MoveNext())
                                found = true;
                        }
                        // Writes the first name-48 child under the first name-47 child of current
                        // that has one.
                        output.WriteStringUnchecked(found ? iter_15.Current.Value : "");
                    }
                }
            }
        }
        else {
            string string_0;
            // Region '050': when the first character of current's name-46 value is '4', that value
            // is used as it is. XPath substring is 1-based, so (1, 1) is the first character.
            // Otherwise, a non-empty 47/48 child of current is used first, then a non-empty 47/50
            // child. With neither, the name-46 value is used anyway. Example: '4A' is written
            // directly, and so is 'B1' when no 47/48 or 47/50 text exists.
            if (string.Equals(codRegione.Value, "050")) {
                iter_16.Create(current, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
                if (string.Equals(XsltFunctions.Substring(iter_16.MoveNext() ? iter_16.Current.Value : "", 1d, 1d), "4")) {
                    iter_17.Create(current, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
                    string_0 = iter_17.MoveNext() ? iter_17.Current.Value : "";
                }
                else {
                    iter_18.Create(current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                    found = false;
                    while (!found && iter_18.MoveNext()) {
                        iter_19.Create(iter_18.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                        while (!found && iter_19.MoveNext()) {
                            if (!string.Equals(iter_19.Current.Value, ""))
                                found = true;
                        }
                    }

                    if (found) {
                        iter_20.Create(current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                        found = false;
                        while (!found && iter_20.MoveNext()) {
                            iter_21.Create(iter_20.Current, runtime.GetAtomizedName(48), runtime.GetAtomizedName(1));
                            if (iter_21.MoveNext())
                                found = true;
                        }
                        string_0 = found ? iter_21.Current.Value : "";
                    }
                    else {
                        iter_22.Create(current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                        found = false;
                        while (!found && iter_22.MoveNext()) {
                            iter_23.Create(iter_22.Current, runtime.GetAtomizedName(50), runtime.GetAtomizedName(1));
                            while (!found && iter_23.MoveNext()) {
                                if (!string.Equals(iter_23.Current.Value, ""))
                                    found = true;
                            }
                        }

                        if (found) {
                            iter_24.Create(current, runtime.GetAtomizedName(47), runtime.GetAtomizedName(1));
                            found = false;
                            while (!found && iter_24.MoveNext()) {
                                iter_25.Create(iter_24.Current, runtime.GetAtomizedName(50), runtime.GetAtomizedName(1));
                                if (iter_25.MoveNext())
                                    found = true;
                            }
                            string_0 = found ? iter_25.Current.Value : "";
                        }
                        else {
                            // The last fallback reuses current's name-46 value, which in this
                            // branch does not start with '4' and may be empty.
                            iter_26.Create(current, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
                            string_0 = iter_26.MoveNext() ? iter_26.Current.Value : "";
                        }
                    }
                }
            }
            else {
                // Every other region takes the first name-46 value on path 4, 0, 2 without testing
                // it for emptiness; the result is empty when there is none.
                var3_cache = SyncToNavigator(var3_cache, current);
                var3_cache.MoveToRoot();
                iter_27.Create(var3_cache, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                found = false;
                while (!found && iter_27.MoveNext()) {
                    iter_28.Create(iter_27.Current, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
                    while (!found && iter_28.MoveNext()) {
                        iter_29.Create(iter_28.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                        while (!found && iter_29.MoveNext()) {
                            iter_30.Create(iter_29.Current, runtime.GetAtomizedName(46), runtime.GetAtomizedName(1));
                            if (iter_30.MoveNext())
                                found = true;
                        }
                    }
                }
                string_0 = found ? iter_30.Current.Value : "";
            }
            output.WriteStringUnchecked(string_0);
        }
        // ----

        XPathNavigator codEsenzione = runtime.EndRtfConstruction(out output);
        // <CodEsenzione>...</CodEsenzione>
        output.WriteStartElementLocalName("CodEsenzione");
        output.StartElementContentUnchecked();
        // EndRtfConstruction has already restored output to the element writer, so CodEsenzione
        // goes to the real output with the fragment's text.
        output.WriteStringUnchecked(codEsenzione.Value);
        output.WriteEndElement();
        // ----

        WriteNonEsenteAndReddito(runtime, current, codEsenzione, testata_2, referring_doctor_contratto, codRegione, io_id_paziente, motivo, codice_pacc, tipo_indirizzo, tipo_impegnativa);
    }


    /// <summary>
    /// Writes NonEsente and an empty Reddito. It then computes four values for
    /// WriteCodDiagnosiStampa: marca_non_esente, a true/false flag from the items' name-54
    /// children, opzione_icd9 and the diagnosi text. Of these, only marca_non_esente affects the
    /// output written here.
    /// </summary>
    private static void WriteNonEsenteAndReddito(XmlQueryRuntime runtime, 
        XPathNavigator current, 
        XPathNavigator codEsenzione, 
        XPathNavigator testata_2, 
        XPathNavigator referring_doctor_contratto, 
        XPathNavigator codRegione, 
        XPathNavigator io_id_paziente, 
        XPathNavigator motivo, 
        XPathNavigator codice_pacc, 
        XPathNavigator tipo_indirizzo, 
        XPathNavigator tipo_impegnativa
    ) {
        ElementContentIterator iter = default(ElementContentIterator);
        ElementContentIterator iter_0 = default(ElementContentIterator);
        XPathNavigator var2_cache = null;
        ElementContentIterator iter_1 = default(ElementContentIterator);
        ElementContentIterator iter_2 = default(ElementContentIterator);
        ElementContentIterator iter_3 = default(ElementContentIterator);
        ElementContentIterator iter_4 = default(ElementContentIterator);
        XPathNavigator var3_cache = null;
        ElementContentIterator iter_5 = default(ElementContentIterator);
        ElementContentIterator iter_6 = default(ElementContentIterator);
        ElementContentIterator iter_7 = default(ElementContentIterator);
        XPathNavigator var4_cache = null;
        ElementContentIterator iter_8 = default(ElementContentIterator);
        ElementContentIterator iter_9 = default(ElementContentIterator);
        ElementContentIterator iter_10 = default(ElementContentIterator);
        ElementContentIterator iter_11 = default(ElementContentIterator);
        ElementContentIterator iter_12 = default(ElementContentIterator);
        ElementContentIterator iter_13 = default(ElementContentIterator);
        ElementContentIterator iter_14 = default(ElementContentIterator);
        ElementContentIterator iter_15 = default(ElementContentIterator);
        ElementContentIterator iter_16 = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        bool found;
        int ctxpos;

        // <xsl:variable name="marca_non_esente">...</xsl:variable>
        string var0_seq_content;
        // In region '150', a non-empty exemption code forces marca_non_esente to 'false', whatever
        // current's name-51 child holds. Otherwise that child's text is used, or an empty string
        // when there is none.
        if (string.Equals(codRegione.Value, "150") && !string.Equals(codEsenzione.Value, "")) {
            var0_seq_content = "false";
        }
        else {
            iter.Create(current, runtime.GetAtomizedName(51), runtime.GetAtomizedName(1));
            var0_seq_content = iter.MoveNext() ? iter.Current.Value : "";
        }

        // marca_non_esente is wrapped as a text fragment so it can be tested here and also passed
        // down the chain.
        XPathNavigator marca_non_esente = runtime.TextRtfConstruction(var0_seq_content, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
        // <NonEsente>...</NonEsente>
        output.WriteStartElementLocalName("NonEsente");
        // Only the exact text 'true' gives '1'. 'false', empty or any other text leaves NonEsente
        // empty; '0' is never written.
        if (string.Equals(marca_non_esente.Value, "true")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("1");
        }
        // ----

        output.WriteEndElement();
        // ----

        // <Reddito>...</Reddito>
        output.WriteStartElementLocalName("Reddito");
        // ----

        output.WriteEndElement();
        // <xsl:variable name="marca_r">...</xsl:variable>
        var2_cache = SyncToNavigator(var2_cache, current);
        // The flag is true when the first name-53 item of some name-52 list under the root has a
        // name-54 child whose text is exactly 'true'. Failing that, the second item of each list
        // is checked the same way; later items are never examined. Example: first item 'false' and
        // second item 'true' gives 'true'.
        var2_cache.MoveToRoot();
        iter_0.Create(var2_cache, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
        found = false;
        while (!found && iter_0.MoveNext()) {
            iter_1.Create(iter_0.Current, runtime.GetAtomizedName(52), runtime.GetAtomizedName(1));
            while (!found && iter_1.MoveNext()) {
                // ctxpos restarts for every list, so item positions are counted within each list,
                // not across the whole document.
                ctxpos = 0;
                iter_2.Create(iter_1.Current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(1));
                while (!found && iter_2.MoveNext()) {
                    ++ctxpos;
                    if (ctxpos > 1)
                        break;   // [1]
                    if (ctxpos == 1) {
                        iter_3.Create(iter_2.Current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(1));
                        while (!found && iter_3.MoveNext()) {
                            if (string.Equals(iter_3.Current.Value, "true"))
                                found = true;
                        }
                    }
                }
            }
        }

        // found is false whenever this pass runs, so it needs no reset. A list with only one item
        // contributes nothing to this pass.
        if (!found) {
            var3_cache = SyncToNavigator(var3_cache, current);
            var3_cache.MoveToRoot();
            iter_4.Create(var3_cache, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
            while (!found && iter_4.MoveNext()) {
                iter_5.Create(iter_4.Current, runtime.GetAtomizedName(52), runtime.GetAtomizedName(1));
                while (!found && iter_5.MoveNext()) {
                    ctxpos = 0;
                    iter_6.Create(iter_5.Current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(1));
                    while (!found && iter_6.MoveNext()) {
                        ++ctxpos;
                        if (ctxpos > 2)
                            break;   // [2]
                        if (ctxpos == 2) {
                            iter_7.Create(iter_6.Current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(1));
                            while (!found && iter_7.MoveNext()) {
                                if (string.Equals(iter_7.Current.Value, "true"))
                                    found = true;
                            }
                        }
                    }
                }
            }
        }

        // The flag is wrapped as 'true' or 'false' text and reaches WriteCodDiagnosiStampa as its
        // farmaci_lista_56 parameter.
        string var1_seq_content = found ? "true" : "false";
        XPathNavigator var7_rtf = runtime.TextRtfConstruction(var1_seq_content, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");

        // opzione_icd9 is the first name-55 value on path 4, 0, 2, or an empty string when there
        // is none.
        var4_cache = SyncToNavigator(var4_cache, current);
        var4_cache.MoveToRoot();
        iter_8.Create(var4_cache, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
        found = false;
        while (!found && iter_8.MoveNext()) {
            iter_9.Create(iter_8.Current, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
            while (!found && iter_9.MoveNext()) {
                iter_10.Create(iter_9.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                while (!found && iter_10.MoveNext()) {
                    iter_11.Create(iter_10.Current, runtime.GetAtomizedName(55), runtime.GetAtomizedName(1));
                    if (iter_11.MoveNext())
                        found = true;
                }
            }
        }
        string var2_seq_content = found ? iter_11.Current.Value : "";
        XPathNavigator opzione_icd9 = runtime.TextRtfConstruction(var2_seq_content, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");

        // diagnosi stays empty when tipo_impegnativa is 'F'. Otherwise there are three cases. With
        // motivo non-empty and a non-empty name-56 child of current, it is motivo, ' - ', then the
        // first name-56 text. With only motivo, it is motivo alone. With only a non-empty name-56
        // child, it is that first name-56 text. Example: motivo 'M' and note 'N' give 'M - N'.
        runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
        // <xsl:choose>...</xsl:choose>
        if (!string.Equals(tipo_impegnativa.Value, "F")) {
            // written records whether the combined form was produced, so the fallbacks below run
            // only when it was not.
            bool written = false;
            if (!string.Equals(motivo.Value, "")) {
                iter_12.Create(current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(1));
                found = false;
                while (!found && iter_12.MoveNext()) {
                    if (!string.Equals(iter_12.Current.Value, ""))
                        found = true;
                }

                if (found) {
                    string string_0 = motivo.Value;
                    string string_1 = " - ";
                    iter_13.Create(current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(1));
                    output.WriteStringUnchecked(string.Concat(string_0, string_1, iter_13.MoveNext() ? iter_13.Current.Value : ""));
                    written = true;
                }
            }

            if (!written) {
                // motivo alone is used when no name-56 child of current has text.
                if (!string.Equals(motivo.Value, ""))
                    output.WriteStringUnchecked(motivo.Value);
                else {
                    iter_14.Create(current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(1));
                    found = false;
                    while (!found && iter_14.MoveNext()) {
                        if (!string.Equals(iter_14.Current.Value, ""))
                            found = true;
                    }

                    if (found) {
                        iter_15.Create(current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(1));
                        output.WriteStringUnchecked(iter_15.MoveNext() ? iter_15.Current.Value : "");
                    }
                }
            }
        }

        XPathNavigator diagnosi = runtime.EndRtfConstruction(out output);
        // Current's first name-57 value is wrapped and passed in the slot WriteCodDiagnosiStampa
        // calls marca_r. The name-54 flag arrives there as farmaci_lista_56.
        iter_16.Create(current, runtime.GetAtomizedName(57), runtime.GetAtomizedName(1));
        WriteCodDiagnosiStampa(runtime, current, var7_rtf, opzione_icd9, diagnosi, runtime.TextRtfConstruction(iter_16.MoveNext() ? iter_16.Current.Value : "", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl"), marca_non_esente, tipo_impegnativa, tipo_indirizzo, codice_pacc, motivo, io_id_paziente, codRegione, referring_doctor_contratto, testata_2, codEsenzione);
    }


    /// <summary>
    /// Checks whether either of the first two items carries a name-58 code starting with 'J01'.
    /// That result is combined with the incoming farmaci_lista_56 flag into farmaci_j. For region
    /// '150' only, CodDiagnosiStampa is then written, chosen by opzione_icd9. Both flags go on to
    /// WriteDiagnosisAndVisit, with farmaci_j arriving as its farmaci_stampa_icd9.
    /// </summary>
    private static void WriteCodDiagnosiStampa(XmlQueryRuntime runtime, 
        XPathNavigator current, 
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
        XPathNavigator codEsenzione
    ) {
        ElementContentIterator iter = default(ElementContentIterator);
        XPathNavigator var0_cache = null;
        ElementContentIterator iter_0 = default(ElementContentIterator);
        ElementContentIterator iter_1 = default(ElementContentIterator);
        ElementContentIterator iter_2 = default(ElementContentIterator);
        XPathNavigator var1_cache = null;
        ElementContentIterator iter_3 = default(ElementContentIterator);
        ElementContentIterator iter_4 = default(ElementContentIterator);
        ElementContentIterator iter_5 = default(ElementContentIterator);
        ElementContentIterator iter_6 = default(ElementContentIterator);
        XPathNavigator var2_cache = null;
        ElementContentIterator iter_7 = default(ElementContentIterator);
        ElementContentIterator iter_8 = default(ElementContentIterator);
        ElementContentIterator iter_9 = default(ElementContentIterator);
        ElementContentIterator iter_10 = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        bool found;
        int ctxpos;

        // First pass: the name-58 child of the first item of the first name-52 list whose first
        // item has one. Lists whose first item lacks it are skipped.
        var0_cache = SyncToNavigator(var0_cache, current);
        var0_cache.MoveToRoot();
        iter.Create(var0_cache, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
        found = false;
        while (!found && iter.MoveNext()) {
            iter_0.Create(iter.Current, runtime.GetAtomizedName(52), runtime.GetAtomizedName(1));
            while (!found && iter_0.MoveNext()) {
                ctxpos = 0;
                iter_1.Create(iter_0.Current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(1));
                while (!found && iter_1.MoveNext()) {
                    ++ctxpos;
                    if (ctxpos > 1)
                        break;   // [1]
                    if (ctxpos == 1) {
                        iter_2.Create(iter_1.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(1));
                        if (iter_2.MoveNext())
                            found = true;
                    }
                }
            }
        }
        string var0_seq_content = found ? iter_2.Current.Value : "";

        // XPath substring(value, 1, 3) takes the first three characters, so 'J01X' matches while
        // 'J02' or an empty value do not. A value shorter than three characters yields fewer
        // characters and fails.
        bool farmacoJ01 = string.Equals(XsltFunctions.Substring(var0_seq_content, 1d, 3d), "J01");   // [1]
        // The second item is checked only when the first gave no match, the same scheme as the
        // name-54 flag. A matching code in either of the first two items sets the flag.
        if (!farmacoJ01) {
            var1_cache = SyncToNavigator(var1_cache, current);
            var1_cache.MoveToRoot();
            iter_3.Create(var1_cache, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
            found = false;
            while (!found && iter_3.MoveNext()) {
                iter_4.Create(iter_3.Current, runtime.GetAtomizedName(52), runtime.GetAtomizedName(1));
                while (!found && iter_4.MoveNext()) {
                    ctxpos = 0;
                    iter_5.Create(iter_4.Current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(1));
                    while (!found && iter_5.MoveNext()) {
                        ++ctxpos;
                        if (ctxpos > 2)
                            break;   // [2]
                        if (ctxpos == 2) {
                            iter_6.Create(iter_5.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(1));
                            if (iter_6.MoveNext())
                                found = true;
                        }
                    }
                }
            }
            string var2_seq_content = found ? iter_6.Current.Value : "";
            farmacoJ01 = string.Equals(XsltFunctions.Substring(var2_seq_content, 1d, 3d), "J01");   // [2]
        }

        // Wrapped as 'true' or 'false' text. It is compared as a string for farmaci_j just below
        // and passed on as farmaci_lista_antibiotici.
        XPathNavigator farmaci_lista_antibiotici = runtime.TextRtfConstruction(farmacoJ01 ? "true" : "false", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
        // <xsl:variable name="farmaci_j">...</xsl:variable>
        string var1_seq_content;
        // farmaci_j is 'true' when either flag is exactly 'true'; any other text counts as false.
        if (string.Equals(farmaci_lista_56.Value, "true") || string.Equals(farmaci_lista_antibiotici.Value, "true")) {
            var1_seq_content = "true";
        }
        else {
            var1_seq_content = "false";
        }

        XPathNavigator farmaci_j = runtime.TextRtfConstruction(var1_seq_content, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
        // ----
        // <xsl:if test="$codRegione = '150'">
        if (string.Equals(codRegione.Value, "150")) {
            // <xsl:if test="$opzione_icd9 = '5' or $opzione_icd9 = '6' or $opzione_icd9 = '7' or $opzione_icd9 = '8' or $opzione_icd9 = '9' or $opzione_icd9 = '10' or $opzione_icd9 = '11' or $opzione_icd9 = '12'">
            if (string.Equals(opzione_icd9.Value, "5") || string.Equals(opzione_icd9.Value, "6") || string.Equals(opzione_icd9.Value, "7") || string.Equals(opzione_icd9.Value, "8") || string.Equals(opzione_icd9.Value, "9") || string.Equals(opzione_icd9.Value, "10") || string.Equals(opzione_icd9.Value, "11") || string.Equals(opzione_icd9.Value, "12")) {
                // <CodDiagnosiStampa>...</CodDiagnosiStampa>
                output.WriteStartElementLocalName("CodDiagnosiStampa");
                // CodDiagnosiStampa exists only for region '150' with opzione_icd9 from '5' to
                // '12'; in every other case the element is left out, not written empty. '5' reads
                // path 4, 59, 60, 61 and '6' reads path 4, 59, 60, 62. '7' and '8' read those same
                // paths only when farmaci_j is 'true', and are empty otherwise. '9' to '12' write
                // '-'. Example: '8' with farmaci_j 'false' gives an empty element; '11' gives '-'.
                output.StartElementContentUnchecked();
                string string_0;
                if (string.Equals(opzione_icd9.Value, "5")) {
                    // The branches share this cache and these iterators. Exactly one branch runs,
                    // and each branch resets found itself.
                    var2_cache = SyncToNavigator(var2_cache, current);
                    var2_cache.MoveToRoot();
                    iter_7.Create(var2_cache, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                    found = false;
                    while (!found && iter_7.MoveNext()) {
                        iter_8.Create(iter_7.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(1));
                        while (!found && iter_8.MoveNext()) {
                            iter_9.Create(iter_8.Current, runtime.GetAtomizedName(60), runtime.GetAtomizedName(1));
                            while (!found && iter_9.MoveNext()) {
                                iter_10.Create(iter_9.Current, runtime.GetAtomizedName(61), runtime.GetAtomizedName(1));
                                if (iter_10.MoveNext())
                                    found = true;
                            }
                        }
                    }
                    // First matching value in document order, or empty when the path has no such
                    // node.
                    string_0 = found ? iter_10.Current.Value : "";
                }
                // <xsl:when test="$opzione_icd9 = '6'">
                else if (string.Equals(opzione_icd9.Value, "6")) {
                    var2_cache = SyncToNavigator(var2_cache, current);
                    var2_cache.MoveToRoot();
                    iter_7.Create(var2_cache, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                    found = false;
                    while (!found && iter_7.MoveNext()) {
                        iter_8.Create(iter_7.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(1));
                        while (!found && iter_8.MoveNext()) {
                            iter_9.Create(iter_8.Current, runtime.GetAtomizedName(60), runtime.GetAtomizedName(1));
                            while (!found && iter_9.MoveNext()) {
                                iter_10.Create(iter_9.Current, runtime.GetAtomizedName(62), runtime.GetAtomizedName(1));
                                if (iter_10.MoveNext())
                                    found = true;
                            }
                        }
                    }
                    string_0 = found ? iter_10.Current.Value : "";
                }
                // <xsl:when test="$opzione_icd9 = '7' and $farmaci_j = 'true'">
                else if (string.Equals(opzione_icd9.Value, "7") && string.Equals(farmaci_j.Value, "true")) {
                    var2_cache = SyncToNavigator(var2_cache, current);
                    var2_cache.MoveToRoot();
                    iter_7.Create(var2_cache, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                    found = false;
                    while (!found && iter_7.MoveNext()) {
                        iter_8.Create(iter_7.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(1));
                        while (!found && iter_8.MoveNext()) {
                            iter_9.Create(iter_8.Current, runtime.GetAtomizedName(60), runtime.GetAtomizedName(1));
                            while (!found && iter_9.MoveNext()) {
                                iter_10.Create(iter_9.Current, runtime.GetAtomizedName(61), runtime.GetAtomizedName(1));
                                if (iter_10.MoveNext())
                                    found = true;
                            }
                        }
                    }
                    string_0 = found ? iter_10.Current.Value : "";
                }
                // <xsl:when test="$opzione_icd9 = '7' and $farmaci_j != 'true'">
                else if (string.Equals(opzione_icd9.Value, "7") && !string.Equals(farmaci_j.Value, "true")) {
                    string_0 = "";
                }
                // <xsl:when test="$opzione_icd9 = '8' and $farmaci_j = 'true'">
                else if (string.Equals(opzione_icd9.Value, "8") && string.Equals(farmaci_j.Value, "true")) {
                    var2_cache = SyncToNavigator(var2_cache, current);
                    var2_cache.MoveToRoot();
                    iter_7.Create(var2_cache, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                    found = false;
                    while (!found && iter_7.MoveNext()) {
                        iter_8.Create(iter_7.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(1));
                        while (!found && iter_8.MoveNext()) {
                            iter_9.Create(iter_8.Current, runtime.GetAtomizedName(60), runtime.GetAtomizedName(1));
                            while (!found && iter_9.MoveNext()) {
                                iter_10.Create(iter_9.Current, runtime.GetAtomizedName(62), runtime.GetAtomizedName(1));
                                if (iter_10.MoveNext())
                                    found = true;
                            }
                        }
                    }
                    string_0 = found ? iter_10.Current.Value : "";
                }
                // <xsl:when test="$opzione_icd9 = '8' and $farmaci_j != 'true'">
                else if (string.Equals(opzione_icd9.Value, "8") && !string.Equals(farmaci_j.Value, "true")) {
                    string_0 = "";
                }
                // <xsl:otherwise>
                else {
                    // '-'
                    string_0 = "-";
                }

                output.WriteStringUnchecked(string_0);
                // ----
                output.WriteEndElement();
            }
        }
        // ----
        WriteDiagnosisAndVisit(runtime, current, farmaci_j, farmaci_lista_antibiotici, codEsenzione, testata_2, referring_doctor_contratto, codRegione, io_id_paziente, motivo, codice_pacc, tipo_indirizzo, tipo_impegnativa, marca_non_esente, marca_r, diagnosi, opzione_icd9, farmaci_lista_56);
    }

    /// <summary>
    /// Writes CodDiagnosi, DescrizioneDiagnosi, DataCompilazione, TipoVisita and DispReg. It then
    /// passes every argument unchanged to WriteProvAndAslAssistito. Its farmaci_stampa_icd9
    /// parameter is the farmaci_j flag built in WriteCodDiagnosiStampa.
    /// </summary>
    private static void WriteDiagnosisAndVisit(XmlQueryRuntime runtime, 
        XPathNavigator current, 
        XPathNavigator farmaci_stampa_icd9, 
        XPathNavigator farmaci_lista_antibiotici, 
        XPathNavigator codEsenzione, 
        XPathNavigator testata_2, 
        XPathNavigator referring_doctor_contratto, 
        XPathNavigator codRegione, 
        XPathNavigator io_id_paziente, 
        XPathNavigator motivo, 
        XPathNavigator codice_pacc, 
        XPathNavigator tipo_indirizzo, 
        XPathNavigator tipo_impegnativa, 
        XPathNavigator marca_non_esente, 
        XPathNavigator marca_r, 
        XPathNavigator diagnosi, 
        XPathNavigator opzione_icd9, 
        XPathNavigator farmaci_lista_56
    ) {
        XmlQueryOutput output = runtime.Output;
        // The first problem's ICD-9 code and text, wanted when the prescription is not F or one of its
        // drugs needs the diagnosis printed ($farmaci_stampa_icd9).
        bool icd9 = !string.Equals(tipo_impegnativa.Value, "F") || string.Equals(farmaci_stampa_icd9.Value, "true");
        // <CodDiagnosi>...</CodDiagnosi>
        output.WriteStartElementLocalName("CodDiagnosi");
        output.StartElementContentUnchecked();
        // The code is the first value on path 4, 59, 60, 61, the same path that option '5' uses
        // for CodDiagnosiStampa. When icd9 is false, the element is written empty.
        output.WriteStringUnchecked(icd9 ? FirstValueOnPath(runtime, current, 4, 59, 60, 61) : "");
        output.WriteEndElement();
        // <DescrizioneDiagnosi>...</DescrizioneDiagnosi>
        output.WriteStartElementLocalName("DescrizioneDiagnosi");
        output.StartElementContentUnchecked();
        // Precedence: the diagnosi text built from motivo wins whenever it is non-empty, even when
        // icd9 is false. Otherwise the value on path 4, 59, 60, 62 is used when icd9 holds, and an
        // empty string when it does not.
        output.WriteStringUnchecked(!string.Equals(diagnosi.Value, "") ? diagnosi.Value : icd9 ? FirstValueOnPath(runtime, current, 4, 59, 60, 62) : "");
        output.WriteEndElement();
        // <DataCompilazione>...</DataCompilazione>
        output.WriteStartElementLocalName("DataCompilazione");
        output.StartElementContentUnchecked();
        // Joins the name-63 and name-64 values under path 4, 12 with a space, then normalize-space
        // trims and collapses the result. A missing part leaves no stray space, and two missing
        // parts give an empty string. Example: 'a' and 'b' give 'a b'; 'a' and '' give 'a'.
        output.WriteStringUnchecked(XsltFunctions.NormalizeSpace(string.Concat(FirstValueOnPath(runtime, current, 4, 12, 63), " ", FirstValueOnPath(runtime, current, 4, 12, 64))));
        output.WriteEndElement();
        // <TipoVisita>...</TipoVisita>
        output.WriteStartElementLocalName("TipoVisita");
        output.StartElementContentUnchecked();
        // TipoVisita and DispReg use a three-argument FirstChildValue overload. It is distinct
        // from the one that takes list, item and value names for the prescription items.
        output.WriteStringUnchecked(FirstChildValue(runtime, current, 65));
        output.WriteEndElement();
        // <DispReg>...</DispReg>
        output.WriteStartElementLocalName("DispReg");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(FirstChildValue(runtime, current, 66));
        output.WriteEndElement();
        // ----
        WriteProvAndAslAssistito(runtime, current, farmaci_stampa_icd9, farmaci_lista_antibiotici, codEsenzione, testata_2, referring_doctor_contratto, codRegione, io_id_paziente, motivo, codice_pacc, tipo_indirizzo, tipo_impegnativa, marca_non_esente, marca_r, diagnosi, opzione_icd9, farmaci_lista_56);
    }
}
