/*
 * Contract for an exemption's Codice, Numero, Nome and Sigla strings.
 */
namespace Beans
{
    public interface IEsenzioneBase
    {
        string Codice { get; set; }

        string Numero { get; set; }

        string Nome { get; set; }

        string Sigla { get; set; }
    }
}
