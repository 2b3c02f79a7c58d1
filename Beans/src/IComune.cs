/*
 * Contract for a Comune's name, codes, province, postcode and region code, with an IsValid check.
 */
namespace Beans
{
    public interface IComune
    {
        string Nome { set; get; }

        string CodiceCatastale { set; get; }

        string CodiceIstat { set; get; }

        string Provincia { set; get; }

        string Cap { set; get; }

        string CodiceRegione {set; get; }

        bool IsValid();
    }
}
