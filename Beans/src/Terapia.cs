/*
 * Holds one prescribed therapy as a data bean built on FarmacoBase, mostly private fields behind
 * pass-through properties. Three obsolete properties forward to the inherited ATC and
 * Principio_Attivo objects. They return empty text when those objects are absent and create them
 * on first write. IdPaziente and IdPazienteMw share one field, with the string form wrapped in
 * IdMwPatient. ValueFromKey, SetValuey and Load map eight fixed string keys onto fields, so the
 * bean can be filled from and read into plain key/value strings; keys outside that set are ignored
 * both ways.
 */
using System;
using Beans.Beans;
using Beans.Interface;

namespace Beans
{
    /// <summary>
    /// CodiceMinsan, Nome, ATC and Principio_Attivo are not declared here; they are inherited and
    /// are used by the obsolete forwarders and the key mapping below.
    /// </summary>
    public class Terapia : FarmacoBase
    {
        /// <summary>
        /// String fields start as string.Empty, so their getters return non-null text until a
        /// caller assigns null.
        /// </summary>
        private string _id = string.Empty;
        private string _confezione = string.Empty;
        private string _riga_id = string.Empty;
        private string _cod_ese = string.Empty;
        private string _sigla_ese = string.Empty;
        private string _codice_forma = string.Empty;
        private string _codice_tipo_ricetta = string.Empty;
        private string _codice_prescrivibilita = string.Empty;
        private string _codice_particolarita = string.Empty;
        private string _te_tipo_iniziale = string.Empty;
        private string _te_tipo_finale = string.Empty;
        private string _id_problema_mw = string.Empty;
        private string _codice_mw_continuativo = string.Empty;
        private string _codice_icd9 = string.Empty;
        private string _codice_icd9_sub = string.Empty;
        private string _nota_ssn = string.Empty;
        private string _prezzo_rif_generico = string.Empty;
        private string _tipo_prodotto = string.Empty;
        private string _codice_tabella_ssn = string.Empty;
        private string _raggruppa = string.Empty;
        private string _tipo_ricetta = string.Empty;
        private string _dpc = string.Empty;
        private string _posologia = string.Empty;
        private string _codice_mw_indotto = string.Empty;
        private string _fascia = string.Empty;
        /// <summary>
        /// Null means no prescription date; ValueFromKey reports it as "[N/A]".
        /// </summary>
        private DateTime? data_prescrizione = null;
        private IIdMw _id_paziente_mw = null;
        private IIdMw _idMedico = null;
        private bool _registro_asl = false;
        private int _quantita = 0;
        private string _codiceEsterno = string.Empty;
        /// <summary>
        /// Starts as a fresh instance, so EsenzioneTerapia is non-null until a caller replaces it.
        /// </summary>
        private EsenzioneBase _eseBase = new EsenzioneBase();
        private DateTime? data_aggiornamento = null;
        private DateTime? data_fine = null;
        private bool? _stampato = null;
        /// <summary>
        /// Unlike the string fields above, this one and the next string fields start as null, so
        /// readers must tell null apart from empty.
        /// </summary>
        private string _fasciaOriginale = null;
        private string _id_problema_originale = null;
        /// <summary>
        /// Nullable numbers, flags and dates in this group use null for not set rather than a
        /// default value.
        /// </summary>
        private int? _durata = null;
        private int? _somministrazioneGiornaliera = null;
        private string _unitaPerSomministrazione = null;
        private TipoDurataTerapia? _tipo_Durata_Mw = null;
        private bool _non_sostituibile = false;
        private bool _continuazione = false;

        #region metodi obsoleti

        [Obsolete("Usare ATC.CodiceAtc")]
        public string CodiceAtc
        {
            get
            {
                // A missing ATC reads as empty text instead of throwing.
                if (this.ATC == null)
                    return string.Empty;

                return this.ATC.CodiceAtc;
            }
            set
            {
                // Any assignment, even of null or empty, creates the ATC object. After that, ATC
                // is non-null for every other reader.
                if (this.ATC == null)
                    this.ATC = new ATCcode();

                this.ATC.CodiceAtc = value;
            }
        }

        [Obsolete("Usare Principio_Attivo.CodicePrincipioAttivo")]
        public string CodicePa
        {
            get
            {
                if (this.Principio_Attivo == null)
                    return string.Empty;

                return this.Principio_Attivo.CodicePrincipioAttivo;
            }
            set
            {
                // CodicePa and DesPa share one PrincipioAttivo instance. Setting either one
                // creates it for both, and the other value stays at whatever the new object starts
                // with.
                if (this.Principio_Attivo == null)
                    this.Principio_Attivo = new PrincipioAttivo();

                this.Principio_Attivo.CodicePrincipioAttivo = value;
            }
        }

