using System;
using WeifenLuo.WinFormsUI.Docking;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Base of the dockable tool panels of the main window. It remembers whether the user closed
	/// it, so the shell can build a fresh instance when the panel is wanted again, and it is the
	/// view container a presenter shows its display in.
	/// </summary>
	public class AdjustableToolPanel : DockContent, IViewContainer
	{
		public bool WasClosed { get; private set; }

		/// <summary>
		/// The title shows on the panel's tab and, when the panel floats, on its window.
		/// </summary>
		public string TitleText
		{
			get { return TabText; }
			set
			{
				TabText = value;
				Text = value;
			}
		}

		/// <summary>
		/// Brings a docked panel to the front.
		/// </summary>
		public void ActivateDisplay()
		{
			if (DockPanel != null)
			{
				Activate();
			}
		}

		protected override void OnClosed(EventArgs e)
		{
			WasClosed = true;
			base.OnClosed(e);
		}
	}
}
