/*
 * Values of IAccertamento.Associabilita, numbered 0 to 3 in declared order.
 */
namespace Beans
{
    public enum TipoAssociabilita
    {
        UsoInterno,
        Associabile,
        NonAssociabile,
        StampaSingola
    }
}
