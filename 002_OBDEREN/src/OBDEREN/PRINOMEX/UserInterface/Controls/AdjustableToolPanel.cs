using System;
using WeifenLuo.WinFormsUI.Docking;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Base of the dockable tool panels of the main window. It remembers whether the user closed
	/// it, so the shell can build a fresh instance when the panel is wanted again.
	/// </summary>
	public class AdjustableToolPanel : DockContent
	{
		public bool WasClosed { get; private set; }

		/// <summary>
		/// The panel title, kept in Text as on ContentTab.
		/// </summary>
		public string TitleText
		{
			get { return Text; }
			set { Text = value; }
		}

		protected override void OnClosed(EventArgs e)
		{
			WasClosed = true;
			base.OnClosed(e);
		}
	}
}
