/*
 * Contract for a user's login, names, regional, fiscal, CodiceAsl and district codes, email, and
 * guest and substitute flags. Password is a plain readable string property.
 */
namespace Beans
{
	public interface IPdsUser
	{
		string Username { set; get; }
		
		string Cognome { set; get; }
		
		string Nome { set; get; }
		
		string CodiceRegionale { set; get; }
		
		string CodiceRegione { set; get; }
		
		string CodiceFiscale { set; get; }
		
		string CodiceAsl {set; get;}
		
		string CodiceDistretto {set; get;}

		string Password {set; get;}

		string Email { set; get;}

		bool SonoOspite { set; get;}

		string CodiceStrutturaSanitaria { set; get;}

		bool IsSostitutoCensitoAsl { set; get;}			
    }
}
