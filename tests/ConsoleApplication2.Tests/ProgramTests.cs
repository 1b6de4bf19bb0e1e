/*
 * Runs the console program's entry point with standard input and output redirected, then checks
 * the captured text. One test feeds a latitude and offset and expects hour lines ending in END.
 * The other expects an empty or non-numeric line to be reported, no hour lines, and an exit code
 * of 1.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace ConsoleApplication2.Tests
{
    public class ProgramTests
    {
        private static string Run(string input)
        {
            var output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            // Main is static, so the target is null; it gets an empty argument array.
            Assembly.Load("ConsoleApplication2").EntryPoint!.Invoke(null, new object[] { new string[0] });
            return output.ToString();
        }

        [Fact]
        public void MainPrintsTheHourLinesForTheLatitudeAndLongitudeOffset()
        {
            string text = Run("51.5\n5.25\n\n");

            Assert.Contains("Hour: 0hour line angle: 4.11" + Environment.NewLine, text);
            Assert.Contains("Hour: -3hour line angle: 43.26" + Environment.NewLine, text);
            Assert.EndsWith("END" + Environment.NewLine, text);
        }

        [Fact]
        public void MainReportsAnEmptyOrNonNumericInputAndPrintsNoHourLines()
        {
            string empty = Run("\n5.25\n\n");
            string text = Run("51.5\nabc\n\n");
            // The exit code is process-wide, so it is reset to keep the test host from exiting
            // with 1.
            int exitCode = Environment.ExitCode;
            Environment.ExitCode = 0;

            Assert.Contains("Not a number: " + Environment.NewLine, empty);
            Assert.Contains("Not a number: abc" + Environment.NewLine, text);
            Assert.DoesNotContain("Hour:", empty + text);
            Assert.Equal(1, exitCode);
        }
    }
}
