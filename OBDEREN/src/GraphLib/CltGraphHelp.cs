using System.Drawing;
using System.Windows.Forms;

namespace GraphLib
{
	/// <summary>
	/// The help window of the telemetry plot's Help button: how the toolbar and the mouse work on
	/// the plot. CltTelemetryDataPlot builds it by reflection through its public parameterless
	/// constructor.
	/// </summary>
	public class CltGraphHelp : Form
	{
		private TextBox mHelpText;

		public CltGraphHelp()
		{
			this.mHelpText = new TextBox();
			this.SuspendLayout();
			this.mHelpText.Dock = DockStyle.Fill;
			this.mHelpText.Multiline = true;
			this.mHelpText.ReadOnly = true;
			this.mHelpText.ScrollBars = ScrollBars.Vertical;
			this.mHelpText.BackColor = SystemColors.Window;
			this.mHelpText.Text = string.Join("\r\n", new string[]
			{
				"Reset Graph: return the plot to its default state.",
				"Zoom in / Zoom out: change the vertical range of the current graph(s).",
				"Drag to Scroll: drag the mouse to scroll your data.",
				"Drag to Zoom: drag the mouse down to zoom in and up to zoom out; hold SHIFT to pan instead.",
				"Mouse wheel: widen or narrow the time span around the centre of the plot.",
			});
			this.Controls.Add(this.mHelpText);
			this.ClientSize = new Size(460, 160);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Graph Help";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
