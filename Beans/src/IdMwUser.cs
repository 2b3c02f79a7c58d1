using Beans.Interface;

namespace Beans
{
    /// <summary>
    /// Identificativo dell'utente in MW; IdEsa e' IdStr in esadecimale.
    /// </summary>
    public class IdMwUser : IIdMw
    {
        public IdMwUser()
        {
        }

        public IdMwUser(string idStr)
        {
            this.IdStr = idStr;
        }

        public string IdStr { get; set; }

        public string IdEsa
        {
            get => Utils.ConvertToHex(this.IdStr);
            set => this.IdStr = Utils.ConvertHexToString(value);
        }
    }
}
