/*
 * Draws a set of reference waveforms as coloured line plots on an NPlot surface that fills the
 * control. Callers add waveforms to ReferenceWaveforms and then call UpdateGraph. The first call
 * clears the surface and sets a fixed Y range, a fine grid, a dashed orange line at time zero and
 * an X range padded by 10% around the latest end time. It then stretches each waveform flat to
 * both padded edges and adds one line plot per waveform. That build runs only once, so waveforms
 * added after the first UpdateGraph are not drawn.
 */
namespace GraphLib
{
    using NPlot;
    using NPlot.Windows;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CltReferenceWaveformPlot : UserControl
    {
        private IContainer components;
        private CltReferenceWaveformPlot.eExtendGroupMethod mExtendGroupMethod;
        /// <summary>
        /// The list is handed out by reference through ReferenceWaveforms. mInitializeGraph inserts
        /// and appends points in each waveform's own Points list, so callers see the padded data
        /// afterwards.
        /// </summary>
        private List<IPlottableReferenceWaveform> mReferenceWaveforms;
        private NPlot.Windows.PlotSurface2D mPlotSurface;
        /// <summary>
        /// This stays true until the first UpdateGraph has built the plot, and nothing in this
        /// class sets it back.
        /// </summary>
        private bool mFirstTime;

        public CltReferenceWaveformPlot()
        {
            this.mReferenceWaveforms = new List<IPlottableReferenceWaveform>();
            this.mFirstTime = true;

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            mUpdateGui();
        }

        private void mUpdateGui()
        {
        }

        public CltReferenceWaveformPlot.eExtendGroupMethod ExtendGroupMethod
        {
            get
            {
                return this.mExtendGroupMethod;
            }
            set
            {
                this.mExtendGroupMethod = value;
            }
        }

        public List<IPlottableReferenceWaveform> ReferenceWaveforms
        {
            get
            {
                return this.mReferenceWaveforms;
            }
        }

        /// <summary>
        /// The first call builds axes, grid, marker and line plots; later calls only recolour the Y
        /// axis and repaint. mFirstTime is cleared after the first build.
        /// </summary>
        public void UpdateGraph()
        {
            if (this.mFirstTime)
            {
                this.mInitializeGraph();
                this.mFirstTime = false;
            }

            mPlotSurface.YAxis1.AxisColor = System.Drawing.Color.Silver;
            mPlotSurface.YAxis1.LabelColor = System.Drawing.Color.Silver;
            mPlotSurface.YAxis1.TickTextColor = System.Drawing.Color.Silver;

            this.mPlotSurface.Refresh();
        }

        private void mHelpGraph_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void mInitializeGraph()
        {
            // Clear drops any earlier plots before the build. The new LinearAxis replaces the null
            // YAxis1 left by InitializeComponent and is fixed to -0.1..6 whatever the data's Y
            // values are.
            this.mPlotSurface.Clear();
            this.mPlotSurface.YAxis1 = new LinearAxis();

            this.mPlotSurface.YAxis1.AxisColor = System.Drawing.Color.Silver;
            this.mPlotSurface.YAxis1.LabelColor = System.Drawing.Color.Silver;
            this.mPlotSurface.YAxis1.TickTextColor = System.Drawing.Color.Silver;
            this.mPlotSurface.YAxis1.WorldMin = -0.1;
            this.mPlotSurface.YAxis1.WorldMax = 6;
            Grid grid = new Grid();
            this.mPlotSurface.PlotBackBrush = Linear.Common.GUILib.Brushes.DefaultGradientBrush;
            grid.HorizontalGridType = Grid.GridType.Fine;
            grid.VerticalGridType = Grid.GridType.Fine;
            // Major and minor grid lines share the same grey at alpha 120 and 60, so the minor
            // lines show fainter.
            grid.MajorGridPen = new Pen(new SolidBrush(Color.FromArgb(120, Color.FromArgb(180, 180, 180))));
            grid.MinorGridPen = new Pen(new SolidBrush(Color.FromArgb(60, Color.FromArgb(180, 180, 180))));
            this.mPlotSurface.BackColor = Color.Navy;
            this.mPlotSurface.Add(grid);
            mPlotSurface.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Draw a line at time = 0, that's where the clk is at
            VerticalLine vLine = new VerticalLine(0);
            vLine.Pen = new Pen(new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DashedHorizontal, Color.Orange, Color.Transparent));
            mPlotSurface.Add(vLine);

            // The cast needs XAxis1 to be a LinearAxis here; any other axis type throws
            // InvalidCastException.
            LinearAxis xAxis = (LinearAxis)this.mPlotSurface.XAxis1;

            xAxis.AxisColor = System.Drawing.Color.Silver;
            xAxis.TickTextColor = System.Drawing.Color.Silver;
            xAxis.Label = "Time (nsec)";
            xAxis.Color = System.Drawing.Color.Silver;

            // Only each waveform's last X is scanned. Every waveform needs at least one point, or
            // the index here throws. With no waveforms, max stays at double.MinValue and the axis
            // range below is left unset.
            double max = double.MinValue;
            double min = double.MaxValue;
            foreach (IPlottableReferenceWaveform referenceWaveform in this.ReferenceWaveforms)
            {
                double refWfTime = referenceWaveform.Points[referenceWaveform.Points.Count - 1].X;
                if (refWfTime > max)
                {
                    max = refWfTime;
                }

                if (refWfTime < min)
                {
                    min = refWfTime;
                }
            }

            // Both margins are 10% of the largest end time, and the left edge is measured from
            // zero, not from any waveform's start. For example, end times 80 and 100 give max =
            // 100, overlapMinTime = -10 and overlapMaxTime = 110.
            double fullWfDuration = max;
            double overlapMinTime = 0 - 0.1 * fullWfDuration;
            double overlapMaxTime =  max + 0.1 * fullWfDuration;
            if (this.mReferenceWaveforms.Count > 0)
            {
                xAxis.WorldMin = overlapMinTime;
                xAxis.WorldMax = overlapMaxTime;
            }

            foreach (IPlottableReferenceWaveform referenceWaveform in this.mReferenceWaveforms)
            {
                // extend the wf to min?
                double time = referenceWaveform.Points[0].X;
                double value = referenceWaveform.Points[0].Y;
                // Prepending a point with the first Y keeps the line flat from the left edge to
                // the real start; with the example above, a waveform starting at (0, 3.3) gains
                // (-10, 3.3).
                if (time > overlapMinTime)
                {
                    referenceWaveform.Points.Insert(0, new PointD(overlapMinTime, value));
                }

                // extend the wf to max?
                time = referenceWaveform.Points[referenceWaveform.Points.Count - 1].X;
                value = referenceWaveform.Points[referenceWaveform.Points.Count - 1].Y;
                // This appends a point with the last Y at the right edge, so a waveform ending at
                // (80, 0) gains (110, 0). The longest waveform also gains a point, since 100 <
                // 110.
                if (time < overlapMaxTime)
                {
                    referenceWaveform.Points.Add(new PointD(overlapMaxTime, value));
                }
            }
            
            foreach (IPlottableReferenceWaveform referenceWaveform in this.ReferenceWaveforms)
            {
                this.mAddLinePlot(referenceWaveform);
            }            

            this.mUpdateGui();
        }

