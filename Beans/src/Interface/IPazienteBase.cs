/*
 * Contract for a patient's base data. PazienteBase implements it and IPaziente extends it. It
 * covers identity, birth place, addresses, health-authority links, contacts, language, convention
 * and affiliation dates and status.
 */
using Beans.Beans;
using System;


namespace Beans.Interface
{
    public interface IPazienteBase
    {
        //identificativo del paziente in MW
        //tentiamo di unificarlo con il codiceSanitario. Per backcompatibilità
        //lo lascio ma deprecato.
        [Obsolete]
        string Id { get; set; }

        /// <summary>
        /// IdMw carries the identifier that the obsolete Id reads and writes through in
        /// PazienteBase.
        /// </summary>
        IdMwPatient IdMw { set; get; }
        string Cognome { get; set; }
        string Nome { get; set; }
        DateTime? DataNascita { get; set; }
        Sesso Sesso { get; set; }
        string CodiceFiscale { set; get; }

        string ComuneNascita { set; get; }
        string ProvinciaNascita { set; get; }
        string CodiceComuneNascita { get; set; }
        string CodiceCatastaleComuneNascita { get; set; }
        IIndirizzo Residenza { get; set; }
        IIndirizzo Domicilio { get; set; }

        IAsl Appartenenza { get; set; }
        IAsl Assistenza { get; set; }

        string CodiceSanitario { set; get; }
        string Email { get; set; }
        string Cellulare { get; set; }
        string Telefono { get; set; }
        
        Lingua Lingua { get; set; }
        string ErrorMessage { get; set; }
        
        /// <summary>
        /// Kept alongside TipoConvenzione. In PazienteBase both properties read and write the same
        /// field, so setting one changes what the other returns.
        /// </summary>
        [Obsolete]
        bool IsSSN { set; get; }

        Convenzione? TipoConvenzione { get; set; }

        TipoAssistito? DettaglioConvenzione { get; set; }

        /// <summary>
        /// MmgDataScelta and MmgDataRevoca are nullable, so either date can be left unset.
        /// </summary>
        DateTime? MmgDataScelta { get; set; }

        DateTime? MmgDataRevoca { get; set; }
        StatoAffiliazione StatoRevoca { get; set; }            
        string Titolo { set; get; }
        string Istruzione { set; get; }
        string StatoCivile { set; get; }
        Morte Decesso { get; set; }
    }
}
