/*
 * Explicit values from -1 (NonRegistrata) to 6; the default 0 is Negato.
 */
namespace Beans
{
    public enum PrivacySole
    {
        NonRegistrata = -1,
        Negato = 0,
        Revocato = 1,
        RevocatoConCancellazione = 2,
        Scaduto = 3,
        Livello0 = 4,
        Livello1 = 5,
        Livello2 = 6
    }
}
