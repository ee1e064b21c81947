using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Diagnostics;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Tool panel that hosts the dialog control of a dockable dialog plugin extension.
	/// </summary>
	public class PluginAdjustableToolPanel : AdjustableToolPanel
	{
		#region Private Data(1)
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private LorveRia.Plugin.IDockableDialogExtension _extension;

		#endregion Private Data

		#region Constructors (1)

		/// <summary>
		/// The extension's dialog control is taken over as the only child of this panel and
		/// stretched to fill it.
		/// </summary>
		public PluginAdjustableToolPanel(LorveRia.Plugin.IDockableDialogExtension extension)
		{
			_extension = extension;
			this.components = new System.ComponentModel.Container();
			Trace.WriteLine( "Suspend" );
			// Layout is suspended so adding the control and setting Dock = Fill cause a single
			// layout pass instead of two.
			this.SuspendLayout();
			this.Controls.Add(extension.DialogControl);
			Trace.WriteLine( "Resume" );
			extension.DialogControl.Dock = DockStyle.Fill;
			// False defers the pending layout to the next layout event instead of running it
			// immediately.
			this.ResumeLayout( false );
		}

		#endregion Constructors
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Public Properties (1)

		public string DockContentString
		{
			// The dialog control's full type name identifies the panel, so two panels hosting the
			// same dialog type give the same string.
			get { return _extension.DialogControl.GetType().ToString(); }
		}

		#endregion Public Properties
	}
}
