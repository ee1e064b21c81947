using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using Button = System.Windows.Forms.Button;

namespace OBDEREN.PRINOMEX.UserInterface
{
	/// <summary>
	/// The preferences dialog: the application preferences in a property grid. OK saves them,
	/// Cancel leaves the saved preferences as they were.
	/// </summary>
	public class ApplicationPreferences : Form
	{
		private readonly CltPreferencesPropertyGrid _grid;

		public ApplicationPreferences()
		{
			Text = "Preferences";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(520, 600);

			_grid = new CltPreferencesPropertyGrid();
			_grid.Dock = DockStyle.Fill;

			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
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
			var prefs = global::PRINOMEX.PropertyStuff.AppPreferences.Instance;
			using (var dialog = new ApplicationPreferences())
			{
				dialog._grid.AppPreferences = prefs;
				if (dialog.ShowDialog(owner) == DialogResult.OK)
				{
					prefs.SaveToPersistence();
				}
			}
		}
	}
}
