/*
 * User kinds 0 to 3, then CLM 5 and Infermiere 6.
 */
namespace Beans
{
	public enum TipoUtente
	{
		Amministratore,
        Titolare,
        Sostituto,
        Collaboratore,
        CLM = 5,
		Infermiere = 6
	}
}
