/*
 * Declares an empty class with no fields, properties or methods at all.
 */
namespace Beans
{
    public class Credenziali
    {
    }
}
