/*
 * A user control that fills itself with one telemetry plot and shows a list of field-value pairs
 * on it. SetPlotCommands wraps each pair as a plottable value with its own color and passes the
 * list to setPlotCommands. That method rebuilds the plot's series only when the list differs from
 * the current one, and it always updates the title and resets the view. UpdatePlots redraws the
 * graph and times each redraw with stopwatches.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using static OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.CltWizardPaneBase;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class DataPlotterControl : UserControl
	{
		public DataPlotterControl()
		{
			InitializeComponent();

			sw = new Stopwatch();

			// InitializeComponent sets this padding to 0, so assigning it afterwards overrides the
			// designer value.
			this.cltTelemetryDataPlot1.AutoRangePadPercentage = 0.1f;
		}

		Stopwatch sw;
		Stopwatch updateSw;
		Stopwatch totalTime;

		public void SetPlotCommands(List<FieldValuePair> fvps, string title, bool useShortNames)
		{
			List<GraphLib.CltTelemetryDataPlot.PlotCommandInfo> commands = new List<GraphLib.CltTelemetryDataPlot.PlotCommandInfo>();

			int telemFormat = (fvps.Count == 1) ? 2 : 0;
			foreach (FieldValuePair fvp in fvps)
			{
				// NextColor is called for every pair on every call, so the shared color sequence
				// advances even when setPlotCommands keeps the existing series.
				GraphLib.CltTelemetryDataPlot.PlotCommandInfo newCommand = new GraphLib.CltTelemetryDataPlot.PlotCommandInfo( new PlottableFVPTelemValue(fvp, 4, useShortNames), ColorManager.Instance.NextColor(), false );
				commands.Add(newCommand);
			}

			setPlotCommands(commands, title);
		}

		public void UpdatePlots()
		{
			// Only sw is created in the constructor, so the other two stopwatches are created and
			// started on the first call.
			if(updateSw == null)
			{
				updateSw = new Stopwatch();
				updateSw.Start();

				totalTime = new Stopwatch();
				totalTime.Start();
			}
            // Resetting before each redraw makes the elapsed time cover only this UpdateGraph
            // call.
            sw.Reset();
			sw.Start();
			this.cltTelemetryDataPlot1.UpdateGraph(true);
			double fps = 1.0 / sw.Elapsed.TotalSeconds;

			if(updateSw.ElapsedMilliseconds > 500)
			{
				updateSw.Reset();
				updateSw.Start();
			}

			totalTime.Reset();
			totalTime.Start();
        }

		private void setPlotCommands(List<GraphLib.CltTelemetryDataPlot.PlotCommandInfo> commands, string title)
		{
			// The lists count as changed if their lengths differ or any command at the same index
			// is not Equal. For example, the same two commands in swapped order count as a change.
			bool bPlotItemsChanged = (commands.Count != this.cltTelemetryDataPlot1.PlotCommands.Count);
			if (!bPlotItemsChanged)
			{
                int i = 0;
				foreach (GraphLib.CltTelemetryDataPlot.PlotCommandInfo newCommand in commands)
				{
					if (!newCommand.Command.Equals(this.cltTelemetryDataPlot1.PlotCommands[i].Command))
					{
						bPlotItemsChanged = true;
						break;
					}
					i++;
				}
			}

			this.cltTelemetryDataPlot1.Title = title;

			if (bPlotItemsChanged)
			{
				// The series are replaced in list order, and then UpdatePlotMembership is called
				// so the plot takes in the new set.
				this.cltTelemetryDataPlot1.PlotCommands.Clear();

				foreach (GraphLib.CltTelemetryDataPlot.PlotCommandInfo newCommand in commands)
				{
					this.cltTelemetryDataPlot1.PlotCommands.Add(newCommand);
				}

				this.cltTelemetryDataPlot1.UpdatePlotMembership();
			}

			// The view is reset on every call, including when the series were kept.
			this.cltTelemetryDataPlot1.ResetPlotView();
		}

		#region Toolstrip Handling
		private void toolstripResetPlot_Click(object sender, EventArgs e)
		{
			this.cltTelemetryDataPlot1.ResetPlotView();
		}

		private void toolstripTogglePlayPause_Click(object sender, EventArgs e)
		{
            // The toggle goes through the menu registry's command for the hierarchy rather than
            // acting on the plot directly.
            MenuRegistry.ExecuteCommandForHierarchy<ToggleTelemetryPollCommand>();
			updateGui();
		}

		private void updateGui()
		{
		}
		#endregion

		#region disposing
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose, not during
			// finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private GraphLib.CltTelemetryDataPlot cltTelemetryDataPlot1;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cltTelemetryDataPlot1 = new GraphLib.CltTelemetryDataPlot();
			this.SuspendLayout();
			// 
			// cltTelemetryDataPlot1
			// 
			this.cltTelemetryDataPlot1.AutoRangePadPercentage = 0D;
			this.cltTelemetryDataPlot1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cltTelemetryDataPlot1.Location = new System.Drawing.Point(0, 0);
			this.cltTelemetryDataPlot1.MinPlotRange = 0.08D;
			this.cltTelemetryDataPlot1.Name = "cltTelemetryDataPlot1";
			this.cltTelemetryDataPlot1.ShowToolbar = false;
			this.cltTelemetryDataPlot1.Size = new System.Drawing.Size(203, 190);
			this.cltTelemetryDataPlot1.TabIndex = 2;
			this.cltTelemetryDataPlot1.Title = null;
			// 
			// DataPlotterControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cltTelemetryDataPlot1);
			this.Name = "DataPlotterControl";
			this.Size = new System.Drawing.Size(203, 190);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
