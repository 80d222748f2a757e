/*
 * Checks that ClTrace.WriteLine formats its arguments as string.Format does and writes each line
 * through System.Diagnostics.Trace, caught by a listener that writes into a StringWriter.
 */
using System;
using System.Diagnostics;
using System.IO;
using Telvirex.TWS.GenericClass;
using Xunit;

namespace TWS_CommonClass_SL.Tests
{
    public class TraceTests
    {
        [Fact]
        public void WriteLineWritesToTrace()
        {
            StringWriter output = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(output);
            Trace.Listeners.Add(listener);
            try
            {
                ClTrace.WriteLine("call {0} on {1}", "c1", 201);
                ClTrace.WriteLine("plain line");
                Trace.Flush();
            }
            finally
            {
                // Removed in finally, so the listener does not stay in the process-wide
                // Trace.Listeners after a failure.
                Trace.Listeners.Remove(listener);
            }

            Assert.Contains("call c1 on 201" + Environment.NewLine + "plain line" + Environment.NewLine, output.ToString());
        }
    }
}
