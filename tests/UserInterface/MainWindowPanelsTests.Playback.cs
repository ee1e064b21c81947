using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::PRINOMEX.Engine;
using global::PRINOMEX.PropertyStuff;
using Linear.Common;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface;
using Button = System.Windows.Forms.Button;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// View -> Windows -> Replay Capture (Alternate) loads a telemetry capture offline, picked in
    /// the open-file dialog as a user picks it, and turns playback on for the poll, the connection
    /// watch and the plots; Play feeds the capture's values to the page's bag and the plotter.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        /// <summary>
        /// A capture of the window's chip as the telemetry log writes it: a global column labelled
        /// "chip (address)", a READ_VOUT column per page labelled with the page's name, two rows.
        /// </summary>
        private static string writeCapture(string chipLabel, IChip chip, float first, float second)
        {
            var header = "Timestamp,Comment,READ_VIN-" + chipLabel + "," + string.Join(",", chip.DevicePages.Select(p => "READ_VOUT-" + p.Name)) + ",";
            var start = DateTime.Now.AddMinutes(-1);
            Func<DateTime, float, string> row = (time, vout) => time + ",,12," + string.Join(",", chip.DevicePages.Select(p => vout.ToString())) + ",";
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            File.WriteAllLines(file, new[] { header, row(start, first), row(start.AddSeconds(1), second) });
            return file;
        }

        /// <summary>
        /// Clicks "Load capture..." and answers the open-file dialog with the file.
        /// </summary>
        private void loadCapture(CaptureReplayWindow window, string file)
        {
            var pick = new Timer { Interval = 50 };
            pick.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().FullName.Contains("CommonDialog")).ToArray())
                {
                    var name = controls(form).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    var open = controls(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                    if (name == null || open == null)
                        continue;
                    pick.Stop();
                    name.Text = file;
                    open.PerformClick();
                }
            };
            _answer.Stop();
            pick.Start();
            try
            {
                controls(window).OfType<Button>().Single(b => b.Text == "Load capture...").PerformClick();
            }
            finally
            {
                pick.Dispose();
                _answer.Start();
            }
        }

        [Test]
        public void ReplayCaptureLoadsACaptureOfTheProjectsChipAndRefusesAnotherProjectsCapture()
        {
            string good = writeCapture(chip.NameWithoutAddress + " (" + chip.Address.SevenBitAddress + ")", chip, 1.25f, 1.5f);
            string other = writeCapture("U9 (99)", chip, 2f, 2f);
            var playback = ObjectFactory.GetInstance<ITelemetryPlaybackController>();
            try
            {
                click("viewCaptureReplayMenuItem");
                var window = field<CaptureReplayWindow>("_captureReplay");
                Assert.That(window.Visible, Is.True);

                loadCapture(window, good);
                Assert.That(playback.LoadSuccess, Is.True, playback.LoadError);
                Assert.That(AppPreferences.Instance.PlaybackTelemetryFromFile, Is.True);
                // Play feeds the capture's first row into the page's bag, as the poll would.
                var vout = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chip.DevicePages[0].PageRef).GetFieldValue("READ_VOUT");
                controls(window).OfType<Button>().Single(b => b.Text == "Play").PerformClick();
                pumpUntil(() => vout.FloatVal == 1.25f);
                Assert.That(vout.FloatVal, Is.EqualTo(1.25f));
                // The Telemetry Data Plotter, opened offline, plots the played value.
                click("telemetryDataPlotterToolStripMenuItem");
                var plotted = GroupPropertyBag.PropertyIdentifiers.Get(chip.DevicePages[0].PageRef, "READ_VOUT", false).FullyQualifiedName;
                Func<double> last = () => { try { return global::Linear.Common.Utilities.CltParameterDataManager<string>.Instance.GetLast(plotted); } catch (System.Collections.Generic.KeyNotFoundException) { return 0; } };
                pumpUntil(() => last() > 1);
                Assert.That(last(), Is.EqualTo(1.25).Or.EqualTo(1.5));
                // The plotter's tab covers the window; the menu brings it to the front again.
                click("viewCaptureReplayMenuItem");
                controls(window).OfType<Button>().Single(b => b.Text == "Stop").PerformClick();

                loadCapture(window, other);
                Assert.That(playback.LoadSuccess, Is.False);
                Assert.That(playback.LoadError, Does.StartWith("Telemetry Data File does not match project."));
                Assert.That(AppPreferences.Instance.PlaybackTelemetryFromFile, Is.False);
            }
            finally
            {
                playback.Stop();
                AppPreferences.Instance.PlaybackTelemetryFromFile = false;
                File.Delete(good);
                File.Delete(other);
            }
        }
    }
}
