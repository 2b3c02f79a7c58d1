public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF {
	/// <summary>
	/// Writes CfMedico2, then continues with WriteCodAslAndStruttura. doctorPath and comparedPath
	/// differ only in their third step, which is 18 for region '070' and 13 otherwise. The doctor
	/// value is written only when some value on one path differs from some value on the other;
	/// equal values, or no nodes on either path, give an empty element. Example: doctor 'X' and
	/// compared 'Y' writes 'X'; both 'X' writes nothing.
	/// </summary>
	private static void WriteCfMedico2(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator context, global::System.Xml.XPath.XPathNavigator codRegione, global::System.Xml.XPath.XPathNavigator io_id_paziente) {
		global::System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
		output.WriteStartElementLocalName("CfMedico2");
		output.StartElementContentUnchecked();
		int[] doctorPath = new int[] { 4, 12, 20, 14, 7, 19 };
		int[] comparedPath;
		if(string.Equals(codRegione.Value, "070")) {
			comparedPath = new int[] { 4, 12, 18, 14, 7, 19 };
		} else {
			comparedPath = new int[] { 4, 12, 13, 14, 7, 19 };
		}
		string cfMedico;
		if(AnyValueDiffersOnPaths(runtime, context, doctorPath, comparedPath)) {
			cfMedico = FirstValueOnPath(runtime, context, doctorPath);
		} else {
			cfMedico = string.Empty;
		}
		output.WriteStringUnchecked(cfMedico);
		output.WriteEndElement();
		MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.WriteCodAslAndStruttura(runtime, context, io_id_paziente, codRegione);
	}

	/// <summary>
	/// CodASLAo is the constant '201' for region '200' and otherwise the first value on its path.
	/// CodStruttura and the contract code are read with normalize-space from the branch chosen by
	/// region '070', as in WriteCfMedico2. The contract code is not written here. It is wrapped as
	/// a text fragment and becomes WriteCodSpecializzazione's referring_doctor_contratto.
	/// </summary>
	private static void WriteCodAslAndStruttura(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator context, global::System.Xml.XPath.XPathNavigator io_id_paziente, global::System.Xml.XPath.XPathNavigator codRegione) {
		global::System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
		output.WriteStartElementLocalName("CodASLAo");
		output.StartElementContentUnchecked();
		string codAsl;
		if(string.Equals(codRegione.Value, "200")) {
			codAsl = "201";
		} else {
			codAsl = FirstValueOnPath(runtime, context, 4, 12, 13, 14, 15, 16, 21);
		}
		output.WriteStringUnchecked(codAsl);
		output.WriteEndElement();
		output.WriteStartElementLocalName("CodStruttura");
		output.StartElementContentUnchecked();
		string codStruttura;
		if(string.Equals(codRegione.Value, "070")) {
			codStruttura = global::System.Xml.Xsl.Runtime.XsltFunctions.NormalizeSpace(FirstValueOnPath(runtime, context, 4, 12, 18, 14, 22));
		} else {
			codStruttura = global::System.Xml.Xsl.Runtime.XsltFunctions.NormalizeSpace(FirstValueOnPath(runtime, context, 4, 12, 13, 14, 22));
		}
		output.WriteStringUnchecked(codStruttura);
		output.WriteEndElement();
		string contratto;
		if(string.Equals(codRegione.Value, "070")) {
			contratto = global::System.Xml.Xsl.Runtime.XsltFunctions.NormalizeSpace(FirstValueOnPath(runtime, context, 4, 12, 18, 14, 23));
		} else {
			contratto = global::System.Xml.Xsl.Runtime.XsltFunctions.NormalizeSpace(FirstValueOnPath(runtime, context, 4, 12, 13, 14, 23));
		}
		MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.WriteCodSpecializzazione(runtime, context, runtime.TextRtfConstruction(contratto, "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl"), codRegione, io_id_paziente);
	}

	/// <summary>
	/// Maps the contract code to one letter; any code outside the six listed, including an empty
	/// one, maps to 'F'. It then builds two fragments from the nodes on path 4, 0, 2, 24. For
	/// region '150', all such nodes go through WriteBetweenSeparators and WriteBeforeSeparator with
	/// '#'. Otherwise the first fragment is empty and the second holds the first value.
	/// </summary>
	private static void WriteCodSpecializzazione(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator context, global::System.Xml.XPath.XPathNavigator referring_doctor_contratto, global::System.Xml.XPath.XPathNavigator codRegione, global::System.Xml.XPath.XPathNavigator io_id_paziente) {
		global::System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
		output.WriteStartElementLocalName("CodSpecializzazione");
		output.StartElementContentUnchecked();
		string contratto = referring_doctor_contratto.Value;
		string specializzazione;
		if(string.Equals(contratto, "PLS")) {
			specializzazione = "P";
		} else if(string.Equals(contratto, "MCA")) {
			specializzazione = "G";
		} else if(string.Equals(contratto, "MSP")) {
			specializzazione = "C";
		} else if(string.Equals(contratto, "MSA")) {
			specializzazione = "A";
		} else if(string.Equals(contratto, "MTI")) {
			specializzazione = "X";
		} else if(string.Equals(contratto, "MSZ")) {
			specializzazione = "Z";
		} else {
			specializzazione = "F";
		}
		output.WriteStringUnchecked(specializzazione);
		output.WriteEndElement();
		runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
		if(string.Equals(codRegione.Value, "150")) {
			global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstNodes = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
			foreach(global::System.Xml.XPath.XPathNavigator node in NodesOnPath(runtime, context, 4, 0, 2, 24)) {
				firstNodes.AddClone(node);
			}
			MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.WriteBetweenSeparators(runtime, firstNodes, "#");
		} else {
			output.WriteStringUnchecked(string.Empty);
		}
		// Each fragment must be ended before the next one starts. The second is ended inside the
		// argument list, which restores output before WriteHeaderAndPatientName runs.
		global::System.Xml.XPath.XPathNavigator firstFragment = runtime.EndRtfConstruction(out output);
		runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
		if(string.Equals(codRegione.Value, "150")) {
			global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondNodes = new global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence();
			foreach(global::System.Xml.XPath.XPathNavigator node in NodesOnPath(runtime, context, 4, 0, 2, 24)) {
				secondNodes.AddClone(node);
			}
			MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.WriteBeforeSeparator(runtime, secondNodes, "#");
		} else {
			output.WriteStringUnchecked(FirstValueOnPath(runtime, context, 4, 0, 2, 24));
		}
		MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.WriteHeaderAndPatientName(runtime, context, firstFragment, runtime.EndRtfConstruction(out output), io_id_paziente, codRegione, referring_doctor_contratto);
	}

	/// <summary>
	/// Returns clones of every node reached from the document root by following the given child
	/// names in turn, in depth-first document order. An empty names array returns just the root. A
	/// step that matches nothing returns an empty list.
	/// </summary>
	private static global::System.Collections.Generic.List<global::System.Xml.XPath.XPathNavigator> NodesOnPath(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator context, params int[] names) {
		global::System.Xml.XPath.XPathNavigator root = SyncToNavigator(null, context);
		root.MoveToRoot();
		global::System.Collections.Generic.List<global::System.Xml.XPath.XPathNavigator> found = new global::System.Collections.Generic.List<global::System.Xml.XPath.XPathNavigator>();
		CollectNodesOnPath(runtime, root, names, 0, found);
		return found;
	}

	private static void CollectNodesOnPath(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator start, int[] names, int depth, global::System.Collections.Generic.List<global::System.Xml.XPath.XPathNavigator> found) {
		if(depth == names.Length) {
			// Clone is needed because start is the caller's iterator navigator, which moves on
			// that iterator's next MoveNext.
			found.Add(start.Clone());
			return;
		}
		// Each recursion level has its own iterator, so walking deeper does not disturb the loop
		// one level up.
		global::System.Xml.Xsl.Runtime.ElementContentIterator iterator = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
		iterator.Create(start, runtime.GetAtomizedName(names[depth]), runtime.GetAtomizedName(1));
		while(iterator.MoveNext()) {
			CollectNodesOnPath(runtime, iterator.Current, names, depth + 1, found);
		}
	}

	private static string FirstValueOnPath(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator context, params int[] names) {
		global::System.Collections.Generic.List<global::System.Xml.XPath.XPathNavigator> found = NodesOnPath(runtime, context, names);
		// First value in document order, or an empty string when the path finds nothing.
		return found.Count > 0 ? found[0].Value : string.Empty;
	}

	/// <summary>
	/// Compares every left node with every right node and returns true at the first pair whose
	/// string values differ; either list being empty gives false. A single mismatch is enough: left
	/// {'X','Y'} and right {'X'} gives true through the Y/X pair.
	/// </summary>
	private static bool AnyValueDiffersOnPaths(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator context, int[] leftPath, int[] rightPath) {
		global::System.Collections.Generic.List<global::System.Xml.XPath.XPathNavigator> leftNodes = NodesOnPath(runtime, context, leftPath);
		global::System.Collections.Generic.List<global::System.Xml.XPath.XPathNavigator> rightNodes = NodesOnPath(runtime, context, rightPath);
		foreach(global::System.Xml.XPath.XPathNavigator left in leftNodes) {
			foreach(global::System.Xml.XPath.XPathNavigator right in rightNodes) {
				if(!string.Equals(left.Value, right.Value)) {
					return true;
				}
			}
		}
		return false;
	}
}
