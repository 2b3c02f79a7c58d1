/*
 * Runs the Tornerix stylesheet over variants of the sample prescription and queries the namespaced
 * output with XPath through the p prefix. The first theory covers the document code and display
 * name chosen per kind and item fields. It also covers the patient and author copied from the
 * input, and the entries of the prescription section. The other cases each pin one rule: address
 * choice, exemption code, urgency priority, non-substitutability, effective time, text filtering,
 * note codes and catalogue defaults.
 */
using System;
using System.Linq;
using System.Xml;
using Xunit;
using static Sample;

public class TornerixTests
{
    /// <summary>
    /// Built once and shared by every query. XPath 1.0 has no default namespace, so output elements
    /// only match through a prefix bound to urn:hl7-org:v3epre.
    /// </summary>
    static readonly XmlNamespaceManager Ns = CreateNamespaces();
    /// <summary>
    /// The prescription section is found by its section code, not its position. FirstEntry is the
    /// first child element of its first entry, whatever that element's name.
    /// </summary>
    const string Prescriptions = "//p:section[p:code/@code='57828-6']";
    const string FirstEntry = Prescriptions + "/p:entry[1]/*";

    static XmlNamespaceManager CreateNamespaces()
    {
        XmlNamespaceManager ns = new XmlNamespaceManager(new NameTable());
        ns.AddNamespace("p", "urn:hl7-org:v3epre");
        return ns;
    }

    static XmlDocument Transform(XmlDocument input) => Sample.Transform(typeof(MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX), input);

    /// <summary>
    /// Returns null when nothing matches, so the cases can assert that an element or attribute is
    /// absent by expecting null.
    /// </summary>
    static string Text(XmlNode node, string xpath) => node.SelectSingleNode(xpath, Ns)?.InnerText;

    /// <summary>
    /// tipo_prestazione, codice_dizionario and codice_nomenclatore change the document type for A
    /// and V; null leaves the sample value. RIC turns test entries into act elements. R and PRE
    /// with dictionary 1000 give rehabilitation and a supply entry. An empty type with a
    /// nomenclature code counts as diagnostic.
    /// </summary>
    [Theory]
    [InlineData("F", null, null, null, "57833-6", "Prescription for medication", "substanceAdministration 039122014|substanceAdministration 036410032")]
    [InlineData("A", null, null, null, "57832-8", "Prescription for diagnostic or specialist care", "observation TX-90.62.2|observation TX-93.39.4")]
    [InlineData("A", "RIC", null, null, "57830-2", "Admission request", "act TX-90.62.2|act TX-93.39.4")]
    [InlineData("V", null, null, null, "57834-4", "Patient transportation request", "act AMB-B")]
    [InlineData("V", "R", "1000", null, "57831-0", "Prescription for rehabilitation", "observation TX-TRS.01")]
    [InlineData("V", "PRE", "1000", null, "57829-4", "Prescription for medical equipment or product", "supply 1000")]
    [InlineData("V", "", "1000", "89.7", "57832-8", "Prescription for diagnostic or specialist care", "observation TX-TRS.01")]
    public void TransformsEachPrescriptionType(string kind, string tipoPrestazione, string dizionario, string nomenclatore, string code, string displayName, string entries)
    {
        XmlDocument input = Input(kind);
        // Only kind A edits the accertamento item and V edits the visita item; the F row passes
        // only nulls, so the path goes unused.
        string item = kind == "A" ? "accertamenti/accertamento/" : "visite/visita/";
        if (tipoPrestazione != null) Set(input, item + "tipo_prestazione", tipoPrestazione);
        if (dizionario != null) Set(input, item + "codice_dizionario", dizionario);
        if (nomenclatore != null) Set(input, item + "codice_nomenclatore", nomenclatore);

        XmlDocument output = Transform(input);

        Assert.Equal(code, Text(output, "/p:ClinicalDocument/p:code/@code"));
        Assert.Equal(displayName, Text(output, "/p:ClinicalDocument/p:code/@displayName"));
        // Patient and author values are compared with the input instead of constants, so they hold
        // for every row. The birth date only loses its dashes, turning yyyy-mm-dd into yyyymmdd.
        XmlNode anagrafica = input.SelectSingleNode("/*/pazienti/paziente/anagrafica");
        XmlNode patientRole = output.SelectSingleNode("/p:ClinicalDocument/p:recordTarget/p:patientRole", Ns);
        Assert.Equal(Text(anagrafica, "codice_fiscale"), Text(patientRole, "p:id/@extension"));
        Assert.Equal(Text(anagrafica, "cognome"), Text(patientRole, "p:patient/p:name/p:family"));
        Assert.Equal(Text(anagrafica, "nome"), Text(patientRole, "p:patient/p:name/p:given"));
        Assert.Equal(Text(anagrafica, "data_nascita").Replace("-", ""), Text(patientRole, "p:patient/p:birthTime/@value"));
        Assert.Equal(Text(input, "/*/testata/referring_doctor/medico/anagrafica/codice_fiscale"),
            Text(output, "/p:ClinicalDocument/p:author/p:assignedAuthor/p:id/@extension"));
        // Each entry is reduced to its element name and the first code below it, joined by |, so
        // one string checks the count, order, element kind and code of every entry.
        Assert.Equal(entries, string.Join("|", output.SelectNodes(Prescriptions + "/p:entry/*", Ns).Cast<XmlNode>()
            .Select(a => a.LocalName + " " + Text(a, "(.//p:code)[1]/@code"))));
    }

