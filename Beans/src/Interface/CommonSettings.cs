/*
 * One constant, 3. Because it is const, callers compile its value in.
 */
namespace Beans.Interface
{
   public static class CommonSettings
    {
        public const int days_of_stay_in_the_tail_of_prescription         = 3;      
    }
}
