using Beans.Interface;

namespace Beans.Beans
{
    /// <summary>
    /// Identificativo del paziente in MW; IdEsa e' IdStr in esadecimale.
    /// </summary>
    public class IdMwPatient : IIdMw
    {
        public IdMwPatient()
        {
        }

        public IdMwPatient(string idStr)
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
