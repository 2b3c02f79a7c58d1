/*
 * Holds one ATC code string, freely set and read, with no checks.
 */
namespace Beans
{
    public class ATCcode
    {
        public string CodiceAtc { set; get; }
    }
}
