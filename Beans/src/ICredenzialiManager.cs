/*
 * Contract to get and set a Credenziali object.
 */
namespace Beans {
    public interface ICredenzialiManager {
        Credenziali GetCredenziali();
        void SetCredenziali(Credenziali cred);
    }
}
