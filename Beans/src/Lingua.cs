/*
 * Languages with explicit values: 0 for Italiano and 1 for Tedesco.
 */
namespace Beans
{
	public enum Lingua
	{
		Italiano = 0,
		Tedesco = 1
	}
}
