/*
 * Builds one entry element with a substanceAdministration body for each prescription under the
 * context node, and writes it to the runtime's output. Before the main loop it gathers note values
 * from the context node's groups into a single RTF. For each prescription it then derives text
 * RTFs (index, reference, code, display name, class, equivalence group, repeat number, note code,
 * exemption and detail) by walking the prescription, its grandparent and its document root. These
 * values feed the elements written here and are then handed, together with the parameters, to
 * WriteDrugEntryRelationships. A shared set of iterators and navigators is re-created before each
 * use, so nested walks must each use a different one.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
    /// <summary>
    /// Apart from runtime and contextNode, only tipo_di_prescrizione, nota_cuf_1, CodDiagnosi and
    /// DescrizioneDiagnosi are read directly here; the other parameters are not used here and are
    /// handed to WriteDrugEntryRelationships at the end of each iteration.
    /// </summary>
    private static void WriteDrugEntriesBody(XmlQueryRuntime runtime, XPathNavigator contextNode, XPathNavigator nota_cuf_1, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator oscurata, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator is_trasporto, XPathNavigator piano_AIFA, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione) {
        // Base URI attached to every RTF built in this method.
        const string sourceUri = "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl";
        // CreateOrReuse allocates these sequences on first use and clears them on later calls, so
        // each one holds only the nodes added since its latest CreateOrReuse.
        XmlQueryNodeSequence noteSequence = null;
        XmlQueryNodeSequence descriptionSequence = null;
        XmlQueryNodeSequence formattedNoteSequence = null;
        // Reusable navigators, each re-pointed at a node through SyncToNavigator right before use,
        // so their earlier position never matters.
        XPathNavigator rootNavigator = null;
        XPathNavigator attributeNavigator = null;
        XPathNavigator ancestorNavigator = null;
        XPathNavigator matchNavigator = null;
        // Struct iterators shared across the method. Create resets one to a new parent and child
        // name, so an iterator can be reused in sequence but never inside a loop it is already
        // driving. groupIterator, for example, serves the note pass, the class search and all
        // three grandparent lookups.
        ElementContentIterator groupIterator = default(ElementContentIterator);
        ElementContentIterator entryIterator = default(ElementContentIterator);
        ElementContentIterator noteIterator = default(ElementContentIterator);
        ElementContentIterator sectionIterator = default(ElementContentIterator);
        ElementContentIterator classIterator = default(ElementContentIterator);
        ElementContentIterator detailIterator = default(ElementContentIterator);
        ElementContentIterator itemIterator = default(ElementContentIterator);
        ElementContentIterator valueIterator = default(ElementContentIterator);
        ElementContentIterator fieldIterator = default(ElementContentIterator);
        ElementContentIterator prescriptionGroupIterator = default(ElementContentIterator);
        ElementContentIterator prescriptionIterator = default(ElementContentIterator);

        // Each StartRtfConstruction replaces output with an RTF writer. The matching
        // EndRtfConstruction returns the built fragment and hands back the previous writer, so
        // elements written outside an RTF pair go to the real output.
        XmlQueryOutput output = runtime.Output;
        runtime.StartRtfConstruction(sourceUri, out output);
        // First pass: every child at name index 123 of each entry (index 8) of each group (index
        // 7) under the context node is cloned in document order. ReplaceString is then run on the
        // whole sequence with "/" and "" inside one RTF. The result, joinedNotes, is used only as
        // the note of the second prescription.
        noteSequence = XmlQueryNodeSequence.CreateOrReuse(noteSequence);
        groupIterator.Create(contextNode, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
        while (groupIterator.MoveNext()) {
            entryIterator.Create(groupIterator.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
            while (entryIterator.MoveNext()) {
                noteIterator.Create(entryIterator.Current, runtime.GetAtomizedName(123), runtime.GetAtomizedName(1));
                while (noteIterator.MoveNext()) {
                    noteSequence.AddClone(noteIterator.Current);
                }
            }
        }
        ReplaceString(runtime, noteSequence, "/", "");
        // joinedNotes stays fixed for the whole main loop; it is computed once, not per
        // prescription.
        XPathNavigator joinedNotes = runtime.EndRtfConstruction(out output);

        // counter numbers prescriptions 1, 2, 3 and so on across all groups at index 25, not per
        // group, so references and the note choice depend on overall document order.
        int counter = 0;
        // Main loop: each child at index 26 of each child at index 25 of the context node is one
        // prescription and yields exactly one entry element.
        prescriptionGroupIterator.Create(contextNode, runtime.GetAtomizedName(25), runtime.GetAtomizedName(1));
        while (prescriptionGroupIterator.MoveNext()) {
            prescriptionIterator.Create(prescriptionGroupIterator.Current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(1));
            while (prescriptionIterator.MoveNext()) {
                // The prescription is captured once because fieldIterator and the navigators are
                // re-pointed many times below.
                XPathNavigator prescription = prescriptionIterator.Current;
                counter++;
                // Going through a double reproduces XPath number formatting: 1 becomes "1", giving
                // "prest_1" here and "nota_1" later.
                XPathNavigator indexText = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(counter)), sourceUri);
                XPathNavigator referenceText = runtime.TextRtfConstruction(string.Concat("prest_", indexText.Value), sourceUri);

                // codeText is the first child at index 79, or "" when there is none; it later
                // decides whether the code element is written at all.
                fieldIterator.Create(prescription, runtime.GetAtomizedName(79), runtime.GetAtomizedName(1));
                XPathNavigator codeText = runtime.TextRtfConstruction(!fieldIterator.MoveNext() ? "" : fieldIterator.Current.Value, sourceUri);

                // All children at index 80 go through FilterPrintable in one RTF. The result is
                // only the display-name fallback; descriptionText below keeps the raw first child
                // instead.
                runtime.StartRtfConstruction(sourceUri, out output);
                descriptionSequence = XmlQueryNodeSequence.CreateOrReuse(descriptionSequence);
                fieldIterator.Create(prescription, runtime.GetAtomizedName(80), runtime.GetAtomizedName(1));
                while (fieldIterator.MoveNext()) {
                    descriptionSequence.AddClone(fieldIterator.Current);
                }
                FilterPrintable(runtime, descriptionSequence);
                XPathNavigator formattedDescription = runtime.EndRtfConstruction(out output);

                // Three fixed codes take precedence over the description, in this order. Each pass
                // scans every child at index 79, not just the first, and a later pass runs only if
                // the earlier ones matched nothing. Example: children "984144384" and "983790294"
                // give the first literal, because the first pass already matches.
                string displayName = null;
                fieldIterator.Create(prescription, runtime.GetAtomizedName(79), runtime.GetAtomizedName(1));
                while (displayName == null && fieldIterator.MoveNext()) {
                    if (string.Equals(fieldIterator.Current.Value, "983790294")) {
                        displayName = "ESECUZIONE TAMPONE RAPIDO RICONOSCIUTO UE PER COVID-19 A STUDENTI DI SCUOLE SECONDARIE DI I E II GRADO SU PRESCRIZIONE PLS O MMG (A CARICO SSN)";
                    }
                }
                if (displayName == null) {
                    fieldIterator.Create(prescription, runtime.GetAtomizedName(79), runtime.GetAtomizedName(1));
                    while (displayName == null && fieldIterator.MoveNext()) {
                        if (string.Equals(fieldIterator.Current.Value, "984144384")) {
                            displayName = "TAMPONE RAPIDO UE*COVID19 STUDENTI PRIMARIE E SECOND I II SU PRESCRIZIONE PLS O MMG (A CARICO SSN)";
                        }
                    }
                }
                if (displayName == null) {
                    fieldIterator.Create(prescription, runtime.GetAtomizedName(79), runtime.GetAtomizedName(1));
                    while (displayName == null && fieldIterator.MoveNext()) {
                        if (string.Equals(fieldIterator.Current.Value, "983800602")) {
                            displayName = "ESECUZIONE TAMPONE RAPIDO RICONOSCIUTO UE PER COVID-19 A STUDENTI DI SCUOLE PRIMARIE SU PRESCRIZIONE PLS O MMG (A CARICO SSN)";
                        }
                    }
                }
                // With no fixed-code match the display name is the filtered description, which can
                // be "" when the prescription has no child at index 80.
                if (displayName == null) {
                    displayName = formattedDescription.Value;
                }
                XPathNavigator displayNameText = runtime.TextRtfConstruction(displayName, sourceUri);

                fieldIterator.Create(prescription, runtime.GetAtomizedName(80), runtime.GetAtomizedName(1));
                // descriptionText is the raw first child at index 80, used for the registered-mark
                // test. atcText is the first child at index 124, or "".
                XPathNavigator descriptionText = runtime.TextRtfConstruction(!fieldIterator.MoveNext() ? "" : fieldIterator.Current.Value, sourceUri);
                fieldIterator.Create(prescription, runtime.GetAtomizedName(124), runtime.GetAtomizedName(1));
                XPathNavigator atcText = runtime.TextRtfConstruction(!fieldIterator.MoveNext() ? "" : fieldIterator.Current.Value, sourceUri);
                // registeredBrandText is "si" only when tipo_di_prescrizione is exactly
                // "prescrizione_farmaceutica" and the raw description contains the character ®;
                // otherwise it is "".
                XPathNavigator registeredBrandText = runtime.TextRtfConstruction(!string.Equals(tipo_di_prescrizione.Value, "prescrizione_farmaceutica") ? "" : !XsltFunctions.Contains(descriptionText.Value, "®") ? "" : "si", sourceUri);

                string aifaClass;
                // For a "si" prescription the class is looked up from the root of the navigator
                // that SyncToNavigator returns for the prescription, not from the prescription
                // itself. As a result, all "si" prescriptions of one document get the same class.
                if (string.Equals(registeredBrandText.Value, "si")) {
                    rootNavigator = SyncToNavigator(rootNavigator, prescription);
                    rootNavigator.MoveToRoot();
                    bool hasClass = false;
                    bool hasEmptyClass = false;
                    string firstClass = "";
                    // First pass: along sections (71), groups (7) and entries (8) in document
                    // order, it finds the first entry that has a class child (index 15) and keeps
                    // that child's value. All loops stop as soon as one is found.
                    sectionIterator.Create(rootNavigator, runtime.GetAtomizedName(71), runtime.GetAtomizedName(1));
                    while (!hasClass && sectionIterator.MoveNext()) {
                        groupIterator.Create(sectionIterator.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                        while (!hasClass && groupIterator.MoveNext()) {
                            entryIterator.Create(groupIterator.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
                            while (!hasClass && entryIterator.MoveNext()) {
                                classIterator.Create(entryIterator.Current, runtime.GetAtomizedName(15), runtime.GetAtomizedName(1));
                                // Only the first class child of each entry is checked here; an
                                // existing but empty class child still sets hasClass.
                                if (classIterator.MoveNext()) {
                                    hasClass = true;
                                    firstClass = classIterator.Current.Value;
                                }
                            }
                        }
                    }
                    if (hasClass) {
                        // Second pass, run only when a class exists: it scans every class child in
                        // every entry, not only the first, and stops at the first empty one.
                        sectionIterator.Create(rootNavigator, runtime.GetAtomizedName(71), runtime.GetAtomizedName(1));
                        while (!hasEmptyClass && sectionIterator.MoveNext()) {
                            groupIterator.Create(sectionIterator.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                            while (!hasEmptyClass && groupIterator.MoveNext()) {
                                entryIterator.Create(groupIterator.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
                                while (!hasEmptyClass && entryIterator.MoveNext()) {
                                    classIterator.Create(entryIterator.Current, runtime.GetAtomizedName(15), runtime.GetAtomizedName(1));
                                    // The loop condition stops at the first true value, so
                                    // hasEmptyClass ends true exactly when some class value is "".
                                    while (!hasEmptyClass && classIterator.MoveNext()) {
                                        hasEmptyClass = string.Equals(classIterator.Current.Value, "");
                                    }
                                }
                            }
                        }
                    }
                    // The result is the first character of the first class when no class is empty,
                    // otherwise "4". Example: classes "A1" and "H" give "A". "A1" plus an empty
                    // class, or no class at all, gives "4". A non-"si" prescription gets ""
                    // instead.
                    aifaClass = hasClass && !hasEmptyClass ? XsltFunctions.Substring(firstClass, 1d, 1d) : "4";
                } else {
                    aifaClass = "";
                }
                XPathNavigator aifaClassText = runtime.TextRtfConstruction(aifaClass, sourceUri);

                string equivalenceGroup;
                // Only class "4" blanks the group. A non-"si" prescription has class "", so its
                // first child at index 125 is still read.
                if (string.Equals(aifaClassText.Value, "4")) {
                    equivalenceGroup = "";
                } else {
                    fieldIterator.Create(prescription, runtime.GetAtomizedName(125), runtime.GetAtomizedName(1));
                    equivalenceGroup = !fieldIterator.MoveNext() ? "" : fieldIterator.Current.Value;
                }
                XPathNavigator equivalenceGroupText = runtime.TextRtfConstruction(equivalenceGroup, sourceUri);

                attributeNavigator = SyncToNavigator(attributeNavigator, prescription);
                // keyText is the prescription's attribute at index 85, or "" when it is absent; it
                // is the join key for the repeat-number and exemption-detail lookups.
                XPathNavigator keyText = runtime.TextRtfConstruction(!attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(85), runtime.GetAtomizedName(1)) ? "" : attributeNavigator.Value, sourceUri);

                // repeatNumber comes from the prescription's grandparent. It is taken from the
                // first item (84) under details (83) of entries (8) of groups (7) whose attribute
                // 85 equals keyText and that has a child at index 126. Items lacking the attribute
                // never match, but an item with an empty attribute matches a prescription without
                // one. With no grandparent or no match, the value stays "".
                string repeatNumber = "";
                ancestorNavigator = SyncToNavigator(ancestorNavigator, prescription);
                if (ancestorNavigator.MoveToParent() && ancestorNavigator.MoveToParent()) {
                    bool repeatFound = false;
                    groupIterator.Create(ancestorNavigator, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                    while (!repeatFound && groupIterator.MoveNext()) {
                        entryIterator.Create(groupIterator.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
                        while (!repeatFound && entryIterator.MoveNext()) {
                            detailIterator.Create(entryIterator.Current, runtime.GetAtomizedName(83), runtime.GetAtomizedName(1));
                            while (!repeatFound && detailIterator.MoveNext()) {
                                itemIterator.Create(detailIterator.Current, runtime.GetAtomizedName(84), runtime.GetAtomizedName(1));
                                while (!repeatFound && itemIterator.MoveNext()) {
                                    // matchNavigator is re-pointed per item so MoveToAttribute
                                    // starts from the item element; when the attribute is missing,
                                    // the item is skipped.
                                    matchNavigator = SyncToNavigator(matchNavigator, itemIterator.Current);
                                    if (matchNavigator.MoveToAttribute(runtime.GetAtomizedName(85), runtime.GetAtomizedName(1)) && string.Equals(matchNavigator.Value, keyText.Value)) {
                                        valueIterator.Create(itemIterator.Current, runtime.GetAtomizedName(126), runtime.GetAtomizedName(1));
                                        if (valueIterator.MoveNext()) {
                                            repeatFound = true;
                                            repeatNumber = valueIterator.Current.Value;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Normalizing turns "  2 " into "2" and an all-blank value into "", which
                // suppresses the repeatNumber element below.
                XPathNavigator repeatText = runtime.TextRtfConstruction(XsltFunctions.NormalizeSpace(repeatNumber), sourceUri);

                // Only the first prescription carries nota_cuf_1 and only the second carries
                // joinedNotes. From the third prescription on, or when the chosen value is empty,
                // noteText is empty.
                double position = XsltConvert.ToDouble(counter);
                runtime.StartRtfConstruction(sourceUri, out output);
                if (position == 1d && !string.Equals(nota_cuf_1.Value, "")) {
                    output.WriteStringUnchecked(nota_cuf_1.Value);
                }
                if (position == 2d && !string.Equals(joinedNotes.Value, "")) {
                    output.WriteStringUnchecked(joinedNotes.Value);
                }
                XPathNavigator noteText = runtime.EndRtfConstruction(out output);
                // The note passes through FilterAlphanumeric in one RTF, then through
                // ReplaceString with "X" and "" in another. noteText, processedNote and noteCode
                // keep all three stages, and all three are passed on.
                runtime.StartRtfConstruction(sourceUri, out output);
                FilterAlphanumeric(runtime, noteText);
                XPathNavigator processedNote = runtime.EndRtfConstruction(out output);
                runtime.StartRtfConstruction(sourceUri, out output);
                // CreateOrReuse with a node yields a one-node sequence holding processedNote.
                formattedNoteSequence = XmlQueryNodeSequence.CreateOrReuse(formattedNoteSequence, processedNote);
                ReplaceString(runtime, formattedNoteSequence, "X", "");
                XPathNavigator noteCode = runtime.EndRtfConstruction(out output);

                attributeNavigator = SyncToNavigator(attributeNavigator, prescription);
                // exemptionKeyText is the attribute at index 87, or "". The exemption is the first
                // child at index 32 of the first item (31) in a group (30) under the grandparent
                // whose attribute 87 equals that key. Matching follows the same rules as the
                // repeat-number lookup.
                XPathNavigator exemptionKeyText = runtime.TextRtfConstruction(!attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(87), runtime.GetAtomizedName(1)) ? "" : attributeNavigator.Value, sourceUri);

                string exemption = "";
                ancestorNavigator = SyncToNavigator(ancestorNavigator, prescription);
                if (ancestorNavigator.MoveToParent() && ancestorNavigator.MoveToParent()) {
                    bool exemptionFound = false;
                    groupIterator.Create(ancestorNavigator, runtime.GetAtomizedName(30), runtime.GetAtomizedName(1));
                    while (!exemptionFound && groupIterator.MoveNext()) {
                        itemIterator.Create(groupIterator.Current, runtime.GetAtomizedName(31), runtime.GetAtomizedName(1));
                        while (!exemptionFound && itemIterator.MoveNext()) {
                            matchNavigator = SyncToNavigator(matchNavigator, itemIterator.Current);
                            if (matchNavigator.MoveToAttribute(runtime.GetAtomizedName(87), runtime.GetAtomizedName(1)) && string.Equals(matchNavigator.Value, exemptionKeyText.Value)) {
                                valueIterator.Create(itemIterator.Current, runtime.GetAtomizedName(32), runtime.GetAtomizedName(1));
                                if (valueIterator.MoveNext()) {
                                    exemptionFound = true;
                                    exemption = valueIterator.Current.Value;
                                }
                            }
                        }
                    }
                }
                XPathNavigator exemptionText = runtime.TextRtfConstruction(exemption, sourceUri);

                // entry and consumable are opened with the checked writer so that namespace
                // declarations and content state are handled. entry and substanceAdministration
                // stay open until after WriteDrugEntryRelationships returns.
                output.WriteStartElement("p", "entry", "urn:hl7-org:v3epre");
                output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                // classCode SBADM and moodCode RQO are the same for every drug entry.
                output.WriteStartElement("p", "substanceAdministration", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("classCode");
                output.WriteStringUnchecked("SBADM");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("moodCode");
                output.WriteStringUnchecked("RQO");
                output.WriteEndAttributeUnchecked();
                // repeatNumber is written only for a non-blank value, as the first child of
                // substanceAdministration.
                if (XsltFunctions.NormalizeSpace(repeatText.Value).Length > 0) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("p", "repeatNumber", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("value");
                    output.WriteStringUnchecked(repeatText.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("p", "repeatNumber", "urn:hl7-org:v3epre");
                }
                output.WriteStartElement("p", "consumable", "urn:hl7-org:v3epre");
                // typeId is written when the first child at index 127 is non-blank after
                // normalization, but its extension takes that child's raw value.
                fieldIterator.Create(prescription, runtime.GetAtomizedName(127), runtime.GetAtomizedName(1));
                if (XsltFunctions.NormalizeSpace(!fieldIterator.MoveNext() ? "" : fieldIterator.Current.Value).Length > 0) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("p", "typeId", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("root");
                    output.WriteStringUnchecked("2.16.840.1.113883.2.9.2.90.4.99.03");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("extension");
                    fieldIterator.Create(prescription, runtime.GetAtomizedName(127), runtime.GetAtomizedName(1));
                    output.WriteStringUnchecked(!fieldIterator.MoveNext() ? "" : fieldIterator.Current.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("p", "typeId", "urn:hl7-org:v3epre");
                }
                output.WriteStartElement("p", "manufacturedProduct", "urn:hl7-org:v3epre");
                output.WriteStartElement("p", "manufacturedLabeledDrug", "urn:hl7-org:v3epre");
                // With an empty codeText, manufacturedLabeledDrug stays empty: no code,
                // originalText or translations are written.
                if (codeText.Value.Length > 0) {
                    output.WriteStartElement("p", "code", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("codeSystem");
                    output.WriteStringUnchecked("");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("codeSystem");
                    output.WriteStringUnchecked("2.16.840.1.113883.2.9.6.1.5");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("codeSystemName");
                    output.WriteStringUnchecked("Tabella farmaci AIC");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("code");
                    output.WriteStringUnchecked(codeText.Value);
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("displayName");
                    output.WriteStringUnchecked(displayNameText.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // originalText holds only a reference to "prest_N", the counter-based
                    // reference built above.
                    output.WriteStartElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("value");
                    output.WriteStringUnchecked(referenceText.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                    output.WriteEndElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                    // The ATC translation is skipped only for the exact value "Z"; any other
                    // value, including "", becomes its code.
                    if (!string.Equals(atcText.Value, "Z")) {
                        output.WriteStartElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                        output.WriteStartAttributeUnchecked("codeSystem");
                        output.WriteStringUnchecked("2.16.840.1.113883.6.73");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("codeSystemName");
                        output.WriteStringUnchecked("WHO ATC");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("codeSystemVersion");
                        output.WriteStringUnchecked("2007");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("code");
                        output.WriteStringUnchecked(atcText.Value);
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                    }
                    // The equivalence-group translation appears only when equivalenceGroupText is
                    // non-empty, so never for class "4".
                    if (!string.Equals(equivalenceGroupText.Value, "")) {
                        output.WriteStartElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                        output.WriteStartAttributeUnchecked("codeSystem");
                        output.WriteStringUnchecked("2.16.840.1.113883.2.9.6.1.51");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("codeSystemName");
                        output.WriteStringUnchecked("DIZ_GruppiEquivalenzaFarmaciAIFA");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("codeSystemVersion");
                        output.WriteStringUnchecked("1.00");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("code");
                        output.WriteStringUnchecked(equivalenceGroupText.Value);
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                    }
                    // Closes code. The next three calls close manufacturedLabeledDrug,
                    // manufacturedProduct and consumable, in that order.
                    output.WriteEndElement();
                }
                output.WriteEndElement();
                output.WriteEndElement();
                output.WriteEndElement();
                // The comparison is numeric after XPath conversion. Text with leading zeros or
                // surrounding whitespace still matches, while non-numeric text gives NaN and never
                // matches. DescrizioneDiagnosi must also be non-empty, but CodDiagnosi is written
                // even when empty.
                if (XsltConvert.ToDouble(codeText.Value) == 13967056d && !string.Equals(DescrizioneDiagnosi.Value, "")) {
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

                // diagnosisCodeText is "799.9" whichever way the exemption-length test goes.
                XPathNavigator diagnosisCodeText = runtime.TextRtfConstruction(exemptionText.Value.Length <= 0 ? "799.9" : "799.9", sourceUri);
                // noteSuffixText is the last three characters of noteCode after padding it on the
                // left with three zeros. For example, "13" becomes "00013", and substring from
                // position 3 for 3 characters gives "013". "1234" gives "234", and an empty
                // noteCode leaves the RTF empty.
                runtime.StartRtfConstruction(sourceUri, out output);
                if (noteCode.Value.Length > 0) {
                    string paddedNoteCode = string.Concat("000", noteCode.Value);
                    output.WriteStringUnchecked(XsltFunctions.Substring(paddedNoteCode, XsltConvert.ToDouble(paddedNoteCode.Length) - 2d, 3d));
                }
                XPathNavigator noteSuffixText = runtime.EndRtfConstruction(out output);

                // The exemption detail repeats the repeat-number walk with the same keyText but
                // reads the child at index 86.
                string exemptionDetail = "";
                ancestorNavigator = SyncToNavigator(ancestorNavigator, prescription);
                if (ancestorNavigator.MoveToParent() && ancestorNavigator.MoveToParent()) {
                    bool detailFound = false;
                    groupIterator.Create(ancestorNavigator, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                    while (!detailFound && groupIterator.MoveNext()) {
                        entryIterator.Create(groupIterator.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
                        while (!detailFound && entryIterator.MoveNext()) {
                            detailIterator.Create(entryIterator.Current, runtime.GetAtomizedName(83), runtime.GetAtomizedName(1));
                            while (!detailFound && detailIterator.MoveNext()) {
                                itemIterator.Create(detailIterator.Current, runtime.GetAtomizedName(84), runtime.GetAtomizedName(1));
                                while (!detailFound && itemIterator.MoveNext()) {
                                    matchNavigator = SyncToNavigator(matchNavigator, itemIterator.Current);
                                    if (matchNavigator.MoveToAttribute(runtime.GetAtomizedName(85), runtime.GetAtomizedName(1)) && string.Equals(matchNavigator.Value, keyText.Value)) {
                                        valueIterator.Create(itemIterator.Current, runtime.GetAtomizedName(86), runtime.GetAtomizedName(1));
                                        if (valueIterator.MoveNext()) {
                                            detailFound = true;
                                            exemptionDetail = valueIterator.Current.Value;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                XPathNavigator exemptionDetailText = runtime.TextRtfConstruction(exemptionDetail, sourceUri);
                // noteReferenceText uses the same numbering as referenceText, e.g. "nota_2" for
                // the second prescription.
                XPathNavigator noteReferenceText = runtime.TextRtfConstruction(string.Concat("nota_", indexText.Value), sourceUri);

                // WriteDrugEntryRelationships receives every derived value and the parameters
                // while substanceAdministration and entry are still open on output.
                WriteDrugEntryRelationships(runtime, prescription, diagnosisCodeText, exemptionText, exemptionKeyText, noteSuffixText, noteCode, processedNote, noteText, position, repeatText, exemptionDetailText, keyText, equivalenceGroupText, aifaClassText, registeredBrandText, atcText, descriptionText, displayNameText, formattedDescription, codeText, noteReferenceText, referenceText, indexText, joinedNotes, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl, nota_cuf_1);
                // Closes substanceAdministration, then entry, matching the two opens for this
                // prescription.
                output.WriteEndElement();
                output.WriteEndElement();
            }
        }
    }
}
