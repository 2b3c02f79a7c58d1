/*
 * Declares an empty class with no fields, properties or methods defined.
 */
namespace Beans
{
    public class StoriaClinica
    {
    }
}
