/*
 * Runs the MEF stylesheet over variants of the sample prescription and compares output fields
 * written as space-separated bracketed values, so an empty or missing element shows as []. Each
 * case starts from Input with one prescription kind (F, A or V) and edits single nodes through
 * Set. Set works in place and returns the same document, so calls chain. The case then transforms
 * the document and reads either header fields of the output root or the rows under
 * ElencoDettagliPrescrizioni.
 */
using System;
using System.Linq;
using System.Xml;
using Xunit;
using static Sample;

public class MefTests
{
    /// <summary>
    /// These paths are relative to the input root, since Set prefixes /mw_publ_impegnativa/ to
    /// every path.
    /// </summary>
    const string Doctor = "testata/referring_doctor/medico/";
    const string Patient = "pazienti/paziente/anagrafica/";
    const string Prescription = "impegnative/impegnativa/";

    /// <summary>
    /// Returns the output root element, so Fields on it reads header fields as direct children of
    /// that root.
    /// </summary>
    static XmlElement Transform(XmlDocument input) => Sample.Transform(typeof(MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF), input).DocumentElement;

    // The values of the named child elements of node, each in brackets.
    static string Fields(XmlNode node, string names) =>
        string.Join(" ", names.Split(' ').Select(name => "[" + node.SelectSingleNode(name)?.InnerText + "]"));

    /// <summary>
    /// Gives one Fields string per DettaglioPrescrizione row in document order, so a case can
    /// compare the whole row list, count and order included, in one assertion.
    /// </summary>
    static string[] Lines(XmlElement output, string names) =>
        output.SelectNodes("ElencoDettagliPrescrizioni/DettaglioPrescrizione").Cast<XmlNode>().Select(line => Fields(line, names)).ToArray();

    [Fact]
    public void DrugPrescription()
    {
        XmlElement output = Transform(Input("F"));
        Assert.Equal("[Bellandi Marta] [BLLMRT72E51B157T] [Via dei Tigli 7/B] [FRRPLA61C12B157W] [090] [Tornerix] [090A40001234567] [F] [031] [401.9] [2024-03-15 10:42:07]",
            Fields(output, "CognNome CodiceAss Indirizzo CfMedico1 CodRegione DesRegione Nre TipoPrescrizione CodEsenzione CodDiagnosi DataCompilazione"));
        Assert.Equal(new[] { "[039122014] [RAMIPRIL 5 MG 28 CPR DIVISIBILI] [C09AA05-5-28] [2]", "[036410032] [AMOXICILLINA/AC CLAV 875+125 MG 12 CPR] [J01CR02-1G-12] [1]" },
            Lines(output, "CodProdPrest DescrProdPrest CodGruppoEquival Quantita"));
    }

    [Fact]
    public void TestPrescription()
    {
        XmlElement output = Transform(Input("A"));
        Assert.Equal("[Bellandi Marta] [090A40001234568] [P] [11] [P] [Monitoraggio - Ipertensione arteriosa]",
            Fields(output, "CognNome Nre TipoPrescrizione Branca ClassePriorita DescrizioneDiagnosi"));
        Assert.Equal(new[] { "[90.62.2] [EMOCROMO: ESAME CITOMETRICO E CONTEGGIO LEUCOCITARIO] [TX-90.62.2] [1] [] []", "[93.39.4] [ELETTROTERAPIA ANTALGICA. Per seduta] [TX-93.39.4] [10] [85] [H]" },
            Lines(output, "CodProdPrest DescrProdPrest Catalog Quantita NumeroNota CondErogabilita"));
    }

    [Fact]
    public void VisitPrescription()
    {
        XmlElement output = Transform(Input("V"));
        Assert.Equal("[Bellandi Marta] [090A40001234569] [P] [B] [Trasporto per visita - Esiti di frattura femore]",
            Fields(output, "CognNome Nre TipoPrescrizione ClassePriorita DescrizioneDiagnosi"));
        // MWTR01 is an internal code: no CodProdPrest or DescrProdPrest, the description goes to the free-text note.
        Assert.Equal(new[] { "[] [] [TRASPORTO SANITARIO IN AMBULANZA] [TX-TRS.01] [1]" },
            Lines(output, "CodProdPrest DescrProdPrest DescrTestoLiberoNote Catalog Quantita"));
    }

