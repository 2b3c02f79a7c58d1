/*
 * Bundles three strings with an ATCcode and a PrincipioAttivo reference; Prezzo stays text and is
 * never parsed as a number.
 */
using Beans.Interface;

namespace Beans
{
    public class FarmacoBase : IFarmacoBase
    {
        public string CodiceMinsan { set; get; }
        public ATCcode ATC { set; get; }
        public PrincipioAttivo Principio_Attivo { set; get; }
        public string Nome { set; get; }
        public string Prezzo { set; get; }
    }
}
