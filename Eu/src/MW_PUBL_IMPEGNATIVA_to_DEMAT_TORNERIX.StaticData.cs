/*
 * Supplies the name table for the compiled transform: names holds, at fixed positions, every
 * element local name that the generated code asks for by index, and staticData keeps what
 * XmlQueryStaticDataWriter.Write returns for that array with XmlTypeCode.String. Other parts of
 * the class pass literal indices, for example 51 for paziente and 69 for asl_residenza. Inserting,
 * removing or reordering an entry therefore shifts every later index and changes which element
 * those callers match.
 */
using System.Xml.Schema;
using Eu.Teltaza.GarneNo.Utility;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
    // The atomized names that runtime.GetAtomizedName(index) returns; index 1 is the empty namespace.
    private static readonly string[] names = {
        /*   0 */ "testata", "", "referring_doctor", "medico", "asl_convenzione",
        /*   5 */ "asl", "codice_asl", "impegnative", "impegnativa", "nre",
        /*  10 */ "catalogo_accertamenti", "nome", "versione", "tipo_ricetta", "contratto",
        /*  15 */ "sintesi", "motivo", "tipo_impegnativa", "visite", "visita",
        /*  20 */ "codice_dizionario", "tipo_prestazione", "codice_nomenclatore", "accertamenti", "accertamento",
        /*  25 */ "farmaci", "farmaco", "piano_terapeutico", "codice_piano_aifa", "codice_piano",
        /*  30 */ "problemi", "problema", "codice_icd9", "descrizione_icd9", "diagnosi_da_problema",
        /*  35 */ "oscurata", "titolare", "anagrafica", "codice_fiscale", "codice_regionale_mmg",
        /*  40 */ "offset_gmt", "ora_compilazione", "data_compilazione", "marca_urg_u", "marca_urg_b",
        /*  45 */ "marca_urg_d", "marca_urg_p", "marca_sra_s", "marca_sra_r", "marca_sra_a",
        /*  50 */ "pazienti", "paziente", "cognome", "data_nascita", "tipo_indirizzo",
        /*  55 */ "residenza", "indirizzo", "cap", "comune", "civico",
        /*  60 */ "via", "codice_istat_comune", "provincia", "domicilio", "sesso",
        /*  65 */ "comune_nascita", "cittadinanza", "asl_assistenza", "sigla_provincia", "asl_residenza",
        /*  70 */ "codice_regione", "mw_publ_impegnativa", "codice_esenzione", "esenzione", "codice_regionale",
        /*  75 */ "codice_nazionale", "otto_per_regione", "descrizione_mw", "codice_mw", "codice_aic",
        /*  80 */ "descrizione", "nota_farmaco", "nota_cuf_1", "prescrizioni", "prescrizione",
        /*  85 */ "io_id_prescrizione", "quantita", "io_id_problema", "richiesta_trasporto", "viaggi",
        /*  90 */ "viaggio", "codice_servizio", "descrizione_servizio", "andata_ritorno", "catalogo",
        /*  95 */ "codice_catalogo", "codice_motivo", "numero_viaggi", "partenza", "codice_tipo_luogo",
        /* 100 */ "descrizione_tipo_luogo", "codice_luogo", "descrizione_luogo", "destinazione", "civico_luogo",
        /* 105 */ "via_luogo", "comune_luogo", "provincia_luogo", "telefono", "tipo_accesso",
        /* 110 */ "numero_sedute", "tipo_unita", "unita_confezione", "numero_unita", "prestazione_ciclica",
        /* 115 */ "cicli", "ciclo", "patologia", "codice_nota_condizione", "nota",
        /* 120 */ "appropriatezza", "erogabilita", "nota_locale", "nota_cuf_2", "codice_atc",
        /* 125 */ "codice_gruppo_equivalenza", "numero_ripetibilita", "codice_prodotto_mw", "continuazione_terapeutica", "autore",
        /* 130 */ "titoli_professionali", "cellulare", "iscrizione"
    };

    /// <summary>
    /// Static field initializers within one file run in textual order, so names is already filled
    /// when Write is called. Moving this field above the array would pass null. The call runs once,
    /// when the class is first initialized, and the returned bytes are kept here for the runtime.
    /// </summary>
    private static byte[] staticData = XmlQueryStaticDataWriter.Write(names, XmlTypeCode.String);
}
