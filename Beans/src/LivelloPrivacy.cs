/*
 * Privacy levels; Nessuno is 0, so an unset field reads Nessuno.
 */
namespace Beans
{
	public enum LivelloPrivacy
	{
		Nessuno,
		SoloMedico,
		MedicoECollaboratori,
		Tutti
	}   
}
