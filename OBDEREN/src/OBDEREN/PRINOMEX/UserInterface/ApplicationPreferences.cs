using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using Button = System.Windows.Forms.Button;

namespace OBDEREN.PRINOMEX.UserInterface
{
	/// <summary>
	/// The preferences dialog: the application preferences (those of one topic, where one is given)
	/// in a property grid. OK saves them, Cancel puts the saved ones back.
	/// </summary>
	public class ApplicationPreferences : Form
	{
		private readonly CltPreferencesPropertyGrid _grid;

		public ApplicationPreferences() : this("Preferences", null)
		{
		}

		protected ApplicationPreferences(string title, string topic)
		{
			Text = title;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(520, 600);

			_grid = new CltPreferencesPropertyGrid();
			_grid.Dock = DockStyle.Fill;
			_grid.Topic = topic;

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
			showTheDialog(new ApplicationPreferences(), owner);
		}

		protected static void showTheDialog(ApplicationPreferences dialog, IWin32Window owner)
		{
			var prefs = global::PRINOMEX.PropertyStuff.AppPreferences.Instance;
			using (dialog)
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
