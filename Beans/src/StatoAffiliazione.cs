/*
 * Affiliation states with fixed values; NonRevocato, value 0, is the default.
 */
namespace Beans
{
    public enum StatoAffiliazione
    {
        NonRevocato = 0,
        Revocato = 1,
        Trasferito = 2,
        Militare = 3,
        Scadenza = 4,
        Deceduto = 5,
        Ultraquattordicenne = 6,
        Altro = 7
    }
}
