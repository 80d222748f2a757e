using System.Windows;

namespace Telvirex.TWS.GenericClass
{
    public class ClTrace
    {
         public static void WriteLine(string s)
        {
        }
         public static void WriteLine(string strFormat, params object[] args)
         {
         }
    }
}
