/*
 * Attachment kinds with fixed values: Dato 0, Immagine 1, Blob 2.
 */
namespace Beans
{
    public enum TipoAllegato
    {
        Dato = 0,
        Immagine = 1,
        Blob = 2
    }
}
