// Stand-in for Skybound VisualTips (Skybound.VisualTips and Skybound.VisualTips.Rendering: VisualTipProvider,
// VisualTip, the Office renderer and the option enums), which NuGet does not serve. Only the members the program
// calls. The tips are shown by a Windows Forms ToolTip: title as the tool tip title, then the text and the footer
// text; the renderer's colours become the tool tip's colours.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Skybound.VisualTips.Rendering;

namespace Skybound.VisualTips
{
    /// <summary>
    /// What hides a tip shown with ShowTip.
    /// </summary>
    [Flags]
    public enum VisualTipDisplayOptions
    {
        Default = 0,
        HideOnKeyDown = 1,
        HideOnKeyPress = 2,
        HideOnMouseDown = 4,
        HideOnLostFocus = 8,
        HideOnTextChanged = 16,
        ForwardEscapeKey = 32
    }

    /// <summary>
    /// When tips appear: on hover, only when help is requested (F1), or only through ShowTip.
    /// </summary>
    public enum VisualTipDisplayMode
    {
        MouseHover,
        HelpRequested,
        Manual
    }

    public enum VisualTipAnimation
    {
        SystemDefault,
        Disabled
    }

    public class VisualTipEventArgs : EventArgs
    {
    }

    public delegate void VisualTipEventHandler(object sender, VisualTipEventArgs e);

    /// <summary>
    /// The content of a tip.
    /// </summary>
    public class VisualTip
    {
        public VisualTip()
        {
            Text = string.Empty;
            Title = string.Empty;
            FooterText = string.Empty;
            Font = Control.DefaultFont;
        }

        public string Text { get; set; }

        public string Title { get; set; }

        public Image TitleImage { get; set; }

        public string FooterText { get; set; }

        public Image FooterImage { get; set; }

        public Image Image { get; set; }

        public Font Font { get; set; }

        private static readonly Regex Tags = new Regex("<[^>]*>");

        /// <summary>
        /// The body of the tool tip: the text without its markup, then the footer text.
        /// </summary>
        internal string Body
        {
            get
            {
                string text = Tags.Replace(Text ?? string.Empty, string.Empty);
                if (!string.IsNullOrEmpty(FooterText)) text += Environment.NewLine + Environment.NewLine + FooterText;
                return text;
            }
        }
    }

    /// <summary>
    /// Gives controls (and tool strip items, or any other object) a VisualTip.
    /// </summary>
    public class VisualTipProvider : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly Dictionary<object, VisualTip> _tips = new Dictionary<object, VisualTip>();
        private VisualTipOfficeRenderer _renderer;
        private VisualTipDisplayMode _displayMode;
        private Control _shownOn;
        private VisualTipDisplayOptions _shownOptions;

        public VisualTipProvider()
        {
            _toolTip.ShowAlways = true;
        }

        public VisualTipProvider(IContainer container)
            : this()
        {
            if (container != null) container.Add(this);
        }

        /// <summary>
        /// Raised when F1 is pressed on the control a tip is shown for.
        /// </summary>
        public event VisualTipEventHandler AccessKeyPressed;

        public VisualTipOfficeRenderer Renderer
        {
            get { return _renderer; }
            set
            {
                _renderer = value;
                ApplyRenderer();
            }
        }

        public double Opacity { get; set; }

        public VisualTipDisplayMode DisplayMode
        {
            get { return _displayMode; }
            set
            {
                _displayMode = value;
                foreach (KeyValuePair<object, VisualTip> pair in new List<KeyValuePair<object, VisualTip>>(_tips)) Attach(pair.Key, pair.Value);
            }
        }

        public int InitialDelay
        {
            get { return _toolTip.InitialDelay; }
            set { _toolTip.InitialDelay = value; }
        }

        public int ReshowDelay
        {
            get { return _toolTip.ReshowDelay; }
            set { _toolTip.ReshowDelay = value; }
        }

