/*
 * Declares a class with no members, so an instance holds no data.
 */
namespace Beans.Commons
{
    public class ResponseHistoryEntry
    {
    }
}
