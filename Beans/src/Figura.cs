/*
 * Declares a class with no members; its instances carry no state.
 */
namespace Beans
{
    public class Figura
    {
    }
}
