using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using global::PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Utilities;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// Telemetry on a connected board: the poll that going online starts shows the chips' values
    /// in the telemetry panel, logs them to the CSV file and plots them.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        /// <summary>The Obderen3882's first page at 1.25 V, 2.5 A and 40 C.</summary>
        private static void setTelemetry(OnBoard window)
        {
            window.Board.SetWord(Ltc3882, 0, 0x8B, 0x1400);   // READ_VOUT (VOUT_MODE exponent -12)
            window.Board.SetWord(Ltc3882, 0, 0x8C, 0xF805);   // READ_IOUT (L11: exponent -1, mantissa 5)
            window.Board.SetWord(Ltc3882, 0, 0x8D, 0x0028);   // READ_TEMPERATURE_1
        }

        private static IDevicePage page3882
        {
            get { return ObjectFactory.GetInstance<IProjectHierarchy>().AllChips.Single(c => c.Address.SevenBitAddress == Ltc3882).DevicePages[0]; }
        }

        /// <summary>The telemetry panel's rows, "name = value" as the grid shows them.</summary>
        private string[] telemetryRows()
        {
            var rows = new List<string>();
            var grid = field<TelemetryStatusPanel>("_statusPanel").Grid;
            for (PropertyEnumerator e = grid.FirstProperty; e != e.RightBound; e.MoveNext())
                if (e.Property.Value != null)
                    rows.Add(e.Property.Name + " = " + e.Property.Value.DisplayString);
            return rows.ToArray();
        }

        [Test]
        public void TelemetryPanelShowsThePolledValues()
        {
            using (var window = new OnBoard(this))
            {
                setTelemetry(window);
                click("statusTelemetryToolStripMenuItem");
                window.Select(Ltc3882);
                pumpUntil(() => telemetryRows().Contains("READ_VOUT = 1.2500"));
                Assert.That(telemetryRows(), Is.SupersetOf(new[] { "READ_VOUT = 1.2500", "READ_IOUT = 2.50A", "READ_TEMPERATURE_1_PAGED = 40.0" }));

                window.Board.SetWord(Ltc3882, 0, 0x8B, 0x1800);   // READ_VOUT 1.5 V
                pumpUntil(() => telemetryRows().Contains("READ_VOUT = 1.5000"));
                Assert.That(telemetryRows(), Has.Member("READ_VOUT = 1.5000"));
                Assert.That(window.Shown(), Is.Empty);
            }
        }

        /// <summary>
        /// On a DC1613, whose pages the poll reads with the batch poll: a row of the CSV log holds
        /// the page's values, and a chip's, under the columns the header names.
        /// </summary>
        [Test]
        public void TelemetryLogGetsARowOfThePolledValues()
        {
            string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv"), file = AppPreferences.Instance.TelemetryLogFile;
            var strategy = AppPreferences.Instance.TelemetryPollStrategy;
            using (var window = new OnBoard(this, SimulatedBoard.Firmware.Dc1613))
            {
                try
                {
                    setTelemetry(window);
                    window.Board.SetWord(Ltc2978, SimulatedBoard.Global, 0x88, 0xE300);   // READ_VIN 48 V (L11: exponent -4, mantissa 768)
                    AppPreferences.Instance.TelemetryLogFile = log;
                    AppPreferences.Instance.LogTelemetryData = true;
                    Func<string[][]> rows = () => File.Exists(log) ? File.ReadAllLines(log).Select(l => l.Split(',')).ToArray() : new string[0][];
                    pumpUntil(() => rows().Length > 2);
                    AppPreferences.Instance.LogTelemetryData = false;

                    string[] header = rows()[0];
                    Func<string, string> column = name => rows()[2][Array.IndexOf(header, name + "-" + page3882.Name)];
                    Assert.That(new[] { column("READ_VOUT"), column("READ_IOUT"), column("READ_TEMPERATURE_1_PAGED") }, Is.EqualTo(new[] { "1.25", "2.5", "40" }));
                    int vin = Array.FindIndex(header, h => h.StartsWith("READ_VIN-") && h.EndsWith("(" + Ltc2978 + ")"));   // the 2978's, a chip-level value
                    Assert.That(rows()[2][vin], Is.EqualTo("48"));
                    Assert.That(window.Shown(), Is.Empty);
                }
                finally
                {
                    AppPreferences.Instance.LogTelemetryData = false;
                    AppPreferences.Instance.TelemetryLogFile = file;
                    AppPreferences.Instance.TelemetryPollStrategy = strategy;
                    File.Delete(log);
                }
            }
        }

        [Test]
        public void TelemetryDataPlotterPlotsThePolledValues()
        {
            using (var window = new OnBoard(this))
            {
                setTelemetry(window);
                window.Select(Ltc3882);
                click("telemetryDataPlotterToolStripMenuItem");
                string vout = GroupPropertyBag.PropertyIdentifiers.Get(page3882.PageRef, "READ_VOUT", false).FullyQualifiedName;
                Func<double> last = () => { try { return CltParameterDataManager<string>.Instance.GetLast(vout); } catch (KeyNotFoundException) { return 0; } };
                pumpUntil(() => last() == 1.25);
                Assert.That(last(), Is.EqualTo(1.25));
                var plot = controls(field<List<DataPlotter>>("_dataPlotters")[0]).OfType<global::GraphLib.CltTelemetryDataPlot>().Single();
                Assert.That(plot.PlotCommands.Select(c => c.Command.ToString()), Has.Member(vout));
                Assert.That(window.Shown(), Is.Empty);
            }
        }
    }
}
