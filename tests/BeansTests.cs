/*
 * Exercises the Beans code conversions and bean classes. Each enum must survive a round trip
 * through its string code. A set of known codes and unknown-input fallbacks is pinned. Terapia and
 * Vaccino loading from parallel key/value arrays is checked against their typed properties. The
 * paired id, code and convention accessors of Terapia, Vaccino and PazienteBase must stay in step
 * with each other.
 */
using System;
using System.Collections.Generic;
using Beans;
using Beans.Beans;
using Xunit;

#pragma warning disable CS0612, CS0618 // the obsolete members are part of what is tested

public class BeansTests
{
    [Fact]
    public void Utils_EnumsRoundTripThroughTheirCodes()
    {
        // The explicit list leaves out CLM, which TipoUtenteToString turns into the generic
        // UNKNOWN (asserted in the next test) rather than a code of its own.
        foreach (TipoUtente t in new[] { TipoUtente.Amministratore, TipoUtente.Titolare, TipoUtente.Sostituto, TipoUtente.Collaboratore, TipoUtente.Infermiere })
            Assert.Equal(t, Utils.StringToTipoUtente(Utils.TipoUtenteToString(t)));
        foreach (TipoAssistito t in Enum.GetValues<TipoAssistito>())
            Assert.Equal(t, Utils.ConvertTipoAssistito(Utils.TipoAssistitoToString(t)));
        foreach (SOVPType t in Enum.GetValues<SOVPType>())
            Assert.Equal(t, Utils.StringToSovpType(Utils.SOVPTypeToString(t)));
        // A place code carries two things, the place and an ASL flag. Decoding gives the flag back
        // for every place except NonEseguito, which comes back with false even when written with
        // asl true.
        foreach (LuogoEsecuzioneVaccino l in Enum.GetValues<LuogoEsecuzioneVaccino>())
            foreach (bool asl in new[] { false, true })
                Assert.Equal(new KeyValuePair<LuogoEsecuzioneVaccino?, bool?>(l, asl && l != LuogoEsecuzioneVaccino.NonEseguito),
                    Utils.StringToLuogoEsecuzioneVaccino(Utils.LuogoEsecuzioneVaccinoToString(l, asl)));
        foreach (TipoDurataTerapia t in Enum.GetValues<TipoDurataTerapia>())
            Assert.Equal(t, Utils.StringToTipoDurataTerapia(Utils.TipoDurataTerapiaToString(t)));
        // ConvertTipoAllegato and the other Convert methods below are overload pairs: the enum
        // overload yields the code and the string overload parses it, so calling the same name
        // twice is a round trip.
        foreach (TipoAllegato t in Enum.GetValues<TipoAllegato>())
            Assert.Equal(t, Utils.ConvertTipoAllegato(Utils.ConvertTipoAllegato(t)));
        foreach (TipoImpegnativa t in Enum.GetValues<TipoImpegnativa>())
            Assert.Equal(t, Utils.ConvertTipoImpegnativa(Utils.ConvertTipoImpegnativa(t)));
        foreach (StatoAffiliazione s in Enum.GetValues<StatoAffiliazione>())
            Assert.Equal(s, Utils.ConvertStatoRevoca(Utils.ConvertStatoRevoca(s)));
        foreach (Convenzione c in Enum.GetValues<Convenzione>())
            Assert.Equal(c, Utils.ConvertConvenzione(Utils.ConvertConvenzione(c)));
        foreach (TipoAssociabilita t in Enum.GetValues<TipoAssociabilita>())
            Assert.Equal(t, Utils.ConvertAssociabilita(Utils.ConvertAssociabilita(t)));
        foreach (PrivacySole p in Enum.GetValues<PrivacySole>())
            Assert.Equal(p, Utils.ConvertPrivacySole(Utils.ConvertPrivacySole(p)));
    }