    [Fact]
    public void TestWithoutNomenclatureCodeIsACatalogueLine()
    {
        // Clearing the first row's nomenclature code moves it from CodProdPrest to
        // CodCatalogoPrescr, with catalogue code TX-90.62.2. The untouched second row keeps its
        // code and gets no catalogue code.
        XmlDocument input = Set(Input("A"), "accertamenti/accertamento[1]/codice_nomenclatore", "");
        Assert.Equal(new[] { "[] [EMOCROMO: ESAME CITOMETRICO E CONTEGGIO LEUCOCITARIO] [1] [TX-90.62.2] [1]", "[93.39.4] [ELETTROTERAPIA ANTALGICA. Per seduta] [10] [] [1]" },
            Lines(Transform(input), "CodProdPrest DescrProdPrest Quantita CodCatalogoPrescr TipoAccesso"));
    }

    [Theory]
    [InlineData("090", "Monitoraggio#PK12#", "[Tornerix] [] [Monitoraggio#PK12# - Ipertensione arteriosa]")]
    [InlineData("150", "Monitoraggio#PK12#", "[Campania] [P=PK12] [Monitoraggio - Ipertensione arteriosa]")]
    [InlineData("150", "Monitoraggio", "[Campania] [] [Monitoraggio - Ipertensione arteriosa]")]
    public void CampaniaSplitsMotivoAndPackageCode(string region, string motivo, string expected)
    {
        // Only region 150 cuts a #...# suffix out of motivo and writes it to Testata2 as P=PK12.
        // Other regions keep motivo whole in the diagnosis text, and without a suffix Testata2
        // stays empty.
        XmlDocument input = Set(Set(Input("A"), Doctor + "asl_convenzione/asl/codice_regione", region), Prescription + "motivo", motivo);
        Assert.Equal(expected, Fields(Transform(input), "DesRegione Testata2 DescrizioneDiagnosi"));
    }

    [Theory]
    [InlineData("090", "[FRRPLA61C12B157W] [TTLGNN55B12B157X] [090101]")]
    [InlineData("070", "[TTLGNN55B12B157X] [] [070777]")]
    public void LiguriaTakesThePatientsOwnDoctor(string region, string expected)
    {
        // With region 070 the titolare's fiscal code becomes CfMedico1, CfMedico2 stays empty and
        // CodStruttura is the titolare's codice_struttura. With 090 the referring doctor stays
        // first and the code shared by titolare and sostituto comes second.
        XmlDocument input = Set(Input("F"), Doctor + "asl_convenzione/asl/codice_regione", region);
        Set(Set(input, "testata/titolare/medico/anagrafica/codice_fiscale", "TTLGNN55B12B157X"), "testata/titolare/medico/codice_struttura", "070777");
        Set(input, "testata/sostituto/medico/anagrafica/codice_fiscale", "TTLGNN55B12B157X");
        Assert.Equal(expected, Fields(Transform(input), "CfMedico1 CfMedico2 CodStruttura"));
    }

    [Theory]
    [InlineData("R", "false", "[Via dei Tigli 7/B] [19021] [Borgoferro] [BF] []")]
    [InlineData("D", "false", "[Piazza Mazzini 3] [19034] [Castel Tornaro] [BF] []")]
    [InlineData("R", "true", "[] [] [] [] [1]")]
    public void AddressOfResidenceOrDomicileUnlessObscured(string tipoIndirizzo, string oscurata, string expected)
    {
        // tipo_indirizzo R or D picks the residence or domicile fields. An obscured prescription
        // blanks all four address fields and sets OscuramDati to 1.
        XmlDocument input = Set(Set(Input("F"), Patient + "tipo_indirizzo", tipoIndirizzo), Prescription + "oscurata", oscurata);
        Assert.Equal(expected, Fields(Transform(input), "Indirizzo Cap Citta Prov OscuramDati"));
    }

    [Theory]
    [InlineData("N", "4", "[10]")]
    [InlineData("G", "4", "[3]")]
    [InlineData("G", "0", "[10]")]
    [InlineData("C", "4", "[4]")]
    public void QuantityByUnitType(string tipoUnita, string unitaConfezione, string expected)
    {
        // Index 1 is the second row, whose quantity is 10 in the sample. With tipo_unita N, or
        // with unita_confezione 0, it stays 10. G with 4 gives 3, and C with 4 gives 4.
        XmlDocument input = Set(Input("A"), "accertamenti/accertamento[2]/tipo_unita", tipoUnita);
        Set(input, "accertamenti/accertamento[2]/unita_confezione", unitaConfezione);
        Assert.Equal(expected, Lines(Transform(input), "Quantita")[1]);
    }

