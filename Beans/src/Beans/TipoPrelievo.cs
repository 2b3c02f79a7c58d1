using Beans.Interface;


namespace Beans.Beans
{
    //tipi di prelievo
    //Quando si prenotano le analisi è possibile 
    //indicare il tipo di prelievo, anche se il campo è opzionale.
    public enum TipoPrelievo
    {
        Citologigico,
        Microbiologico,
        SangueArterioso,
        SangueCapillare,
        SangueVenoso
    }
}