        public bool ShowAlways
        {
            get { return _toolTip.ShowAlways; }
            set { _toolTip.ShowAlways = value; }
        }

        public VisualTipAnimation Animation
        {
            get { return _toolTip.UseAnimation ? VisualTipAnimation.SystemDefault : VisualTipAnimation.Disabled; }
            set { _toolTip.UseAnimation = _toolTip.UseFading = value != VisualTipAnimation.Disabled; }
        }

        /// <summary>
        /// The image shown with tips that have none of their own.
        /// </summary>
        public Image TitleImage { get; set; }

        public bool IsTipDisplayed
        {
            get { return _shownOn != null; }
        }

        /// <summary>
        /// Sets (or with null removes) the tip of a control, a tool strip item or any other object.
        /// </summary>
        public void SetVisualTip(object component, VisualTip tip)
        {
            if (component == null) return;
            if (tip == null) _tips.Remove(component);
            else _tips[component] = tip;
            Attach(component, tip);
        }

        private void Attach(object component, VisualTip tip)
        {
            Control control = component as Control;
            ToolStripItem item = component as ToolStripItem;
            bool hover = _displayMode == VisualTipDisplayMode.MouseHover && tip != null;
            if (control != null)
            {
                _toolTip.SetToolTip(control, hover ? tip.Body : null);
                control.HelpRequested -= Control_HelpRequested;
                if (tip != null && _displayMode == VisualTipDisplayMode.HelpRequested) control.HelpRequested += Control_HelpRequested;
            }
            else if (item != null)
            {
                item.ToolTipText = hover ? tip.Body : null;
                if (hover && item.Owner != null) item.Owner.ShowItemToolTips = true;
            }
        }

        private void Control_HelpRequested(object sender, HelpEventArgs e)
        {
            Control control = (Control)sender;
            VisualTip tip;
            if (!_tips.TryGetValue(control, out tip)) return;
            e.Handled = true;
            ShowTip(control, VisualTipDisplayOptions.HideOnMouseDown | VisualTipDisplayOptions.HideOnLostFocus | VisualTipDisplayOptions.HideOnKeyDown);
        }

        /// <summary>
        /// Shows the control's tip below it until one of the options hides it.
        /// </summary>
        public void ShowTip(Control control, VisualTipDisplayOptions options)
        {
            VisualTip tip;
            if (control == null || !_tips.TryGetValue(control, out tip)) return;
            Show(tip, control, new Point(0, control.Height), options);
        }

        /// <summary>
        /// Shows a tip below the given screen rectangle, for the given control, until one of the options hides it.
        /// </summary>
        public void ShowTip(VisualTip tip, Rectangle screenBounds, Control control, VisualTipDisplayOptions options)
        {
            if (tip == null || control == null) return;
            Point at = control.PointToClient(new Point(screenBounds.Left, screenBounds.Bottom));
            Show(tip, control, at, options);
        }

        private void Show(VisualTip tip, Control control, Point at, VisualTipDisplayOptions options)
        {
            HideTip();
            _toolTip.ToolTipTitle = tip.Title ?? string.Empty;
            _toolTip.Show(tip.Body, control, at);
            _shownOn = control;
            _shownOptions = options;
            control.MouseDown += Shown_MouseDown;
            control.LostFocus += Shown_LostFocus;
            control.KeyDown += Shown_KeyDown;
            control.KeyPress += Shown_KeyPress;
            control.TextChanged += Shown_TextChanged;
        }

        public void HideTip()
        {
            Control control = _shownOn;
            if (control == null) return;
            _shownOn = null;
            control.MouseDown -= Shown_MouseDown;
            control.LostFocus -= Shown_LostFocus;
            control.KeyDown -= Shown_KeyDown;
            control.KeyPress -= Shown_KeyPress;
            control.TextChanged -= Shown_TextChanged;
            if (!control.IsDisposed) _toolTip.Hide(control);
        }

