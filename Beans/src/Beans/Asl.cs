/*
 * Holds four string fields for code, region code, province and district; IsValid returns true only
 * when Codice is non-empty, whatever the other three hold.
 */
using Beans.Interface;

namespace Beans.Beans
{
    public class Asl : IAsl
    {
        public string Codice { set; get; }

        public string CodiceRegione { set; get; }

        public string Provincia { set; get; }

        public string Distretto { set; get; }

        /// <summary>
        /// Valida se ha il codice univoco.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrEmpty(this.Codice);
        }
    }
}
