/*
 * Declares an empty class; instances carry no fields, properties or behaviour.
 */
namespace Beans.Commons
{
    public class QueueEntry
    {
    }
}
