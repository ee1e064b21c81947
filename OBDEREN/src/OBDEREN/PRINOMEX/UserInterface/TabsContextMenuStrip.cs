/*
 * Context menu for one content tab, whose three items each pass a click to the panel: close this
 * tab, close all, or close all but this tab. The panel and tab given to the constructor are kept
 * for those calls.
 */
using System;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface
{
	public class TabsContextMenuStrip : ContextMenuStrip
	{
		private readonly ContentTab _page;
		private readonly IContentPanel _panel;

		/// <summary>
		/// Initializes a new instance of the <see cref="TabsContextMenuStrip"/> class.
		/// </summary>
		/// <param name="panel">The panel.</param>
		/// <param name="page">The page.</param>
		public TabsContextMenuStrip(IContentPanel panel, ContentTab page)
		{
			_panel = panel;
			_page = page;
			InitializeComponent();
			// Runs after InitializeComponent and replaces its generic captions with the tab's
			// text, so a tab named Log gives Close "Log".
			CloseMenuItem.Text = string.Format("Close \"{0}\"", page.Text);
			CloseAllButThisMenuItem.Text = string.Format("Close all but \"{0}\"", page.Text);
		}

		#region traditional c# code
		#region component code

		private void InitializeComponent()
		{
			this.CloseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CloseAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CloseAllButThisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SuspendLayout();
			// 
			// CloseMenuItem
			// 
			this.CloseMenuItem.Name = "CloseMenuItem";
			this.CloseMenuItem.Size = new System.Drawing.Size(202, 22);
			this.CloseMenuItem.Text = "&Close";
			this.CloseMenuItem.Click += new System.EventHandler(this.CloseMenuItem_Click);
			// 
			// CloseAllMenuItem
			// 
			this.CloseAllMenuItem.Name = "CloseAllMenuItem";
			this.CloseAllMenuItem.Size = new System.Drawing.Size(202, 22);
			this.CloseAllMenuItem.Text = "Close All";
			this.CloseAllMenuItem.Click += new System.EventHandler(this.CloseAllMenuItem_Click);
			// 
			// CloseAllButThisMenuItem
			// 
			this.CloseAllButThisMenuItem.Name = "CloseAllButThisMenuItem";
			this.CloseAllButThisMenuItem.Size = new System.Drawing.Size(202, 22);
			this.CloseAllButThisMenuItem.Text = "Close All But This";
			this.CloseAllButThisMenuItem.Click += new System.EventHandler(this.CloseAllButThisMenuItem_Click);
			// 
			// TabsContextMenuStrip
			// 
			this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.CloseMenuItem,
			this.CloseAllMenuItem,
			this.CloseAllButThisMenuItem});
			this.Size = new System.Drawing.Size(203, 70);
			this.ResumeLayout(false);
		}
		private ToolStripMenuItem CloseAllButThisMenuItem;
		private ToolStripMenuItem CloseAllMenuItem;
		private ToolStripMenuItem CloseMenuItem;
		#endregion

		private void CloseMenuItem_Click(object sender, EventArgs e)
		{
			_panel.Close(_page);
		}

		private void CloseAllMenuItem_Click(object sender, EventArgs e)
		{
			_panel.CloseAll();
		}

		private void CloseAllButThisMenuItem_Click(object sender, EventArgs e)
		{
			_panel.CloseAllButThisOne(_page);
		}
		#endregion
	}
}
