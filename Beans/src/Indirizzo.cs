namespace Beans
{
    public class Indirizzo : IIndirizzo
    {
        public string Via { get; set; }

        public string Numero { get; set; }

        public IComune Comune { get; set; }

        public string Cap { get; set; }

        public string Provincia { get; set; }

        /// <summary>
        /// Valido se ha la via e un comune valido.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrEmpty(this.Via) && this.Comune != null && this.Comune.IsValid();
        }
    }
}
