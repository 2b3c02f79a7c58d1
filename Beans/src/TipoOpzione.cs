/*
 * Option scopes from Utente to Titolare, numbered 0 to 4.
 */
namespace Beans
{
    public enum TipoOpzione
    {
        Utente,
        Macchina,
        Database,
        Sistema,
        Titolare
    }
}
