/*
 * Contract for a code and description pair, both plain strings.
 */
namespace Beans
{
    public interface INosologico
    {
        string Codice { get; set; }
        string Descrizione { get; set; }
    }
}
