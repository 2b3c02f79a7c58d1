/*
 * Declares a class with no members, so its instances hold no state.
 */
namespace Beans.Beans
{
    public class Morte
    {
    }
}
