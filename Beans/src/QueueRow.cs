/*
 * Declares a class with no members, so its instances hold nothing.
 */
namespace Beans
{
    public class QueueRow
    {
    }
}
