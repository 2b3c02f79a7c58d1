/*
 * Vaccine extraction filters with fixed values; Tutti, value 0, is the default.
 */
namespace Beans
{
    public enum TipoEstrazioneVaccino
    {
        Tutti = 0,
        Eseguiti = 1,
        DaFare = 2,
        EseguitiNonRifiutati = 3
    }
}
