/*
 * Contract for an address: Via, Numero, Comune, Cap and Provincia, plus an IsValid check.
 */
namespace Beans
{
    public interface IIndirizzo
    {
        string Via { get; set; }

        string Numero { get; set; }

        IComune Comune { get; set; }

        string Cap { get; set; }

        string Provincia { get; set; }

        bool IsValid();
     }
}
