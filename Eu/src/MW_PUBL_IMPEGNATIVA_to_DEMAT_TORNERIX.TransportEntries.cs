/*
 * Writes one HL7 entry element for each row found under the context. For each row it resolves a
 * code through a lookup that starts two levels up from the row. It then writes an act holding a
 * code element built from the row's own child values. Finally it derives trip and diagnosis
 * navigators and hands everything to WriteTransportReason, which writes its content inside the
 * still-open act before both elements are closed here. Every write goes to runtime.Output, which
 * the called methods share, so the nesting of the result depends entirely on call order. Of the
 * many XPathNavigator parameters, only classCode is read here; the rest are forwarded unchanged.
 */
using System;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
	/// <summary>
	/// GetAtomizedName indexes pick the element and attribute names. Every lookup uses namespace
	/// index 1, so nodes in any other namespace never match. classCode.Value is read once for each
	/// row, so classCode must be a non-null navigator whenever context has rows.
	/// </summary>
	private static void WriteTransportEntriesBody(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator classCode, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator oscurata, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator is_trasporto, XPathNavigator piano_AIFA, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione) {
		// All of these iterators are structs left at their default value and set up by Create
		// before each use. A later Create reinitialises the same variable, so one set of variables
		// serves every row.
		ElementContentIterator listIterator = default(ElementContentIterator);
		ElementContentIterator rowIterator = default(ElementContentIterator);
		XPathNavigator attributeNavigator = default(XPathNavigator);
		XPathNavigator parentNavigator = default(XPathNavigator);
		XPathNavigator grandParentNavigator = default(XPathNavigator);
		ElementContentIterator codeListIterator = default(ElementContentIterator);
		ElementContentIterator codeRowsIterator = default(ElementContentIterator);
		XPathNavigator codeRowsNavigator = default(XPathNavigator);
		ElementContentIterator codeIterator = default(ElementContentIterator);
		ElementContentIterator codeRowIterator = default(ElementContentIterator);
		ElementContentIterator codeValueIterator = default(ElementContentIterator);
		ElementContentIterator codeTypedValueIterator = default(ElementContentIterator);
		ElementContentIterator codeLeafIterator = default(ElementContentIterator);
		ElementContentIterator displayRowIterator = default(ElementContentIterator);
		ElementContentIterator displayValueIterator = default(ElementContentIterator);
		ElementContentIterator displayTypedValueIterator = default(ElementContentIterator);
		ElementContentIterator displayLeafIterator = default(ElementContentIterator);
		ElementContentIterator tripRowIterator = default(ElementContentIterator);
		ElementContentIterator tripValueIterator = default(ElementContentIterator);
		ElementContentIterator tripTypedValueIterator = default(ElementContentIterator);
		ElementContentIterator tripLeafIterator = default(ElementContentIterator);
		ElementContentIterator detailIterator = default(ElementContentIterator);
		ElementContentIterator detailValueIterator = default(ElementContentIterator);
		// The same output object is written by this method and by everything WriteTransportReason
		// calls, so the order of calls is the order of the result.
		XmlQueryOutput output = runtime.Output;
		// Counts rows across every list, not per list, and is never reset. With two lists of two
		// rows each, the rows get 1, 2, 3 and 4.
		int position = 0;
		// The outer loop visits children at name index 18 under context. The inner loop visits
		// their children at index 19, and each of those is one row that yields one entry.
		listIterator.Create(context, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
		while (listIterator.MoveNext()) {
			rowIterator.Create(listIterator.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
			while (rowIterator.MoveNext()) {
				position++;
				// XsltConvert turns the int into an XPath number string, so 3 becomes "3" with no
				// decimal part. TextRtfConstruction wraps that string as a text navigator. Every
				// TextRtfConstruction call in this method passes the same fixed URI string as its
				// second argument.
				XPathNavigator positionText = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(position)), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				attributeNavigator = SyncToNavigator(attributeNavigator, rowIterator.Current);
				// The row's attribute at index 87 becomes valueText, and a missing attribute gives
				// "". This text is both the key for the lookup below and the value forwarded as
				// io_id_problema.
				XPathNavigator valueText = runtime.TextRtfConstruction(attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(87), runtime.GetAtomizedName(1)) ? attributeNavigator.Value : "", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				// Stays "" unless the lookup below finds a match, and an empty value later
				// triggers the fallback diagnosis code.
				string codeValue = "";
				parentNavigator = SyncToNavigator(parentNavigator, rowIterator.Current);
				// The lookup starts from the row's grandparent, so it searches the siblings of the
				// row's list. A row without a parent or grandparent skips the lookup entirely.
				if (parentNavigator.MoveToParent()) {
					grandParentNavigator = SyncToNavigator(grandParentNavigator, parentNavigator);
					if (grandParentNavigator.MoveToParent()) {
						bool codeFound = false;
						codeListIterator.Create(grandParentNavigator, runtime.GetAtomizedName(30), runtime.GetAtomizedName(1));
						// Searches the index-30 children of the grandparent in order and stops at
						// the first one whose index-31 rows contain a match.
						while (!codeFound && codeListIterator.MoveNext()) {
							codeRowsIterator.Create(codeListIterator.Current, runtime.GetAtomizedName(31), runtime.GetAtomizedName(1));
							while (codeRowsIterator.MoveNext()) {
								codeRowsNavigator = SyncToNavigator(codeRowsNavigator, codeRowsIterator.Current);
								// A code row matches only if it carries attribute 87 with exactly
								// the same text, compared ordinally and case-sensitively. A code
								// row without the attribute never matches. One whose attribute is
								// empty does match a row that lacks the attribute, since both
								// sides are "".
								if (codeRowsNavigator.MoveToAttribute(runtime.GetAtomizedName(87), runtime.GetAtomizedName(1)) && string.Equals(codeRowsNavigator.Value, valueText.Value)) {
									codeIterator.Create(codeRowsIterator.Current, runtime.GetAtomizedName(32), runtime.GetAtomizedName(1));
									// Only the first index-32 child of the matching code row is
									// read. If there is none, the search continues with the next
									// code row.
									if (codeIterator.MoveNext()) {
										codeValue = codeIterator.Current.Value;
										codeFound = true;
										// break leaves only the code-rows loop; the codeFound test
										// in the outer loop's condition then stops the list loop.
										break;
									}
								}
							}
						}
					}
				}
				XPathNavigator codeText = runtime.TextRtfConstruction(codeValue, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				// The checked call opens entry and binds the p prefix. The unchecked writes that
				// follow rely on that binding, so entry must stay the outermost element.
				output.WriteStartElement("p", "entry", "urn:hl7-org:v3epre");
				output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
				output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
				output.WriteStartElement("p", "act", "urn:hl7-org:v3epre");
				// moodCode is always RQO, and classCode is copied from the classCode parameter for
				// every row.
				output.WriteStartAttributeUnchecked("moodCode");
				output.WriteStringUnchecked("RQO");
				output.WriteEndAttributeUnchecked();
				output.WriteStartAttributeUnchecked("classCode");
				output.WriteStringUnchecked(classCode.Value);
				output.WriteEndAttributeUnchecked();
				// Closes the act's attribute list. The act stays open until the first of the two
				// closing calls at the end, so everything written by WriteTransportReason lands
				// inside it.
				output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
				output.WriteStartAttributeUnchecked("code");
				string serviceCode = "";
				bool serviceCodeFound = false;
				// Walks the row along names 88, 89, 90 and 91 and keeps the first leaf it finds,
				// the same search FirstValueAlongPath performs. The flags stop the two outer loops
				// and break ends the inner one. With no match, the code attribute is written as an
				// empty string.
				codeRowIterator.Create(rowIterator.Current, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
				while (!serviceCodeFound && codeRowIterator.MoveNext()) {
					codeValueIterator.Create(codeRowIterator.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
					while (!serviceCodeFound && codeValueIterator.MoveNext()) {
						codeTypedValueIterator.Create(codeValueIterator.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
						while (codeTypedValueIterator.MoveNext()) {
							codeLeafIterator.Create(codeTypedValueIterator.Current, runtime.GetAtomizedName(91), runtime.GetAtomizedName(1));
							if (codeLeafIterator.MoveNext()) {
								serviceCode = codeLeafIterator.Current.Value;
								serviceCodeFound = true;
								break;
							}
						}
					}
				}
				output.WriteStringUnchecked(serviceCode);
				output.WriteEndAttributeUnchecked();
				output.WriteStartAttributeUnchecked("codeSystem");
				// A fixed codeSystem literal, identical for every row.
				output.WriteStringUnchecked("2.16.840.1.113883.2.9.2.90.4.99.07");
				output.WriteEndAttributeUnchecked();
				output.WriteStartAttributeUnchecked("displayName");
				string serviceDisplayName = "";
				bool serviceDisplayNameFound = false;
				// Same walk as for the code attribute but ending on name 92. It runs separately,
				// so code and displayName can come from different index-90 elements.
				displayRowIterator.Create(rowIterator.Current, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
				while (!serviceDisplayNameFound && displayRowIterator.MoveNext()) {
					displayValueIterator.Create(displayRowIterator.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
					while (!serviceDisplayNameFound && displayValueIterator.MoveNext()) {
						displayTypedValueIterator.Create(displayValueIterator.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
						while (displayTypedValueIterator.MoveNext()) {
							displayLeafIterator.Create(displayTypedValueIterator.Current, runtime.GetAtomizedName(92), runtime.GetAtomizedName(1));
							if (displayLeafIterator.MoveNext()) {
								serviceDisplayName = displayLeafIterator.Current.Value;
								serviceDisplayNameFound = true;
								break;
							}
						}
					}
				}
				output.WriteStringUnchecked(serviceDisplayName);
				output.WriteEndAttributeUnchecked();
				// The code element is closed with attributes only and no content.
				output.StartElementContentUnchecked();
				output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
				string tripValue = "";
				bool tripFound = false;
				// A third walk along the same first three names, ending on name 93. Its text
				// decides the trip type.
				tripRowIterator.Create(rowIterator.Current, runtime.GetAtomizedName(88), runtime.GetAtomizedName(1));
				while (!tripFound && tripRowIterator.MoveNext()) {
					tripValueIterator.Create(tripRowIterator.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
					while (!tripFound && tripValueIterator.MoveNext()) {
						tripTypedValueIterator.Create(tripValueIterator.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
						while (tripTypedValueIterator.MoveNext()) {
							tripLeafIterator.Create(tripTypedValueIterator.Current, runtime.GetAtomizedName(93), runtime.GetAtomizedName(1));
							if (tripLeafIterator.MoveNext()) {
								tripValue = tripLeafIterator.Current.Value;
								tripFound = true;
								break;
							}
						}
					}
				}
				XPathNavigator roundTrip = runtime.TextRtfConstruction(tripValue, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				// row is the current row navigator. It becomes the context for
				// WriteTransportReason and for the path walks made there.
				XPathNavigator row = rowIterator.Current;
				// Only the exact text "true" selects the round trip, giving "ANDATA E RITORNO" and
				// "A/R". "TRUE", "1", "" or a missing element all give "SOLO ANDATA" and "A".
				XPathNavigator tripDescription = runtime.TextRtfConstruction((!string.Equals(roundTrip.Value, "true")) ? "SOLO ANDATA" : "ANDATA E RITORNO", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				XPathNavigator tripCode = runtime.TextRtfConstruction((!string.Equals(roundTrip.Value, "true")) ? "A" : "A/R", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				// When the lookup found no code, codeText is empty and diagnosisCode falls back to
				// the literal 799.9. codeText itself is still forwarded unchanged, so the callee
				// receives both.
				XPathNavigator diagnosisCode = runtime.TextRtfConstruction((codeText.Value.Length > 0) ? codeText.Value : "799.9", "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				string detailValue = "";
				// Takes the value of the first index-95 child found under any index-94 child of
				// the row. An index-94 child without such a child is skipped.
				detailIterator.Create(rowIterator.Current, runtime.GetAtomizedName(94), runtime.GetAtomizedName(1));
				while (detailIterator.MoveNext()) {
					detailValueIterator.Create(detailIterator.Current, runtime.GetAtomizedName(95), runtime.GetAtomizedName(1));
					if (detailValueIterator.MoveNext()) {
						detailValue = detailValueIterator.Current.Value;
						break;
					}
				}
				detailValue = ((detailValue.Length <= 0) ? "TODO" : detailValue);
				// The first ten navigator arguments are values built here. In order they map to
				// context, AndataRitornoDescrizione, AndataRitornoCodice, AndataRitornoMW,
				// codice_icd9_cm, codice_icd9_cm_problema_mw, io_id_problema,
				// codice_locale_prestazione, id_item_prescrizione_2 and n_prescrizione_2. At
				// position 2, the last two are "prest_2" and "2". The forwarded parameters follow
				// in the reverse of this method's order, ending with classCode. They must match
				// WriteTransportReason by position, because every one is an XPathNavigator.
				WriteTransportReason(runtime, row, tripDescription, tripCode, roundTrip, diagnosisCode, codeText, valueText, runtime.TextRtfConstruction(detailValue, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), runtime.TextRtfConstruction("prest_" + positionText.Value, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), positionText, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, codeSystemVersion_catalogo_locale_prestazioni, classCode);
				// The first call closes the act and the second closes entry. Both assume the
				// writes made inside WriteTransportReason leave no element open.
				output.WriteEndElement();
				output.WriteEndElement();
			}
		}
	}
}
