/*
 * Checks that a shown TraceForm captures Console output and that SaveDefaultLogOnCloseApp writes
 * it to defaultLogFilePath.
 */
using System;
using System.IO;
using CALDEREN.Trace;
using Xunit;

namespace Tests.CALDEREN
{
    public class TraceTests
    {
        [Fact]
        public void Trace_window_captures_console_output_and_saves_it_as_the_log()
        {
            // The old log is removed, so only this run's save can pass.
            File.Delete(TraceForm.defaultLogFilePath);
            using (var trace = new TraceForm())
            {
                trace.Init();
                trace.Show();
                Console.WriteLine("Trace Start. Version: test");
                trace.SaveDefaultLogOnCloseApp();
                trace.Close();
            }
            Assert.Contains("Trace Start. Version: test", File.ReadAllText(TraceForm.defaultLogFilePath));
        }
    }
}
