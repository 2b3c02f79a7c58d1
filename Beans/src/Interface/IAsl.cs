namespace Beans.Interface
{
	public interface IAsl
	{
		/// <summary>
		/// Codice univoco - Attenzione !!, nelle versioni precedenti questo campo era vuoto.
		/// Nel nuovo modello si e' deciso di usare l'id sogei MAMCCCAA, dove:
		///
		/// <para>MA = Macroarea (1 numero)</para>
		/// <para>M = Codice macroaea (1 numero)</para>
		/// <para>AA = Codice della ASL (2 numeri)</para>
		/// 
		///</summary>
		string Codice { set; get; }
		
		/// <summary>
		/// Codice della regione.
		/// <para>
		/// Il campo viene usato per creare il codice Asl a partire dal codice della Regione</para>
		/// </summary>
		string CodiceRegione { set; get; }
		
		/// <summary>
		/// Provincia della Asl
		/// </summary>
		string Provincia { set; get; }
		
		/// <summary>
		/// Codice del distretto
		/// </summary>
		string Distretto { set; get; }
		
		/// <summary>
		/// Verifica che la struttura sia valida.
		/// Da chiamare sempre prima dell'inserimento in un database.
		/// </summary>
		/// <returns></returns>
		bool IsValid();
	}
}
