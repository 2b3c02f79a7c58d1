using Beans;
using System;
using System.Collections.Generic;


namespace Beans.Interface
{
	public interface IAccertamento
	{
		/// <summary>
		/// Nostro id dell'accertamento (accid)
		/// </summary>
		string Id { set; get; }
		
		/// <summary>
		/// Id della riga sul db (rowid).
		/// Non serve a livello di business per cui e' inutile impostarlo.
		/// </summary>
		string RigaId { set; get; }		
		
		/// <summary>
		/// nome della prestazione
		/// </summary>
		string Nome { set; get; }
		
		/// <summary>
		/// Codice dell'esenzione (sigla_esenzione o il codice numerico) 
		/// </summary>
		string CodiceEsenzione { set; get; }	
		
		/// <summary>
		/// Sigla dell'esenzione 
		/// </summary>
		string SiglaEsenzione { set; get; }
		
		/// <summary>
		/// Codice regionale dell'accertamento (COD in navigatore)
		/// </summary>
		string CodiceAccertamento { set; get; }
		
		/// <summary>
		/// Codice Regionale del nomenclatore
		/// </summary>
		string CodiceAccertamentoNomenclatore { set; get; }


		/// <summary>
		/// Branca iniziale di inserimento dell'accertamento
		/// </summary>
		string BrancaIniziale { set; get; }
		
		/// <summary>
		/// Branca finale di inserimento dell'accertamento
		/// </summary>
		string BrancaFinale { set; get; }

		/// <summary>
		/// Associabilita' dell'accertamento
		/// <list type="">
		/// <item>
		/// <term>UsoInterno</term>
		/// <description>Uso interno di MW</description>
		/// </item>
		/// <item>
		/// <term>Associabile</term>
		/// <description>Associabile ad una diagnosi</description>
		/// </item>
		/// <item>
		/// <term>NonAssociabile</term>
		/// <description>Non associabile ad una diagnosi</description>
		/// </item>
		/// <item>
		/// <term>StampaSingola</term>
		/// <description>solo su impegnativa singola</description>
		/// </item>
		/// </list>
		/// </summary>
		Nullable<TipoAssociabilita> Associabilita { set; get; }
		
		/// <summary>
		/// Id associato del problema.
		/// Indica che l'accertamento fa riferimento a un problema
		/// </summary>
		string IdProblema { get; set; }		
		
		/// <summary>
		/// Codice icd9 associato esclusivamente all'accertamento
		/// </summary>
		string CodiceIcd9 { set; get; }

        /// <summary>
        /// Codice icd9 sub associato esclusivamente all'accertamento
        /// </summary>
        string CodiceIcd9sub { set; get; }

		/// <summary>
		/// Quantita' prescritta
		/// </summary>
		int Quantita { set; get; }
		
		/// <summary>
		/// Numero di ripetizioni ammissibili nel ciclo indicato
		/// </summary>
		int MaxCiclo { set; get; }
		
		bool IsPngla { set; get; }
		
		/// <summary>
		/// codice accertamento navigatore associato alla diagnosi esclusivamente per l'accertamento.
		/// </summary>
		string CodiceAggiuntivo { set; get; }
		
		/// <summary>
		/// Gruppo per vaccini a cicli alternati
		/// </summary>
		string CicloGruppo { set; get; }
		
		/// <summary>
		/// Note
		/// </summary>
		string Nota { set; get; }
		
		/// <summary>
		/// Per uso futuro.
		/// </summary>
		int NumPrestazioni { set; get; }
		
		/// <summary>
		/// Lista delle branche.
		/// Non serve se a livello di business in quanto viene gestito internamente all'applicazione.
		/// </summary>
		List<string> ListaBranche { set; get; }
		
		/// <summary>
		/// Prezzo
		/// </summary>
		string Prezzo { set; get; }
		
		/// <summary>
		/// Unita' di misura prezzo
		/// </summary>
		string AcUm { set; get; }
		
