/*
 * Writes the prescriptions part of the document onto the XSLT runtime's shared output and, when
 * there is one, an annotations part. ComponentePrescrizioni opens a component and section in the
 * urn:hl7-org:v3epre namespace. It sets the section id from the barcode, writes the LOINC code and
 * the title, then calls Prescrizioni while the section is still open, so whatever is written
 * further down lands inside that section. Prescrizioni writes nothing itself and passes every
 * value on to DatiBase. After the first component is closed, a second, sibling component is
 * written only when otto_per_regione is non-empty; inside it, the narrative text and the coded
 * entry are linked by a fixed ID.
 */
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
  /// <summary>
  /// Writes one component always and a second one conditionally, and returns nothing. In this
  /// method each XPathNavigator parameter is read only through its Value string, and most are only
  /// passed along. Parameters are matched by name, not by position, across the two methods here and
  /// DatiBase: Prescrizioni declares them in reverse order, so the call below lists them reversed
  /// too. Every one has the same type, so an argument put in the wrong slot still compiles and
  /// silently swaps two values. A new parameter has to go into the matching position of every
  /// signature and call.
  /// </summary>
  static void ComponentePrescrizioni(XmlQueryRuntime _runtime, XPathNavigator root, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator oscurata, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator is_trasporto, XPathNavigator piano_AIFA, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione)
  {
    // The same runtime is handed down to Prescrizioni and on to DatiBase, so their writes go to
    // this one writer and nest under whatever element is open at the moment of the call.
    XmlQueryOutput _output = _runtime.Output;
    // The component and its children use the p prefix bound to urn:hl7-org:v3epre. The
    // declarations that follow are placed on this outermost element so they are in scope for
    // everything written beneath it, including what the called methods write.
    _output.WriteStartElement("p", "component", "urn:hl7-org:v3epre");
    _output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
    _output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
    _output.WriteStartElement("p", "section", "urn:hl7-org:v3epre");
    // The id first gets empty root and extension attributes, and then both names are written again
    // with real values. Under XSLT result-tree rules, a later attribute with the same name on the
    // same element replaces the earlier one. So the barcode and the chosen OID are the values that
    // remain.
    _output.WriteStartElement("p", "id", "urn:hl7-org:v3epre");
    _output.WriteStartAttributeUnchecked("root");
    _output.WriteStringUnchecked("");
    _output.WriteEndAttributeUnchecked();
    _output.WriteStartAttributeUnchecked("extension");
    _output.WriteStringUnchecked("");
    _output.WriteEndAttributeUnchecked();
    // The raw barcode is written here without trimming. The length test below uses the
    // space-normalised form, so a barcode with surrounding blanks is measured without them but
    // written with them.
    _output.WriteStartAttributeUnchecked("extension");
    // Barcode numero ricetta
    _output.WriteStringUnchecked(barcode.Value);
    _output.WriteEndAttributeUnchecked();
    _output.WriteStartAttributeUnchecked("root");
    // NormalizeSpace trims leading and trailing whitespace and collapses inner runs to one space
    // before the length is taken. For example, " 123456789012 " normalises to 12 characters and
    // gets the second OID. A 16-character barcode, or an empty one with length 0, gets the first.
    // Only a length of exactly 12 selects the second OID.
    _output.WriteStringUnchecked((XsltFunctions.NormalizeSpace(barcode.Value).Length!=12 ? "2.16.840.1.113883.2.9.4.3.8" : "2.16.840.1.113883.2.9.4.3.11"));
    _output.WriteEndAttributeUnchecked();
    _output.WriteEndElement();
    // The section code takes its value and display text from the parameters, while the code
    // system, its name and its version are fixed. The OID written here is always paired with the
    // name LOINC and version 2.19, so changing one without the others makes them disagree.
    _output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
    _output.WriteStartAttributeUnchecked("code");
    _output.WriteStringUnchecked(codice_LOINC_relativo_a_section_Prescrizioni.Value);
    _output.WriteEndAttributeUnchecked();
    _output.WriteStartAttributeUnchecked("displayName");
    _output.WriteStringUnchecked(descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni.Value);
    _output.WriteEndAttributeUnchecked();
    _output.WriteStartAttributeUnchecked("codeSystem");
    _output.WriteStringUnchecked("2.16.840.1.113883.6.1");
    _output.WriteEndAttributeUnchecked();
    _output.WriteStartAttributeUnchecked("codeSystemName");
    _output.WriteStringUnchecked("LOINC");
    _output.WriteEndAttributeUnchecked();
    _output.WriteStartAttributeUnchecked("codeSystemVersion");
    _output.WriteStringUnchecked("2.19");
    _output.WriteEndAttributeUnchecked();
    // Calling StartElementContentUnchecked and then closing at once produces an empty element that
    // carries only attributes. No attribute may be written after content has started.
    _output.StartElementContentUnchecked();
    _output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
    // The section title is a fixed Italian literal, independent of any parameter.
    _output.WriteStartElementUnchecked("p", "title", "urn:hl7-org:v3epre");
    _output.StartElementContentUnchecked();
    _output.WriteStringUnchecked("Prescrizioni");
    _output.WriteEndElementUnchecked("p", "title", "urn:hl7-org:v3epre");
    // Called while p:section is still open, so everything Prescrizioni and DatiBase write becomes
    // the body of this section, after the id, code and title. The arguments follow Prescrizioni's
    // reversed parameter list name by name.
    Prescrizioni(_runtime, root, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, piano_AIFA, is_trasporto, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, oscurata, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl);
    // The first close ends p:section and the second ends p:component. They must come after the
    // call above, or the content written there would end up outside the section.
    _output.WriteEndElement();
    _output.WriteEndElement();
    // An empty otto_per_regione means the annotations component is skipped entirely and only the
    // prescriptions component is produced. Any non-empty text, even whitespace, triggers it,
    // because the length is taken without normalising.
    if (otto_per_regione.Value.Length > 0)
    {
      // The second component is a sibling of the first, not a child, and repeats the same
      // namespace declarations. That way its own subtree has the default and xsi prefixes in scope
      // regardless of where it sits.
      _output.WriteStartElement("p", "component", "urn:hl7-org:v3epre");
      _output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
      _output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
      // No attributes go on this component or its section, so content starts as soon as the
      // declarations are written.
      _output.StartElementContentUnchecked();
      _output.WriteStartElementUnchecked("p", "section", "urn:hl7-org:v3epre");
      _output.StartElementContentUnchecked();
      // The annotations section code is entirely literal: LOINC 48767-8 with the display name
      // Annotation Comment. Unlike the prescriptions section, it takes nothing from the
      // parameters.
      _output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
      _output.WriteStartAttributeUnchecked("code");
      _output.WriteStringUnchecked("48767-8");
      _output.WriteEndAttributeUnchecked();
      _output.WriteStartAttributeUnchecked("codeSystem");
      _output.WriteStringUnchecked("2.16.840.1.113883.6.1");
      _output.WriteEndAttributeUnchecked();
      _output.WriteStartAttributeUnchecked("codeSystemName");
      _output.WriteStringUnchecked("LOINC");
      _output.WriteEndAttributeUnchecked();
      _output.WriteStartAttributeUnchecked("codeSystemVersion");
      _output.WriteStringUnchecked("2.19");
      _output.WriteEndAttributeUnchecked();
      _output.WriteStartAttributeUnchecked("displayName");
      _output.WriteStringUnchecked("Annotation Comment");
      _output.WriteEndAttributeUnchecked();
      _output.StartElementContentUnchecked();
      _output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
      _output.WriteStartElementUnchecked("p", "title", "urn:hl7-org:v3epre");
      _output.StartElementContentUnchecked();
      _output.WriteStringUnchecked("Annotazioni");
      _output.WriteEndElementUnchecked("p", "title", "urn:hl7-org:v3epre");
      // The narrative block holds the annotation text inside a content element whose ID is the
      // fixed string el1. The coded entry below points back to that ID rather than repeating the
      // text.
      _output.WriteStartElementUnchecked("p", "text", "urn:hl7-org:v3epre");
      _output.StartElementContentUnchecked();
      _output.WriteStartElementUnchecked("p", "content", "urn:hl7-org:v3epre");
      _output.WriteStartAttributeUnchecked("ID");
      _output.WriteStringUnchecked("el1");
      _output.WriteEndAttributeUnchecked();
      _output.StartElementContentUnchecked();
      // The annotation text is copied as is, with no trimming or length limit, so whatever
      // otto_per_regione holds appears verbatim in the narrative.
      _output.WriteStringUnchecked(otto_per_regione.Value);
      _output.WriteEndElementUnchecked("p", "content", "urn:hl7-org:v3epre");
      _output.WriteEndElementUnchecked("p", "text", "urn:hl7-org:v3epre");
      // The entry contains a single act with moodCode EVN and classCode ACT. Its code comes from
      // the extension vocabulary named just below, and its text is only a reference, with no
      // content of its own.
      _output.WriteStartElementUnchecked("p", "entry", "urn:hl7-org:v3epre");
      _output.StartElementContentUnchecked();
      _output.WriteStartElementUnchecked("p", "act", "urn:hl7-org:v3epre");
      _output.WriteStartAttributeUnchecked("moodCode");
      _output.WriteStringUnchecked("EVN");
      _output.WriteEndAttributeUnchecked();
      _output.WriteStartAttributeUnchecked("classCode");
      _output.WriteStringUnchecked("ACT");
      _output.WriteEndAttributeUnchecked();
      _output.StartElementContentUnchecked();
      // EL30 and its code system, name and display name are all literals. They identify the act
      // the same way for every document, whatever the annotation says.
      _output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
      _output.WriteStartAttributeUnchecked("code");
      _output.WriteStringUnchecked("EL30");
      _output.WriteEndAttributeUnchecked();
      _output.WriteStartAttributeUnchecked("codeSystem");
      _output.WriteStringUnchecked("2.16.840.1.113883.2.9.5.1.4");
      _output.WriteEndAttributeUnchecked();
      _output.WriteStartAttributeUnchecked("codeSystemName");
      _output.WriteStringUnchecked("Estensione Vocabolario ActCode");
      _output.WriteEndAttributeUnchecked();
      _output.WriteStartAttributeUnchecked("displayName");
      _output.WriteStringUnchecked("Elemento 30 ricetta");
      _output.WriteEndAttributeUnchecked();
      _output.StartElementContentUnchecked();
      _output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
      _output.WriteStartElementUnchecked("p", "text", "urn:hl7-org:v3epre");
      _output.StartElementContentUnchecked();
      // The value #el1 is a fragment reference that must match the ID written on the narrative
      // content above. Renaming one without the other breaks the link between the coded entry and
      // its text. Because the ID is fixed, a document can hold only one annotation built this way
      // without repeating the ID.
      _output.WriteStartElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
      _output.WriteStartAttributeUnchecked("value");
      _output.WriteStringUnchecked("#el1");
      _output.WriteEndAttributeUnchecked();
      _output.StartElementContentUnchecked();
      _output.WriteEndElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
      _output.WriteEndElementUnchecked("p", "text", "urn:hl7-org:v3epre");
      _output.WriteEndElementUnchecked("p", "act", "urn:hl7-org:v3epre");
      _output.WriteEndElementUnchecked("p", "entry", "urn:hl7-org:v3epre");
      // The section is closed with the Unchecked writer call matching how it was opened. The
      // component, opened with the checked call, is closed by the plain WriteEndElement that
      // follows.
      _output.WriteEndElementUnchecked("p", "section", "urn:hl7-org:v3epre");
      _output.WriteEndElement();
    }
  }
  /// <summary>
  /// Writes no element or attribute of its own. It receives the same values as
  /// ComponentePrescrizioni, declared in reverse order, and forwards them all to DatiBase. Whatever
  /// DatiBase writes therefore appears inside the section that the caller has left open.
  /// </summary>
  static void Prescrizioni(XmlQueryRuntime _runtime, XPathNavigator root, XPathNavigator codesystem_esenzione, XPathNavigator codice_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_regionale_esenzione, XPathNavigator otto_per_regione, XPathNavigator descrizione_mw_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator riquadro_numero_esenzione, XPathNavigator barcode, XPathNavigator assistito_regione, XPathNavigator piano_AIFA, XPathNavigator is_trasporto, XPathNavigator tipo_di_prescrizione, XPathNavigator CodDiagnosi, XPathNavigator DescrizioneDiagnosi, XPathNavigator oscurata, XPathNavigator motivo, XPathNavigator sintesi, XPathNavigator tipo_impegnativa, XPathNavigator titolare_codice_fiscale, XPathNavigator code_specializzazione_displayname, XPathNavigator code_specializzazione, XPathNavigator referring_doctor_contratto, XPathNavigator medico_codice_fiscale, XPathNavigator medico_codice_regionale_mmg, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator ora_compilazione, XPathNavigator data_compilazione, XPathNavigator confidentiality_code, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator catalogo_accertamenti_versione, XPathNavigator catalogo_accertamenti_nome, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator id_univoco_delle_revisioni, XPathNavigator id_univoco_del_documento, XPathNavigator nome_regione, XPathNavigator codice_asl_di_convenzione, XPathNavigator codice_regione_di_convenzione, XPathNavigator assistito_provincia, XPathNavigator assistito_asl)
  {
    // The arguments here return to the order that ComponentePrescrizioni declares, from
    // assistito_asl through to codesystem_esenzione, matched name by name against DatiBase's
    // parameters. root is passed first, as in the other calls.
    DatiBase(_runtime, root, assistito_asl, assistito_provincia, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, oscurata, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, is_trasporto, piano_AIFA, assistito_regione, barcode, riquadro_numero_esenzione, codice_mw_esenzione, descrizione_mw_esenzione, otto_per_regione, codice_regionale_esenzione, codice_nazionale_esenzione, codice_esenzione, codesystem_esenzione);
  }
}
