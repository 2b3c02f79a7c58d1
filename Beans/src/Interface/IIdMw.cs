/*
 * An identifier held in two string forms, IdEsa and IdStr.
 */
namespace Beans.Interface
{
    public interface IIdMw
    {
        string IdEsa { get; set; }
        string IdStr { get; set; }
    }
}
