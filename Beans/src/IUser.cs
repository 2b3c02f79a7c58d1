using System;
using System.Collections.Generic;

namespace Beans
{
	public interface IUser : IPdsUser
	{
		//PartitaIva l'ho spostata qui e non dentro IDoctors
		//perchè serve anche a infermieri e ospedalieri
		string PartitaIva { set; get; }
		
		TipoContratto Contratto { set; get; }
		
		TipoUtente Tipo { set; get; }

		//Sogei            
		IdMwUser IdMw { set; get; }
        

        IList<string> TitolariAssociati { set; get; }                  

        IdMwUser SostitutoAttualeIdMw { set; get; }   

		
		/// <summary>
		/// 0 dal browser, ogni altro codice invia alla stampante di default.
		/// </summary>

		int StampaDiretta { set; get; }
		
		/// <summary>
		/// Stampa predefinita per l'utente.
		/// </summary>

		string DefaultPrinter { set; get; }

        string DefaultPrinterNoSSN { set; get; }

		string DefaultPrinterDemat { set; get; }

		string DefaultPrinterDematColl { set; get; }

        Indirizzo Domicilio { get; set; }
        string Telefono { get; set; }
        string Cellulare { get; set; }

        string RrsnetUsername { get; set; }

        string RrsnetPassword { get; set; }

        /// <summary>
        /// Indica se il medico ha autorizzato i propri collaboratori a fare richieste anche per suo conto.
        /// </summary>
        bool CollaboratoriAbilitatiAScarico { get; set; }

        string CodiceEsterno { get; set; }

        bool PasswordProvvisoria { get; set; }
		bool PasswordCriptata { get; set; }

		string Qualifica { get; set; }

        DateTime? DataNascita { get; set; }

        DateTime? DataAggiornamento { get; set; }

        string TitoloProfessionale { get; set; }

		string BloccoNote { get; set; }

    }
}
