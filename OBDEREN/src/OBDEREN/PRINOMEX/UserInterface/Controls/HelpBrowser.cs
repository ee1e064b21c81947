using System;
using System.IO;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Dockable pane that shows help pages: the demo guides and the internal help content of the
	/// Help menu.
	/// </summary>
	public class HelpBrowser : AdjustableToolPanel
	{
		private LTWebBrowser webBrowser1;

		public HelpBrowser()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows a help file given by its path.
		/// </summary>
		public void NavigateToHelpFile(string fileName)
		{
			webBrowser1.SetUrl(new Uri(Path.GetFullPath(fileName)));
		}

		/// <summary>
		/// Shows an address of the internal help content; one that is not absolute is taken as a
		/// file beside the program.
		/// </summary>
		public void NavigateToInternalFile(string url)
		{
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
				uri = new Uri(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), url));
			webBrowser1.SetUrl(uri);
		}

		private void InitializeComponent()
		{
			this.webBrowser1 = new LTWebBrowser();
			this.SuspendLayout();
			// 
			// webBrowser1
			// 
			this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.TabIndex = 0;
			// 
			// HelpBrowser
			// 
			this.ClientSize = new System.Drawing.Size(600, 500);
			this.Controls.Add(this.webBrowser1);
			this.Name = "HelpBrowser";
			this.TabText = "Help Browser";
			this.Text = "Help Browser";
			this.ResumeLayout(false);
		}
	}
}
