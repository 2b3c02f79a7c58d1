/*
 * Contract kinds with fixed values 0 to 6; MMG is the default.
 */
namespace Beans
{
	public enum TipoContratto
	{
		MMG = 0,
		PLS = 1,
		MCA = 2,
		MSP = 3,
		MSA = 4,
		MTI = 5,
        MSZ = 6
    }
}
