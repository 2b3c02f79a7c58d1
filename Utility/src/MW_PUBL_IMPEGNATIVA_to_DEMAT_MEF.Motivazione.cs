/*
 * Builds the motivation and note part of one prescription line. WriteMotivazNote builds several
 * temporary result-tree fragments (motivation text, a cleaned code, additional information and an
 * insulin note) and writes a MotivazNote element from them. It then passes the fragments to
 * WriteMotivazioneAndNotaProd, which writes the component elements and a three-character NotaProd
 * before handing off to WriteQuantitaAndPrescrizione1. The private iterators walk the source
 * document from its root through sequences of atomized-name indexes. PrescriptionChildren limits
 * that walk to items whose attribute matches the current prescription id, and FirstValue and
 * HasNonEmptyValue reduce the results to a string or a flag. Every StartRtfConstruction must be
 * closed by its EndRtfConstruction before the next fragment starts, because output is redirected
 * while a fragment is open.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF {
	private static void WriteMotivazNote(XmlQueryRuntime ctx, XPathNavigator current, XPathNavigator posologia, XPathNavigator motivazioneSostituibile, XPathNavigator numero_nota, XPathNavigator catalog, XPathNavigator marca_urg_u, XPathNavigator marca_urg_p, XPathNavigator marca_urg_d, XPathNavigator marca_urg_b, XPathNavigator marca_sra, XPathNavigator marca_sra_r, XPathNavigator marca_sra_s, XPathNavigator urgenza, XPathNavigator farmaci_stampa_icd9, XPathNavigator farmaci_lista_antibiotici, XPathNavigator codEsenzione, XPathNavigator testata_2, XPathNavigator referring_doctor_contratto, XPathNavigator codRegione, XPathNavigator io_id_paziente, XPathNavigator motivo, XPathNavigator codice_pacc, XPathNavigator tipo_indirizzo, XPathNavigator tipo_impegnativa, XPathNavigator marca_non_esente, XPathNavigator marca_r, XPathNavigator diagnosi, XPathNavigator opzione_icd9, XPathNavigator farmaci_lista_56, XPathNavigator marca_urg, XPathNavigator nota_cuf_1, XPathNavigator nota_cuf_2, double num_riga, XPathNavigator nota_cuf, XPathNavigator io_id_prescrizione, XPathNavigator codice_nomenclatore_tariffario, IList<XPathNavigator> nome_prescrizione, XPathNavigator non_sostituibile, XPathNavigator motivo_per_non_sostituibile, XPathNavigator solo_principio_attivo, XPathNavigator numero_sedute, XPathNavigator nota_accertamento_qta, XPathNavigator nota_accertamento, XPathNavigator descrizione) {
		XmlQueryOutput output = ctx.Output;
		
		// The motivation fragment gets text only for type "F" lines whose value at path 4/0/2/24
		// is non-empty; in every other case it is empty.
		ctx.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
		if (string.Equals(tipo_impegnativa.Value, "F") && HasNonEmptyValue(SelectPath(ctx, current, 4, 0, 2, 24)))
		{
			string strVal = FirstValue(SelectPath(ctx, current, 4, 0, 2, 24));
			// The separator is added only when substitution motive or posology text exists, so the
			// concatenation at the MotivazNote fallback reads e.g. "1 cp" + " - text" rather than
			// starting with a dash.
			if (!string.Equals(string.Concat(motivazioneSostituibile.Value, posologia.Value), ""))
				strVal = string.Concat(" - ", strVal);
			output.WriteStringUnchecked(strVal);
		}
		XPathNavigator motivazione = ctx.EndRtfConstruction(out output);

		ctx.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
		// Copies the prescription's children at name index 117 into a sequence and passes it to
		// ReplaceString with "--" and "", so the resulting fragment holds that call's output.
		XmlQueryNodeSequence newChildren = XmlQueryNodeSequence.CreateOrReuse(null);
		foreach (XPathNavigator note in PrescriptionChildren(ctx, current, io_id_prescrizione, 117))
			newChildren.AddClone(note);
		ReplaceString(ctx, newChildren, "--", "");
		XPathNavigator codiceTer = ctx.EndRtfConstruction(out output);

		ctx.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
		// The flag is computed once, but the value itself is queried again at each write below.
		bool hasTestata = HasNonEmptyValue(PrescriptionChildren(ctx, current, io_id_prescrizione, 118));
		// Four cases: code and testata give "code - testata", only the code gives the code, only
		// testata gives testata, and neither leaves the fragment empty.
		if (!string.Equals(codiceTer.Value, ""))
		{
			if (hasTestata)
				output.WriteStringUnchecked(string.Concat(codiceTer.Value, " - ", FirstValue(PrescriptionChildren(ctx, current, io_id_prescrizione, 118))));
			else
				output.WriteStringUnchecked(codiceTer.Value);
		}
		else if (hasTestata)
		{
			output.WriteStringUnchecked(FirstValue(PrescriptionChildren(ctx, current, io_id_prescrizione, 118)));
		}
		XPathNavigator informazioniAggiuntive1 = ctx.EndRtfConstruction(out output);

		// TextRtfConstruction wraps a plain string as a fragment, so these values can be read
		// later through .Value like the constructed ones.
		XPathNavigator farmacoContinuazione = ctx.TextRtfConstruction(FirstValue(PrescriptionChildren(ctx, current, io_id_prescrizione, 119)), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
		XPathNavigator codiceAtc = ctx.TextRtfConstruction(FirstValue(PrescriptionChildren(ctx, current, io_id_prescrizione, 58)), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");

		ctx.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
		// All four conditions must hold: type "F", region "190", continuation exactly "true" and
		// an ATC code containing "A10AB"; otherwise the note is empty.
		if (string.Equals(tipo_impegnativa.Value, "F") && string.Equals(codRegione.Value, "190") && string.Equals(farmacoContinuazione.Value, "true") && XsltFunctions.Contains(codiceAtc.Value, "A10AB"))
			output.WriteStringUnchecked("(paziente in continuità terapeutica)");
		XPathNavigator notaInsulina = ctx.EndRtfConstruction(out output);

		// The insulin note is appended after two spaces only when it exists, e.g. "X - Y" and
		// "(paziente...)" give "X - Y  (paziente...)".
		XPathNavigator informazioniAggiuntive = ctx.TextRtfConstruction(string.Equals(notaInsulina.Value, "") ? informazioniAggiuntive1.Value : string.Concat(informazioniAggiuntive1.Value, "  ", notaInsulina.Value), "file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl");
		output.WriteStartElementLocalName("MotivazNote");
		output.StartElementContentUnchecked();
		// When there is no additional information, falls back to substitution motive, posology and
		// motivation joined with no separator.
		output.WriteStringUnchecked(string.Equals(informazioniAggiuntive.Value, "") ? string.Concat(motivazioneSostituibile.Value, posologia.Value, motivazione.Value) : informazioniAggiuntive.Value);
		output.WriteEndElement();

		// Arguments go positionally in the callee's own parameter order, which differs from this
		// method's, so each slot must be matched by name when editing.
		WriteMotivazioneAndNotaProd(ctx, current, informazioniAggiuntive, notaInsulina, codiceAtc, farmacoContinuazione, informazioniAggiuntive1, codiceTer, motivazione, descrizione, nota_accertamento, nota_accertamento_qta, numero_sedute, solo_principio_attivo, motivo_per_non_sostituibile, non_sostituibile, nome_prescrizione, codice_nomenclatore_tariffario, io_id_prescrizione, nota_cuf, num_riga, nota_cuf_2, nota_cuf_1, marca_urg, farmaci_lista_56, opzione_icd9, diagnosi, marca_r, marca_non_esente, tipo_impegnativa, tipo_indirizzo, codice_pacc, motivo, io_id_paziente, codRegione, referring_doctor_contratto, testata_2, codEsenzione, farmaci_lista_antibiotici, farmaci_stampa_icd9, urgenza, marca_sra_s, marca_sra_r, marca_sra, marca_urg_b, marca_urg_d, marca_urg_p, marca_urg_u, catalog, numero_nota, motivazioneSostituibile, posologia);
	}

	/// <summary>
	/// Writes the individual motivation elements, derives NotaProd from nota_cuf and continues the
	/// line with WriteQuantitaAndPrescrizione1, passing along every fragment built so far.
	/// </summary>
	private static void WriteMotivazioneAndNotaProd(XmlQueryRuntime ctx, XPathNavigator current, XPathNavigator informazioni_aggiuntive, XPathNavigator nota_insulina, XPathNavigator codice_atc, XPathNavigator farmaco_continuazione, XPathNavigator informazioni_aggiuntive_1, XPathNavigator codice_ter, XPathNavigator motivazione, XPathNavigator descrizione, XPathNavigator nota_accertamento, XPathNavigator nota_accertamento_qta, XPathNavigator numero_sedute, XPathNavigator solo_principio_attivo, XPathNavigator motivo_per_non_sostituibile, XPathNavigator non_sostituibile, IList<XPathNavigator> nome_prescrizione, XPathNavigator codice_nomenclatore_tariffario, XPathNavigator io_id_prescrizione, XPathNavigator nota_cuf, double num_riga, XPathNavigator nota_cuf_2, XPathNavigator nota_cuf_1, XPathNavigator marca_urg, XPathNavigator farmaci_lista_56, XPathNavigator opzione_icd9, XPathNavigator diagnosi, XPathNavigator marca_r, XPathNavigator marca_non_esente, XPathNavigator tipo_impegnativa, XPathNavigator tipo_indirizzo, XPathNavigator codice_pacc, XPathNavigator motivo, XPathNavigator io_id_paziente, XPathNavigator codRegione, XPathNavigator referring_doctor_contratto, XPathNavigator testata_2, XPathNavigator codEsenzione, XPathNavigator farmaci_lista_antibiotici, XPathNavigator farmaci_stampa_icd9, XPathNavigator urgenza, XPathNavigator marca_sra_s, XPathNavigator marca_sra_r, XPathNavigator marca_sra, XPathNavigator marca_urg_b, XPathNavigator marca_urg_d, XPathNavigator marca_urg_p, XPathNavigator marca_urg_u, XPathNavigator catalog, XPathNavigator numero_nota, XPathNavigator motivazioneSostituibile, XPathNavigator posologia) {
		XmlQueryOutput output = ctx.Output;
		
		output.WriteStartElementLocalName("motivazioneSostituibile");
		output.StartElementContentUnchecked();
		output.WriteStringUnchecked(motivazioneSostituibile.Value);
		output.WriteEndElement();
		output.WriteStartElementLocalName("posologia");
		output.StartElementContentUnchecked();
		output.WriteStringUnchecked(posologia.Value);
		output.WriteEndElement();
		output.WriteStartElementLocalName("motivazione");
		output.StartElementContentUnchecked();
		output.WriteStringUnchecked(motivazione.Value);
		output.WriteEndElement();
		output.WriteStartElementLocalName("informazioni_aggiuntive");
		output.StartElementContentUnchecked();
		// Three outcomes: empty first part gives the combined text as is; otherwise " Motiv. " is
		// prefixed when the other motivation fields are all empty, or " - Motiv. " when any is
		// present, e.g. "1 cp" present gives " - Motiv. X".
		output.WriteStringUnchecked(string.Equals(informazioni_aggiuntive_1.Value, "") ? informazioni_aggiuntive.Value : string.Equals(string.Concat(motivazioneSostituibile.Value, posologia.Value, motivazione.Value), "") ? string.Concat(" Motiv. ", informazioni_aggiuntive.Value) : string.Concat(" - Motiv. ", informazioni_aggiuntive.Value));
		output.WriteEndElement();
		// Only the exact string "si" yields a motivation code; any other value still writes
		// CodMotivazione, but empty.
		if (string.Equals(non_sostituibile.Value, "si"))
		{
			output.WriteStartElementLocalName("CodMotivazione");
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked(motivo_per_non_sostituibile.Value);
			output.WriteEndElement();
		}
		else
		{	
			output.WriteStartElementLocalName("CodMotivazione");
			output.WriteEndElement();
		}
		
		ctx.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
		// nota_cuf is first passed through FilterAlphanumeric into its own fragment; the next
		// fragment then removes every "X" from that result.
		FilterAlphanumeric(ctx, nota_cuf);
		XPathNavigator notaCuf = ctx.EndRtfConstruction(out output);

		ctx.StartRtfConstruction("file:///c:/My_Projects_GIT/garneno/Eu.Teltaza.GarneNo.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF.xsl", out output);
		XmlQueryNodeSequence nodeSequence = XmlQueryNodeSequence.CreateOrReuse(null, notaCuf);
		ReplaceString(ctx, nodeSequence, "X", "");
		XPathNavigator notaProd = ctx.EndRtfConstruction(out output);

		output.WriteStartElementLocalName("NotaProd");
		// An empty note still writes an empty NotaProd element.
		if (notaProd.Value.Length > 0)
		{
			output.StartElementContentUnchecked();
			// Left-pads with "000" and keeps the last three characters using XPath's 1-based
			// substring: "4" becomes "0004" (length 4, start 2) giving "004", and "13" becomes
			// "00013" (start 3) giving "013"; longer notes are cut to their last three.
			output.WriteStringUnchecked(XsltFunctions.Substring(string.Concat("000", notaProd.Value), XsltConvert.ToDouble(string.Concat("000", notaProd.Value).Length) - 2d, 3d));
		}
		output.WriteEndElement();

		WriteQuantitaAndPrescrizione1(ctx, current, notaProd, notaCuf, posologia, motivazioneSostituibile, numero_nota, catalog, marca_urg_u, marca_urg_p, marca_urg_d, marca_urg_b, marca_sra, marca_sra_r, marca_sra_s, urgenza, farmaci_stampa_icd9, farmaci_lista_antibiotici, codEsenzione, testata_2, referring_doctor_contratto, codRegione, io_id_paziente, motivo, codice_pacc, tipo_indirizzo, tipo_impegnativa, marca_non_esente, marca_r, diagnosi, opzione_icd9, farmaci_lista_56, marca_urg, nota_cuf_1, nota_cuf_2, num_riga, nota_cuf, io_id_prescrizione, codice_nomenclatore_tariffario, nome_prescrizione, non_sostituibile, motivo_per_non_sostituibile, solo_principio_attivo, numero_sedute, nota_accertamento_qta, nota_accertamento, descrizione, motivazione, codice_ter, informazioni_aggiuntive_1, farmaco_continuazione, codice_atc, nota_insulina, informazioni_aggiuntive);
	}

	/// <summary>
	/// Lazily yields the element children of parent whose local name is the atomized name at
	/// nameIndex, with the name at index 1 as namespace, in document order.
	/// </summary>
	private static IEnumerable<XPathNavigator> ChildElements(XmlQueryRuntime ctx, XPathNavigator parent, int nameIndex) {
		ElementContentIterator iterator = default(ElementContentIterator);
		iterator.Create(parent, ctx.GetAtomizedName(nameIndex), ctx.GetAtomizedName(1));
		while (iterator.MoveNext())
			yield return iterator.Current;
	}

	/// <summary>
	/// Starts from a clone moved to the document root so the caller's navigator is not moved; path
	/// must hold at least one index, since path[0] is read unconditionally.
	/// </summary>
	private static IEnumerable<XPathNavigator> SelectPath(XmlQueryRuntime ctx, XPathNavigator current, params int[] path) {
		XPathNavigator root = current.Clone();
		root.MoveToRoot();
		return SelectPath(ctx, root, path, 0);
	}

	/// <summary>
	/// Depth-first: each child matching the current step either is yielded (last step) or is
	/// searched with the next step, so results come out in document order.
	/// </summary>
	private static IEnumerable<XPathNavigator> SelectPath(XmlQueryRuntime ctx, XPathNavigator parent, int[] path, int depth) {
		foreach (XPathNavigator child in ChildElements(ctx, parent, path[depth]))
		{
			if (depth == path.Length - 1)
				yield return child;
			else
				foreach (XPathNavigator node in SelectPath(ctx, child, path, depth + 1))
					yield return node;
		}
	}

	/// <summary>
	/// Visits every item at path 4/52/53, skips items lacking the attribute at name index 89 or
	/// whose value differs from the prescription id, and yields the children of every matching
	/// item, not just the first.
	/// </summary>
	private static IEnumerable<XPathNavigator> PrescriptionChildren(XmlQueryRuntime ctx, XPathNavigator current, XPathNavigator idPrescrizione, int nameIndex) {
		foreach (XPathNavigator node in SelectPath(ctx, current, 4, 52, 53))
		{
			XPathNavigator attribute = node.Clone();
			if (attribute.MoveToAttribute(ctx.GetAtomizedName(89), ctx.GetAtomizedName(1)) && string.Equals(attribute.Value, idPrescrizione.Value))
			{
				foreach (XPathNavigator child in ChildElements(ctx, node, nameIndex))
					yield return child;
			}
		}
	}

	/// <summary>
	/// Returns the value of the first node even if that value is empty, and "" when the sequence
	/// has no nodes.
	/// </summary>
	private static string FirstValue(IEnumerable<XPathNavigator> nodes) {
		foreach (XPathNavigator node in nodes)
			return node.Value;
		return "";
	}

	/// <summary>
	/// Stops at the first node with a non-empty value; an empty sequence or all-empty values give
	/// false.
	/// </summary>
	private static bool HasNonEmptyValue(IEnumerable<XPathNavigator> nodes) {
		foreach (XPathNavigator node in nodes)
		{
			if (!string.Equals(node.Value, ""))
				return true;
		}
		return false;
	}
}
