/*
 * Therapy duration patterns. Each of three bases, Giorni, Continuativa and Esaurimento_Confezioni,
 * is combined with a repeat interval or with altro.
 */
namespace Beans
{
    public enum TipoDurataTerapia
    {
        Giorni_tutti,
        Giorni_altro,
        /// <summary>
        /// Values are positional, so Giorni_ogni_30 is 3 and Giorni_ogni_7 is 5. Reordering the
        /// members changes any stored numbers.
        /// </summary>
        Giorni_ogni_2,
        Giorni_ogni_30,
        Giorni_ogni_15,        
        Giorni_ogni_7,
        Continuativa,
        Continuativa_ogni_2,
        Continuativa_ogni_7,
        Continuativa_ogni_15,
        Continuativa_ogni_30,
        Continuativa_altro,
        Esaurimento_Confezioni,
        Esaurimento_Confezioni_ogni_2,
        Esaurimento_Confezioni_ogni_7,
        Esaurimento_Confezioni_ogni_15,
        Esaurimento_Confezioni_ogni_30,
        Esaurimento_Confezioni_altro
    }
}