    [Fact]
    public void Utils_CodesAndUnknownCodes()
    {
        // The lower-case inputs f, ter and s below show that those parsers accept lower case.
        Assert.Equal("T", Utils.TipoUtenteToString(TipoUtente.Titolare));
        Assert.Equal("S2", Utils.TipoAssistitoToString(TipoAssistito.StranieriTempCaricoSSN));
        Assert.Equal("R", Utils.SOVPTypeToString(SOVPType.Piano));
        Assert.Equal("E", Utils.LuogoEsecuzioneVaccinoToString(LuogoEsecuzioneVaccino.Domicilio, true));
        Assert.Equal(LuogoEsecuzioneVaccino.Rsa, Utils.StringToLuogoEsecuzioneVaccino("f").Key);
        Assert.Equal("3", Utils.TipoDurataTerapiaToString(TipoDurataTerapia.Giorni_ogni_30));
        Assert.Equal(TipoImpegnativa.TER, Utils.ConvertTipoImpegnativa("ter"));
        Assert.Equal(TipoAssociabilita.StampaSingola, Utils.ConvertAssociabilita("s"));
        Assert.Equal("4", Utils.ConvertPrivacySole(PrivacySole.Livello0));
        // An unmapped region code gives an empty string rather than failing, as the 999 case below
        // shows.
        Assert.Equal("IZ", Utils.GetPrefissoRegione("130"));
        // ConvertToHex writes two upper-case hex digits per character, so A, b and the control
        // character 0x1F give 41, 62 and 1F. ConvertHexToString reverses it and also accepts
        // lower-case digits.
        Assert.Equal("41621F", Utils.ConvertToHex("Ab\u001f"));
        Assert.Equal("Ab\u001f", Utils.ConvertHexToString("41621f"));

        // Unknown input is handled differently per converter. The TipoUtente and SOVPType parsers
        // throw exactly System.Exception, since Assert.Throws rejects subclasses. The enum writers
        // give UNKNOWN, and most other parsers return null. ConvertStatoRevoca falls back to
        // NonRevocato, and the place parser returns (null, false). A null TipoAssistito, an
        // unmapped region and null hex input each give an empty string.
        Assert.Throws<Exception>(() => Utils.StringToTipoUtente("Z"));
        Assert.Throws<Exception>(() => Utils.StringToSovpType("Z"));
        Assert.Equal("UNKNOWN", Utils.TipoUtenteToString(TipoUtente.CLM));
        Assert.Equal("UNKNOWN", Utils.SOVPTypeToString((SOVPType)99));
        Assert.Equal("", Utils.TipoAssistitoToString(null));
        Assert.Null(Utils.ConvertTipoAssistito("ZZ"));
        // A null ASL flag makes the writer return null for Rsa, not a code without the flag.
        Assert.Null(Utils.LuogoEsecuzioneVaccinoToString(LuogoEsecuzioneVaccino.Rsa, null));
        Assert.Equal(new KeyValuePair<LuogoEsecuzioneVaccino?, bool?>(null, false), Utils.StringToLuogoEsecuzioneVaccino(""));
        Assert.Equal(new KeyValuePair<LuogoEsecuzioneVaccino?, bool?>(null, false), Utils.StringToLuogoEsecuzioneVaccino("Z"));
        Assert.Null(Utils.StringToTipoDurataTerapia(""));
        Assert.Null(Utils.StringToTipoDurataTerapia("Z"));
        Assert.Null(Utils.ConvertTipoAllegato("Z"));
        Assert.Null(Utils.ConvertTipoImpegnativa(""));
        Assert.Null(Utils.ConvertTipoImpegnativa("XYZ"));
        Assert.Null(Utils.ConvertTipoImpegnativa((TipoImpegnativa?)null));
        Assert.Equal(StatoAffiliazione.NonRevocato, Utils.ConvertStatoRevoca("Z"));
        Assert.Null(Utils.ConvertConvenzione("Z"));
        Assert.Null(Utils.ConvertConvenzione((Convenzione?)null));
        Assert.Null(Utils.ConvertAssociabilita(""));
        Assert.Null(Utils.ConvertAssociabilita((TipoAssociabilita?)null));
        Assert.Null(Utils.ConvertPrivacySole("9"));
        Assert.Equal("", Utils.GetPrefissoRegione("999"));
        Assert.Equal("", Utils.ConvertToHex(null));
    }

    [Fact]
    public void Terapia_LoadThenValueFromKey()
    {
        // keys and values are parallel arrays: Load pairs them by index, and ValueFromKey gives
        // each value back as the same string.
        string[] keys = { "codice_minsan", "nome_prescrizione", "farmaco_fascia", "posologia",
            "codice_mw_farmaco_continuativo", "quantita", "nota_cuf_assegnata", "data_prescrizione" };
        string[] values = { "012345678", "TACHIPIRINA", "A", "1 cp", "C1", "2", "79", "2024-03-05" };
        Terapia t = new Terapia();
        // An unset prescription date reads as the [N/A] marker. Writing [N/A] through SetValuey
        // makes DataPrecrizione null and reads back as [N/A] again, so the marker stands for a
        // missing date in both directions.
        Assert.Equal("[N/A]", t.ValueFromKey("data_prescrizione"));
        t.Load(keys, values);
        for (int i = 0; i < keys.Length; i++)
            Assert.Equal(values[i], t.ValueFromKey(keys[i]));
        Assert.Equal("012345678", t.CodiceMinsan);
        Assert.Equal("TACHIPIRINA", t.Nome);
        Assert.Equal(2, t.Quantita);
        Assert.Equal(new DateTime(2024, 3, 5), t.DataPrecrizione);
        // An unknown key yields an empty string, not an exception, for both Terapia and Vaccino.
        Assert.Equal("", t.ValueFromKey("sconosciuto"));
        // SetValuey does not keep the non-numeric text x; the quantity key then reads back as 0.
        t.SetValuey("quantita", "x");
        Assert.Equal("0", t.ValueFromKey("quantita"));
        t.SetValuey("data_prescrizione", "[N/A]");
        Assert.Null(t.DataPrecrizione);
        Assert.Equal("[N/A]", t.ValueFromKey("data_prescrizione"));
    }

