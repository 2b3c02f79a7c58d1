/*
 * Four admission kinds, numbered 0 to 3 in declared order.
 */
namespace Beans
{
    public enum TipoRicovero
    {
        Programmato,
        Suggerito,
        SuggeritoEProgrammato,
        Urgente
    }
}
