/*
 * Intolerance or allergy; INTOLLERANZA is 0, which is the default.
 */
namespace Beans
{
    public enum TipoAllergia
    {
        INTOLLERANZA,
        ALLERGIA
    }
}
