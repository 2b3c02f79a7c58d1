/*
 * Writes the header and patient part of an output XML document through the XSLT runtime writer,
 * one element at a time in a fixed order. WriteHeaderAndPatientName writes the header and name
 * elements, then calls WriteIndirizzo, which writes the address and passes on to WriteCapAndCitta.
 * Every value is either a child of the current node, read with FirstChildValue and
 * HasChildWithValue, or a field of the patient record whose id attribute equals io_id_paziente.
 * That record is searched for across the whole document. Each element must be opened and closed
 * before the next one starts, so reordering the writes changes the output.
 */
#pragma warning disable 1591

/// <summary>
///  Compiled XSLT representation of:
///  file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl
/// </summary>
public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF {
    
    /// <summary>
    /// Writes Testata1, Testata2, Nre, CodiceAutenticazione, TipoRic, CodiceAss, CodiceAssNoCript
    /// and CognNome in that order, then hands the same parameters on to WriteIndirizzo. Elements
    /// with no content are still written, but empty.
    /// </summary>
    private static void WriteHeaderAndPatientName(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator current, global::System.Xml.XPath.XPathNavigator codice_pacc, global::System.Xml.XPath.XPathNavigator motivo, global::System.Xml.XPath.XPathNavigator io_id_paziente, global::System.Xml.XPath.XPathNavigator codRegione, global::System.Xml.XPath.XPathNavigator referring_doctor_contratto) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The package code is kept as a navigator so it can also be passed on as testata_2. For
        // example, codRegione "150" with codice_pacc "A1" gives "P=A1". Any other region, or an
        // empty codice_pacc, gives "".
        global::System.Xml.XPath.XPathNavigator packageCode = runtime.TextRtfConstruction(
                    (string.Equals(codRegione.Value, "150") && codice_pacc.Value.Length > 0)
                     ? string.Concat("P=", codice_pacc.Value)
                     : ""
                    ,
                    "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA" +
                    "_to_DEMAT_MEF.xsl");
        output.WriteStartElementLocalName("Testata1");
        output.WriteEndElement();
        output.WriteStartElementLocalName("Testata2");
        // Content must be started before text is written. Elements that skip this call, such as
        // Testata1, come out empty.
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(packageCode.Value);
        output.WriteEndElement();
        output.WriteStartElementLocalName("Nre");
        // The value is normalized once for the test and again for the output. A whitespace-only
        // value leaves Nre empty, and "  X   Y " is written as "X Y".
        if (global::System.Xml.Xsl.Runtime.XsltFunctions.NormalizeSpace(FirstChildValue(runtime, current, 25)).Length > 0) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(
                global::System.Xml.Xsl.Runtime.XsltFunctions.NormalizeSpace(FirstChildValue(runtime, current, 25)));
        }
        output.WriteEndElement();
        output.WriteStartElementLocalName("CodiceAutenticazione");
        output.WriteEndElement();
        // TipoRic is filled only when some child with name index 26 holds one of these seven exact
        // codes. The text written is the first such child's value.
        if (HasChildWithValue(runtime, current, 26, "EE")
            || HasChildWithValue(runtime, current, 26, "UE")
            || HasChildWithValue(runtime, current, 26, "NA")
            || HasChildWithValue(runtime, current, 26, "ND")
            || HasChildWithValue(runtime, current, 26, "NE")
            || HasChildWithValue(runtime, current, 26, "NX")
            || HasChildWithValue(runtime, current, 26, "ST")) {
            output.WriteStartElementLocalName("TipoRic");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(FirstChildValue(runtime, current, 26));
            output.WriteEndElement();
        }
        else {
            output.WriteStartElementLocalName("TipoRic");
            output.WriteEndElement();
        }
        // For these four codes CodiceAss stays empty. For every other case, including NA, ND, ST
        // or no matching child, it gets patient field 19.
        if (HasChildWithValue(runtime, current, 26, "EE")
            || HasChildWithValue(runtime, current, 26, "UE")
            || HasChildWithValue(runtime, current, 26, "NE")
            || HasChildWithValue(runtime, current, 26, "NX")) {
            output.WriteStartElementLocalName("CodiceAss");
            output.WriteEndElement();
        }
        else {
            output.WriteStartElementLocalName("CodiceAss");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(FindPatientField(runtime, current, io_id_paziente.Value, 19));
            output.WriteEndElement();
        }
        // Unlike CodiceAss, this element always gets patient field 19, whatever the code.
        output.WriteStartElementLocalName("CodiceAssNoCript");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(FindPatientField(runtime, current, io_id_paziente.Value, 19));
        output.WriteEndElement();
        output.WriteStartElementLocalName("CognNome");
        output.StartElementContentUnchecked();
        // A missing field comes back as "", so a patient with only a surname still gets the
        // separator, for example "X ".
        string lastName = FindPatientField(runtime, current, io_id_paziente.Value, 27);
        string separator = " ";
        string firstName = FindPatientField(runtime, current, io_id_paziente.Value, 28);
        output.WriteStringUnchecked(string.Concat(lastName, separator, firstName));
        output.WriteEndElement();
        WriteIndirizzo(runtime, current, packageCode, referring_doctor_contratto, codRegione, io_id_paziente, motivo, codice_pacc);
    }
    
    /// <summary>
    /// Chooses the address group from patient field 29: "R" selects name index 30, and any other
    /// value, including "", selects 33. The street and field 35 are then read from that group.
    /// </summary>
    private static void WriteIndirizzo(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator current, global::System.Xml.XPath.XPathNavigator testata_2, global::System.Xml.XPath.XPathNavigator referring_doctor_contratto, global::System.Xml.XPath.XPathNavigator codRegione, global::System.Xml.XPath.XPathNavigator io_id_paziente, global::System.Xml.XPath.XPathNavigator motivo, global::System.Xml.XPath.XPathNavigator codice_pacc) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        global::System.Xml.XPath.XPathNavigator tipo_indirizzo = runtime.TextRtfConstruction(FindPatientField(runtime, current, io_id_paziente.Value, 29), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
        int addressNameIndex = string.Equals(tipo_indirizzo.Value, "R") ? 30 : 33;
        string street = FindPatientAddressField(runtime, current, io_id_paziente.Value, addressNameIndex, 32);
        output.WriteStartElementLocalName("Indirizzo");
        // Indirizzo is filled only if some child with name index 34 holds a value other than
        // "true". For example, children "true" and "false" cause it to be written, while no such
        // children at all leave it empty.
        global::System.Xml.Xsl.Runtime.ElementContentIterator flags = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        flags.Create(current, runtime.GetAtomizedName(34), runtime.GetAtomizedName(1));
        bool writeIndirizzo = false;
        // The loop stops at the first value that is not "true", so later children are never read.
        while (!writeIndirizzo && flags.MoveNext()) {
            writeIndirizzo = !string.Equals(flags.Current.Value, "true");
        }
        if (writeIndirizzo) {
            output.StartElementContentUnchecked();
            // When both parts are missing, the written content is a single space.
            output.WriteStringUnchecked(string.Concat(street, " ", FindPatientAddressField(runtime, current, io_id_paziente.Value, addressNameIndex, 35)));
        }
        output.WriteEndElement();
        // The address type navigator goes on with the other parameters, so the next writer can use
        // the same choice.
        WriteCapAndCitta(runtime, current, tipo_indirizzo, codice_pacc, motivo, io_id_paziente, codRegione, referring_doctor_contratto, testata_2);
    }
    
    /// <summary>
    /// Returns the value of the first element child in namespace index 1 whose name matches, or ""
    /// when there is none.
    /// </summary>
    private static string FirstChildValue(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator context, int localNameIndex) {
        global::System.Xml.Xsl.Runtime.ElementContentIterator children = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(context, runtime.GetAtomizedName(localNameIndex), runtime.GetAtomizedName(1));
        return children.MoveNext() ? children.Current.Value : "";
    }
    
    /// <summary>
    /// Checks every matching child, not just the first, with an exact ordinal comparison and no
    /// trimming, so " EE" does not match "EE".
    /// </summary>
    private static bool HasChildWithValue(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator context, int localNameIndex, string value) {
        global::System.Xml.Xsl.Runtime.ElementContentIterator children = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(context, runtime.GetAtomizedName(localNameIndex), runtime.GetAtomizedName(1));
        while (children.MoveNext()) {
            if (string.Equals(children.Current.Value, value)) {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// Walks from the document root through children named by indexes 4, 5 and 6 to reach patient
    /// elements, keeping those whose attribute 3 equals patientId. It returns the first field found
    /// under any detail child (index 7). If a matching patient lacks the field, the search goes on
    /// to later patients with the same id, and "" is returned when nothing is found.
    /// </summary>
    private static string FindPatientField(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator context, string patientId, int fieldNameIndex) {
        global::System.Xml.XPath.XPathNavigator root = null;
        global::System.Xml.XPath.XPathNavigator idAttribute = null;
        root = SyncToNavigator(root, context);
        // Moving to the root makes the lookup independent of where the current node sits.
        root.MoveToRoot();
        global::System.Xml.Xsl.Runtime.ElementContentIterator level1 = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        level1.Create(root, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
        while (level1.MoveNext()) {
            global::System.Xml.Xsl.Runtime.ElementContentIterator level2 = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            level2.Create(level1.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
            while (level2.MoveNext()) {
                global::System.Xml.Xsl.Runtime.ElementContentIterator patients = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
                patients.Create(level2.Current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
                while (patients.MoveNext()) {
                    // Re-synced for each patient because MoveToAttribute leaves the navigator on
                    // the attribute. A patient without the attribute fails the test and is
                    // skipped.
                    idAttribute = SyncToNavigator(idAttribute, patients.Current);
                    if (idAttribute.MoveToAttribute(runtime.GetAtomizedName(3), runtime.GetAtomizedName(1)) && string.Equals(idAttribute.Value, patientId)) {
                        global::System.Xml.Xsl.Runtime.ElementContentIterator details = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
                        details.Create(patients.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                        while (details.MoveNext()) {
                            global::System.Xml.Xsl.Runtime.ElementContentIterator field = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
                            field.Create(details.Current, runtime.GetAtomizedName(fieldNameIndex), runtime.GetAtomizedName(1));
                            if (field.MoveNext()) {
                                return field.Current.Value;
                            }
                        }
                    }
                }
            }
        }
        return "";
    }
    
    /// <summary>
    /// Finds patients in the same way as FindPatientField, then collects nodes along detail (7),
    /// the chosen address group, index 31 and the field, and returns the first one collected.
    /// GetAttribute returns "" for a missing attribute, so an empty patientId also matches patients
    /// that have no id.
    /// </summary>
    private static string FindPatientAddressField(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator context, string patientId, int addressNameIndex, int fieldNameIndex) {
        foreach (global::System.Xml.XPath.XPathNavigator patient in NodesOnPath(runtime, context, 4, 5, 6)) {
            if (string.Equals(patient.GetAttribute(runtime.GetAtomizedName(3), runtime.GetAtomizedName(1)), patientId)) {
                global::System.Collections.Generic.List<global::System.Xml.XPath.XPathNavigator> found = new global::System.Collections.Generic.List<global::System.Xml.XPath.XPathNavigator>();
                CollectNodesOnPath(runtime, patient, new int[] { 7, addressNameIndex, 31, fieldNameIndex }, 0, found);
                if (found.Count > 0) {
                    return found[0].Value;
                }
            }
        }
        return "";
    }
}
