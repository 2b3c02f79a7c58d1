/*
 * Holds one vaccination record: the vaccine, product, dose, lot and expiry, when and where it was
 * given, and who gave it and who is responsible. It also carries codes for outside services.
 * Nearly every property is a plain get/set over its own field, and only IdPaziente adds logic,
 * acting as a string view over IdPazienteMw. Load, SetValuey and ValueFromKey form a small
 * key/value import and export for a subset of the fields, with dates exported as yyyy-MM-dd.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Beans.Interface;

namespace Beans
{
    /// <summary>
    /// Has no constructor or validation. A new instance has empty strings for most text fields and
    /// null for the identifiers, dates, flags and both lists.
    /// </summary>
    public class Vaccino
    {
        /// <summary>
        /// Kept as a string although documented as numeric; nothing here checks the format.
        /// </summary>
        private string id;
        private string tipo = string.Empty;
        private string note = string.Empty;
        private DateTime? data_esecuzione;
        private DateTime? data_scad;
        private string codice_vaccino = string.Empty;
        private string codice_codifa = string.Empty;
        private string descrizione = string.Empty;
        private string dose = string.Empty;
        private string lotto = string.Empty;
        private string flag_reazioni_avverse = string.Empty;
        /// <summary>
        /// These three fields have no initialiser and so start null, unlike the empty-string fields
        /// above. ValueFromKey can therefore return null for nome_farmaco and
        /// codice_mw_categoria_rischio_vaccino.
        /// </summary>
        private string codice_cat_rischio;
        private string descrizione_cat_rischio;
        private string nome_farmaco;
		private string _codiceEsterno = string.Empty;

		/// <summary>
        /// Identificativo univoco. Numerico.
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

		/// <summary>
		/// Nome del tipo.
		/// </summary>
		public string Nome
		{
			get { return tipo; }
			set { tipo = value; }
		}

		/// <summary>
		/// Eventuali note.
		/// </summary>
		public string Note
        {
            get { return note; }
            set { note = value; }
        }

		/// <summary>
		/// data di scadenza del vaccino
		/// </summary>
        public DateTime? DataScadenza
        {
            get { return data_scad; }
            set { data_scad = value; }
        }

		/// <summary>
		/// data di esecuzione (il vaccino è stato dato)
		/// </summary>
        public DateTime? DataEsecuzione
        {
            get { return data_esecuzione; }
            set { data_esecuzione = value; }
        }

		/// <summary>
		/// id del vaccino (vedi tabella Vaccino)
		/// </summary>
		public string CodiceVaccino
		{
			get { return codice_vaccino; }
			set { codice_vaccino = value; }
		}

		/// <summary>
		/// id del prodotto medicinale (vedi Farmaci)
		/// </summary>
		public string CodiceCodifa
		{
			get { return codice_codifa; }
			set { codice_codifa = value; }
		}

		/// <summary>
		/// descrizione del vaccino
		/// </summary>
		public string Descrizione
		{
			get { return descrizione; }
			set { descrizione = value; }
		}
		
		/// <summary>
		/// dose
		/// </summary>
		public string Dose
		{
			get { return dose; }
			set { dose = value; }
		}

		/// <summary>
		/// lotto
		/// </summary>
		public string Lotto
		{
			get { return lotto; }
			set { lotto = value; }
		}

		/// <summary>
		/// flag segnalazioni reazioni avverse
		/// </summary>
		public string FlagReazioniAvverse
		{
			get { return flag_reazioni_avverse; }
			set { flag_reazioni_avverse = value; }
		}

        public string CodiceCatRischio
        {
            get { return codice_cat_rischio; }
            set { codice_cat_rischio = value; }
        }

        public string DescrizioneCatRischio
        {
            get { return descrizione_cat_rischio; }
            set { descrizione_cat_rischio = value; }
        }
        [DisplayName("Sito di inoculo del vaccino, codifica HL7 Table 0162")]
        public string SitoInoculo { get; set; }
        [Description("Via di somministrazione del vaccino, codifica HL7 Table 0163")]
        public string ViaDiSomministrazione { get; set; }
        public string NomeFarmaco
        {
            get { return nome_farmaco; }
            set { nome_farmaco = value; }
        }
		/// <summary>
		/// Codice alternativo definibile dall'utente per usarlo come riferimento. sul vaccino
		/// </summary>
		public string CodiceEsterno
		{
			get { return _codiceEsterno; }
			set { _codiceEsterno = value; }
		}
		/// <summary>
		/// Codice alternativo definibile dall'utente per usarlo come riferimento all'associazione problema/farmaco
		/// </summary>
		public string CodiceProblema
		{
			get { return _codiceProblema; }
			set 
			{ 
				_codiceProblema = value; 
			}
		}

        /// <summary>
        /// Backing field for CodiceProblema, declared after the property; it starts null.
        /// </summary>
        string _codiceProblema;
        public IIdMw IdMedico
        {
            get
            {
                return _idMedico;
            }
            set
            {
                _idMedico = value;
            }
        }
        IIdMw _idMedico;
        /// <summary>
        /// Legacy string view of IdPazienteMw with no field of its own. Reading gives an empty
        /// string when no id is set. Writing null or empty clears IdPazienteMw, and any other text
        /// replaces it with a new IdMwPatient built from that text, so setting either property
        /// changes what the other returns.
        /// </summary>
        [Obsolete("Usare IdPazienteMW")]
        public string IdPaziente { 
            get {
                if (_idPazienteMw == null)
                    return string.Empty;
                return _idPazienteMw.IdStr; 
            } 
            set
            {
                if(string.IsNullOrEmpty(value))
                    _idPazienteMw = null;
                else
                    _idPazienteMw = new Beans.IdMwPatient(value);
            }
        }
        public IIdMw IdPazienteMw { get { return _idPazienteMw; } set { _idPazienteMw = value; } }
        IIdMw _idPazienteMw;
        public DateTime? DataAggiornamento
        {
            get
            {
                return dataAggiornamento;
            }
            set
            {
                dataAggiornamento = value;
            }
        }
        private DateTime? dataRegistrazione;
        private DateTime? dataAggiornamento;
        public DateTime? DataRegistrazione
        {
            get
            {
                return dataRegistrazione;
            }
            set
            {
                dataRegistrazione = value;
            }
		}

        [Description("Codice attribuito dall'eventuale servizio di invio vaccini")]
        public string CodiceInvio { get; set; }

        private string richiesta;
        public string Richiesta
        {
            get
            {
                return richiesta;
            }
            set
            {
                richiesta = value;
            }
        }

        private bool? fornitoDaAsl;
        public bool? FornitoDaAsl
        {
            get
            {
                return fornitoDaAsl;
            }
            set
            {
                fornitoDaAsl = value;
            }
        }

        private LuogoEsecuzioneVaccino? luogoEsecuzione;
        public LuogoEsecuzioneVaccino? Luogo
        {
            get
            {
                return luogoEsecuzione;
            }
            set
            {
                luogoEsecuzione = value;
            }
        }

        IIdMw _idMedicoResponsabile = null;
        public IIdMw IdMedicoResponsabile
        {
            get
            {
                return _idMedicoResponsabile;
            }
            set
            {
                _idMedicoResponsabile = value;
            }
        }

        public bool? CampagnaVaccinale { get; set; }
        public bool? PercorsoVaccinale { get; set; }

        /// <summary>
        /// Both lists have no initialiser and start null, so a caller must assign a list before
        /// adding to it.
        /// </summary>
        public System.Collections.Generic.List<string> AssociazioneVaccinale { get; set; }
        public System.Collections.Generic.List<string> MotivoVaccinazione { get; set; }

        /// <summary>
        /// Applies each key with the value at the same index. The values array must be at least as
        /// long as keys or indexing throws, and extra values are ignored. Keys are applied in
        /// order, so a repeated key keeps its last value.
        /// </summary>
        public void Load(string[] keys, string[] values)
        {
            for (int x = 0; x < keys.Length; x++)
                this.SetValuey(keys[x], values[x]);
        }

        /// <summary>
        /// Recognises seven keys and silently ignores any other. Most keys write the fields
        /// directly; nome_farmaco and the risk category code go through their properties.
        /// </summary>
        public void SetValuey(string key_name, string value)
        {
            switch (key_name)
            {
                case "nome_vaccino": this.tipo = value;break;
                case "data_esecuzione":
                    // TryParse follows the current culture and, on failure or null input, leaves
                    // d1 as the default DateTime. That value is stored, so the date becomes
                    // non-null rather than null. ValueFromKey turns the default value back into an
                    // empty string.
                    DateTime d1;DateTime.TryParse(value, out d1);
                    this.data_esecuzione = d1;
                    break;
                case "data_scadenza":
                    DateTime d2;DateTime.TryParse(value, out d2);
                    this.data_scad = d2;
                    break;
                case "breve_nota_vaccino":this.note = value;break;
					case "nome_farmaco": this.NomeFarmaco = value;break;
					case "codice_mw_categoria_rischio_vaccino": this.CodiceCatRischio = value; break;
					case "lotto":
						this.lotto = value; break;
            }
            
        }

        /// <summary>
        /// Mirror of SetValuey for the same seven keys; any other key returns an empty string.
        /// </summary>
        public string ValueFromKey(string key_name)
        {
            string v = string.Empty;
            switch (key_name)
            {
                case "nome_vaccino": v = this.tipo;break;
                case "data_esecuzione":
                    if(this.data_esecuzione.HasValue)
                    {
                        DateTime d1 = this.data_esecuzione.Value;
                        // A date equal to new DateTime(), which is what SetValuey stores for an
                        // unparsable value, is written as empty, and a null date also leaves v
                        // empty. Otherwise only the date part is kept, so any time of day is lost
                        // on export.
                        v = DateTime.Equals(new DateTime(), d1) ? string.Empty : d1.ToString("yyyy-MM-dd");
                    }
                    break;
                case "data_scadenza":
                    if (this.data_scad.HasValue)
                    {
                        DateTime d2 = this.data_scad.Value;
                        v = DateTime.Equals(new DateTime(), d2) ? string.Empty : d2.ToString("yyyy-MM-dd");
                    }
                    break;
                case "breve_nota_vaccino":v = this.note;break;
                case "nome_farmaco": v = this.NomeFarmaco; break;
					case "codice_mw_categoria_rischio_vaccino": v = this.CodiceCatRischio; break;
					case "lotto": v = this.lotto; break;
            }
            return v;
        }
    }
}
