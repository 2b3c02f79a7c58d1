/*
 * Code kinds, AIC 0 and ICD9 1; unset fields read AIC.
 */
namespace Beans
{
    public enum TipoCodice
    {
        AIC,
        ICD9
    }
}
