/*
 * Pairs a code string with a description string, both settable without checks.
 */
namespace Beans
{
    public class PrincipioAttivo
    {
        public string CodicePrincipioAttivo { set; get; }
        public string Descrizione { set; get; }
    }
}
