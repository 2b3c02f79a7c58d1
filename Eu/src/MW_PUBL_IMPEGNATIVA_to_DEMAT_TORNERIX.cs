/*
 * Turns each matching top-level element of the input XML into an HL7 v3 ClinicalDocument, using
 * the XSLT runtime's output writer and result-tree fragments. Execute enters Root, which calls
 * WriteClinicalDocument once per match. That method reads many child-path values, derives
 * prescription, priority, prescriber and access codes from them, and passes them as text fragments
 * to WriteHeaderIdsAndTitle before closing the element. All path lookups walk a chain of atomized
 * names one level per index, through FindChildPathNode or AddChildPathNodes. StartRtfConstruction
 * redirects the local output variable into a fragment until the paired EndRtfConstruction hands
 * the previous writer back, so the two calls must always pair.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
  private static System.Type[] ebTypes;

  /// <summary>
  /// Reuses navigatorThis by moving it onto navigatorTo's position when it is non-null and MoveTo
  /// succeeds; otherwise it returns a fresh clone, so the caller always gets a navigator positioned
  /// at navigatorTo.
  /// </summary>
  private static XPathNavigator SyncToNavigator(XPathNavigator navigatorThis, XPathNavigator navigatorTo)
  {
    if (navigatorThis != null && navigatorThis.MoveTo(navigatorTo))
    {
      return navigatorThis;
    }
    return navigatorTo.Clone();
  }

  private static void Execute(XmlQueryRuntime runtime)
  {
    Root(runtime);
  }

  private static void Root(XmlQueryRuntime runtime)
  {
    // Every match is written inside this single root, so several matching elements give several
    // top-level ClinicalDocument elements and none gives an empty root.
    XmlQueryOutput output = runtime.Output;
    output.WriteStartRoot();
    ElementContentIterator iterator = new ElementContentIterator();
    iterator.Create(runtime.ExternalContext.DefaultDataSource, runtime.GetAtomizedName(71), runtime.GetAtomizedName(1));
    while (iterator.MoveNext())
    {
      WriteClinicalDocument(runtime, iterator.Current);
    }
    output.WriteEndRoot();
  }

  private static void WriteClinicalDocument(XmlQueryRuntime runtime, XPathNavigator context)
  {
    const string stylesheetUri = "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl";
    XmlQueryOutput output = runtime.Output;
    // The element takes the p prefix in the urn:hl7-org:v3epre namespace, while the next line
    // makes urn:hl7-org:v3 the default namespace for unprefixed content.
    output.WriteStartElement("p", "ClinicalDocument", "urn:hl7-org:v3epre");
    output.WriteNamespaceDeclaration("", "urn:hl7-org:v3");
    output.WriteNamespaceDeclaration("xsi", "http://www.w3.org/2001/XMLSchema-instance");
    // The region code is a fixed literal; it is later spliced into several identifier roots, such
    // as the catalog root built further down.
    XPathNavigator regionCode = runtime.TextRtfConstruction("90", stylesheetUri);
    XPathNavigator documentNumber = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 0, 2, 3, 4, 5, 6), stylesheetUri);
    XPathNavigator requestNumber = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 7, 8, 9), stylesheetUri);
    string catalogValue = SelectChildPathValue(runtime, context, 0, 10, 11);
    // An absent or empty catalog name or version falls back to a fixed default, so the catalog
    // title built below is never blank on either side of its separator.
    XPathNavigator catalogName = runtime.TextRtfConstruction(catalogValue.Length > 0 ? catalogValue : "Catalogo Millewin", stylesheetUri);
    string versionValue = SelectChildPathValue(runtime, context, 0, 10, 12);
    XPathNavigator catalogVersion = runtime.TextRtfConstruction(versionValue.Length > 0 ? versionValue : "2012", stylesheetUri);
    XPathNavigator assistanceType = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 7, 8, 13), stylesheetUri);
    // The role is whitespace-normalized here, so the exact string comparisons below still match a
    // code like " PLS ".
    XPathNavigator prescriberRole = runtime.TextRtfConstruction(XsltFunctions.NormalizeSpace(SelectChildPathValue(runtime, context, 0, 2, 3, 14)), stylesheetUri);
    XPathNavigator secondNote = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 7, 8, 15), stylesheetUri);
    XPathNavigator firstNote = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 7, 8, 16), stylesheetUri);

    runtime.StartRtfConstruction(stylesheetUri, out output);
    // Joins the two notes as "first - second" when both are present, or writes whichever one is
    // non-empty; when both are empty the fragment stays empty. For example, "A" and "B" give "A -
    // B".
    if (!string.Equals(firstNote.Value, "") && !string.Equals(secondNote.Value, ""))
    {
      output.WriteStringUnchecked(firstNote.Value + " - " + secondNote.Value);
    }
    else if (!string.Equals(firstNote.Value, ""))
    {
      output.WriteStringUnchecked(firstNote.Value);
    }
    else if (!string.Equals(secondNote.Value, ""))
    {
      output.WriteStringUnchecked(secondNote.Value);
    }
    // EndRtfConstruction hands the main writer back through output, so the realmCode element below
    // goes into the document and not into this fragment.
    XPathNavigator combinedNote = runtime.EndRtfConstruction(out output);

    string prescriptionTypeValue;
    // Only the first kind value that matches counts. Inside the V branch, the checks run in order:
    // transport codes, then R, then PRE, then a fallback on the service code's first character.
    if (ChildPathHasValue(runtime, context, "F", 7, 8, 17))
    {
      prescriptionTypeValue = "prescrizione_farmaceutica";
    }
    else if (ChildPathHasValue(runtime, context, "A", 7, 8, 17))
    {
      prescriptionTypeValue = ChildPathHasValue(runtime, context, "RIC", 23, 24, 21)
        ? "prescrizione_di_ricovero"
        : "prescrizione_specialistica_A";
    }
    else if (ChildPathHasValue(runtime, context, "V", 7, 8, 17))
    {
      if (ChildPathHasValue(runtime, context, "2237", 18, 19, 20) || ChildPathHasValue(runtime, context, "3326", 18, 19, 20))
      {
        prescriptionTypeValue = "prescrizione_richiesta_trasporto";
      }
      else if (ChildPathHasValue(runtime, context, "R", 18, 19, 21))
      {
        prescriptionTypeValue = "prescrizione_riabilitativa";
      }
      else if (ChildPathHasValue(runtime, context, "PRE", 18, 19, 21))
      {
        prescriptionTypeValue = "prescrizione_presidi_e_ausili";
      }
      else
      {
        string serviceCode = SelectChildPathValue(runtime, context, 18, 19, 22);
        // This follows XPath number rules. A first character of 0 to 9 gives a value up to 9 and
        // the specialistic type. A letter or an empty code gives NaN, which fails the comparison
        // and yields presidi_e_ausili. For example, "8A" leads to specialistica, while "P12" or ""
        // leads to presidi_e_ausili.
        prescriptionTypeValue = XsltConvert.ToDouble(XsltFunctions.Substring(serviceCode, 1d, 1d)) <= 9d
          ? "prescrizione_specialistica"
          : "prescrizione_presidi_e_ausili";
      }
    }
    else
    {
      prescriptionTypeValue = "";
    }
    XPathNavigator prescriptionType = runtime.TextRtfConstruction(prescriptionTypeValue, stylesheetUri);

    output.WriteStartElement("p", "realmCode", "urn:hl7-org:v3epre");
    output.WriteStartAttributeUnchecked("code");
    output.WriteStringUnchecked("IT");
    output.WriteEndAttributeUnchecked();
    output.WriteEndElement();

    // Collects the codes of group items whose flag child is exactly "true", preferring the code at
    // one child path and falling back to the other when it is empty. Codes are concatenated with
    // no separator, so codes X1 and Y2 give "PT.X1PT.Y2".
    runtime.StartRtfConstruction(stylesheetUri, out output);
    ElementContentIterator groupIterator = new ElementContentIterator();
    groupIterator.Create(context, runtime.GetAtomizedName(25), runtime.GetAtomizedName(1));
    while (groupIterator.MoveNext())
    {
      ElementContentIterator itemIterator = new ElementContentIterator();
      itemIterator.Create(groupIterator.Current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(1));
      while (itemIterator.MoveNext())
      {
        XPathNavigator item = itemIterator.Current;
        if (!ChildPathHasValue(runtime, item, "true", 27))
        {
          continue;
        }
        string codeValue = SelectChildPathValue(runtime, item, 28);
        if (codeValue.Length <= 0)
        {
          codeValue = SelectChildPathValue(runtime, item, 29);
        }
        XPathNavigator code = runtime.TextRtfConstruction(codeValue, stylesheetUri);
        if (code.Value.Length > 0)
        {
          output.WriteStringUnchecked("PT." + code.Value);
        }
      }
    }
    XPathNavigator ptCodes = runtime.EndRtfConstruction(out output);

    // The flag is "1" only for the transport request type derived above, and "0" for every other
    // type, including the empty one.
    XPathNavigator transportFlag = runtime.TextRtfConstruction(string.Equals(prescriptionType.Value, "prescrizione_richiesta_trasporto") ? "1" : "0", stylesheetUri);
    XPathNavigator authorCode = runtime.TextRtfConstruction(XsltFunctions.NormalizeSpace(SelectChildPathValue(runtime, context, 30, 31, 32)), stylesheetUri);
    XPathNavigator authorText = runtime.TextRtfConstruction(XsltFunctions.NormalizeSpace(SelectChildPathValue(runtime, context, 30, 31, 33)), stylesheetUri);

    // The author code replaces "0000" only when three things hold: the flag child equals "1", the
    // combined note is not blank, and the note equals either the author text or the code, a space
    // and the text. For example, code "123" with text "Foo" and note "123 Foo" gives "123".
    string matchedCodeValue = "0000";
    if (ChildPathHasValue(runtime, context, "1", 7, 8, 34)
      && XsltFunctions.NormalizeSpace(combinedNote.Value).Length > 0
      && (string.Equals(authorText.Value, combinedNote.Value) || string.Equals(combinedNote.Value, authorCode.Value + " " + authorText.Value)))
    {
      matchedCodeValue = authorCode.Value;
    }
    XPathNavigator matchedCode = runtime.TextRtfConstruction(matchedCodeValue, stylesheetUri);

    XPathNavigator detailValue = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 7, 8, 35), stylesheetUri);
    XPathNavigator prescriptionKind = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 7, 8, 17), stylesheetUri);
    XPathNavigator organizationCode = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 0, 36, 3, 37, 38), stylesheetUri);

    string role = prescriberRole.Value;
    // Unknown or empty roles fall through to the general-practice description. MSZ has no
    // description of its own here, so it also gets the default text, while the category list below
    // maps it to MEDSOST_MMG.
    XPathNavigator prescriberDescription = runtime.TextRtfConstruction(
      string.Equals(role, "PLS") ? "pediatra di libera scelta"
      : string.Equals(role, "MCA") ? "medico continuita assistenziale"
      : string.Equals(role, "MSP") ? "specialista di struttura privata accreditata"
      : string.Equals(role, "MTI") ? "altra tipologia di medico"
      : string.Equals(role, "MSA") ? "medico specialista ambulatoriale"
      : "medico di medicina generale", stylesheetUri);
    XPathNavigator prescriberCategory = runtime.TextRtfConstruction(
      string.Equals(role, "PLS") ? "PLS"
      : string.Equals(role, "MCA") ? "MCA"
      : string.Equals(role, "MSP") ? "MSSPA"
      : string.Equals(role, "MTI") ? "MALTRO"
      : string.Equals(role, "MSA") ? "MSA"
      : string.Equals(role, "MSZ") ? "MEDSOST_MMG"
      : "MMG", stylesheetUri);

    XPathNavigator authorOrganizationCode = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 0, 2, 3, 37, 38), stylesheetUri);
    XPathNavigator authorOrganizationName = runtime.TextRtfConstruction(SelectChildPathValue(runtime, context, 0, 2, 3, 39), stylesheetUri);

    runtime.StartRtfConstruction(stylesheetUri, out output);
    // When the field is blank after normalizing whitespace, the literal "0200" is written instead.
    // Otherwise the matched nodes go to RemoveNonDigits while the fragment is open, so what it
    // writes becomes firstSectionText.
    if (XsltFunctions.NormalizeSpace(SelectChildPathValue(runtime, context, 0, 40)).Length > 0)
    {
      RemoveNonDigits(runtime, CollectChildPath(runtime, context, 0, 40));
    }
    else
    {
      output.WriteStringUnchecked("0200");
    }
    XPathNavigator firstSectionText = runtime.EndRtfConstruction(out output);

    runtime.StartRtfConstruction(stylesheetUri, out output);
    // As with the previous fragment, FormatTime and FormatDate run between Start and End, so their
    // text is captured into the section fragments rather than the document.
    FormatTime(runtime, CollectChildPath(runtime, context, 0, 41));
    XPathNavigator secondSectionText = runtime.EndRtfConstruction(out output);

    runtime.StartRtfConstruction(stylesheetUri, out output);
    FormatDate(runtime, CollectChildPath(runtime, context, 0, 42));
    XPathNavigator thirdSectionText = runtime.EndRtfConstruction(out output);

    XPathNavigator nullFlag = runtime.TextRtfConstruction("N", stylesheetUri);

    // The flags are exclusive by priority. The first flag equal to "true", in the order urgent,
    // short, deferred, scheduled, wins. If both the short and deferred children are "true", only
    // shortTerm is set, so the four priority values below read Breve, B, ASAP and A.
    bool urgent = ChildPathHasValue(runtime, context, "true", 7, 8, 43);
    bool shortTerm = !urgent && ChildPathHasValue(runtime, context, "true", 7, 8, 44);
    bool deferred = !urgent && !shortTerm && ChildPathHasValue(runtime, context, "true", 7, 8, 45);
    bool scheduled = !urgent && !shortTerm && !deferred && ChildPathHasValue(runtime, context, "true", 7, 8, 46);

    XPathNavigator priorityName = runtime.TextRtfConstruction(urgent ? "Urgente" : shortTerm ? "Breve" : deferred ? "Differita" : scheduled ? "Programmata" : "", stylesheetUri);
    XPathNavigator priorityCode = runtime.TextRtfConstruction(urgent ? "U" : shortTerm ? "B" : deferred ? "D" : scheduled ? "P" : "", stylesheetUri);
    XPathNavigator priorityHl7Code = runtime.TextRtfConstruction(urgent ? "STAT" : shortTerm ? "ASAP" : deferred ? "elective" : scheduled ? "routine" : "", stylesheetUri);
    XPathNavigator priorityShortCode = runtime.TextRtfConstruction(urgent ? "S" : shortTerm ? "A" : deferred ? "EL" : scheduled ? "R" : "", stylesheetUri);

    string assistance = assistanceType.Value;
    // ND and HH map to HH and all other values to AMB. The description below likewise defaults to
    // the ambulatory text for unknown or empty assistance types.
    XPathNavigator encounterCode = runtime.TextRtfConstruction(
      string.Equals(assistance, "ND") ? "HH"
      : string.Equals(assistance, "NA") ? "AMB"
      : string.Equals(assistance, "HH") ? "HH"
      : "AMB", stylesheetUri);
    XPathNavigator assistanceDescription = runtime.TextRtfConstruction(
      string.Equals(assistance, "ND") ? "Assistiti SASN con visita domiciliare"
      : string.Equals(assistance, "NA") ? "Assistiti SASN con visita ambulatoriale"
      : string.Equals(assistance, "NE") ? "Assistiti SASN da istituzioni europee"
      : string.Equals(assistance, "NX") ? "Assistiti SASN da istituzioni extraeuropee"
      : string.Equals(assistance, "ST") ? "Stranieri Temporaneamente Presenti"
      : string.Equals(assistance, "UE") ? "Assicurati da istituzioni estere europee"
      : string.Equals(assistance, "EE") ? "Assicurati da istituzioni estere extra-europee"
      : "Assistiti SASN con visita ambulatoriale", stylesheetUri);

    // Same precedence scheme as the priority flags: suggested wins over admission, which wins over
    // other. The access values stay empty when none of the children is "true".
    bool suggested = ChildPathHasValue(runtime, context, "true", 7, 8, 47);
    bool admission = !suggested && ChildPathHasValue(runtime, context, "true", 7, 8, 48);
    bool other = !suggested && !admission && ChildPathHasValue(runtime, context, "true", 7, 8, 49);

    XPathNavigator accessType = runtime.TextRtfConstruction(suggested ? "suggerita" : admission ? "ricovero" : other ? "altro" : "", stylesheetUri);
    XPathNavigator accessCode = runtime.TextRtfConstruction(suggested ? "S" : admission ? "H" : other ? "A" : "", stylesheetUri);

    // With the default name and version "2012", the title is that name followed by " - 2012". With
    // region "90", the root becomes 2.16.840.1.113883.2.9.2.90.6.11.
    string catalogTitle = catalogName.Value + " - " + catalogVersion.Value;
    string catalogRoot = "2.16.840.1.113883.2.9.2." + regionCode.Value + ".6.11";

    // The argument order is positional and must match WriteHeaderIdsAndTitle's parameter list. The
    // title/root pair is repeated four times, and the document number is prefixed with "090".
    WriteHeaderIdsAndTitle(runtime, context, ptCodes, transportFlag, prescriptionType, matchedCode, combinedNote, detailValue, firstNote, secondNote,
      prescriptionKind, organizationCode, prescriberDescription, prescriberCategory, prescriberRole, authorOrganizationCode, authorOrganizationName,
      firstSectionText, secondSectionText, thirdSectionText, nullFlag, priorityName, priorityCode, priorityHl7Code, priorityShortCode,
      encounterCode, assistanceDescription, assistanceType, accessType, accessCode,
      runtime.TextRtfConstruction("2.16.840.1.113883.2.9.6.1.24", stylesheetUri),
      runtime.TextRtfConstruction("090" + documentNumber.Value, stylesheetUri),
      runtime.TextRtfConstruction("2.16.840.1.113883.2.9.4.1.1", stylesheetUri),
      runtime.TextRtfConstruction(catalogTitle, stylesheetUri),
      runtime.TextRtfConstruction(catalogRoot, stylesheetUri),
      runtime.TextRtfConstruction(catalogTitle, stylesheetUri),
      runtime.TextRtfConstruction(catalogRoot, stylesheetUri),
      runtime.TextRtfConstruction(catalogTitle, stylesheetUri),
      runtime.TextRtfConstruction(catalogRoot, stylesheetUri),
      runtime.TextRtfConstruction(catalogTitle, stylesheetUri),
      runtime.TextRtfConstruction(catalogRoot, stylesheetUri),
      runtime.TextRtfConstruction("2.16.840.1.113883.2.9.2.90.6.11", stylesheetUri),
      runtime.TextRtfConstruction(catalogVersion.Value, stylesheetUri),
      runtime.TextRtfConstruction("2.16.840.1.113883.2.9.3.12.99", stylesheetUri),
      runtime.TextRtfConstruction("2.16.840.1.113883.2.9.2." + regionCode.Value + ".6.22", stylesheetUri),
      runtime.TextRtfConstruction("2.16.840.1.113883.2.9." + regionCode.Value + ".4.2.1", stylesheetUri),
      runtime.TextRtfConstruction("2.16.840.1.113883.2.9.4.3.2", stylesheetUri),
      runtime.TextRtfConstruction("Prescriptions", stylesheetUri),
      runtime.TextRtfConstruction("57828-6", stylesheetUri),
      runtime.TextRtfConstruction("Reason for co-payment exemption", stylesheetUri),
      runtime.TextRtfConstruction("57827-8", stylesheetUri),
      runtime.TextRtfConstruction("Patient transportation request", stylesheetUri),
      runtime.TextRtfConstruction("57834-4", stylesheetUri),
      runtime.TextRtfConstruction("Prescription for medical equipment or product", stylesheetUri),
      runtime.TextRtfConstruction("57829-4", stylesheetUri),
      runtime.TextRtfConstruction("Prescription for rehabilitation", stylesheetUri),
      runtime.TextRtfConstruction("57831-0", stylesheetUri),
      runtime.TextRtfConstruction("Admission request", stylesheetUri),
      runtime.TextRtfConstruction("57830-2", stylesheetUri),
      runtime.TextRtfConstruction("Prescription for diagnostic or specialist care", stylesheetUri),
      runtime.TextRtfConstruction("57832-8", stylesheetUri),
      runtime.TextRtfConstruction("Prescription for medication", stylesheetUri),
      runtime.TextRtfConstruction("57833-6", stylesheetUri),
      catalogVersion,
      catalogName,
      runtime.TextRtfConstruction("Millewin", stylesheetUri),
      runtime.TextRtfConstruction(requestNumber.Value, stylesheetUri),
      requestNumber,
      runtime.TextRtfConstruction("Regione Tornerix", stylesheetUri),
      documentNumber,
      regionCode);
    // Closes the ClinicalDocument opened at the start of this method. This relies on every
    // fragment having been ended, so that output is the main writer again.
    output.WriteEndElement();
  }

  /// <summary>
  /// Returns the string value of the first node reached by the path in document order, or "" when
  /// no node exists, so callers can test Length without a null check.
  /// </summary>
  private static string SelectChildPathValue(XmlQueryRuntime runtime, XPathNavigator node, params int[] path)
  {
    XPathNavigator found = FindChildPathNode(runtime, node, null, path, 0);
    return found != null ? found.Value : "";
  }

  /// <summary>
  /// Matching is an exact ordinal comparison of the node's full string value, with no trimming. The
  /// path only needs some node that matches, not the first node on the path.
  /// </summary>
  private static bool ChildPathHasValue(XmlQueryRuntime runtime, XPathNavigator node, string value, params int[] path)
  {
    return FindChildPathNode(runtime, node, value, path, 0) != null;
  }

  /// <summary>
  /// Walks the path depth first, one element name per index, and backtracks into later siblings
  /// when a branch finds nothing. At the last index it returns the first node whose value equals
  /// expectedValue, or any node when expectedValue is null. The path must have at least one
  /// element, because path[depth] is read before any length check.
  /// </summary>
  private static XPathNavigator FindChildPathNode(XmlQueryRuntime runtime, XPathNavigator node, string expectedValue, int[] path, int depth)
  {
    ElementContentIterator iterator = new ElementContentIterator();
    iterator.Create(node, runtime.GetAtomizedName(path[depth]), runtime.GetAtomizedName(1));
    while (iterator.MoveNext())
    {
      if (depth + 1 < path.Length)
      {
        XPathNavigator found = FindChildPathNode(runtime, iterator.Current, expectedValue, path, depth + 1);
        if (found != null)
        {
          return found;
        }
      }
      else if (expectedValue == null || string.Equals(iterator.Current.Value, expectedValue))
      {
        return iterator.Current;
      }
    }
    return null;
  }

  private static XmlQueryNodeSequence CollectChildPath(XmlQueryRuntime runtime, XPathNavigator node, params int[] path)
  {
    // CreateOrReuse with null gives a new, empty sequence. Nodes are added as clones in document
    // order, and the sequence stays empty when nothing matches.
    XmlQueryNodeSequence sequence = XmlQueryNodeSequence.CreateOrReuse(null);
    AddChildPathNodes(runtime, node, path, 0, sequence);
    return sequence;
  }

  /// <summary>
  /// Unlike FindChildPathNode, this walk never stops early: it adds every node found at the end of
  /// the path across all branches.
  /// </summary>
  private static void AddChildPathNodes(XmlQueryRuntime runtime, XPathNavigator node, int[] path, int depth, XmlQueryNodeSequence sequence)
  {
    ElementContentIterator iterator = new ElementContentIterator();
    iterator.Create(node, runtime.GetAtomizedName(path[depth]), runtime.GetAtomizedName(1));
    while (iterator.MoveNext())
    {
      if (depth + 1 < path.Length)
      {
        AddChildPathNodes(runtime, iterator.Current, path, depth + 1, sequence);
      }
      else
      {
        sequence.AddClone(iterator.Current);
      }
    }
  }
}
