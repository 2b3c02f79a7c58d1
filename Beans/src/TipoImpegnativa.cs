namespace Beans
{
    public enum TipoImpegnativa
    {
        /// <summary>
        /// Accertamenti
        /// </summary>
        ACC,

        /// <summary>
        /// Cure Termali
        /// </summary>
        TER,

        /// <summary>
        /// Riabilitazia
        /// </summary>
        RIA
    }
}
