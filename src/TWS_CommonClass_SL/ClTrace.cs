/*
 * Static helpers that forward text to System.Diagnostics.Trace.
 */
using System.Windows;

namespace Telvirex.TWS.GenericClass
{
    public class ClTrace
    {
         public static void WriteLine(string s)
        {
            System.Diagnostics.Trace.WriteLine(s);
        }
         /// <summary>
         /// string.Format throws if the format string refers to more arguments than are passed.
         /// </summary>
         public static void WriteLine(string strFormat, params object[] args)
         {
             System.Diagnostics.Trace.WriteLine(string.Format(strFormat, args));
         }
    }
}
