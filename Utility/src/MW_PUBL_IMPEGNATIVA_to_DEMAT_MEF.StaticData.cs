/*
 * Holds the name table used by the transformation's runtime and the static-data blob built from
 * it. The other parts of the class fetch names through runtime.GetAtomizedName with an integer
 * index, so each index used there depends on an entry's position in this table.
 */
using System.Xml.Schema;
using Eu.Teltaza.GarneNo.Utility;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_MEF
{
    // The atomized names that runtime.GetAtomizedName(index) returns; index 1 is the empty namespace.
    private static readonly string[] names = {
        /*   0 */ "impegnative", "", "impegnativa", "io_id_paziente", "mw_publ_impegnativa",
        /*   5 */ "pazienti", "paziente", "anagrafica", "cellulare", "telefono",
        /*  10 */ "numero", "informativa", "testata", "referring_doctor", "medico",
        /*  15 */ "asl_convenzione", "asl", "codice_regione", "titolare", "codice_fiscale",
        /*  20 */ "sostituto", "codice_asl", "codice_struttura", "contratto", "motivo",
        /*  25 */ "nre", "tipo_ricetta", "cognome", "nome", "tipo_indirizzo",
        /*  30 */ "residenza", "indirizzo", "via", "domicilio", "oscurata",
        /*  35 */ "civico", "cap", "comune", "provincia", "numero_tessera_sasn",
        /*  40 */ "societa_navigazione", "tipo_impegnativa", "lista_addon", "accertamenti", "accertamento",
        /*  45 */ "branca", "codice_esenzione", "esenzione", "codice_regionale", "classe_esenzione",
        /*  50 */ "codice_nazionale", "marca_non_esente", "farmaci", "farmaco", "lista_56",
        /*  55 */ "opzione_icd9", "sintesi", "marca_r", "codice_atc", "problemi",
        /*  60 */ "problema", "codice_icd9", "descrizione_icd9", "data_compilazione", "ora_compilazione",
        /*  65 */ "tipo_visita", "disposizione_regionale", "asl_assistenza", "sigla_provincia", "asl_residenza",
        /*  70 */ "marca_sra_s", "marca_sra_r", "marca_urg_u", "marca_urg_p", "marca_urg_d",
        /*  75 */ "marca_urg_b", "urgenza", "codice_accesso", "stato_estero", "istituzione_competente",
        /*  80 */ "numero_identificazione_personale", "numero_identificazione_tessera", "data_nascita", "data_scadenza_tessera", "nota_cuf_1",
        /*  85 */ "nota_cuf_2", "prescrizioni", "prescrizione", "nome_prescrizione", "io_id_prescrizione",
        /*  90 */ "codice_nomenclatore", "visite", "visita", "descrizione", "modo_stampato",
        /*  95 */ "codice_aic", "catalogo", "solo_principio_attivo", "codice_catalogo", "non_sostituibile",
        /* 100 */ "motivo_non_sostituibile", "quantita", "tipo_accesso", "nota", "erogabilita",
        /* 105 */ "appropriatezza", "patologia", "codice_gruppo_equivalenza", "descrizione_gruppo_equivalenza", "descrizione_breve_gruppo_equivalenza",
        /* 110 */ "numero_sedute", "nota_accertamento", "quantita_nota_accertamento", "descrizione_specialistica", "tipo_unita",
        /* 115 */ "unita_confezione", "posologia", "codice_ter", "informazioni_aggiuntive", "continuazione_terapeutica",
        /* 120 */ "numero_ripetibilita", "codice_prodotto_mw", "nota_farmaco", "accesso_regionale"
    };

    /// <summary>
    /// The value is built once, during static initialization, from names and the two type codes
    /// Double and String. Static field initializers in one declaration run in text order, so names
    /// must stay above this field or it would be passed as null. Adding, removing or reordering
    /// entries shifts their positions, and every literal GetAtomizedName index in the other parts
    /// would then need the same change.
    /// </summary>
    private static byte[] staticData = XmlQueryStaticDataWriter.Write(names, XmlTypeCode.Double, XmlTypeCode.String);
}