    [Theory]
    [InlineData("090", "1", "", "2", "", "[1]")]
    [InlineData("090", "", "", "2", "", "[0]")]
    [InlineData("090", "", "", "3", "", "[1]")]
    [InlineData("050", "1", "1", "", "", "[0]")]
    [InlineData("150", "", "", "2", "P", "[]")]
    public void TipoAccesso(string region, string tipoAccesso, string accessoRegionale, string codiceAccesso, string urgenza, string expected)
    {
        // For region 090, an explicit tipo_accesso 1 is kept; without it, codice_accesso 2 gives 0
        // and 3 gives 1. Region 050 gives 0 even with tipo_accesso and accesso_regionale at 1.
        // Region 150 with urgenza P leaves the field empty.
        XmlDocument input = Set(Set(Input("A"), Doctor + "asl_convenzione/asl/codice_regione", region), "accertamenti/accertamento[1]/tipo_accesso", tipoAccesso);
        Set(Set(input, "accertamenti/accertamento[1]/accesso_regionale", accessoRegionale), Prescription + "codice_accesso", codiceAccesso);
        // urgenza is appended as a new child rather than written through Set, because Set only
        // writes into a node that SelectSingleNode already finds.
        input.SelectSingleNode("//impegnativa").AppendChild(input.CreateElement("urgenza")).InnerText = urgenza;
        Assert.Equal(expected, Lines(Transform(input), "TipoAccesso")[0]);
    }

    [Fact]
    public void NotaProdIsTheRowsNoteWithoutXPaddedToThreeDigits()
    {
        // The two notes feed the two drug rows in order. 4 is zero-padded to 004, and 79X loses
        // its X before padding to 079.
        XmlDocument input = Set(Set(Input("F"), Prescription + "nota_cuf_1", "4"), Prescription + "nota_cuf_2", "79X");
        Assert.Equal(new[] { "[004]", "[079]" }, Lines(Transform(input), "NotaProd"));
    }

    [Fact]
    public void DrugNotToBeSubstituted()
    {
        // A non-substitutable drug keeps its description, drops its equivalence group and gets
        // NonSost 1 with the motivation code. A drug with solo_principio_attivo is the reverse:
        // group but no description.
        XmlDocument input = Set(Set(Input("F"), "farmaci/farmaco[1]/non_sostituibile", "si"), "farmaci/farmaco[1]/motivo_non_sostituibile", "4");
        Set(input, "farmaci/farmaco[2]/solo_principio_attivo", "si");
        Assert.Equal(new[] { "[RAMIPRIL 5 MG 28 CPR DIVISIBILI] [] [1] [4]", "[] [J01CR02-1G-12] [] []" },
            Lines(Transform(input), "DescrProdPrest CodGruppoEquival NonSost CodMotivazione"));
    }

    [Theory]
    [InlineData("J01CR02", "[401.9] [IPERTENSIONE ESSENZIALE NON SPECIFICATA]")]
    [InlineData("C07AB02", "[] []")]
    public void DrugDiagnosisOnlyWhenADrugNeedsIt(string atc, string expected)
    {
        // The header diagnosis depends on the second drug's ATC code: J01CR02 writes it, and
        // C07AB02 leaves both fields empty.
        XmlDocument input = Set(Input("F"), "farmaci/farmaco[2]/codice_atc", atc);
        Assert.Equal(expected, Fields(Transform(input), "CodDiagnosi DescrizioneDiagnosi"));
    }

    [Theory]
    [InlineData("", "[BLLMRT72E51B157T] [] [] [BF]")]
    [InlineData("UE", "[] [DE] [1972-05-11] []")]
    public void ForeignPatientFieldsOnlyForForeignPrescriptions(string tipoRicetta, string expected)
    {
        // stato_estero is set in both cases, but only tipo_ricetta UE switches to the foreign
        // fields: StatoEstero and DataNascitaEstero are filled, while CodiceAss and ProvAssistito
        // go empty.
        XmlDocument input = Set(Set(Input("F"), Prescription + "tipo_ricetta", tipoRicetta), Patient + "stato_estero", "DE");
        Assert.Equal(expected, Fields(Transform(input), "CodiceAss StatoEstero DataNascitaEstero ProvAssistito"));
    }
}
