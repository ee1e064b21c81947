using LorveRia.Shell;
using NUnit.Framework;
using Plossum.CommandLine;

namespace OBDEREN.Tests.Shell
{
    public class CommandLineOptionsTests
    {
        private static CommandLineParser Parse(CommandLineOptions options, params string[] args)
        {
            var parser = new CommandLineParser(options);
            parser.Parse(args);
            return parser;
        }

        [Test]
        public void GoodCommandLineFillsTheOptions()
        {
            var options = new CommandLineOptions();
            var parser = Parse(options, "-proj=board.proj", "-p", "-Verify", "-T=0x5C", "-speed", "100", "-log=run.log");

            Assert.IsFalse(parser.HasErrors, parser.UsageInfo.GetErrorsAsString(78));
            Assert.AreEqual("board.proj", options.ProjectFile);
            Assert.IsTrue(options.Program);
            Assert.IsTrue(options.Verify);
            Assert.IsFalse(options.Help);
            Assert.AreEqual(0x5C, options.TargetAddress7Bit);
            Assert.AreEqual("0x5C", options.TargetAddress);
            Assert.AreEqual("100", options.BusSpeed);
            Assert.AreEqual("run.log", options.OutputLogFile);
            StringAssert.Contains("Displays this help text", parser.UsageInfo.GetOptionsAsString(78));
        }

        [Test]
        public void BadCommandLineIsReportedAndKeepsTheDefaults()
        {
            var options = new CommandLineOptions();
            var parser = Parse(options, "-speed=123", "-t=zz", "-proj=");

            Assert.IsTrue(parser.HasErrors);
            string errors = parser.UsageInfo.GetErrorsAsString(200);
            StringAssert.Contains("-speed must have a value of either 60, 100, 200 or 400", errors);
            StringAssert.Contains("doesn't seem to be a valid hex byte", errors);
            StringAssert.Contains("-projfile needs to be specified", errors);
            Assert.AreEqual("400", options.BusSpeed);
            Assert.AreEqual("0xFF", options.TargetAddress);
            Assert.IsNull(options.ProjectFile);
        }
    }
}