        private void HideIf(VisualTipDisplayOptions option)
        {
            if ((_shownOptions & option) != 0) HideTip();
        }

        private void Shown_MouseDown(object sender, MouseEventArgs e)
        {
            HideIf(VisualTipDisplayOptions.HideOnMouseDown);
        }

        private void Shown_LostFocus(object sender, EventArgs e)
        {
            HideIf(VisualTipDisplayOptions.HideOnLostFocus);
        }

        private void Shown_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if (AccessKeyPressed != null) AccessKeyPressed(this, new VisualTipEventArgs());
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                HideTip();
                // Without ForwardEscapeKey the key only closes the tip.
                if ((_shownOptions & VisualTipDisplayOptions.ForwardEscapeKey) == 0) e.Handled = true;
                return;
            }
            HideIf(VisualTipDisplayOptions.HideOnKeyDown);
        }

        private void Shown_KeyPress(object sender, KeyPressEventArgs e)
        {
            HideIf(VisualTipDisplayOptions.HideOnKeyPress);
        }

        private void Shown_TextChanged(object sender, EventArgs e)
        {
            HideIf(VisualTipDisplayOptions.HideOnTextChanged);
        }

        internal void ApplyRenderer()
        {
            if (_renderer == null) return;
            if (!_renderer.Owners.Contains(this)) _renderer.Owners.Add(this);
            bool custom = !_renderer.BackColor.IsEmpty || !_renderer.TextColor.IsEmpty;
            _toolTip.OwnerDraw = custom;
            if (!_renderer.BackColor.IsEmpty) _toolTip.BackColor = _renderer.BackColor;
            if (!_renderer.TextColor.IsEmpty) _toolTip.ForeColor = _renderer.TextColor;
            _toolTip.Draw -= ToolTip_Draw;
            if (custom) _toolTip.Draw += ToolTip_Draw;
        }

        private void ToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            VisualTipOfficeRenderer r = _renderer;
            if (r == null)
            {
                e.DrawBackground();
                e.DrawText();
                return;
            }
            Color back = r.BackColor.IsEmpty ? SystemColors.Info : r.BackColor;
            Color back2 = r.BackColorGradient.IsEmpty ? back : r.BackColorGradient;
            using (Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, back, back2, 90f))
            {
                e.Graphics.FillRectangle(b, e.Bounds);
            }
            using (Pen p = new Pen(r.BorderColor.IsEmpty ? SystemColors.InfoText : r.BorderColor))
            {
                e.Graphics.DrawRectangle(p, new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1));
            }
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, e.Font, Rectangle.Inflate(e.Bounds, -3, -2),
                r.TextColor.IsEmpty ? SystemColors.InfoText : r.TextColor, TextFormatFlags.WordBreak | TextFormatFlags.Left);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                HideTip();
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace Skybound.VisualTips.Rendering
{
    public enum VisualTipOfficePreset
    {
        Default,
        DeepBlue
    }

    public enum VisualTipOfficeBackgroundEffect
    {
        Flat,
        Gradient,
        Glass
    }

    /// <summary>
    /// The look of the tips: colours and effects; the plain tool tip uses the colours.
    /// </summary>
    public class VisualTipOfficeRenderer
    {
        private Color _backColor, _backColorGradient, _borderColor, _textColor;

        internal readonly List<VisualTipProvider> Owners = new List<VisualTipProvider>();

        public VisualTipOfficePreset Preset { get; set; }

        public VisualTipOfficeBackgroundEffect BackgroundEffect { get; set; }

        public bool RoundCorners { get; set; }

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; Changed(); }
        }

        public Color BackColorGradient
        {
            get { return _backColorGradient; }
            set { _backColorGradient = value; Changed(); }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Changed(); }
        }

        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; Changed(); }
        }

        private void Changed()
        {
            foreach (VisualTipProvider p in Owners.ToArray()) p.ApplyRenderer();
        }
    }
}
