/*
 * Validation error kinds, numbered 0 to 4 in declared order.
 */
namespace Beans
{
    public enum tipoErrore
    {
        ErrCodiceFiscale,
        ErrCodiceICD9,
        ErrDtNascita,
        ErrComuneNascita,
        ErrValueNonValido        
    };
}
