/*
 * Holds a patient's personal, birth, address, health-authority, contact and affiliation data
 * behind plain properties that implement IPazienteBase. Most setters store the value without any
 * check. Two obsolete properties are derived rather than stored: Id reads and writes the IdStr of
 * the IdMwPatient held in IdMw, and IsSSN reads and writes the same field as TipoConvenzione.
 * Residenza, Domicilio, Appartenenza and Assistenza start as fresh objects, so they can be filled
 * without a null check until a caller sets them to null.
 */
using System;
using Beans.Beans;
using Beans.Interface;


namespace Beans.Beans
{
    public class PazienteBase : IPazienteBase
    {
        private IdMwPatient idMw;

        [Obsolete]
        public string Id
        {
            // Returns null while IdMw is unset, instead of throwing.
            get => idMw?.IdStr;
            set
            {
                // Creates an IdMwPatient on the first write, so the setter works on a new patient.
                // When IdMw is already set, the existing object is changed in place, so any other
                // holder of the same IdMwPatient also sees the new IdStr.
                if (idMw == null)
                    idMw = new IdMwPatient();
                idMw.IdStr = value;
            }
        }

        public IdMwPatient IdMw
        {
            set => this.idMw = value;
            get => this.idMw;
        }

        private string cognome;

        public string Cognome
        {
            set => this.cognome = value;
            get => this.cognome;
        }

        private string nome;

        public string Nome
        {
            set => this.nome = value;
            get => this.nome;
        }

        private DateTime? datanascita;

        public DateTime? DataNascita
        {
            set => this.datanascita = value;
            get => this.datanascita;
        }

        private string codicefiscale;

        public string CodiceFiscale
        {
            set => this.codicefiscale = value;
            get => this.codicefiscale;
        }

        private string comunenascita;

        public string ComuneNascita
        {
            set => this.comunenascita = value;
            get => this.comunenascita;
        }

        private string provincianascita;

        public string ProvinciaNascita
        {
            set => this.provincianascita = value;
            get => this.provincianascita;
        }

        private string codicecomunenascita;

        public string CodiceComuneNascita
        {
            set => this.codicecomunenascita = value;
            get => this.codicecomunenascita;
        }


        private string codicecatastalecomunenascita;

        public string CodiceCatastaleComuneNascita
        {
            set => this.codicecatastalecomunenascita = value;
            get => this.codicecatastalecomunenascita;
        }

        /// <summary>
        /// Each new patient gets its own Indirizzo, so writing through one patient's address does
        /// not change another patient's.
        /// </summary>
        private IIndirizzo residenza = new Indirizzo();

        public IIndirizzo Residenza
        {
            set => this.residenza = value;
            get => this.residenza;
        }

        private IIndirizzo domicilio = new Indirizzo();

        public IIndirizzo Domicilio
        {
            set => this.domicilio = value;
            get => this.domicilio;
        }

        /// <summary>
        /// With no initializer, Sesso starts as the enum's first member, Maschio. Lingua likewise
        /// starts as Italiano.
        /// </summary>
        private Sesso sesso;

        public Sesso Sesso
        {
            set => this.sesso = value;
            get => this.sesso;
        }

        /// <summary>
        /// Appartenenza and Assistenza likewise start as separate Asl objects.
        /// </summary>
        private IAsl appartenenza = new Asl();

        public IAsl Appartenenza
        {
            set => this.appartenenza = value;
            get => this.appartenenza;
        }

        private IAsl assistenza = new Asl();

        public IAsl Assistenza
        {
            set => this.assistenza = value;
            get => this.assistenza;
        }

        private string codiceSanitario;

        public string CodiceSanitario
        {
            set => this.codiceSanitario = value;
            get => this.codiceSanitario;
        }

        /// <summary>
        /// Email and Cellulare start as empty strings, while Telefono and the other string fields
        /// start as null.
        /// </summary>
        private string email = string.Empty;

        public string Email
        {
            set => this.email = value;
            get => this.email;
        }

        private string cellulare = string.Empty;

        public string Cellulare
        {
            set => this.cellulare = value;
            get => this.cellulare;
        }

        private string telefono;

        public string Telefono
        {
            set => this.telefono = value;
            get => this.telefono;
        }

        private Lingua lingua;

        public Lingua Lingua
        {
            set => this.lingua = value;
            get => this.lingua;
        }

        private string errormessage;

        public string ErrorMessage
        {
            set => this.errormessage = value;
            get => this.errormessage;
        }
        
        /// <summary>
        /// Null means no convention has been set. IsSSN reads and writes this same field.
        /// </summary>
        private Convenzione? _convenzione = null;        

        public Convenzione? TipoConvenzione
        {
            set => this._convenzione = value;
            get => this._convenzione;
        }
        
        private TipoAssistito? _dettaglioConvenzione = null;        

        public TipoAssistito? DettaglioConvenzione
        {
            set => this._dettaglioConvenzione = value;
            get => this._dettaglioConvenzione;
        }

        private Morte decesso = null;

        public Morte Decesso
        {
            set => this.decesso = value;
            get => this.decesso;
        }

        [Obsolete]
        public bool IsSSN
        {
            set
            {
                // Setting true forces the convention to SSN and replaces any other value.
                if( value == true )
                {
                    this._convenzione = Convenzione.SSN;
                }
                else
                {
                    // Setting false clears the convention only when it is SSN. For example, with
                    // Libera_Professione set, IsSSN = false leaves it unchanged, and IsSSN still
                    // reads false.
                    if( this._convenzione == Convenzione.SSN )
                        this._convenzione = null;
                }
            }
            // True only for SSN; null and every other convention give false.
            get => (this._convenzione == Convenzione.SSN ) ? true : false;
        }


        private DateTime? mmg_data_scelta = null;

        public DateTime? MmgDataScelta
        {
            set => this.mmg_data_scelta = value;
            get => this.mmg_data_scelta;
        }

        private DateTime? mmg_data_revoca = null;

        public DateTime? MmgDataRevoca
        {
            set => this.mmg_data_revoca = value;
            get => this.mmg_data_revoca;
        }

        /// <summary>
        /// Starts as NonRevocato, which is value 0 and also the enum's default.
        /// </summary>
        private StatoAffiliazione statoRevoca = StatoAffiliazione.NonRevocato;

        public StatoAffiliazione StatoRevoca
        {
            get => statoRevoca;
            set => statoRevoca = value;
        }


        private string titolo = null;

        public string Titolo
        {
            set => this.titolo = value;
            get => this.titolo;
        }

        private string istruzione = null;

        public string Istruzione
        {
            set => this.istruzione = value;
            get => this.istruzione;
        }

        private string statoCivile = null;

        public string StatoCivile
        {
            set => this.statoCivile = value;
            get => this.statoCivile;
        }

        /// <summary>
        /// Joins Cognome and Nome with one space. A null part becomes an empty string, so a patient
        /// with only a surname gives that surname followed by a trailing space.
        /// </summary>
        public override string ToString()
        {
            return Cognome + " " + Nome;
        }
    }
}
