/*
 * Five section kinds, numbered 0 to 4 in declared order.
 */
namespace Beans
{
    public enum SOVPType
    {
        Soggettivita,
        Oggettivita,
        Valutazione,
        Piano,
        SeguitoDa
    }
}
