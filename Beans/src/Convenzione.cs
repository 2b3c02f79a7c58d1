/*
 * Convention kinds a patient can have; PazienteBase.IsSSN tests SSN.
 */
namespace Beans
{
    public enum Convenzione
    {
        SSN,
        Libera_Professione,
        Speciali,
        Altro
    }
}
