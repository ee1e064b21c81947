using System;
using System.Drawing;
using System.Windows.Forms;
using GraphLib;

namespace Linear.Applications.Common.GUILib
{
    /// <summary>
    /// A small telemetry tile: shows a title for one plottable command and, as a button, can be
    /// checked on click to mark the command for plotting. Plot settings are kept for the plot that
    /// shows the command.
    /// </summary>
    public class CltTelemicon : UserControl
    {
        public enum eControlType
        {
            Button,
            Label
        }

        private bool _checked;
        private string _title = string.Empty;
        private string _currentTitle = string.Empty;
        private Color _color = SystemColors.ControlText;
        private CltTelemetryDataPlot.IPlottableDataCommand _command;
        private CltTelemetryDataPlot.PlotCommandInfo _plotCommandInfo;

        public CltTelemicon()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.UserPaint, true);
            NumDecimals = 2;
        }

        public double AutoRangePadPercentage { get; set; }
        public bool CheckOnClick { get; set; }
        public eControlType ControlType { get; set; }
        public double MinPlotRange { get; set; }
        public int NumDecimals { get; set; }
        public bool ShowStats { get; set; }
        public bool ShowToolbar { get; set; }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                Invalidate();
            }
        }

        public Color Color
        {
            get { return _color; }
            set { _color = value; Invalidate(); }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value ?? string.Empty; Invalidate(); }
        }

        /// <summary>
        /// The title shown now: the command's parameter name once a command is set, else Title.
        /// </summary>
        public string CurrentTitle
        {
            get { return _currentTitle; }
            set { _currentTitle = value ?? string.Empty; Invalidate(); }
        }

        public CltTelemetryDataPlot.IPlottableDataCommand Command
        {
            get { return _command; }
            set
            {
                _command = value;
                CurrentTitle = _command != null ? _command.ParameterName : _title;
                if (_command != null)
                    _command.NumDecimals = NumDecimals;
            }
        }

        public CltTelemetryDataPlot.PlotCommandInfo PlotCommandInfo
        {
            get { return _plotCommandInfo; }
            set { _plotCommandInfo = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            if (ControlType == eControlType.Button && CheckOnClick)
                Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            if (ControlType == eControlType.Button)
                ControlPaint.DrawButton(e.Graphics, r, _checked ? ButtonState.Pushed : ButtonState.Normal);
            TextRenderer.DrawText(e.Graphics, string.IsNullOrEmpty(_currentTitle) ? _title : _currentTitle, Font, r, _color,
                                  TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
