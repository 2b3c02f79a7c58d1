/*
 * Contract for a drug's Minsan code, ATC, active ingredient and name, with the price kept as a
 * string.
 */
using Beans;

namespace Beans.Interface
{
	public interface IFarmacoBase
	{
		string CodiceMinsan { set; get; }
		ATCcode ATC { set; get; }
		PrincipioAttivo Principio_Attivo { set; get; }
		string Nome { set; get; }
		string Prezzo { set; get; }
	}
}
