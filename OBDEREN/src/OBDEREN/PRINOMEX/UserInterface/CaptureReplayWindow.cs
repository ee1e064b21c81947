using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using PRINOMEX.Engine;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Loads a telemetry capture (CSV) for playback and runs the playback: the loaded values feed the
    /// telemetry views and plots as if read from the bus.
    /// </summary>
    public class CaptureReplayWindow : AdjustableToolPanel
    {
        private readonly Label _state = new Label { AutoSize = true };

        public CaptureReplayWindow()
        {
            TitleText = "Replay Capture";
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
            buttons.Controls.Add(button("Load capture...", loadCapture));
            buttons.Controls.Add(button("Play", delegate { playback.Play(); }));
            buttons.Controls.Add(button("Pause", delegate { playback.Pause(); }));
            buttons.Controls.Add(button("Stop", delegate { playback.Stop(); }));
            buttons.Controls.Add(_state);
            Controls.Add(buttons);
        }

        private static ITelemetryPlaybackController playback
        {
            get { return ObjectFactory.GetInstance<ITelemetryPlaybackController>(); }
        }

        private static System.Windows.Forms.Button button(string text, System.EventHandler click)
        {
            var b = new System.Windows.Forms.Button { Text = text, AutoSize = true };
            b.Click += click;
            return b;
        }

        private void loadCapture(object sender, System.EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Telemetry capture|*.csv|All files|*.*" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The first segment; the controller asks which one when the file holds several.
                playback.LoadFile(dialog.FileName, 0, true);
                // The poll thread, the connection watch and the plots read the loaded values while this is set.
                global::PRINOMEX.PropertyStuff.AppPreferences.Instance.PlaybackTelemetryFromFile = playback.LoadSuccess;
                _state.Text = playback.LoadSuccess ? dialog.FileName : playback.LoadError;
            }
        }
    }
}
