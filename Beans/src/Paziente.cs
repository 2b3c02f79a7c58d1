/*
 * Declares an empty class, so an instance holds no data or behaviour.
 */
namespace Beans
{
    public class Paziente
    {
    }
}
