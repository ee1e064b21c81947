using System.Drawing;
using System.Windows.Forms;
using global::PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// The preferences dialog: the application preferences in a property grid; OK saves them,
    /// Cancel puts the saved ones back.
    /// </summary>
    public class ApplicationPreferences : Form
    {
        private readonly PropertyGrid _grid;

        private ApplicationPreferences()
        {
            Text = "Preferences";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 560);
            MinimizeBox = false;
            ShowInTaskbar = false;

            _grid = new PropertyGrid();
            _grid.Dock = DockStyle.Fill;
            _grid.SelectedObject = AppPreferences.Instance;

            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 40;
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(330, 8);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(420, 8);
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;

            Controls.Add(_grid);
            Controls.Add(buttons);
        }

        public static void ShowTheDialog(IWin32Window owner)
        {
            using (ApplicationPreferences dialog = new ApplicationPreferences())
            {
                if (dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    AppPreferences.Instance.SaveToPersistence();
                }
                else
                {
                    AppPreferences.Instance.LoadFromPersistence();
                }
            }
        }
    }
}