        [Obsolete("Usare Principio_Attivo.Descrizione")]
        public string DesPa
        {
            get
            {
                if (this.Principio_Attivo == null)
                    return string.Empty;

                return this.Principio_Attivo.Descrizione;
            }
            set
            {
                if (this.Principio_Attivo == null)
                    this.Principio_Attivo = new PrincipioAttivo();

                this.Principio_Attivo.Descrizione = value;
            }
        }

        #endregion

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        //Terapia  -> RigaID
        public string RigaId
        {
            get { return _riga_id; }
            set { _riga_id = value; }
        }

        //Terapia -> PRESCEXCS
        public string CodiceEsenzione
        {
            get { return _cod_ese; }
            set { _cod_ese = value; }
        }

        //Terapia -> DATA_PRESCRIZIONE
        public DateTime? DataPrecrizione
        {
            get { return data_prescrizione; }
            set { data_prescrizione = value; }
        }

        //Terapia -> PRESCESENDS 
        public string SiglaEsenzione { get { return _sigla_ese; } set { _sigla_ese = value; } }

        //Terapia -> CODFORMA 
        public string CodiceForma { get { return _codice_forma; } set { _codice_forma = value; } }

        //Terapia -> CODMW_CONTINUATIVO 
        public string CodiceMwContinuativo { get { return _codice_mw_continuativo; } set { _codice_mw_continuativo = value; } }

        //Terapia -> CODRICET
        public string CodiceTipoRicetta { get { return _codice_tipo_ricetta; } set { _codice_tipo_ricetta = value; } }

        //Terapia -> CODPRESCRIV
        public string CodicePrescrivibilita { get { return _codice_prescrivibilita; } set { _codice_prescrivibilita = value; } }

        //Terapia -> CODPARTICOL
        public string CodiceParticolarita { get { return _codice_particolarita; } set { _codice_particolarita = value; } }

        //Terapia -> TETIP_INIZIALE
        public string TipoIniziale { get { return _te_tipo_iniziale; } set { _te_tipo_iniziale = value; } }

        //Terapia -> TETIPO_FINALE
        public string TipoFinale { get { return _te_tipo_finale; } set { _te_tipo_finale = value; } }

        //Terapia -> ID_PROBLEMA_MW
        public string IdProblema { get { return _id_problema_mw; } set { _id_problema_mw = value; } }

        //Terapia -> ICD9
        public string CodiceIcd9 { get { return _codice_icd9; } set { _codice_icd9 = value; } }

        //Terapia -> ICD9SUB
        public string CodiceIcd9sub { get { return _codice_icd9_sub; } set { _codice_icd9_sub = value; } }

        public bool RegistroAsl { get { return _registro_asl; } set { _registro_asl = value; } }

        //Terapia-> NOTASSN
        public string NotaSSN { get { return _nota_ssn; } set { _nota_ssn = value; } }

        public int Quantita { get { return _quantita; } set { _quantita = value; } }

        //Terapia -> PREZZO_RIF_GENERICO
        public string PrezzoRifGenerico { get { return _prezzo_rif_generico; } set { _prezzo_rif_generico = value; } }

        //Terapia -> TIPO_PRODOTTO
        public string TipoProdotto { get { return _tipo_prodotto; } set { _tipo_prodotto = value; } }

        //Terapia -> CODICE_ESTERNO -> TABELLA_SSN
        public string CodiceTabellaSsn { get { return _codice_tabella_ssn; } set { _codice_tabella_ssn = value; } }

        //Terapia -> RAGGRUPPA
        public string Raggruppa { get { return _raggruppa; } set { _raggruppa = value; } }

        //Terapia -> TIPORICETTA
        public string TipoRicetta { get { return _tipo_ricetta; } set { _tipo_ricetta = value; } }

        //Terapia ->DPC
        public string DPC { get { return _dpc; } set { _dpc = value; } }

        //Terapia ->CONFEZIONE
        public string Confezione { get { return _confezione; } set { _confezione = value; } }

        public string Posologia { get { return _posologia; } set { _posologia = value; } }

        //Terapia -> CODMW_INDOTTO
        public string CodiceMwIndotto { get { return _codice_mw_indotto; } set { _codice_mw_indotto = value; } }

        public string Fascia { get { return _fascia; } set { _fascia = value; } }

        [Obsolete("Usare IdPazienteMW")]
        public string IdPaziente
        {
            get
            {
                // With no patient id set, the getter returns empty text.
                if (_id_paziente_mw == null)
                    return string.Empty;
                return _id_paziente_mw.IdStr;
            }
            set
            {
                // Null or empty clears the id, so assigning "" makes IdPazienteMw null and the
                // getter then returns "". Any other text is wrapped as an IdMwPatient.
                if (string.IsNullOrEmpty(value))
                    _id_paziente_mw = null;
                else
                    _id_paziente_mw = new IdMwPatient(value);
            }
        }

