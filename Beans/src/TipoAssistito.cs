namespace Beans
{
    public enum TipoAssistito
    {
        /// <summary>
        /// Codice: 212
        /// </summary>
        ApolideSSN,

        /// <summary>
        /// Codice: 074
        /// </summary>
        AssistitiSASNAmbulatoriale,

        /// <summary>
        /// Codice: 077
        /// </summary>
        AssistitiSASNDomiciliare,

        /// <summary>
        /// Codice: 076
        /// </summary>
        ItalianiResEsteroSSN,

        /// <summary>
        /// Codice: 212
        /// </summary>
        ItalianiResEsteroMob,

        /// <summary>
        /// Codice: 075
        /// </summary>
        SASNIstEstereEur,

        /// <summary>
        /// Codice: 212
        /// </summary>
        SASNIstEstereExtraEur,

        /// <summary>
        /// Codice: 213
        /// </summary>
        AssicuratiEuropei,

        /// <summary>
        /// Codice: 198
        /// </summary>
        AssicuratiExtraEuropei,

        /// <summary>
        /// Codice: 161
        /// </summary>
        FamigliaOlimpica,
        
        /// <summary>
        /// Codice: N/A
        /// </summary>
        StranieriTemp,

        /// <summary>
        /// Codice: N/A
        /// </summary>
        StranieriTempCaricoMin,

        /// <summary>
        /// Codice: N/A
        /// </summary>
        StranieriTempCaricoSSN,
    }
}
