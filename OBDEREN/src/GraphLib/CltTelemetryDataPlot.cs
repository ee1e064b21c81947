/*
 * A WinForms user control that plots telemetry commands as NPlot line plots against time, either
 * live or while a recorded file is played back. Each PlotCommandInfo owns one LinePlot and pulls
 * its points from CltParameterDataManager in UpdateLinePlot. mInitializeGraph rebuilds the whole
 * surface and splits commands across a left and a right Y axis by parameter name. UpdateGraph
 * refreshes the data and, when asked, the time window and Y ranges. Mouse-wheel and drag
 * interactions set mUserInteracted and mSuspendDataUpdates, which hold off automatic rescaling
 * until an idle timer or a mouse-up runs doViewUpdate; in playback mode that also moves the
 * playhead to the view centre. Resizes are debounced through a 100 ms timer that rebuilds the
 * graph.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using NPlot;

using Skybound.VisualTips;
using Skybound.VisualTips.Rendering;
using Skybound;

using Linear.Common;
using Linear.Common.Utilities;
using Linear.Common.GUILib;

using PRINOMEX.Engine;
using PRINOMEX.PropertyStuff;

namespace GraphLib
{
	public class CltTelemetryDataPlot : UserControl
	{
		/// <summary>
		/// Used by SuspendDrawing and ResumeDrawing, which send message 11 to a control's window
		/// with wParam false and then true.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern Int32 SendMessage(IntPtr hWnd, Int32 wMsg, Boolean wParam, Int32 lParam);
		/// <summary>
		/// Counts size changes since the last debounced rebuild; _updateTimer_Tick resets it to 0.
		/// </summary>
		private int _sizeChangeCount = 0;
		#region Public-type Attributes

		private List<PlotCommandInfo> mPlotCommands;
		/// <summary>
		/// Debounce timer for resizes: OnSizeChanged restarts it, and its single tick after 100 ms
		/// of quiet rebuilds and redraws the graph.
		/// </summary>
		private System.Windows.Forms.Timer _updateTimer;

	    /// <summary>
	    /// Range 0..16 that mInitializeGraph and DefaultScales apply to both Y axes; MinPlotRange
	    /// is also derived from it when unset.
	    /// </summary>
	    private ScaleInfo mDefaultScale = new ScaleInfo(0, 16);
		/// <summary>
		/// Plain min/max pair; the constructor takes min first, then max.
		/// </summary>
		public class ScaleInfo
		{
			public double Max;
			public double Min;

			public ScaleInfo(double min, double max)
			{
				Max = max;
				Min = min;
			}
		}

		private Stopwatch _stopwatch = new Stopwatch();
		// if MinPlotRange hasn't been explicitly set then it's equal to 0.5% of the full-scale range, 
		// and if it has been explicitly set then use that number
		private double mMinPlotRange = -1;
		/// <summary>
		/// The getter hands out the shared instance, so edits to its Min and Max take effect at the
		/// next mInitializeGraph or DefaultScales call without going through the setter.
		/// </summary>
		public ScaleInfo DefaultScale
		{
			get { return mDefaultScale; }
			set { mDefaultScale = value; }
		}

		public double MinPlotRange
		{
			get
			{
				// -1 is the "unset" marker, so assigning -1 restores the derived value.
				if (mMinPlotRange == -1)
				{
					// With the default 0..16 scale this gives 16 * 0.005 = 0.08.
					return (mDefaultScale.Max - mDefaultScale.Min) * 0.005;
				}
				else
				{
					return mMinPlotRange;
				}
			}
			set
			{
				mMinPlotRange = value;
			}
		}

		bool mShowToolbar = false;
		/// <summary>
		/// The setter applies the change at once through mUpdateGui, which shows or hides
		/// toolStrip1.
		/// </summary>
		public bool ShowToolbar
		{
			get { return mShowToolbar; }
			set
			{
				mShowToolbar = value;
				mUpdateGui();
			}
		}

		/// <summary>
		/// mShowHelp builds the help window through this type's public parameterless constructor
		/// and casts it to Form, so any type stored here must meet both needs.
		/// </summary>
		Type mGraphHelpFormType = typeof(CltGraphHelp);

		/// <summary>
		/// Holds the open help window, or null; mHelpGraph_FormClosed clears it so the next request
		/// builds a new window.
		/// </summary>
		Form mGraphHelpForm = null;

		double mAutoRangePadPercentage = 0;

		/// <summary>
		/// Stays true until mInitializeGraph first runs; UpdateGraph uses it to build the surface
		/// on its first call.
		/// </summary>
		bool mFirstTime = true;
		/// <summary>
		/// 0 turns padding off; any other value is passed to IncreaseRange after each axis is
		/// autoscaled.
		/// </summary>
		public double AutoRangePadPercentage
		{
			get { return mAutoRangePadPercentage; }
			set { mAutoRangePadPercentage = value; }
		}

		/// <summary>
		/// The left axis as a LinearAxis. UpdateGraph restyles it and puts it back as YAxis1. It is
		/// re-read from the surface whenever the left axis is replaced, and those casts throw if
		/// the surface holds another axis type.
		/// </summary>
		NPlot.LinearAxis mYAxis;

		/// <summary>
		/// Returns the list itself, so callers add or remove entries directly and then call
		/// UpdatePlotMembership to rebuild axes, labels and legend.
		/// </summary>
		public List<PlotCommandInfo> PlotCommands
		{
			get { return mPlotCommands; }
		}

		string _title;
		public string Title
		{
			get { return _title; }
			// The stored title reaches the surface only when mInitializeGraph next runs; this
			// Refresh repaints with whatever title the surface already has.
			set
			{
				_title = value;
				mPlotSurface.Refresh();
			}
		}

		private string _overlayLabel = string.Empty;
		public string OverlayLabel
		{
			get { return _overlayLabel; }
			set
			{
				// Assigning the same value again does nothing; a real change triggers a full
				// rebuild, because a non-empty label wraps the surface title in brackets.
				if (_overlayLabel != value)
				{
					_overlayLabel = value;
				    UpdatePlotMembership();
				}
			}
		}

		#endregion Public-type Attributes

		#region Public-type methods

		public CltTelemetryDataPlot()
		{
			mPlotCommands = new List<PlotCommandInfo>();

			// Left disabled; only OnSizeChanged starts it.
			this._updateTimer = new System.Windows.Forms.Timer();
			this._updateTimer.Enabled = false;
			this._updateTimer.Interval = 100;
			this._updateTimer.Tick += new EventHandler(_updateTimer_Tick);

			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			// InitializeComponent creates mPlotSurface and toolStrip1, so mUpdateGui and the
			// handler hookups below must come after it.
			InitializeComponent();

			_setupTips();

			mUpdateGui();

			this.mPlotSurface.InteractionOccured += new NPlot.Windows.PlotSurface2D.InteractionHandler(mPlotSurface_InteractionOccured);
			this.mPlotSurface.InteractionComplete += new NPlot.Windows.PlotSurface2D.InteractionHandler(mPlotSurface_InteractionComplete);
			this.mPlotSurface.MouseUp += new MouseEventHandler(mPlotSurface_MouseUp);
			this.mPlotSurface.MouseWheel += new MouseEventHandler(mPlotSurface_MouseWheel);
		}

		/// <summary>
		/// Read only when mInitializeGraph runs: a legend is built for at most 20 commands and a
		/// control wider than 300 px. A resize reaches it through the rebuild in _updateTimer_Tick.
		/// </summary>
		protected bool ShowLegend { get { return mPlotCommands.Count <= 20 && this.Width > 300;} }

        /// <summary>
        /// Builds a new list on each read, in PlotCommands order.
        /// </summary>
        private List<LinePlot> mLinePlots
        {
            get
            {
                List<LinePlot> ret = new List<LinePlot>();
                foreach (PlotCommandInfo pci in this.PlotCommands)
                {
                    ret.Add(pci.LinePlotObj);
                }
                return ret;
            }
        }


		/// <summary>
		/// Pair every call with ResumeDrawing, which also forces the repaint that was held back.
		/// </summary>
		public static void SuspendDrawing(Control parent)
		{
			SendMessage(parent.Handle, 11, false, 0);
		}

		public static void ResumeDrawing(Control parent)
		{
            SendMessage(parent.Handle, 11, true, 0);
			parent.Refresh();
		}

        /// <summary>
        /// Fits each Y axis to the combined suggested range of the commands assigned to it, then
        /// pads it by AutoRangePadPercentage.
        /// </summary>
        public void AutoScale(NPlot.Windows.PlotSurface2D ps)
        {
            NPlot.PointD suggestedRange = mSuggestAutoscale(0);

            ps.YAxis1.WorldMin = suggestedRange.X;
            ps.YAxis1.WorldMax = suggestedRange.Y;

            if (this.mAutoRangePadPercentage != 0)
            {
                ps.YAxis1.IncreaseRange(this.mAutoRangePadPercentage);
            }

            // mYAxis always tracks the left axis, even when a right axis exists.
            this.mYAxis = (LinearAxis)ps.YAxis1;

            // The right axis exists only when mInitializeGraph found more than one parameter name.
            if (ps.YAxis2 != null)
            {
                suggestedRange = mSuggestAutoscale(1);

                ps.YAxis2.WorldMin = suggestedRange.X;
                ps.YAxis2.WorldMax = suggestedRange.Y;

                if (this.mAutoRangePadPercentage != 0)
                {
                    ps.YAxis2.IncreaseRange(this.mAutoRangePadPercentage);
                }

                this.mYAxis = (LinearAxis)ps.YAxis1;
            }
        }


        /// <summary>
        /// Refreshes data without moving the time window or the Y ranges.
        /// </summary>
        public void UpdateGraph()
        {
            UpdateGraph( false );
        }


        public void UpdateGraph( bool autosetScales )
        {
            // Set while a playback interaction is in progress, so incoming data cannot shift the
            // view under the mouse; doViewUpdate clears it.
            if (mSuspendDataUpdates)
            {
                return;
            }

            // A pending pan or zoom takes priority over automatic scaling. doViewUpdate clears
            // mUserInteracted before it calls UpdateGraph(true), so its rescale gets through.
            if (mUserInteracted)
            {
                autosetScales = false;
            }

			// With no commands there is nothing to update, and the "No active parameters" title
			// set by mInitializeGraph stays.
			if (mPlotCommands.Count == 0)
            {
				return;
            }

			// Fresh data goes into every line plot before any range is computed from it.
			foreach (PlotCommandInfo pci in this.PlotCommands)
			{
			    pci.UpdateLinePlot();
			}

			// The first call builds the surface, axes and legend.
			if ( this.mFirstTime ) mInitializeGraph();
            if (autosetScales)
            {
                // Gives the left axis one suggested from the first command's data, so the
                // LinearAxis cast below has an object to work on.
                if(mPlotSurface.YAxis1 == null)
                {
                    mPlotSurface.YAxis1 = mPlotCommands[0].LinePlotObj.SuggestYAxis();
                }

                double plotTime = Linear.Common.Utilities.Timer.Instance.TimeInSeconds;
	            if (AppPreferences.Instance.PlaybackTelemetryFromFile)
	            {
	                plotTime = ObjectFactory.GetInstance<ITelemetryPlaybackController>().PlayheadDeltaTimeInSeconds;
	                // The window is centred on the playhead: with 60 s of history and a playhead
	                // at 100 s it spans 70..130.
	                mPlotSurface.XAxis1.WorldMax = plotTime + AppPreferences.Instance.TelemetryHistoryInSeconds/2.0;
	                mPlotSurface.XAxis1.WorldMin = plotTime - AppPreferences.Instance.TelemetryHistoryInSeconds/2.0;
	                if (_verticalReferenceLine != null)
	                {
	                    _verticalReferenceLine.AbscissaValue = plotTime;
	                }
	            }
	            else
	            {
                // Live: the window ends at the current timer time; with 60 s of history at time
                // 500 it spans 440..500.
                mPlotSurface.XAxis1.WorldMax = plotTime;
                mPlotSurface.XAxis1.WorldMin = plotTime - AppPreferences.Instance.TelemetryHistoryInSeconds;
	            }

                if (AppPreferences.Instance.PlaybackTelemetryFromFile)
                {
                    mPlotSurface.XAxis1.WorldMax = plotTime + AppPreferences.Instance.TelemetryHistoryInSeconds / 2;
                    mPlotSurface.XAxis1.WorldMin = plotTime - AppPreferences.Instance.TelemetryHistoryInSeconds / 2;
                }

                mYAxis = (LinearAxis)mPlotSurface.YAxis1;
            }
            // Restyled on every call, because mInitializeGraph and the branch above can put new
            // axis objects on the surface.
            mYAxis.AxisColor = System.Drawing.Color.Silver;
            mYAxis.LabelColor = System.Drawing.Color.Silver;
            mYAxis.TickTextColor = System.Drawing.Color.Silver;

            if (mPlotSurface.YAxis2 != null)
            {
                mPlotSurface.YAxis2.AxisColor = System.Drawing.Color.Silver;
                mPlotSurface.YAxis2.TickTextColor = System.Drawing.Color.Silver;
            }
			
            // Clear the surface so the grid gets updated.
            // Otherwise, the grid is preserved even though the X-scale changed.
			if ( this.mFirstTime )
			{
				this.mPlotSurface.Clear();
			}

            // Puts the restyled axis back as the left axis.
            this.mPlotSurface.YAxis1 = this.mYAxis;

            if (autosetScales)
            {
                // AutoScale fits both axes to their data; the checks below then widen any axis
                // still narrower than MinPlotRange.
                AutoScale(this.mPlotSurface);

                // if this range is really small, increase it to MinPlotRange so the data doesn't look like an edge-detection graph
				if (mPlotSurface.YAxis1.WorldLength < this.MinPlotRange)
				{
					// The factor is the ratio of the minimum to the current length, halved: with
					// the default 0.08 minimum, a 0.02-wide axis gets (0.08 / 0.02) / 2 = 2.
					mPlotSurface.YAxis1.IncreaseRange((this.MinPlotRange / this.mPlotSurface.YAxis1.WorldLength) / 2);
				}

                if (mPlotSurface.YAxis2 != null)
                {
                    if (mPlotSurface.YAxis2.WorldLength < this.MinPlotRange)
                    {
                        mPlotSurface.YAxis2.IncreaseRange((this.MinPlotRange / this.mPlotSurface.YAxis2.WorldLength) / 2);
                    }
                }
            }
            this.mPlotSurface.Refresh();
		}

        /// <summary>
        /// Full rebuild through mInitializeGraph; call it after changing PlotCommands or anything
        /// that affects axis assignment or labels.
        /// </summary>
        public void UpdatePlotMembership()
        {
            mInitializeGraph();
        }


        /// <summary>
        /// Returns the view to its defaults with redraw held off. In playback mode the controller's
        /// FitAll runs first; then the graph is rebuilt, default scales are applied and the toolbar
        /// state is refreshed.
        /// </summary>
        public void ResetPlotView()
        {
            SuspendDrawing(this.mPlotSurface);

            if (AppPreferences.Instance.PlaybackTelemetryFromFile)
            {
                Rectangle plotRect = this.RectangleToScreen(mPlotSurface.Inner.PlotAreaBoundingBoxCache);
                var pt = new Point((int)((plotRect.Left + plotRect.Right) / 2.0), this.Bounds.Bottom);

                var center = this.getDeltaTimeAtScreenPoint(pt);

                ObjectFactory.GetInstance<ITelemetryPlaybackController>().FitAll();
            }

            this.mInitializeGraph();
            this.DefaultScales();

            this.mUpdateGui();
			ResumeDrawing( this.mPlotSurface );
        }

        public void ShowHelp()
        {
            this.mShowHelp();
        }

		/// <summary>
		/// When showTip is true, the shared _plotTip gets the text, images and footer and is shown
		/// over the parent control; when false, PopupTip is called with a null tip for the parent.
		/// </summary>
		public void SetPlotTip(bool showTip, string msgVerbose, Image image, Image footerImage, string footerText)
		{
			if (!showTip)
			{
				PopupTip(Parent, null);
				return;
			}
            _plotTip.Text = msgVerbose;
		    _plotTip.Image = image;
            _plotTip.FooterImage = footerImage;
			_plotTip.FooterText = footerText;
			PopupTip(Parent, _plotTip);
		}

		/// <summary>
		/// Drives the tip provider by hand (its display mode is Manual): it detaches any tip from
		/// the control, attaches the new one when its text is non-empty, hides a tip already
		/// showing, then shows it and restarts the 20 s pop timer.
		/// </summary>
		public void PopupTip(Control c, VisualTip tip)
		{
			// The first call with a control runs this one-time block, which also starts the pop
			// timer.
			if (firstTime && c != null)
			{
				firstTime = false;
				_visualTipProvider.SetVisualTip(c, null);
				if (tip != null && tip.Text != string.Empty)
				{
					_visualTipProvider.SetVisualTip(c, tip);
				}
				_tipPopTimer.Stop();
				_tipPopTimer.Start();
			}
			try
			{
				if (c == null)
				{
					_visualTipProvider.SetVisualTip(c, null);
				}
				else
				{
					_visualTipProvider.SetVisualTip(c, null);
					
					if (tip.Text != string.Empty)
					{
                        _visualTipProvider.SetVisualTip(c, tip);
					}
					if (tip != null)
					{
						if (_visualTipProvider.IsTipDisplayed)
						{
							_visualTipProvider.HideTip();
						}

						_visualTipProvider.ShowAlways = false;
                        // The tip closes on a mouse press or loss of focus, and otherwise when
                        // _tipPopTimer ticks.
                        _visualTipProvider.ShowTip(c, VisualTipDisplayOptions.HideOnMouseDown | VisualTipDisplayOptions.HideOnLostFocus);
						_tipPopTimer.Stop();
						_tipPopTimer.Start();
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Shows msgVerbose as the tip text and remedy as its footer, with no images.
		/// </summary>
		public void SetWarningText(bool warning, String msgVerbose, String remedy)
		{
			SetPlotTip( true, msgVerbose, null, null, remedy );
			return;
		}

		/// <summary>
		/// Goes through SetPlotTip with showTip false.
		/// </summary>
		public void ClearWarningText()
		{
			SetPlotTip( false, String.Empty, null, null, null );
		}

		#endregion Public-type methods

		#region Internal-type methods

		/// <summary>
		/// The ResizeEnd hookup happens only if the control already sits in a Form when it loads.
		/// The starting mouse mode is horizontal drag only.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (this.TopLevelControl is Form)
			{
				((Form)this.TopLevelControl).ResizeEnd += new System.EventHandler(UserControl1_ResizeEnd);
			}

			mSetMouseDragMode(false, false, true, false);
		}


		/// <summary>
		/// Turning the timer off and on restarts its 100 ms countdown: resizes 50 ms apart keep
		/// pushing the tick back, so the graph is rebuilt once, 100 ms after the last resize.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			this._updateTimer.Enabled = false;
			this._updateTimer.Enabled = true;
			this._sizeChangeCount++;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Acts only when the key code equals Keys.Control; OnPreviewKeyDown marks that key as
			// an input key so this handler receives it.
			if (e.KeyCode == Keys.Control)
			{
				this.mVScrollToolstripItem.Checked = false;
				e.Handled = true;
			}
			else
			{
				base.OnKeyDown(e);
			}
		}

		/// <summary>
		/// Marking the key as input keeps it from being consumed as a navigation key before
		/// OnKeyDown and OnKeyUp see it.
		/// </summary>
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			base.OnPreviewKeyDown(e);
			if (e.KeyCode == Keys.Control)
			{
				e.IsInputKey = true;
			}
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Control)
			{
				this.mVScrollToolstripItem.Checked = true;
				e.Handled = true;
			}
			else
			{
				base.OnKeyUp(e);
			}
		}

		/// <summary>
		/// Resets each Y axis to DefaultScale and widens it to the data only when the data falls
		/// outside that range. Example: with default 0..16 and data suggesting -2..10, the min
		/// check triggers and the axis becomes the autoscaled -2..10 (plus padding) rather than
		/// -2..16.
		/// </summary>
		internal void DefaultScales()
		{
			if ( this.mPlotSurface.YAxis1 != null )
			{
                this.mPlotSurface.YAxis1.WorldMax = mDefaultScale.Max;
                this.mPlotSurface.YAxis1.WorldMin = mDefaultScale.Min;
				NPlot.PointD suggestedRange = mSuggestAutoscale(0);
				double suggestedMin = suggestedRange.X;
				double suggestedMax = suggestedRange.Y;
	            if (suggestedMax > this.mPlotSurface.YAxis1.WorldMax ||
	                suggestedMin < this.mPlotSurface.YAxis1.WorldMin)
	            {
	                // AutoScale also rewrites the right axis; the block below resets that axis to
	                // the default and repeats the check for it.
	                this.AutoScale(this.mPlotSurface);

	                // Math.Min and Math.Max keep the result at least as wide as the data after
	                // padding.
	                this.mPlotSurface.YAxis1.WorldMin = Math.Min(this.mPlotSurface.YAxis1.WorldMin,
						suggestedMin);
	                this.mPlotSurface.YAxis1.WorldMax = Math.Max(this.mPlotSurface.YAxis1.WorldMax,
						suggestedMax);
	            }
				this.mYAxis = (LinearAxis)this.mPlotSurface.YAxis1;
				this.mPlotSurface.Refresh();
			}

			if ( this.mPlotSurface.YAxis2 != null )
			{
                this.mPlotSurface.YAxis2.WorldMax = mDefaultScale.Max;
                this.mPlotSurface.YAxis2.WorldMin = mDefaultScale.Min;
				NPlot.PointD suggestedRange = mSuggestAutoscale(1);
				double suggestedMin = suggestedRange.X;
				double suggestedMax = suggestedRange.Y;

	            // Unlike the left branch, this one does not call AutoScale, which would overwrite
	            // the left axis too; it applies the suggested range and the padding directly.
	            if (suggestedMax > this.mPlotSurface.YAxis2.WorldMax ||
	                suggestedMin < this.mPlotSurface.YAxis2.WorldMin)
	            {
	                this.mPlotSurface.YAxis2.WorldMin = suggestedMin;
	                this.mPlotSurface.YAxis2.WorldMax = suggestedMax;
	                if (this.mAutoRangePadPercentage != 0)
	                {
	                    this.mPlotSurface.YAxis2.IncreaseRange(this.mAutoRangePadPercentage);
	                }

	                this.mPlotSurface.YAxis2.WorldMin = Math.Min(this.mPlotSurface.YAxis2.WorldMin,
	                    suggestedMin);
	                this.mPlotSurface.YAxis2.WorldMax = Math.Max(this.mPlotSurface.YAxis2.WorldMax,
	                    suggestedMax);
	            }
				this.mPlotSurface.Refresh();
			}
		}

		#endregion Internal-type methods

		#region Ack-type methods

		/// <summary>
		/// Stops the timer first so the rebuild runs once per burst of resizes.
		/// </summary>
		private void _updateTimer_Tick(object sender, EventArgs e)
		{
			this._updateTimer.Enabled = false;
			if (this.mPlotSurface.IsDisposed) return; // a resize while the window closes leaves a tick for a disposed plot
			// The rebuild and refresh run with redraw held off, so intermediate states are not
			// painted.
			SuspendDrawing(this.mPlotSurface);
			mInitializeGraph();
			UpdateGraph();
			ResumeDrawing(this.mPlotSurface);
			_sizeChangeCount = 0;
		}

		#endregion Ack-type methods

		private void UserControl1_ResizeEnd(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Syncs the toolbar with the control's state; the two drag-mode buttons are always checked
		/// opposite to each other, based on mMouseDragZooms.
		/// </summary>
		private void mUpdateGui()
		{
			this.toolStrip1.Visible = this.mShowToolbar;

            // if we show the toolbar, configure it now...
            if (this.mShowToolbar)
            {
                this.mVScrollToolstripItem.Checked = !this.mMouseDragZooms;
                this.mMouseDragZoomsTooltipItem.Checked = this.mMouseDragZooms;
            }
		}

		/// <summary>
		/// Detaches the handler and forgets the window, so mShowHelp builds a fresh one next time.
		/// </summary>
		private void mHelpGraph_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.mGraphHelpForm.FormClosed -= new FormClosedEventHandler(mHelpGraph_FormClosed);
			this.mGraphHelpForm = null;
		}

	    /// <summary>
	    /// Returns X = lowest WorldMin and Y = highest WorldMax over the axes suggested by the
	    /// commands on the requested axis (0 = left, anything else = right). Example: left commands
	    /// suggesting -1..5 and 2..9 give -1..9. With no command on that axis the result stays X =
	    /// double.MaxValue, Y = double.MinValue.
	    /// </summary>
	    private NPlot.PointD mSuggestAutoscale(int axisNum)
		{
		// Keeps track of max/min across all plot commands on the requested axis.
			NPlot.PointD range = new NPlot.PointD();
			double min = double.MaxValue;
			double max = double.MinValue;
			foreach (PlotCommandInfo pci in this.PlotCommands)
			{
				if (pci.YAxis == (axisNum==0?PlotSurface2D.YAxisPosition.Left:PlotSurface2D.YAxisPosition.Right))
				{
				    NPlot.Axis a = pci.LinePlotObj.SuggestYAxis();
					min = Math.Min(min, a.WorldMin);
					max = Math.Max(max, a.WorldMax);
				}
			}

			range.X = min;
			range.Y = max;
			return range;
		}

		// Completely reinitializes graph. Called when things are going to be redrawn.
		private void mInitializeGraph()
		{
            // Grid pens are disposed before Clear drops the grid, because a new Grid with new pens
            // is added below on every rebuild.
            foreach (IDrawable id in this.mPlotSurface.Drawables)
            {
                if (id is Grid)
                {
                    Grid g = id as Grid;
                    if (g.MajorGridPen != null)
                    {
                        g.MajorGridPen.Dispose();
                        g.MajorGridPen = null;
                    }
                    if (g.MinorGridPen != null)
                    {
                        g.MinorGridPen.Dispose();
                        g.MinorGridPen = null;
                    }
                }
            }
            this.mPlotSurface.Clear();

			// Commands are grouped by ParameterName; each group later shares one Y axis side.
			var visibleCommands = new Dictionary<string, List<PlotCommandInfo>>();

		    foreach (PlotCommandInfo pci in this.PlotCommands)
            {
		        pci.UpdateLinePlot();

                if (!visibleCommands.ContainsKey(pci.Command.ParameterName))
                {
                    visibleCommands.Add(pci.Command.ParameterName, new List<PlotCommandInfo>());
                }
                visibleCommands[pci.Command.ParameterName].Add(pci);
		    }

            List<string> paramKeys = new List<string>(visibleCommands.Keys);
			// More than one parameter name means two Y axes.
			bool hetero = visibleCommands.Count > 1;
			if (hetero)
			{
                this.mPlotSurface.YAxis2 = visibleCommands[paramKeys[1]][0].LinePlotObj.SuggestYAxis();
			    int i = 0;
			    foreach (string s in visibleCommands.Keys)
			    {
			        // Groups alternate sides by their position among the keys: parameters A, B and
			        // C go left, right, left.
			        int axissel = i%2;
                    foreach (PlotCommandInfo pci in visibleCommands[s])
			        {
                        pci.YAxis = axissel == 0 ? PlotSurface2D.YAxisPosition.Left : PlotSurface2D.YAxisPosition.Right;
			        }
			        i++;
			    }
			}
			else
			{
                // With a single parameter, every command goes on the left and the right axis is
                // removed.
                this.mPlotSurface.YAxis2 = null;
                foreach (PlotCommandInfo pci in this.PlotCommands)
                {
                    pci.YAxis = PlotSurface2D.YAxisPosition.Left;
                }
			}
            
			// An empty command list still gets a blank left axis, so the styling and scale code
			// below always has one.
			if ( this.mPlotCommands.Count == 0 ) this.mPlotSurface.YAxis1 = new LinearAxis();
			else if (hetero)
			{
                // Each axis is suggested from the first command of the first and second parameter
                // groups, then overwritten with DefaultScale below.
                this.mPlotSurface.YAxis1 = visibleCommands[paramKeys[0]][0].LinePlotObj.SuggestYAxis();
                this.mPlotSurface.YAxis2 = visibleCommands[paramKeys[1]][0].LinePlotObj.SuggestYAxis();
			}
			else
			{
                this.mPlotSurface.YAxis1 = this.mPlotCommands[0].LinePlotObj.SuggestYAxis();
			}
            this.mPlotSurface.YAxis1.AxisColor = System.Drawing.Color.Silver;
			this.mPlotSurface.YAxis1.LabelColor = System.Drawing.Color.Silver;
			this.mPlotSurface.YAxis1.TickTextColor = System.Drawing.Color.Silver;
			this.mPlotSurface.YAxis1.WorldMax = mDefaultScale.Max;
			this.mPlotSurface.YAxis1.WorldMin = mDefaultScale.Min;
			if (this.mPlotSurface.YAxis2 != null)
			{
                this.mPlotSurface.YAxis2.AxisColor = System.Drawing.Color.Silver;
                this.mPlotSurface.YAxis2.LabelColor = System.Drawing.Color.Silver;
                this.mPlotSurface.YAxis2.TickTextColor = System.Drawing.Color.Silver;
                this.mPlotSurface.YAxis2.WorldMax = mDefaultScale.Max;
                this.mPlotSurface.YAxis2.WorldMin = mDefaultScale.Min;
			}
			this.mYAxis = (LinearAxis)this.mPlotSurface.YAxis1;

			this.mFirstTime = false;

			// Initializing plot surface
			this.mPlotSurface.Clear();

			// Only vertical fine gridlines are drawn, in the same grey at alpha 120 for major
			// lines and 60 for minor lines.
			Grid g1 = new Grid();
			g1.HorizontalGridType = Grid.GridType.None;
			g1.VerticalGridType = Grid.GridType.Fine;
			g1.MajorGridPen = new Pen(new SolidBrush(Color.FromArgb(120, Color.FromArgb(180, 180, 180))));
			g1.MinorGridPen = new Pen(new SolidBrush(Color.FromArgb(60, Color.FromArgb(180, 180, 180))));
			mPlotSurface.Add(g1);

			this.mPlotSurface.PlotBackBrush = Linear.Common.GUILib.Brushes.DefaultGradientBrush;
			this.mPlotSurface.BackColor = System.Drawing.Color.Navy;
            this.mPlotSurface.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

		    // The reference line is created once at x = 0 and re-added after each Clear; the
		    // playback code moves it to the playhead or view centre.
		    if (_verticalReferenceLine == null)
		    {
		        _verticalReferenceLine = new VerticalLine(0, Color.Silver);
		    }
		    this.mPlotSurface.Add(_verticalReferenceLine);

			LinearAxis asixx = (LinearAxis)this.mPlotSurface.XAxis1;
			asixx.AxisColor = Color.Silver;
			asixx.TickTextColor = Color.Silver;

			// True when any command's ParameterName differs from the first one's; each line plot
			// then uses the longer label that includes the parameter name.
			bool heteroLabels = false;
			if (this.PlotCommands.Count > 0)
			{
				PlotCommandInfo pci1 = this.PlotCommands[0];
				foreach (PlotCommandInfo pci in this.PlotCommands)
				{
					if (pci.Command.ParameterName != pci1.Command.ParameterName)
					{
						heteroLabels = true;
					}
				}
			}
			foreach (PlotCommandInfo pci in this.PlotCommands)
			{
				// InitializeLinePlot gives each plot a fresh pen, and the plot is added on the
				// side chosen above.
				pci.InitializeLinePlot(heteroLabels);
				this.mPlotSurface.Add(pci.LinePlotObj, PlotSurface2D.XAxisPosition.Bottom, pci.YAxis);
			}

            if (this.PlotCommands.Count == 0)
            {
                this.mPlotSurface.Title = "No active parameters/commands.";
                this.mPlotSurface.TitleColor = System.Drawing.Color.Silver;
            }
            else
            {
                this.mPlotSurface.Title = this._title;
                this.mPlotSurface.TitleColor = System.Drawing.Color.Silver;
            }

		    // A non-empty overlay label is shown only by wrapping the title in brackets.
		    if (!string.IsNullOrEmpty(this._overlayLabel))
		    {
		        this.mPlotSurface.Title = string.Format("[{0}]", this.mPlotSurface.Title);
		    }

			// Runs after the plots are added, because it reads their suggested ranges.
			this.DefaultScales();

			this.mUpdateGui();

			if (this.ShowLegend)
			{
				this.mPlotSurface.Legend = new NPlot.Legend();
				this.mPlotSurface.Legend.NeverShiftAxes = false;
				this.mPlotSurface.Legend.AutoScaleText = true;
				this.mPlotSurface.Legend.BackgroundColor = Linear.Common.GUILib.Brushes.TelemetryDataPlotBackColor;
				this.mPlotSurface.Legend.HorizontalEdgePlacement = Legend.Placement.Inside;
				this.mPlotSurface.Legend.VerticalEdgePlacement = Legend.Placement.Outside;
				this.mPlotSurface.Legend.AttachTo(PlotSurface2D.XAxisPosition.Top, PlotSurface2D.YAxisPosition.Left);
				this.mPlotSurface.Legend.XOffset = -15;
				this.mPlotSurface.Legend.YOffset = -15;
				this.mPlotSurface.Legend.BorderStyle = LegendBase.BorderType.Line;
				this.mPlotSurface.Legend.BorderColor = Color.DarkGray;
				this.mPlotSurface.Legend.TextColor = Color.LightGray;
				this.mPlotSurface.Legend.NeverShiftAxes = false;
				this.mPlotSurface.Legend.NumberItemsHorizontally = 1;
				this.mPlotSurface.Refresh();
			}

			// Rebuilds reset the mouse mode to horizontal drag only and drop any pending
			// interaction state.
			this.mSetMouseDragMode(false, false, true, false);

            this.mUserInteracted = false;
		}

	    /// <summary>
	    /// Zooms the time axis around its centre and marks the view as changed by the user, so
	    /// automatic scaling stays off until the deferred update.
	    /// </summary>
	    private void mPlotSurface_MouseWheel(object sender, MouseEventArgs e)
	    {
            this.mUserInteracted = true;
            this.mUserZoomed = true;

            var xMax = this.mPlotSurface.XAxis1.WorldMax;
            var xMin = this.mPlotSurface.XAxis1.WorldMin;
            var center = (xMin + xMax) / 2;

            var currentTimeSpan = xMax - xMin;

            var newTimeSpan = currentTimeSpan;
            // A wheel-down (negative delta) widens the window by 5 % and a wheel-up narrows it by
            // 8 %: a 100 s window becomes 105 s or 92 s.
            if (e.Delta < 0)
            {
                newTimeSpan = currentTimeSpan * 1.05;
            }
            else
            {
                newTimeSpan = currentTimeSpan * 0.92;
            }

            // The window is kept between 2 s and 4000 s.
            if (newTimeSpan < 2) newTimeSpan = 2;
            if (newTimeSpan > 4000) newTimeSpan = 4000;

            var newMin = center - newTimeSpan/2;
            var newMax = center + newTimeSpan/2;

            this.mPlotSurface.XAxis1.WorldMin = newMin;
            this.mPlotSurface.XAxis1.WorldMax = newMax;

			this.mPlotSurface.Invalidate();

            // The expensive update runs only once the wheel has been idle for 150 ms.
            this.deferInteractiveGraphUpdate();
	    }

        /// <summary>
        /// Creates the 150 ms idle timer on first use; turning it off and on restarts the countdown
        /// with each call.
        /// </summary>
        private void deferInteractiveGraphUpdate()
        {
            if (this._interactionsIdleTimer == null)
            {
                this._interactionsIdleTimer = new System.Windows.Forms.Timer();
                this._interactionsIdleTimer.Interval = 150;
                this._interactionsIdleTimer.Tick += new System.EventHandler(this._interactionsIdleTimer_Tick);
            }
            this._interactionsIdleTimer.Enabled = false;

            this._interactionsIdleTimer.Enabled = true;
        }

        /// <summary>
        /// Sets mUserInteracted again because doViewUpdate acts only when it is set.
        /// </summary>
        private void _interactionsIdleTimer_Tick(object sender, EventArgs e)
        {
            this._interactionsIdleTimer.Enabled = false;
            this.mUserInteracted = true;
            doViewUpdate();
            
        }

        void mPlotSurface_MouseUp(object sender, MouseEventArgs e)
        {
            doViewUpdate();
        }

        /// <summary>
        /// Applies a finished pan or zoom. In playback mode the playhead moves to the time at the
        /// plot's horizontal centre, a zoom is saved as the new history length, and playback
        /// resumes if it was playing. In live mode the graph is rescaled.
        /// </summary>
        private void doViewUpdate()
        {
            if (this.mUserInteracted)
            {
                if (AppPreferences.Instance.PlaybackTelemetryFromFile)
                {
                    // The point is the centre of the plot area horizontally, at the bottom of the
                    // control, in screen coordinates.
                    Rectangle plotRect = this.RectangleToScreen(mPlotSurface.Inner.PlotAreaBoundingBoxCache);
                    var pt = new Point((int)((plotRect.Left + plotRect.Right) / 2.0), this.Bounds.Bottom);

                    var center = this.getDeltaTimeAtScreenPoint(pt);

                    var pbc = ObjectFactory.GetInstance<ITelemetryPlaybackController>();

                    var timespan = this.mPlotSurface.XAxis1.WorldLength;
                    if (this.mUserZoomed)
                    {
                        // The cast to uint drops the fraction: a 63.7 s window is stored as 63.
                        AppPreferences.Instance.TelemetryHistoryInSeconds = (uint)timespan;
                        this.mUserZoomed = false;
                    }

                    pbc.SetPlayheadTimeInSeconds(center);
                    this.mUserInteracted = false;

                    // resume playback
                    if (mWasPlayingBeforeInteraction && !mLastInteractionWasHorizontalDrag)
                    {
                        ObjectFactory.GetInstance<ITelemetryPlaybackController>().Play(true);
                    }
                    this.mSuspendDataUpdates = false;

                }
                else
                {
                    // Clearing the flag first lets UpdateGraph(true) autoscale instead of ignoring
                    // the request.
                    this.mUserInteracted = false;
                    this.UpdateGraph(true);
                }
            }
        }


        void mPlotSurface_InteractionComplete(object sender)
        {
        }

		/// <summary>
		/// Called while the user drags. On the first call of a burst it records whether playback
		/// was running. In playback mode it pauses the controller and moves the reference line to
		/// the view centre; in live mode it clears the flags at once, so data keeps flowing.
		/// </summary>
		void mPlotSurface_InteractionOccured(object sender)
		{
            if (!this.mUserInteracted)
            {
                var pbc = ObjectFactory.GetInstance<ITelemetryPlaybackController>();
                mWasPlayingBeforeInteraction = pbc.Playing;
            }

            this.mSuspendDataUpdates = true;
            this.mUserInteracted = true;

			if (AppPreferences.Instance.PlaybackTelemetryFromFile)
            {
                Rectangle plotRect = this.RectangleToScreen(mPlotSurface.Inner.PlotAreaBoundingBoxCache);
                var pt = new Point((int) ((plotRect.Left + plotRect.Right)/2.0), this.Bounds.Bottom);
                var center = this.getDeltaTimeAtScreenPoint(pt);

                this._verticalReferenceLine.AbscissaValue = center;
                this.mPlotSurface.Invalidate();

                var pbc = ObjectFactory.GetInstance<ITelemetryPlaybackController>();
                pbc.Pause();

            }
            else
            {
                this.mUserInteracted = false;
                this.mSuspendDataUpdates = false;
            }

		    // The sender is the active interaction; doViewUpdate uses this flag to decide whether
		    // to resume playback.
		    this.mLastInteractionWasHorizontalDrag = sender is NPlot.Windows.PlotSurface2D.Interactions.HorizontalDrag;
		}

		/// <summary>
		/// A negative amount narrows the left axis; only the left axis is touched.
		/// </summary>
		private void mZoomInToolstripButton_Click(object sender, EventArgs e)
		{
			if (mPlotSurface != null && mPlotSurface.YAxis1 != null)
			{
				mPlotSurface.YAxis1.IncreaseRange(-0.25);
			}
		}

		/// <summary>
		/// Widens the left axis; the right axis is unchanged.
		/// </summary>
		private void mZoomOutToolstripButton_Click(object sender, EventArgs e)
		{
			if (mPlotSurface != null && mPlotSurface.YAxis1 != null)
			{
				mPlotSurface.YAxis1.IncreaseRange(0.5);
			}
		}

        #region Private-type methods only

        #region Ack-type methods only

        private void mResetGraphToolstripButton_Click(object sender, EventArgs e)
        {
   		    this.ResetPlotView();
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

		private void mVScrollToolstripItem_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void mPlotSurface_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void mPlotSurface_KeyUp(object sender, KeyEventArgs e)
		{
		}

		private void mPlotSurface_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			this.mUpdateGui();
		}

		private void mVScrollToolstripItem_Click(object sender, EventArgs e)
		{
			this.mUpdateGui();
		}

		#endregion Ack-type methods

		/// <summary>
		/// Adds or removes each of the four interactions to match its flag. The cursor is SizeWE
		/// when dragX is set; otherwise SizeNS for dragY and Default when neither is set, and it is
		/// left unchanged when only zoomX is set.
		/// </summary>
		private void mSetMouseDragMode(bool zoomX, bool zoomY, bool dragX, bool dragY)
		{
			if (zoomX)
			{
				this.mPlotSurface.AddInteraction(this.mHorizontalRangeSelection);
			}
			else
			{
				this.mPlotSurface.RemoveInteraction(this.mHorizontalRangeSelection);
			}
			if (zoomY)
			{
				this.mPlotSurface.AddInteraction(this.mVerticalRangeSelection);
			}
			else
			{
				this.mPlotSurface.RemoveInteraction(this.mVerticalRangeSelection);
			}
			if (dragX)
			{
				this.mPlotSurface.AddInteraction(this.mHorizontalWaveformDrag);
			}
			else
			{
				this.mPlotSurface.RemoveInteraction(this.mHorizontalWaveformDrag);
			}
			if (dragY)
			{
				this.mPlotSurface.AddInteraction(this.mVerticalWaveformDragInteraction);
			}
			else
			{
				this.mPlotSurface.RemoveInteraction(this.mVerticalWaveformDragInteraction);
			}

			if ( dragX )
			{
			    this.mPlotSurface.Cursor = System.Windows.Forms.Cursors.SizeWE;
			}
			else if (!zoomX)
			{
			    if ( dragY )
			    {
			        this.mPlotSurface.Cursor = System.Windows.Forms.Cursors.SizeNS;
			    }
			    else
			    {
			        this.mPlotSurface.Cursor = System.Windows.Forms.Cursors.Default;
			    }
			}
		}

		/// <summary>
		/// mPlotSurface fills the control, so its mouse events are raised again as the control's
		/// own events for outside listeners.
		/// </summary>
		private void mPlotSurface_Click(object sender, EventArgs e)
		{
			this.OnClick(e);
		}


		private void mPlotSurface_MouseHover(object sender, EventArgs e)
		{
			this.OnMouseHover(e);
		}

		private void mPlotSurface_MouseMove(object sender, MouseEventArgs e)
		{
			this.OnMouseMove(e);
		}

		private void mHelpToolStripButton_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void mHelpToolStripButton_Click(object sender, EventArgs e)
		{
		    this.mShowHelp();
		}

		/// <summary>
		/// Builds the help window on first use through reflection, or shows the existing one;
		/// nothing happens in design mode.
		/// </summary>
		private void mShowHelp()
		{
			if ( this.mGraphHelpForm == null
				&& !this.DesignMode )
			{
				object[] args = new object[] { };
				this.mGraphHelpForm
					= (Form)this.mGraphHelpFormType.GetConstructor(Type.EmptyTypes).Invoke(args);
				this.mGraphHelpForm.FormClosed += new FormClosedEventHandler(mHelpGraph_FormClosed);
				this.mGraphHelpForm.Show(this);
				return;
			}

			if ( !this.DesignMode )
			{
				this.mGraphHelpForm.Show(this);
			}
		}

        /// <summary>
        /// Maps a screen point to an X-axis value by treating the plot area's bottom edge, in
        /// screen coordinates, as the axis span. With the axis at 70..130, a point at the
        /// horizontal middle gives 100.
        /// </summary>
        private double getDeltaTimeAtScreenPoint(Point pt)
        {
            Rectangle plotRect = this.RectangleToScreen(mPlotSurface.Inner.PlotAreaBoundingBoxCache);
            return this.mPlotSurface.XAxis1.PhysicalToWorld(
                pt,
                new PointF(plotRect.Left, plotRect.Bottom),
                new PointF(plotRect.Right, plotRect.Bottom),
                true);
		}

		private void mPlotSurface_DoubleClick(object sender, EventArgs e)
		{
			this.OnDoubleClick(e);

			// In playback mode a double-click moves the playhead to the time under the cursor and
			// recentres the graph on it.
			if (AppPreferences.Instance.PlaybackTelemetryFromFile)
			{
				var pt = System.Windows.Forms.Cursor.Position;
				var newPlayheadTime = this.getDeltaTimeAtScreenPoint(pt);
				ObjectFactory.GetInstance<ITelemetryPlaybackController>().SetPlayheadTimeInSeconds(newPlayheadTime);
				this.UpdateGraph(true);
			}
		}

		#region Private-use Attributes

		/// <summary>
		/// The interaction objects are created once and added to or removed from the surface by
		/// mSetMouseDragMode.
		/// </summary>
		private NPlot.Windows.PlotSurface2D.Interactions.RubberBandSelection mVerticalRangeSelection = new NPlot.Windows.PlotSurface2D.Interactions.RubberBandSelection();
		private NPlot.Windows.PlotSurface2D.Interactions.HorizontalRangeSelection mHorizontalRangeSelection = new NPlot.Windows.PlotSurface2D.Interactions.HorizontalRangeSelection();
		private NPlot.Windows.PlotSurface2D.Interactions.VerticalDrag mVerticalWaveformDragInteraction = new NPlot.Windows.PlotSurface2D.Interactions.VerticalDrag();
        private NPlot.Windows.PlotSurface2D.Interactions.AxisDrag mAxisDragInteraction = new NPlot.Windows.PlotSurface2D.Interactions.AxisDrag(true);
		private NPlot.Windows.PlotSurface2D.Interactions.HorizontalDrag mHorizontalWaveformDrag = new NPlot.Windows.PlotSurface2D.Interactions.HorizontalDrag();
		/// <summary>
		/// Created on first use by deferInteractiveGraphUpdate.
		/// </summary>
		private System.Windows.Forms.Timer _interactionsIdleTimer;
		/// <summary>
		/// Set by wheel and drag interactions; while set, UpdateGraph skips autoscaling. Cleared by
		/// doViewUpdate and mInitializeGraph.
		/// </summary>
		private bool mUserInteracted;
		/// <summary>
		/// While set, UpdateGraph returns at once; set on a playback interaction and cleared in
		/// doViewUpdate.
		/// </summary>
		private bool mSuspendDataUpdates;
		private bool mMouseDragZooms = true;
		/// <summary>
		/// Set by the wheel so that doViewUpdate stores the new window length as the history
		/// setting.
		/// </summary>
		private bool mUserZoomed;
		private bool mWasPlayingBeforeInteraction;
		private bool mLastInteractionWasHorizontalDrag;
		/// <summary>
		/// Shared across rebuilds and re-added after each Clear.
		/// </summary>
		private NPlot.VerticalLine _verticalReferenceLine;

        // tooltips
		private VisualTipProvider _visualTipProvider = new VisualTipProvider();
		/// <summary>
		/// Hides a shown tip 20 s after PopupTip last started it.
		/// </summary>
		private System.Windows.Forms.Timer _tipPopTimer = new System.Windows.Forms.Timer();
	    /// <summary>
	    /// Makes the one-time block in PopupTip run only on its first call with a control.
	    /// </summary>
	    private bool firstTime = true;
		/// <summary>
		/// The single tip reused by SetPlotTip for every message.
		/// </summary>
		private VisualTip _plotTip = new VisualTip();

		#endregion Private-use Attributes

		#region Private-type methods only


		/// <summary>
		/// Sets up the 20 s pop timer and the renderer for the manually driven tip provider, and
		/// starts with the tip hidden.
		/// </summary>
		private void _setupTips()
		{
            this._tipPopTimer.Interval = 20 * 1000;
		    this._tipPopTimer.Enabled = false;
            this._tipPopTimer.Tick += new System.EventHandler(_tipPopTimer_Tick);

			VisualTipOfficeRenderer visualTipOfficeRenderer = new VisualTipOfficeRenderer();
			visualTipOfficeRenderer.RoundCorners = true;
			this._visualTipProvider.Renderer = visualTipOfficeRenderer;
			this._visualTipProvider.Opacity = 1;
			visualTipOfficeRenderer.Preset = VisualTipOfficePreset.DeepBlue;
			visualTipOfficeRenderer.BackgroundEffect = VisualTipOfficeBackgroundEffect.Gradient;
			_visualTipProvider.DisplayMode = VisualTipDisplayMode.Manual;
			_visualTipProvider.ShowAlways = false;
			_visualTipProvider.InitialDelay = 200;
			_visualTipProvider.ReshowDelay = 200;
			_visualTipProvider.HideTip();
		}

		/// <summary>
		/// Stops itself only when a tip was showing.
		/// </summary>
		private void _tipPopTimer_Tick(object sender, EventArgs e)
		{
			if (this._visualTipProvider.IsTipDisplayed)
			{
				this._visualTipProvider.HideTip();
				this._tipPopTimer.Stop();
			}
		}

		#endregion Private-type methods only

		#endregion Private-use Attributes

		#region Destructor

		/// <summary>
		/// Removes the ResizeEnd handler that OnLoad attached; an equal delegate built from the
		/// same method matches it for removal.
		/// </summary>
		~CltTelemetryDataPlot()
		{
			if ( this.TopLevelControl is Form )
			{
				((Form)this.TopLevelControl).ResizeEnd -= new System.EventHandler(UserControl1_ResizeEnd);
			}
		}
		#endregion

		/// <summary>
		/// Disposes the designer container, which owns the two VisualTipProvider components built
		/// in InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbar (reset, zoom out, zoom in, two drag-mode buttons and help), each with
		/// a VisualTip, and a plot surface docked to fill the rest. All axes start null;
		/// mInitializeGraph creates them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CltTelemetryDataPlot));
			Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer2 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.mResetGraphToolstripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mZoomOutToolstripButton = new System.Windows.Forms.ToolStripButton();
			this.mZoomInToolstripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mVScrollToolstripItem = new System.Windows.Forms.ToolStripButton();
			this.mMouseDragZoomsTooltipItem = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mHelpToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.mVisualTipProvider = new Skybound.VisualTips.VisualTipProvider(this.components);
			this.mVisualTipGraphGeneral = new Skybound.VisualTips.VisualTipProvider(this.components);
			this.mPlotSurface = new NPlot.Windows.PlotSurface2D();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mResetGraphToolstripButton,
            this.toolStripSeparator1,
            this.mZoomOutToolstripButton,
            this.mZoomInToolstripButton,
            this.toolStripSeparator3,
            this.mVScrollToolstripItem,
            this.mMouseDragZoomsTooltipItem,
            this.toolStripSeparator2,
            this.mHelpToolStripButton});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.ShowItemToolTips = false;
			this.toolStrip1.Size = new System.Drawing.Size(400, 25);
			this.toolStrip1.TabIndex = 8;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
			// 
			// mResetGraphToolstripButton
			// 
			this.mResetGraphToolstripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mResetGraphToolstripButton.Image = ((System.Drawing.Image)(resources.GetObject("mResetGraphToolstripButton.Image")));
			this.mResetGraphToolstripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mResetGraphToolstripButton.Name = "mResetGraphToolstripButton";
			this.mResetGraphToolstripButton.Size = new System.Drawing.Size(23, 22);
			this.mResetGraphToolstripButton.Text = "Reset Graph";
			visualTip1.Text = "Click to <b>return the plot to its default state</b>.";
			visualTip1.Title = @"Reset/rescale graphs";
			visualTip1.TitleImage = ((System.Drawing.Image)(resources.GetObject("visualTip1.TitleImage")));
			this.mVisualTipProvider.SetVisualTip(this.mResetGraphToolstripButton, visualTip1);
			this.mResetGraphToolstripButton.Click += new System.EventHandler(this.mResetGraphToolstripButton_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// mZoomOutToolstripButton
			// 
			this.mZoomOutToolstripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mZoomOutToolstripButton.Image = ((System.Drawing.Image)(resources.GetObject("mZoomOutToolstripButton.Image")));
			this.mZoomOutToolstripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mZoomOutToolstripButton.Name = "mZoomOutToolstripButton";
			this.mZoomOutToolstripButton.Size = new System.Drawing.Size(23, 22);
			this.mZoomOutToolstripButton.Text = "Zoom out";
			visualTip2.FooterText = "Do not use this button to change the scale of your data, unless " +
				"the range indicators are being hidden above. Use the 8 black range indicators to scale your dat" +
				"a.";
			visualTip2.Text = "Zoom OUT the vertical axis of the current graph(s), to see a larger vertical rang" +
				"e.";
			visualTip2.Title = "Zoom OUT";
			visualTip2.TitleImage = ((System.Drawing.Image)(resources.GetObject("visualTip2.TitleImage")));
			this.mVisualTipProvider.SetVisualTip(this.mZoomOutToolstripButton, visualTip2);
			this.mZoomOutToolstripButton.Click += new System.EventHandler(this.mZoomOutToolstripButton_Click);
			// 
			// mZoomInToolstripButton
			// 
			this.mZoomInToolstripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mZoomInToolstripButton.Image = ((System.Drawing.Image)(resources.GetObject("mZoomInToolstripButton.Image")));
			this.mZoomInToolstripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mZoomInToolstripButton.Name = "mZoomInToolstripButton";
			this.mZoomInToolstripButton.Size = new System.Drawing.Size(23, 22);
			this.mZoomInToolstripButton.Text = "Zoom in";
			visualTip3.FooterText = "Do not use this button to change the scale of your data, unless" +
				" the range indicators are being hidden above. Use the 8 black range indicators to scale your data" +
				".";
			visualTip3.Text = "Zoom IN the vertical axis of the current graph(s), to see a smaller vertical ran" +
				"ge.";
			visualTip3.Title = "Zoom IN to vertical axis";
			visualTip3.TitleImage = ((System.Drawing.Image)(resources.GetObject("visualTip3.TitleImage")));
			this.mVisualTipProvider.SetVisualTip(this.mZoomInToolstripButton, visualTip3);
			this.mZoomInToolstripButton.Click += new System.EventHandler(this.mZoomInToolstripButton_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// mVScrollToolstripItem
			// 
			this.mVScrollToolstripItem.BackColor = System.Drawing.Color.Transparent;
			this.mVScrollToolstripItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mVScrollToolstripItem.ForeColor = System.Drawing.Color.White;
			this.mVScrollToolstripItem.Image = ((System.Drawing.Image)(resources.GetObject("mVScrollToolstripItem.Image")));
			this.mVScrollToolstripItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mVScrollToolstripItem.Name = "mVScrollToolstripItem";
			this.mVScrollToolstripItem.Size = new System.Drawing.Size(23, 22);
			this.mVScrollToolstripItem.Text = "Drag to Scroll";
			visualTip4.Text = "Enable this mode to <b> drag and scroll </b>" +
				" your data.";
			visualTip4.Title = "Drag to Scroll";
			visualTip4.TitleImage = ((System.Drawing.Image)(resources.GetObject("visualTip4.TitleImage")));
			this.mVisualTipProvider.SetVisualTip(this.mVScrollToolstripItem, visualTip4);
			this.mVScrollToolstripItem.Click += new System.EventHandler(this.mVScrollToolstripItem_Click);
			// 
			// mMouseDragZoomsTooltipItem
			// 
			this.mMouseDragZoomsTooltipItem.BackColor = System.Drawing.Color.Transparent;
			this.mMouseDragZoomsTooltipItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mMouseDragZoomsTooltipItem.ForeColor = System.Drawing.Color.White;
			this.mMouseDragZoomsTooltipItem.Image = ((System.Drawing.Image)(resources.GetObject("mMouseDragZoomsTooltipItem.Image")));
			this.mMouseDragZoomsTooltipItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mMouseDragZoomsTooltipItem.Name = "mMouseDragZoomsTooltipItem";
			this.mMouseDragZoomsTooltipItem.Size = new System.Drawing.Size(23, 22);
			this.mMouseDragZoomsTooltipItem.Text = "Drag to Zoom";
			visualTip5.FooterText = "When in Drag to Zoom mode, you can press and hold the SHIFT key " +
				"to pan the chart instead of zoom. \r\nYou can also hold down the CONTROL key to" +
				" enable traditional scrolling via the mouse wheel. Release the CONTROL key to p" +
				"ass the mouse wheel to the live view.";
			visualTip5.Text = ("Enable this mode to <b>zoom vertically in and out</b> by dragging the mouse up or" +
				" down. To zoom in, drag downward. To zoom out, drag upward.");
			visualTip5.Title = "Drag to Zoom";
			visualTip5.TitleImage = ((System.Drawing.Image)(resources.GetObject("visualTip5.TitleImage")));
			this.mVisualTipProvider.SetVisualTip(this.mMouseDragZoomsTooltipItem, visualTip5);
			this.mMouseDragZoomsTooltipItem.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// mHelpToolStripButton
			// 
			this.mHelpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mHelpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("mHelpToolStripButton.Image")));
			this.mHelpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mHelpToolStripButton.Name = "mHelpToolStripButton";
			this.mHelpToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.mHelpToolStripButton.Text = "Help";
			visualTip6.Text = "Click for information on <b>functionality</b>.";
			visualTip6.Title = "Help";
			visualTip6.TitleImage = ((System.Drawing.Image)(resources.GetObject("visualTip6.TitleImage")));
			this.mVisualTipProvider.SetVisualTip(this.mHelpToolStripButton, visualTip6);
			this.mHelpToolStripButton.Click += new System.EventHandler(this.mHelpToolStripButton_Click);
			// 
			// mVisualTipProvider
			// 
			this.mVisualTipProvider.Animation = Skybound.VisualTips.VisualTipAnimation.Disabled;
			this.mVisualTipProvider.InitialDelay = 800;
			this.mVisualTipProvider.Opacity = 0.85D;
			visualTipOfficeRenderer1.BackColor = System.Drawing.Color.DarkGray;
			visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.DimGray;
			visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			visualTipOfficeRenderer1.TextColor = System.Drawing.Color.White;
			this.mVisualTipProvider.Renderer = visualTipOfficeRenderer1;
			// 
			// mVisualTipGraphGeneral
			// 
			this.mVisualTipGraphGeneral.Animation = Skybound.VisualTips.VisualTipAnimation.Disabled;
			this.mVisualTipGraphGeneral.InitialDelay = 800;
			this.mVisualTipGraphGeneral.Opacity = 0.85D;
			visualTipOfficeRenderer2.BackColor = System.Drawing.Color.DarkGray;
			visualTipOfficeRenderer2.BackColorGradient = System.Drawing.Color.DimGray;
			visualTipOfficeRenderer2.BackgroundEffect = Skybound.VisualTips.Rendering.VisualTipOfficeBackgroundEffect.Glass;
			visualTipOfficeRenderer2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			visualTipOfficeRenderer2.TextColor = System.Drawing.Color.White;
			this.mVisualTipGraphGeneral.Renderer = visualTipOfficeRenderer2;
			this.mVisualTipGraphGeneral.TitleImage = ((System.Drawing.Image)(resources.GetObject("mVisualTipGraphGeneral.TitleImage")));
			// 
			// mPlotSurface
			// 
			this.mPlotSurface.AutoScaleAutoGeneratedAxes = false;
			this.mPlotSurface.AutoScaleTitle = false;
			this.mPlotSurface.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.mPlotSurface.DateTimeToolTip = false;
			this.mPlotSurface.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mPlotSurface.Legend = null;
			this.mPlotSurface.LegendZOrder = 1;
			this.mPlotSurface.Location = new System.Drawing.Point(0, 25);
			this.mPlotSurface.Name = "mPlotSurface";
			this.mPlotSurface.RightMenu = null;
			this.mPlotSurface.ShowCoordinates = false;
			this.mPlotSurface.Size = new System.Drawing.Size(400, 375);
			this.mPlotSurface.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.mPlotSurface.TabIndex = 6;
			this.mPlotSurface.Text = "plotSurface2D1";
			this.mPlotSurface.Title = "Telemetry Parameters";
			this.mPlotSurface.TitleFont = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mPlotSurface.XAxis1 = null;
			this.mPlotSurface.XAxis2 = null;
			this.mPlotSurface.YAxis1 = null;
			this.mPlotSurface.YAxis2 = null;
			this.mPlotSurface.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.mPlotSurface_PreviewKeyDown);
			this.mPlotSurface.DoubleClick += new System.EventHandler(this.mPlotSurface_DoubleClick);
			this.mPlotSurface.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mPlotSurface_MouseMove);
			this.mPlotSurface.Click += new System.EventHandler(this.mPlotSurface_Click);
			this.mPlotSurface.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mPlotSurface_KeyUp);
			this.mPlotSurface.MouseHover += new System.EventHandler(this.mPlotSurface_MouseHover);
			this.mPlotSurface.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mPlotSurface_KeyDown);
			// 
			// CltTelemetryDataPlot
			// 
			this.Controls.Add(this.mPlotSurface);
			this.Controls.Add(this.toolStrip1);
			this.Name = "CltTelemetryDataPlot";
			this.Size = new System.Drawing.Size(400, 400);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Container that owns the designer's tip providers; disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private NPlot.Windows.PlotSurface2D mPlotSurface;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton mResetGraphToolstripButton;
		private System.Windows.Forms.ToolStripButton mZoomInToolstripButton;
		private System.Windows.Forms.ToolStripButton mZoomOutToolstripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton mHelpToolStripButton;
		private System.Windows.Forms.ToolStripButton mVScrollToolstripItem;
		private Skybound.VisualTips.VisualTipProvider mVisualTipProvider;
		private System.Windows.Forms.ToolStripButton mMouseDragZoomsTooltipItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private Skybound.VisualTips.VisualTipProvider mVisualTipGraphGeneral;


		/// <summary>
		/// Ties one data command to its LinePlot, colour, selection state and Y-axis side. Equality
		/// and hash code both rest on Command, so two entries wrapping the same command count as
		/// equal.
		/// </summary>
		public class PlotCommandInfo
		{
			public PlotCommandInfo()
			{
				this.mLinePlot = new LinePlot();
				this.mLineColor = SystemColors.ControlText;
				this._yAxis = PlotSurface2D.YAxisPosition.Left;
			}

			/// <summary>
			/// Sets the command field directly, so the plot label is first written by
			/// UpdateLinePlot.
			/// </summary>
			public PlotCommandInfo(IPlottableDataCommand cmd, Color lineColor, bool selected )
			{
				this.mLinePlot = new LinePlot();
				this.mLineColor = SystemColors.ControlText;
				this._yAxis = PlotSurface2D.YAxisPosition.Left;
				this.mCommand = cmd;
				this.mLineColor = lineColor;
				this._selected = selected;
			}

			private LinePlot mLinePlot;
			private IPlottableDataCommand mCommand;
			private Color mLineColor;
			private PlotSurface2D.YAxisPosition _yAxis;
            /// <summary>
            /// Written by mInitializeGraph from the parameter grouping and read when the plot is
            /// added to the surface and by mSuggestAutoscale.
            /// </summary>
            public PlotSurface2D.YAxisPosition YAxis
			{
				get { return this._yAxis; }
				set { this._yAxis = value; }
			}

			/// <summary>
			/// Changing the colour updates the plot's Color at once; the pen picks up the new
			/// colour at the next InitializeLinePlot.
			/// </summary>
			public Color LineColor
			{
				get { return this.mLineColor; }
				set
				{
					this.mLineColor = value;
					this.mUpdateColors();
				}
			}

			public IPlottableDataCommand Command
			{
				get
				{
				    return this.mCommand;
				}
				set
				{
					// Setting a non-null command also labels the plot with its CommandName until
					// UpdateLinePlot replaces the label.
					this.mCommand = value;
					if ( this.mCommand != null )
					{
						this.mLinePlot.Label = this.mCommand.CommandName;
					}
				}
			}

			public LinePlot LinePlotObj
			{
				get { return this.mLinePlot; }
			}

			public bool Equals(PlotCommandInfo pci)
			{
				if ( pci == null )
				{
					return false;
				}
				return object.Equals(this.Command, pci.Command);
			}

			public override bool Equals(object obj)
			{
				// Same reference is equal; otherwise it falls through to the Command comparison,
				// which gives false for null or non-PlotCommandInfo arguments.
				if (this == obj) return true;
				return this.Equals(obj as PlotCommandInfo);
			}

			public override int GetHashCode()
			{
				return this.Command.GetHashCode();
			}

            /// <summary>
            /// Selection thickens the pen to 4 px and bolds the label; _hetero comes from
            /// InitializeLinePlot and picks the longer label.
            /// </summary>
            private bool _selected;
            private bool _hetero;
			/// <summary>
			/// Refreshes the label and reloads the points for this command from
			/// CltParameterDataManager, keyed by the command's ToString(). An inactive command
			/// loses its data source.
			/// </summary>
			public void UpdateLinePlot()
			{
			    string proposedLabel = string.Format("{0}<i><FONT SIZE=8 FACE=\"Consolas\">{1}</FONT></i>{2}",
			        _selected?"<b>":"", this.mCommand.CommandName, _selected?"":"");
                if (_hetero) proposedLabel = string.Format(@"{0}<i><FONT SIZE=8 FACE=""Consolas"">{1}</FONT></i> <FONT SIZE=7 FACE=""Segoe UI""><i>({2})</i></FONT></OBDEREN>{3}",
                    _selected ? "<b>" : "", this.mCommand.ParameterName, this.mCommand.CommandName,
                    _selected ? "" : "");
			    // The label is assigned only when its text changes.
			    if (this.mLinePlot.Label != proposedLabel)
				{
					this.mLinePlot.Label = proposedLabel;
				}

				if ( CltParameterDataManager<String>.Instance.IsActive(this.mCommand.ToString()) )
				{
					double[] ordinateData = null;
					double[] abscissaData = null;

				    // Live mode asks for historySecs seconds before the current time with no
				    // look-ahead.
				    double historySecs = AppPreferences.Instance.TelemetryHistoryInSeconds;
                    var deltaSecs = 0.0;
                    
				    var timeFromNowInSeconds = Linear.Common.Utilities.Timer.Instance.TimeInSeconds;
				    if (AppPreferences.Instance.PlaybackTelemetryFromFile)
				    {
				        // In playback mode the window is split around the playhead: 60 s of
				        // history gives 30 s before and 30 s after.
				        historySecs = deltaSecs = AppPreferences.Instance.TelemetryHistoryInSeconds/2;
				        timeFromNowInSeconds = ObjectFactory.GetInstance<ITelemetryPlaybackController>().PlayheadDeltaTimeInSeconds;
				    }


                    CltParameterDataManager<String>.Instance.GetData(timeFromNowInSeconds, this.mCommand.ToString(), ref ordinateData, ref abscissaData, historySecs, deltaSecs);

                    // For status-only commands each value is cut to 16 bits and ANDed with the
                    // mask, unless the mask is 0xFFFF: 0x1234 with mask 0x00FF becomes 0x34 = 52.
                    if (mCommand.IsStatusOnly && AppPreferences.Instance.PlotStatusMask != 0xFFFF)
                    {
                        for (int i = 0; i < ordinateData.Length; i++)
                        {
                            ordinateData[i] = (ushort)ordinateData[i] & AppPreferences.Instance.PlotStatusMask;
                        }
                    }
					this.mLinePlot.OrdinateData = ordinateData;
                    this.mLinePlot.AbscissaData = abscissaData;
				}
				else
				{
					this.mLinePlot.DataSource = null;
				}
			}

            /// <summary>
            /// Call before the plot is added to the surface: it disposes any previous pen, builds a
            /// new one of 4 px when selected or 1 px otherwise, adds a black shadow offset by 2 px,
            /// and stores the heterogeneous-label flag for UpdateLinePlot.
            /// </summary>
            public void InitializeLinePlot(bool hetero)
			{
				if (this.mLinePlot.Pen != null)
				{
					this.mLinePlot.Pen.Dispose();
					this.mLinePlot.Pen = null;
				}

				this.mLinePlot.Color = Color.White;
				this.mLinePlot.Pen = new Pen(this.mLineColor, this._selected?4:1);
				this.mLinePlot.Shadow = true;
				this.mLinePlot.ShadowColor = Color.Black;
				this.mLinePlot.ShadowOffset = new Point(2, 2);
			    _hetero = hetero;
			}

			/// <summary>
			/// Runs from the LineColor setter.
			/// </summary>
			private void mUpdateColors()
			{
				this.mLinePlot.Color = this.mLineColor;
			}
		}

		/// <summary>
		/// CommandName labels each line, ParameterName decides axis grouping and the longer label,
		/// and IsStatusOnly turns on status masking.
		/// </summary>
		public interface IPlottableDataCommand
		{
			string CommandName { get; }
			string ParameterName { get; }
			int NumDecimals { get; set; }
			Guid ID { get; }
            bool IsStatusOnly { get; }
		}
	}
}