    [Theory]
    [InlineData("R", "H", "Borgoferro")]
    [InlineData("D", "HP", "Castel Tornaro")]
    public void PatientAddressIsResidenceOrDomicile(string tipoIndirizzo, string use, string city)
    {
        XmlDocument output = Transform(Set(Input("F"), "pazienti/paziente/anagrafica/tipo_indirizzo", tipoIndirizzo));
        Assert.Equal(use, Text(output, "//p:patientRole/p:addr/@use"));
        Assert.Equal(city, Text(output, "//p:patientRole/p:addr/p:city"));
    }

    [Theory]
    [InlineData("031", "", "031", "031", "2.16.840.1.113883.2.9.6.1.22", null)]
    [InlineData("031", "R31", "031", "R31", "2.16.840.1.113883.2.9.2.90.6.22", null)]
    [InlineData("P01", "R31", "031", "P01", "2.16.840.1.113883.2.9.2.90.6.22", "R31")]
    [InlineData("", "", "", null, null, null)]
    public void ExemptionSectionCarriesTheChosenCode(string box, string regionale, string nazionale, string code, string codeSystem, string translation)
    {
        // A box code with no regional code is written as is under the first code system. A
        // regional code replaces it and switches the code system. When the box differs from the
        // national code, as P01 against 031, the box wins and the regional code moves to a
        // translation. All empty writes no exemption code.
        XmlDocument input = Set(Input("F"), "impegnative/impegnativa/codice_esenzione", box);
        Set(input, "impegnative/impegnativa/esenzione/codice_regionale", regionale);
        Set(input, "impegnative/impegnativa/esenzione/codice_nazionale", nazionale);
        XmlDocument output = Transform(input);
        const string exemption = "//p:section[p:code/@code='57827-8']/p:entry/p:act/p:code";
        Assert.Equal(code, Text(output, exemption + "/@code"));
        Assert.Equal(codeSystem, Text(output, exemption + "/@codeSystem"));
        Assert.Equal(translation, Text(output, exemption + "/p:translation/@code"));
    }

    [Theory]
    [InlineData("marca_urg_u", "S", "U")]
    [InlineData("marca_urg_b", "A", "B")]
    [InlineData("marca_urg_d", "EL", "D")]
    [InlineData("marca_urg_p", "R", "P")]
    [InlineData("marca_urg_p marca_urg_u", "S", "U")]
    [InlineData("", null, null)]
    public void PriorityCodeFollowsTheFirstUrgencyFlag(string flags, string code, string translation)
    {
        XmlDocument input = Input("A");
        // Every flag is written, true or false, so no flag left in the sample can affect the
        // result. When both p and u are set, u decides the priority.
        foreach (string flag in new[] { "marca_urg_u", "marca_urg_b", "marca_urg_d", "marca_urg_p" })
        {
            Set(input, "impegnative/impegnativa/" + flag, flags.Split(' ').Contains(flag) ? "true" : "false");
        }
        XmlDocument output = Transform(input);
        Assert.Equal(code, Text(output, FirstEntry + "/p:priorityCode/@code"));
        Assert.Equal(translation, Text(output, FirstEntry + "/p:priorityCode/p:translation/@code"));
    }

    [Theory]
    [InlineData("RAMIPRIL 5 MG", "Ipertensione", null, "C09AA05-5-28")]
    [InlineData("RAMIPRIL® 5 MG", "Ipertensione", "I", "C09AA05-5-28")]
    [InlineData("RAMIPRIL® 5 MG", "", "4", null)]
    public void RegisteredBrandDrugIsNotSubstitutable(string description, string sintesi, string motivo, string equivalenceGroup)
    {
        XmlDocument input = Set(Input("F"), "farmaci/farmaco/descrizione", description);
        XmlDocument output = Transform(Set(input, "impegnative/impegnativa/sintesi", sintesi));
        Assert.Equal(motivo, Text(output, FirstEntry + "//p:translation[@codeSystemName='DIZ_MotivazioniPerNonSostituibilitaPrescrizione']/@code"));
        Assert.Equal(equivalenceGroup, Text(output, FirstEntry + "//p:translation[@codeSystemName='DIZ_GruppiEquivalenzaFarmaciAIFA']/@code"));
    }

