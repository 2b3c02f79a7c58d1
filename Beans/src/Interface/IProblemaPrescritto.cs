/*
 * Contract for a patient's problem record, with ICD9 code and sub-code, descriptions, dates,
 * doctor id, status strings, flags and aggregated problems.
 */
using System;
using System.Collections.Generic;

namespace Beans.Interface
{
    public interface IProblemaPrescritto
    {	
		string Id {set; get;}
		string Icd9 {set; get;}
        string Icd9_sub { set; get; }
		string Descrizione {set; get;}
		string Livello {set; get;}
		/// <summary>
		/// IdPaziente is a plain string while IdMedico is an IIdMw, so the two ids are held in
		/// different forms.
		/// </summary>
		string IdPaziente {set; get;}
		Nullable<System.DateTime> DataInizio {set; get;}
		string Certezza { set; get; }
		Nullable<System.DateTime> DataAggiornamento {set; get;}
		IIdMw IdMedico {set; get;}
		string IdProblemaMw {set; get;}
		string DescrizioneAggiuntiva {set; get;}
		/// <summary>
		/// The dates and UsaDescrizioneAggiuntiva are nullable, while Evidenza and Pubblicabile are
		/// plain bools that read false when uninitialised.
		/// </summary>
		Nullable<System.Boolean> UsaDescrizioneAggiuntiva {set; get;}
		string Codifica { set; get; }
		string Classe { set; get; }
		string Stato { set; get; }
		string Modalita { set; get; }
		bool Evidenza { set; get; }
		Nullable<System.DateTime> DataRegistrazione {set; get;}
		Nullable<System.DateTime> DataFine {set; get;}
		string CodiceEsenzione { set; get; }
		string CodiceEsterno { set; get; }
		bool Pubblicabile { set; get; }
		string Cluster { set; get; }

		/// <summary>
		/// Lista di IProblemaPrescritto per valorizzare i problemi aggregati.
		/// </summary>
		List<StoriaClinica> ProblemiAggregati { set; get; }
		
	}
}
