/*
 * Explicit values 0 to 3 for where a vaccine is given.
 */
namespace Beans
{
    public enum LuogoEsecuzioneVaccino
    {
        InOffice = 0,
        Domicilio = 1,
        Rsa = 2,
        NonEseguito = 3
    }
}