		/// <summary>
		/// <list type="">
		/// <item>
		/// <term>previsto dal nomenclatore e secondo la codifica del Nomenclatore</term>
		/// </item>
		/// <item>
		/// <term>previsto dal nomenclatore, ma non secondo la codifica del Nomenclatore</term>
		/// </item>
		/// <item>
		/// <term>non previsto dal nomenclatore e codifica regionale; importo a carico del cittadino</term>
		/// </item>
		/// <item>
		/// <term>codice relativo alla valenza regionale</term>
		/// </item>
		/// </list>
		/// </summary>
		string OrigineSpesa { set; get; }
		
		/// <summary>
		/// Data di richiesta
		/// </summary>
		Nullable<DateTime> DataRichiesta { set; get; }	
		
		/// <summary>
		/// Data di esecuzione
		/// </summary>		
		Nullable<DateTime> DataEsecuzione { set; get; }
		
		/// <summary>
		/// Data di esecuzione presunta
		/// </summary>
		Nullable<DateTime> DataEsecuzionePresunta { set; get; }
		
		/// <summary>
		/// Risultato, in caso di esami strumentali o il valore rilevato nel caso di prestazioni di laboratorio
		/// </summary>
		string Risultato { set; get; }
		
		/// <summary>
		/// Valore breve
		/// </summary>
		string ValoreBreve { set; get; }

		/// <summary>
		/// Codice di MW del risultato fuori dalla norma
		/// </summary>
		string CodiceMwRisultatoFuoriNorma { set; get; }		
		
		/// <summary>
		/// Codice Esterno
		/// </summary>
		string CodiceEsterno { set; get; }

		/// <summary>
		/// Codice esterno dell'associazione con problema
		/// </summary>
		string CodiceProblemaEsterno { set; get; }
		
		/// <summary>
		/// Indica la codificazione della riga giustificativa:
		/// </summary>
		Nullable<System.Boolean> Codificato { set; get; }
		
		/// <summary>
		/// Data di registrazione
		/// </summary>
		Nullable<DateTime> DataRegistrazione { set; get; }
		
		/// <summary>
		/// Data aggiornamento
		/// </summary>
		Nullable<DateTime> DataAggiornamento { set; get; }
		
		/// <summary>
		/// Oggetto di tipo EsenzioneBase associato all'accertamento
		/// </summary>
		EsenzioneBase EsenzioneApplicata { set; get; }

		string IdAccertamentoPadre { get; set; }
		
		/// <summary>
		/// Id del medico
		/// </summary>
		IIdMw IdMedico {set; get;}
		
		/// <summary>
		/// Id del paziente.
        /// [Deprecato] Usare IdPazienteMw
		/// </summary>
		[Obsolete("Usare IdPazienteMw")]
		string IdPaziente {set; get;}	
        
        /// <summary>
        /// Id Paziente
        /// </summary>
        IIdMw IdPazienteMw {set; get;}
		
		/// <summary>
		/// Indica che il valore e' in evidenza.
		/// Lo usiamo nell'applicativo per indicare che la prescrizione originale e' poi stata modificata dal medico.
		/// </summary>
		Nullable<System.Boolean> InEvidenza { set; get; }
		
		/// <summary>
		/// Indica se l'accertamento e' stato inserito in una pianificazione e quindi stampato.
		/// </summary>
		Nullable<System.Boolean> Stampato { set; get; }
		
		Nullable<System.Boolean> Pagato { set; get; }
		
		/// <summary>
		/// Id originale della diagnosi.
		/// Ci serve se modifica il problema e lo salvo in MW, ma dobbiamo sapere a che record su Sogei
		/// dobbiamo associare i dati.
		/// </summary>
		string RowidProblemaOriginale { set; get; }
		
		/// <summary>
		/// Valore normale.
		/// Uno dei valori normali riconosciuti per quella prestazione.
		/// </summary>
		string ValoreNormale { set; get; }
		
		/// <summary>
		/// Codice giustificativo se tale codice e' prevenzione grav. (M,N,K,P,A,B,C,D) NON va usato in quanto 
		/// e' gia' indicato in CodiceEsenzione.
		/// </summary>
		string CodiceGiustificativo { set; get; }
		
		/// <summary>
		/// Indica la fonte se non e' nostra.
		/// </summary>
		string FonteNomenclatore { set; get; }
	}
}