    [Fact]
    public void Vaccino_LoadThenValueFromKey()
    {
        string[] keys = { "nome_vaccino", "data_esecuzione", "data_scadenza", "breve_nota_vaccino",
            "nome_farmaco", "codice_mw_categoria_rischio_vaccino", "lotto" };
        string[] values = { "Antinfluenzale", "2024-10-01", "2025-06-30", "richiamo", "VAXIGRIP", "R1", "L42" };
        Vaccino v = new Vaccino();
        v.Load(keys, values);
        for (int i = 0; i < keys.Length; i++)
            Assert.Equal(values[i], v.ValueFromKey(keys[i]));
        Assert.Equal("Antinfluenzale", v.Nome);
        Assert.Equal(new DateTime(2025, 6, 30), v.DataScadenza);
        // Unlike the Terapia [N/A] marker, an emptied Vaccino date reads back as an empty string.
        v.SetValuey("data_esecuzione", "");
        Assert.Equal("", v.ValueFromKey("data_esecuzione"));
        Assert.Equal("", v.ValueFromKey("sconosciuto"));
    }

    [Fact]
    public void TerapiaAndVaccino_ObsoleteIdsAndCodes()
    {
        // IdPaziente and IdPazienteMw are two views of one id. P1 gives IdStr P1 and IdEsa 5031,
        // which is P1 in hex in the style of ConvertToHex (P is 0x50, 1 is 0x31). Setting IdEsa
        // 5032 reads back as P2.
        Terapia t = new Terapia { IdPaziente = "P1" };
        Vaccino v = new Vaccino { IdPaziente = "P1" };
        Assert.Equal("P1", t.IdPazienteMw.IdStr);
        Assert.Equal("5031", v.IdPazienteMw.IdEsa);
        t.IdPazienteMw = new IdMwPatient { IdEsa = "5032" };
        Assert.Equal("P2", t.IdPaziente);
        // Clearing one side clears the other: an empty IdPaziente leaves IdPazienteMw null, and a
        // null IdPaziente reads back as an empty string.
        t.IdPaziente = "";
        v.IdPaziente = null;
        Assert.Null(t.IdPazienteMw);
        Assert.Equal("", v.IdPaziente);

        // CodiceAtc and DesPa read as empty strings while unset. Setting the flat properties
        // CodiceAtc, CodicePa and DesPa fills the nested ATC and Principio_Attivo objects.
        Assert.Equal("", t.CodiceAtc);
        Assert.Equal("", t.DesPa);
        t.CodiceAtc = "N02BE01";
        t.CodicePa = "PA1";
        t.DesPa = "paracetamolo";
        Assert.Equal("N02BE01", t.ATC.CodiceAtc);
        Assert.Equal("PA1", t.Principio_Attivo.CodicePrincipioAttivo);
        Assert.Equal("paracetamolo", t.Principio_Attivo.Descrizione);
    }

    [Fact]
    public void PazienteBase_AddressesIdsConvenzione()
    {
        // A new PazienteBase already has separate address objects, so Residenza and Domicilio, and
        // Appartenenza and Assistenza, are never the same instance. Residenza and Assistenza
        // report not valid while empty. ToString joins Cognome and Nome with a space.
        PazienteBase p = new PazienteBase { Cognome = "Rossi", Nome = "Mario" };
        Assert.NotNull(p.Residenza);
        Assert.NotSame(p.Residenza, p.Domicilio);
        Assert.NotSame(p.Appartenenza, p.Assistenza);
        Assert.False(p.Residenza.IsValid());
        Assert.False(p.Assistenza.IsValid());
        Assert.Equal("Rossi Mario", p.ToString());

        // Id and IdMw mirror each other the same way as the Terapia ids; the IdMwPatient(string)
        // constructor takes the same form that Id returns.
        Assert.Null(p.Id);
        p.Id = "P1";
        Assert.Equal("5031", p.IdMw.IdEsa);
        p.IdMw = new IdMwPatient("P2");
        Assert.Equal("P2", p.Id);

        // IsSSN is tied to TipoConvenzione. Setting it true sets SSN. Setting it false turns an
        // SSN convention into null but leaves another one, such as Libera_Professione, in place.
        Assert.False(p.IsSSN);
        p.IsSSN = true;
        Assert.Equal(Convenzione.SSN, p.TipoConvenzione);
        p.IsSSN = false;
        Assert.Null(p.TipoConvenzione);
        p.TipoConvenzione = Convenzione.Libera_Professione;
        p.IsSSN = false;
        Assert.Equal(Convenzione.Libera_Professione, p.TipoConvenzione);
    }
}
