/*
 * Sex values; Maschio is 0, so an unset field reads Maschio.
 */
namespace Beans
{
	public enum Sesso
	{
		Maschio,
		Femmina
	}
}
