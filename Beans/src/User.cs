/*
 * Declares a class without members; an instance carries no state at all.
 */
namespace Beans
{
    public class User
    {
    }
}
