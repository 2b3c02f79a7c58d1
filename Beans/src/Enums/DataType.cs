/*
 * Three data categories, numbered 0 to 2 in declared order.
 */
namespace Beans.Enums
{
  public enum DataType
    {
      System,
      Pharma,
      Catalogue
    }
}
