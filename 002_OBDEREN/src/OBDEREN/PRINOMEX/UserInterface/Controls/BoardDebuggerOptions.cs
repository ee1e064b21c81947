using System.Windows.Forms;
using global::PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Options of the board debugger: the preferences of topic "Board Debugger" in a property
    /// grid. OK saves them, Cancel puts the saved ones back.
    /// </summary>
    public class BoardDebuggerOptions : Form
    {
        private const string Topic = "Board Debugger";
        private readonly CltPreferencesPropertyGrid _grid;

        private BoardDebuggerOptions()
        {
            Text = "Board Debugger Options";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 480);
            MinimizeBox = false;
            ShowInTaskbar = false;

            _grid = new CltPreferencesPropertyGrid();
            _grid.Dock = DockStyle.Fill;
            _grid.Topic = Topic;

            var ok = new System.Windows.Forms.Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new System.Windows.Forms.Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);

            Controls.Add(_grid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public static void ShowTheDialog(IWin32Window owner)
        {
            var prefs = AppPreferences.Instance;
            using (var dialog = new BoardDebuggerOptions())
            {
                dialog._grid.AppPreferences = prefs;
                if (dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    prefs.SaveToPersistence();
                }
                else
                {
                    prefs.LoadFromPersistence();
                }
            }
        }
    }
}
