/*
 * Six request kinds, numbered 0 to 5 in declared order.
 */
namespace Beans
{
    public enum TipoDomanda
    {
        Invalidita,
        Cecita,
        Sordita,
        Handicap,
        Disabilita,
        Sordocecita
    }
}
