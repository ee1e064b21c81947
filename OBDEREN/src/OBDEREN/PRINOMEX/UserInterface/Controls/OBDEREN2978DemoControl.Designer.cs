namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	partial class OBDEREN2978DemoControl
	{
		/// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //*************************************************************************
        //*************************************************************************
        #region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		//*************************************************************************
	    //*************************************************************************
		private void InitializeComponent()
		{
			GraphLib.CltTelemetryDataPlot.PlotCommandInfo plotCommandInfo1 = new GraphLib.CltTelemetryDataPlot.PlotCommandInfo();
			GraphLib.CltTelemetryDataPlot.PlotCommandInfo plotCommandInfo2 = new GraphLib.CltTelemetryDataPlot.PlotCommandInfo();
			GraphLib.CltTelemetryDataPlot.PlotCommandInfo plotCommandInfo3 = new GraphLib.CltTelemetryDataPlot.PlotCommandInfo();
			GraphLib.CltTelemetryDataPlot.PlotCommandInfo plotCommandInfo4 = new GraphLib.CltTelemetryDataPlot.PlotCommandInfo();
			GraphLib.CltTelemetryDataPlot.PlotCommandInfo plotCommandInfo5 = new GraphLib.CltTelemetryDataPlot.PlotCommandInfo();
			GraphLib.CltTelemetryDataPlot.PlotCommandInfo plotCommandInfo6 = new GraphLib.CltTelemetryDataPlot.PlotCommandInfo();
			GraphLib.CltTelemetryDataPlot.PlotCommandInfo plotCommandInfo7 = new GraphLib.CltTelemetryDataPlot.PlotCommandInfo();
			GraphLib.CltTelemetryDataPlot.PlotCommandInfo plotCommandInfo8 = new GraphLib.CltTelemetryDataPlot.PlotCommandInfo();
			GraphLib.CltTelemetryDataPlot.PlotCommandInfo plotCommandInfo9 = new GraphLib.CltTelemetryDataPlot.PlotCommandInfo();
			this.canvas1 = new Prodige.Drawing.Canvas();
			this.obderen2978DemoScreenPicture1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2978DemoScreenPicture();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cltTelemetryDataPlot2 = new GraphLib.CltTelemetryDataPlot();
			this.cltTelemicon1 = new Linear.Applications.Common.GUILib.CltTelemicon();
			this.cltTelemicon2 = new Linear.Applications.Common.GUILib.CltTelemicon();
			this.cltTelemicon3 = new Linear.Applications.Common.GUILib.CltTelemicon();
			this.cltTelemicon5 = new Linear.Applications.Common.GUILib.CltTelemicon();
			this.cltTelemicon4 = new Linear.Applications.Common.GUILib.CltTelemicon();
			this.cltTelemicon6 = new Linear.Applications.Common.GUILib.CltTelemicon();
			this.cltTelemicon7 = new Linear.Applications.Common.GUILib.CltTelemicon();
			this.cltTelemicon8 = new Linear.Applications.Common.GUILib.CltTelemicon();
			this.cltTelemicon9 = new Linear.Applications.Common.GUILib.CltTelemicon();
			((System.ComponentModel.ISupportInitialize)(this.obderen2978DemoScreenPicture1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// canvas1
			// 
			this.canvas1.AutoSizePicture = true;
			this.canvas1.BackColor = System.Drawing.SystemColors.Control;
			this.canvas1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.canvas1.Location = new System.Drawing.Point(0, 0);
			this.canvas1.Name = "canvas1";
			this.canvas1.Picture = this.obderen2978DemoScreenPicture1;
			this.canvas1.Size = new System.Drawing.Size(904, 416);
			this.canvas1.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.cltTelemicon9);
			this.panel1.Controls.Add(this.cltTelemicon8);
			this.panel1.Controls.Add(this.cltTelemicon7);
			this.panel1.Controls.Add(this.cltTelemicon6);
			this.panel1.Controls.Add(this.cltTelemicon4);
			this.panel1.Controls.Add(this.cltTelemicon3);
			this.panel1.Controls.Add(this.cltTelemicon2);
			this.panel1.Controls.Add(this.cltTelemicon1);
			this.panel1.Controls.Add(this.cltTelemetryDataPlot2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 416);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(904, 326);
			this.panel1.TabIndex = 1;
			// 
			// cltTelemetryDataPlot2
			// 
			this.cltTelemetryDataPlot2.AutoRangePadPercentage = 0D;
			this.cltTelemetryDataPlot2.Location = new System.Drawing.Point(457, 3);
			this.cltTelemetryDataPlot2.MinPlotRange = 0.08D;
			this.cltTelemetryDataPlot2.Name = "cltTelemetryDataPlot2";
			this.cltTelemetryDataPlot2.ShowToolbar = false;
			this.cltTelemetryDataPlot2.Size = new System.Drawing.Size(421, 270);
			this.cltTelemetryDataPlot2.TabIndex = 1;
			// 
			// cltTelemicon1
			// 
			this.cltTelemicon1.AutoRangePadPercentage = 0D;
			this.cltTelemicon1.BackColor = System.Drawing.SystemColors.Control;
			this.cltTelemicon1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.cltTelemicon1.Checked = false;
			this.cltTelemicon1.CheckOnClick = true;
			this.cltTelemicon1.Color = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon1.Command = null;
			this.cltTelemicon1.ControlType = Linear.Applications.Common.GUILib.CltTelemicon.eControlType.Button;
			this.cltTelemicon1.CurrentTitle = "Temp";
			this.cltTelemicon1.Location = new System.Drawing.Point(13, 5);
			this.cltTelemicon1.Margin = new System.Windows.Forms.Padding(2);
			this.cltTelemicon1.MinPlotRange = 0.08D;
			this.cltTelemicon1.Name = "cltTelemicon1";
			this.cltTelemicon1.NumDecimals = 2;
			plotCommandInfo1.Command = null;
			plotCommandInfo1.LineColor = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon1.PlotCommandInfo = plotCommandInfo1;
			this.cltTelemicon1.ShowStats = true;
			this.cltTelemicon1.ShowToolbar = false;
			this.cltTelemicon1.Size = new System.Drawing.Size(185, 64);
			this.cltTelemicon1.TabIndex = 2;
			this.cltTelemicon1.Title = "Temp";
			// 
			// cltTelemicon2
			// 
			this.cltTelemicon2.AutoRangePadPercentage = 0D;
			this.cltTelemicon2.BackColor = System.Drawing.SystemColors.Control;
			this.cltTelemicon2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.cltTelemicon2.Checked = false;
			this.cltTelemicon2.CheckOnClick = true;
			this.cltTelemicon2.Color = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon2.Command = null;
			this.cltTelemicon2.ControlType = Linear.Applications.Common.GUILib.CltTelemicon.eControlType.Button;
			this.cltTelemicon2.CurrentTitle = "Temp";
			this.cltTelemicon2.Location = new System.Drawing.Point(13, 73);
			this.cltTelemicon2.Margin = new System.Windows.Forms.Padding(2);
			this.cltTelemicon2.MinPlotRange = 0.08D;
			this.cltTelemicon2.Name = "cltTelemicon2";
			this.cltTelemicon2.NumDecimals = 2;
			plotCommandInfo2.Command = null;
			plotCommandInfo2.LineColor = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon2.PlotCommandInfo = plotCommandInfo2;
			this.cltTelemicon2.ShowStats = true;
			this.cltTelemicon2.ShowToolbar = false;
			this.cltTelemicon2.Size = new System.Drawing.Size(185, 64);
			this.cltTelemicon2.TabIndex = 3;
			this.cltTelemicon2.Title = "Temp";
			// 
			// cltTelemicon3
			// 
			this.cltTelemicon3.AutoRangePadPercentage = 0D;
			this.cltTelemicon3.BackColor = System.Drawing.SystemColors.Control;
			this.cltTelemicon3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.cltTelemicon3.Checked = false;
			this.cltTelemicon3.CheckOnClick = true;
			this.cltTelemicon3.Color = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon3.Command = null;
			this.cltTelemicon3.ControlType = Linear.Applications.Common.GUILib.CltTelemicon.eControlType.Button;
			this.cltTelemicon3.CurrentTitle = "Temp";
			this.cltTelemicon3.Location = new System.Drawing.Point(13, 141);
			this.cltTelemicon3.Margin = new System.Windows.Forms.Padding(2);
			this.cltTelemicon3.MinPlotRange = 0.08D;
			this.cltTelemicon3.Name = "cltTelemicon3";
			this.cltTelemicon3.NumDecimals = 2;
			plotCommandInfo3.Command = null;
			plotCommandInfo3.LineColor = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon3.PlotCommandInfo = plotCommandInfo3;
			this.cltTelemicon3.ShowStats = true;
			this.cltTelemicon3.ShowToolbar = false;
			this.cltTelemicon3.Size = new System.Drawing.Size(185, 64);
			this.cltTelemicon3.TabIndex = 4;
			this.cltTelemicon3.Title = "Temp";
			// 
			// cltTelemicon5
			// 
			this.cltTelemicon5.AutoRangePadPercentage = 0D;
			this.cltTelemicon5.BackColor = System.Drawing.SystemColors.Control;
			this.cltTelemicon5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.cltTelemicon5.Checked = false;
			this.cltTelemicon5.CheckOnClick = true;
			this.cltTelemicon5.Color = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon5.Command = null;
			this.cltTelemicon5.ControlType = Linear.Applications.Common.GUILib.CltTelemicon.eControlType.Button;
			this.cltTelemicon5.CurrentTitle = "Temp";
			this.cltTelemicon5.Location = new System.Drawing.Point(13, 464);
			this.cltTelemicon5.Margin = new System.Windows.Forms.Padding(2);
			this.cltTelemicon5.MinPlotRange = 0.08D;
			this.cltTelemicon5.Name = "cltTelemicon5";
			this.cltTelemicon5.NumDecimals = 2;
			plotCommandInfo4.Command = null;
			plotCommandInfo4.LineColor = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon5.PlotCommandInfo = plotCommandInfo4;
			this.cltTelemicon5.ShowStats = true;
			this.cltTelemicon5.ShowToolbar = false;
			this.cltTelemicon5.Size = new System.Drawing.Size(185, 64);
			this.cltTelemicon5.TabIndex = 3;
			this.cltTelemicon5.Title = "Temp";
			// 
			// cltTelemicon4
			// 
			this.cltTelemicon4.AutoRangePadPercentage = 0D;
			this.cltTelemicon4.BackColor = System.Drawing.SystemColors.Control;
			this.cltTelemicon4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.cltTelemicon4.Checked = false;
			this.cltTelemicon4.CheckOnClick = true;
			this.cltTelemicon4.Color = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon4.Command = null;
			this.cltTelemicon4.ControlType = Linear.Applications.Common.GUILib.CltTelemicon.eControlType.Button;
			this.cltTelemicon4.CurrentTitle = "Temp";
			this.cltTelemicon4.Location = new System.Drawing.Point(13, 209);
			this.cltTelemicon4.Margin = new System.Windows.Forms.Padding(2);
			this.cltTelemicon4.MinPlotRange = 0.08D;
			this.cltTelemicon4.Name = "cltTelemicon4";
			this.cltTelemicon4.NumDecimals = 2;
			plotCommandInfo5.Command = null;
			plotCommandInfo5.LineColor = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon4.PlotCommandInfo = plotCommandInfo5;
			this.cltTelemicon4.ShowStats = true;
			this.cltTelemicon4.ShowToolbar = false;
			this.cltTelemicon4.Size = new System.Drawing.Size(185, 64);
			this.cltTelemicon4.TabIndex = 5;
			this.cltTelemicon4.Title = "Temp";
			// 
			// cltTelemicon6
			// 
			this.cltTelemicon6.AutoRangePadPercentage = 0D;
			this.cltTelemicon6.BackColor = System.Drawing.SystemColors.Control;
			this.cltTelemicon6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.cltTelemicon6.Checked = false;
			this.cltTelemicon6.CheckOnClick = true;
			this.cltTelemicon6.Color = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon6.Command = null;
			this.cltTelemicon6.ControlType = Linear.Applications.Common.GUILib.CltTelemicon.eControlType.Button;
			this.cltTelemicon6.CurrentTitle = "Temp";
			this.cltTelemicon6.Location = new System.Drawing.Point(215, 5);
			this.cltTelemicon6.Margin = new System.Windows.Forms.Padding(2);
			this.cltTelemicon6.MinPlotRange = 0.08D;
			this.cltTelemicon6.Name = "cltTelemicon6";
			this.cltTelemicon6.NumDecimals = 2;
			plotCommandInfo6.Command = null;
			plotCommandInfo6.LineColor = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon6.PlotCommandInfo = plotCommandInfo6;
			this.cltTelemicon6.ShowStats = true;
			this.cltTelemicon6.ShowToolbar = false;
			this.cltTelemicon6.Size = new System.Drawing.Size(185, 64);
			this.cltTelemicon6.TabIndex = 6;
			this.cltTelemicon6.Title = "Temp";
			// 
			// cltTelemicon7
			// 
			this.cltTelemicon7.AutoRangePadPercentage = 0D;
			this.cltTelemicon7.BackColor = System.Drawing.SystemColors.Control;
			this.cltTelemicon7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.cltTelemicon7.Checked = false;
			this.cltTelemicon7.CheckOnClick = true;
			this.cltTelemicon7.Color = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon7.Command = null;
			this.cltTelemicon7.ControlType = Linear.Applications.Common.GUILib.CltTelemicon.eControlType.Button;
			this.cltTelemicon7.CurrentTitle = "Temp";
			this.cltTelemicon7.Location = new System.Drawing.Point(215, 73);
			this.cltTelemicon7.Margin = new System.Windows.Forms.Padding(2);
			this.cltTelemicon7.MinPlotRange = 0.08D;
			this.cltTelemicon7.Name = "cltTelemicon7";
			this.cltTelemicon7.NumDecimals = 2;
			plotCommandInfo7.Command = null;
			plotCommandInfo7.LineColor = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon7.PlotCommandInfo = plotCommandInfo7;
			this.cltTelemicon7.ShowStats = true;
			this.cltTelemicon7.ShowToolbar = false;
			this.cltTelemicon7.Size = new System.Drawing.Size(185, 64);
			this.cltTelemicon7.TabIndex = 7;
			this.cltTelemicon7.Title = "Temp";
			// 
			// cltTelemicon8
			// 
			this.cltTelemicon8.AutoRangePadPercentage = 0D;
			this.cltTelemicon8.BackColor = System.Drawing.SystemColors.Control;
			this.cltTelemicon8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.cltTelemicon8.Checked = false;
			this.cltTelemicon8.CheckOnClick = true;
			this.cltTelemicon8.Color = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon8.Command = null;
			this.cltTelemicon8.ControlType = Linear.Applications.Common.GUILib.CltTelemicon.eControlType.Button;
			this.cltTelemicon8.CurrentTitle = "Temp";
			this.cltTelemicon8.Location = new System.Drawing.Point(215, 141);
			this.cltTelemicon8.Margin = new System.Windows.Forms.Padding(2);
			this.cltTelemicon8.MinPlotRange = 0.08D;
			this.cltTelemicon8.Name = "cltTelemicon8";
			this.cltTelemicon8.NumDecimals = 2;
			plotCommandInfo8.Command = null;
			plotCommandInfo8.LineColor = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon8.PlotCommandInfo = plotCommandInfo8;
			this.cltTelemicon8.ShowStats = true;
			this.cltTelemicon8.ShowToolbar = false;
			this.cltTelemicon8.Size = new System.Drawing.Size(185, 64);
			this.cltTelemicon8.TabIndex = 8;
			this.cltTelemicon8.Title = "Temp";
			// 
			// cltTelemicon9
			// 
			this.cltTelemicon9.AutoRangePadPercentage = 0D;
			this.cltTelemicon9.BackColor = System.Drawing.SystemColors.Control;
			this.cltTelemicon9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.cltTelemicon9.Checked = false;
			this.cltTelemicon9.CheckOnClick = true;
			this.cltTelemicon9.Color = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon9.Command = null;
			this.cltTelemicon9.ControlType = Linear.Applications.Common.GUILib.CltTelemicon.eControlType.Button;
			this.cltTelemicon9.CurrentTitle = "Temp";
			this.cltTelemicon9.Location = new System.Drawing.Point(215, 209);
			this.cltTelemicon9.Margin = new System.Windows.Forms.Padding(2);
			this.cltTelemicon9.MinPlotRange = 0.08D;
			this.cltTelemicon9.Name = "cltTelemicon9";
			this.cltTelemicon9.NumDecimals = 2;
			plotCommandInfo9.Command = null;
			plotCommandInfo9.LineColor = System.Drawing.SystemColors.ControlText;
			this.cltTelemicon9.PlotCommandInfo = plotCommandInfo9;
			this.cltTelemicon9.ShowStats = true;
			this.cltTelemicon9.ShowToolbar = false;
			this.cltTelemicon9.Size = new System.Drawing.Size(185, 64);
			this.cltTelemicon9.TabIndex = 9;
			this.cltTelemicon9.Title = "Temp";
			// 
			// OBDEREN2978DemoControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.canvas1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.cltTelemicon5);
			this.Name = "OBDEREN2978DemoControl";
			this.Size = new System.Drawing.Size(904, 742);
			((System.ComponentModel.ISupportInitialize)(this.obderen2978DemoScreenPicture1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		private Prodige.Drawing.Canvas canvas1;
		private OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2978DemoScreenPicture obderen2978DemoScreenPicture1;
		private System.Windows.Forms.Panel panel1;
		private Linear.Applications.Common.GUILib.CltTelemicon cltTelemicon1;
		private GraphLib.CltTelemetryDataPlot cltTelemetryDataPlot2;
		private Linear.Applications.Common.GUILib.CltTelemicon cltTelemicon9;
		private Linear.Applications.Common.GUILib.CltTelemicon cltTelemicon8;
		private Linear.Applications.Common.GUILib.CltTelemicon cltTelemicon7;
		private Linear.Applications.Common.GUILib.CltTelemicon cltTelemicon6;
		private Linear.Applications.Common.GUILib.CltTelemicon cltTelemicon4;
		private Linear.Applications.Common.GUILib.CltTelemicon cltTelemicon3;
		private Linear.Applications.Common.GUILib.CltTelemicon cltTelemicon2;
		private Linear.Applications.Common.GUILib.CltTelemicon cltTelemicon5;

		#endregion
	}
}
