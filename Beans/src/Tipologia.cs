/*
 * Nine access or care kinds, numbered 0 to 8 in order.
 */
namespace Beans
{
    public enum Tipologia
    {
        AccessoConVisita,
        AccessoCounseling,
        AccessoSenzaVisita,
        Domiciliare,
        Adi,
        Adp,
        Adt,
        Aap,
        Rsa
    }
}
