/*
 * Dataset version labels, kept as "major.minor" strings for major versions 0, 1 and 2.
 */
namespace Beans.Interface
{
   static public class DataSetVersionType
   {
       public const string DS00 = "0.0";
       public const string DS01 = "0.1";
       public const string DS02 = "0.2";
       public const string DS03 = "0.3";

       public const string DS10 = "1.0";
       public const string DS11 = "1.1";
       public const string DS12 = "1.2";

       /// <summary>
       /// DS2_ holds only the prefix "2.", which every DS2x label begins with, so it can match any
       /// 2.x version by a starts-with test.
       /// </summary>
       public const string DS2_ = "2.";
       public const string DS20 = "2.0";
       public const string DS21 = "2.1";
       public const string DS22 = "2.2";
       public const string DS23 = "2.3";
       public const string DS24 = "2.4";
       public const string DS25 = "2.5";
	}
}
