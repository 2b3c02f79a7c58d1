/*
 * Three diagnosis kinds, numbered 0 to 2 in declared order.
 */
namespace Beans
{
    public enum TipoDiagnosi
    {
        IpotesiDiagnostica,
        DiagnosiAccertata,
        Problema
    }
}