    [Theory]
    [InlineData("2024-03-15", "10:42:07", "+01:00", "20240315104207+0100")]
    [InlineData("2024-03-15", "08:30", "", "202403150830+0200")]
    [InlineData("", "", "-05:00", "+0500")]
    public void EffectiveTimeJoinsDateTimeAndOffsetDigits(string date, string time, string offset, string expected)
    {
        // The digits of date, time and offset are joined: 2024-03-15, 10:42:07 and +01:00 give
        // 20240315104207+0100. An empty offset falls back to +0200, and an empty date and time
        // leave only the offset part.
        XmlDocument input = Set(Input("F"), "testata/data_compilazione", date);
        Set(input, "testata/ora_compilazione", time);
        Set(input, "testata/offset_gmt", offset);
        Assert.Equal(expected, Text(Transform(input), "/p:ClinicalDocument/p:effectiveTime/@value"));
    }

    [Theory]
    [InlineData("descrizione", "PARACETAMOLO® 500mg [CPR] è_", "PARACETAMOLO 500mg CPR ")]
    [InlineData("codice_aic", "983790294", "ESECUZIONE TAMPONE RAPIDO RICONOSCIUTO UE PER COVID-19 A STUDENTI DI SCUOLE SECONDARIE DI I E II GRADO SU PRESCRIZIONE PLS O MMG (A CARICO SSN)")]
    [InlineData("codice_aic", "984144384", "TAMPONE RAPIDO UE*COVID19 STUDENTI PRIMARIE E SECOND I II SU PRESCRIZIONE PLS O MMG (A CARICO SSN)")]
    [InlineData("codice_aic", "983800602", "ESECUZIONE TAMPONE RAPIDO RICONOSCIUTO UE PER COVID-19 A STUDENTI DI SCUOLE PRIMARIE SU PRESCRIZIONE PLS O MMG (A CARICO SSN)")]
    public void DrugTextIsFilteredOrFixedByAicCode(string field, string value, string expected)
    {
        // In descriptions, ®, the brackets, è and _ are dropped while the trailing space stays.
        // The three listed AIC codes replace the text with a fixed description. The same string
        // must appear in the narrative content prest_1 and in the coded displayName.
        XmlDocument output = Transform(Set(Input("F"), "farmaci/farmaco/" + field, value));
        Assert.Equal(expected, Text(output, Prescriptions + "//p:content[@ID='prest_1']"));
        Assert.Equal(expected, Text(output, FirstEntry + "//p:manufacturedLabeledDrug/p:code/@displayName"));
    }

    [Theory]
    [InlineData("013967056", "ICD-9CM")]
    [InlineData("039122014", null)]
    public void DiagnosisIsWrittenOnlyForTheFixedAicCode(string aic, string codeSystemName)
    {
        // Only AIC 013967056 gets an ICD-9CM reason observation; the sample's 039122014 gets none.
        XmlDocument output = Transform(Set(Input("F"), "farmaci/farmaco/codice_aic", aic));
        Assert.Equal(codeSystemName, Text(output, FirstEntry + "/p:entryRelationship[@typeCode='RSON']/p:observation/p:code/@codeSystemName"));
    }

    [Fact]
    public void NoteCodeKeepsAlphanumericsWithoutX()
    {
        // From 13/Xé the /, X and é are dropped, leaving 13, which is padded to three digits as
        // 013.
        XmlDocument output = Transform(Set(Input("F"), "impegnative/impegnativa/nota_cuf_1", "13/Xé"));
        Assert.Equal("013", Text(output, FirstEntry + "/p:entryRelationship[@typeCode='REFR']/p:act/p:code/@code"));
    }

    [Fact]
    public void EmptyCatalogueFieldsFallBackToDefaults()
    {
        XmlDocument input = Set(Input("A"), "testata/catalogo_accertamenti/versione", "");
        // With both the catalogue version and the nomenclature code empty, the entry code falls
        // back to version 2012 and translation NC.
        XmlDocument output = Transform(Set(input, "accertamenti/accertamento/codice_nomenclatore", ""));
        Assert.Equal("2012", Text(output, FirstEntry + "/p:code/@codeSystemVersion"));
        Assert.Equal("NC", Text(output, FirstEntry + "/p:code/p:translation/@code"));
    }
}
