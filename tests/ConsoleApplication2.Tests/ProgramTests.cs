using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace ConsoleApplication2.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainPrintsTheHourLinesForTheLatitudeAndLongitudeOffset()
        {
            var output = new StringWriter();
            Console.SetIn(new StringReader("51.5\n5.25\n\n"));
            Console.SetOut(output);

            Assembly.Load("ConsoleApplication2").EntryPoint!.Invoke(null, new object[] { new string[0] });

            string text = output.ToString();
            Assert.Contains("Hour: 0hour line angle: 4.11" + Environment.NewLine, text);
            Assert.Contains("Hour: -3hour line angle: 43.26" + Environment.NewLine, text);
            Assert.EndsWith("END" + Environment.NewLine, text);
        }
    }
}