        /// <summary>
        /// Writes the same field as IdPaziente, but accepts any IIdMw implementation; IdPaziente
        /// reads back its IdStr.
        /// </summary>
        public IIdMw IdPazienteMw
        {
            get { return _id_paziente_mw; }
            set { _id_paziente_mw = value; }
        }

        /// <summary>
        /// Null until assigned; nothing in this class fills it.
        /// </summary>
        public IIdMw IdMedico
        {
            get { return _idMedico; }
            set { _idMedico = value; }
        }

        //Terapia -> CODICE_ESTERNO
        public string CodiceEsterno { get { return _codiceEsterno; } set { _codiceEsterno = value; } }

        public EsenzioneBase EsenzioneTerapia { get { return _eseBase; } set { _eseBase = value; } }

        public DateTime? DataAggiornamento { get { return data_aggiornamento; } set { data_aggiornamento = value; } }

        public DateTime? DataFine { get { return data_fine; } set { data_fine = value; } }

        public bool? Stampato { get { return _stampato; } set { _stampato = value; } }

        public string FasciaOriginale { get { return _fasciaOriginale; } set { _fasciaOriginale = value; } }


        public string IdProblemaOriginale { get { return _id_problema_originale; } set { _id_problema_originale = value; } }

        public int? Durata { get { return _durata; } set { _durata = value; } }

        public int? SomministrazioneGiornaliera { get { return _somministrazioneGiornaliera; } set { _somministrazioneGiornaliera = value; } }

        public string UnitaPerSomministrazione { get { return _unitaPerSomministrazione; } set { _unitaPerSomministrazione = value; } }

        public TipoDurataTerapia? Tipo_Durata_Mw { get { return _tipo_Durata_Mw; } set { _tipo_Durata_Mw = value; } }


        public bool NonSostituibile { get { return _non_sostituibile; } set { _non_sostituibile = value; } }
        public bool Continuazione { get { return _continuazione; } set { _continuazione = value; } }


        /// <summary>
        /// Reads one of eight fields by exact, case-sensitive key. Any other key, including null,
        /// returns string.Empty.
        /// </summary>
        public string ValueFromKey(string key_name)
        {
            string value = string.Empty;

            switch (key_name) {
                // CodiceMinsan and Nome go through inherited properties; the other keys read
                // private fields directly.
                case "codice_minsan": value = CodiceMinsan; break;
                case "nome_prescrizione": value = Nome; break;
                case "farmaco_fascia": value = _fascia; break;
                case "posologia": value = _posologia; break;
                case "codice_mw_farmaco_continuativo": value = _codice_mw_continuativo; break;
                // Always produces text, so a quantity that was never set reads as "0".
                case "quantita": value = _quantita.ToString(); break;
                case "nota_cuf_assegnata": value = _nota_ssn; break;
                // Formats as four-digit year, two-digit month and two-digit day joined by hyphens.
                // When no date is set, returns the marker "[N/A]".
                case "data_prescrizione": value = data_prescrizione.HasValue ? data_prescrizione.Value.ToString("yyyy-MM-dd") : "[N/A]"; break;
            }

            return value;
        }

        /// <summary>
        /// Pairs keys[i] with values[i], counting by keys.Length. A shorter values array throws
        /// IndexOutOfRangeException, and extra values are ignored. Pairs are applied in order, so a
        /// repeated key ends with its last value.
        /// </summary>
        public void Load(string[] keys, string[] values)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                // Every pair goes through SetValuey, so the same parsing and ignore rules apply.
                SetValuey(keys[i], values[i]);
            }
        }


        /// <summary>
        /// Writes the field named by the key, using the same eight keys ValueFromKey reads. Unknown
        /// keys change nothing and raise no error.
        /// </summary>
        public void SetValuey(string key_name, string value)
        {
            switch (key_name) {
                case "codice_minsan": CodiceMinsan = value; break;
                case "nome_prescrizione": Nome = value; break;
                case "farmaco_fascia": _fascia = value; break;
                case "posologia": _posologia = value; break;
                case "codice_mw_farmaco_continuativo": _codice_mw_continuativo = value; break;
                // On a failed parse, int.TryParse sets q to 0, so "12" stores 12 while "abc" or
                // null stores 0. This matches the "0" that ValueFromKey shows when no quantity is
                // set.
                case "quantita": int q = 0; int.TryParse(value, out q); _quantita = q; break;
                case "nota_cuf_assegnata": _nota_ssn = value; break;
                // A failed parse stores null and clears any earlier date. The "[N/A]" marker from
                // ValueFromKey fails to parse, so it maps back to no date. Parsing follows the
                // current culture's date rules.
                case "data_prescrizione": DateTime dt;
                    data_prescrizione = DateTime.TryParse(value, out dt) ? dt : (DateTime?)null; break;
            }
        }

    }
}