        /// <summary>
        /// Splits the points into parallel X and Y lists in point order and adds one LinePlot drawn
        /// with the waveform's colour and width.
        /// </summary>
        private void mAddLinePlot(IPlottableReferenceWaveform refWaveform)
        {
            LinePlot linePlot = new LinePlot();

            List<double> abscissaData = new List<double>();
            List<double> ordinateData = new List<double>();
            foreach (PointD point in refWaveform.Points)
            {
                abscissaData.Add(point.X);
                ordinateData.Add(point.Y);
            }

            linePlot.Pen = new Pen(new SolidBrush(refWaveform.LineColor), refWaveform.LineWidth);
            linePlot.AbscissaData = abscissaData;
            linePlot.OrdinateData = ordinateData;
            linePlot.Color = refWaveform.LineColor;
            this.mPlotSurface.Add(linePlot);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the surface to fill the control with no legend, no right-click menu and all four
        /// axes null; mInitializeGraph later supplies YAxis1.
        /// </summary>
        private void InitializeComponent()
        {
            this.mPlotSurface = new NPlot.Windows.PlotSurface2D();
            this.SuspendLayout();
            // 
            // mPlotSurface
            // 
            this.mPlotSurface.AutoScaleAutoGeneratedAxes = false;
            this.mPlotSurface.AutoScaleTitle = false;
            this.mPlotSurface.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.mPlotSurface.DateTimeToolTip = false;
            this.mPlotSurface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPlotSurface.Legend = null;
            this.mPlotSurface.LegendZOrder = -1;
            this.mPlotSurface.Location = new System.Drawing.Point(0, 0);
            this.mPlotSurface.Name = "mPlotSurface";
            this.mPlotSurface.RightMenu = null;
            this.mPlotSurface.ShowCoordinates = true;
            this.mPlotSurface.Size = new System.Drawing.Size(150, 150);
            this.mPlotSurface.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            this.mPlotSurface.TabIndex = 0;
            this.mPlotSurface.Text = "plotSurface2D1";
            this.mPlotSurface.Title = "";
            this.mPlotSurface.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.mPlotSurface.XAxis1 = null;
            this.mPlotSurface.XAxis2 = null;
            this.mPlotSurface.YAxis1 = null;
            this.mPlotSurface.YAxis2 = null;
            // 
            // CltReferenceWaveformPlot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mPlotSurface);
            this.Name = "CLTReferenceWaveformPlot";
            this.ResumeLayout(false);
        }

        public enum eExtendGroupMethod
        {
            ExtendRight,
            ExtendLeft
        }
    }
}
