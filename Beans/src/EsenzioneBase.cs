/*
 * Holds four plain string properties for IEsenzioneBase, with no validation logic.
 */
namespace Beans
{
    public class EsenzioneBase : IEsenzioneBase
    {
        public string Codice { get; set; }

        public string Numero { get; set; }

        public string Nome { get; set; }

        public string Sigla { get; set; }
    }
}
