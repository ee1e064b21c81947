// Stand-in for the Outlook-style navigation bar of Itchin.Winforms.Controls_F2 (NavigationBar, NavigationBarPane
// and their settings), which NuGet does not serve. Only the members the program calls. The bar is a Panel that
// shows its selected pane above a stack of buttons, one per visible pane; the panes past VisibleItems get small
// buttons in a row at the bottom.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Itchin.Winforms.Controls_F2
{
    /// <summary>
    /// A page of the navigation bar.
    /// </summary>
    public class NavigationBarPane : Panel
    {
        private bool _hidden;
        private string _caption = string.Empty;

        public NavigationBarPane()
        {
            TextAlignment = ContentAlignment.MiddleLeft;
            MainImagePosition = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// The text of the pane's button and header.
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value ?? string.Empty;
                Relayout();
            }
        }

        /// <summary>
        /// A hidden pane has no button.
        /// </summary>
        public bool Hidden
        {
            get { return _hidden; }
            set
            {
                _hidden = value;
                Relayout();
            }
        }

        public bool Selected { get; set; }

        public Image Image { get; set; }

        public Image ToolbarImage { get; set; }

        public ContentAlignment MainImagePosition { get; set; }

        public ContentAlignment TextAlignment { get; set; }

        public Point TextPaddingOffset { get; set; }

        private void Relayout()
        {
            NavigationBar bar = Parent as NavigationBar;
            if (bar != null)
            {
                bar.PerformLayout();
                bar.Invalidate();
            }
        }
    }

    public class NavigationBarPaneCollection : Collection<NavigationBarPane>
    {
        private readonly NavigationBar _owner;

        internal NavigationBarPaneCollection(NavigationBar owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, NavigationBarPane item)
        {
            base.InsertItem(index, item);
            _owner.PanesChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _owner.PanesChanged();
        }

        protected override void SetItem(int index, NavigationBarPane item)
        {
            base.SetItem(index, item);
            _owner.PanesChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _owner.PanesChanged();
        }
    }

    /// <summary>
    /// Colours of the bar's parts; each part is a vertical gradient from colour one to colour two.
    /// </summary>
    public class ThemeFormat
    {
        public ThemeFormat()
        {
            BorderColor = SystemColors.ControlDark;
            HeaderColorOne = SystemColors.ControlLight;
            HeaderColorTwo = SystemColors.Control;
            HotColorOne = SystemColors.ControlLightLight;
            HotColorTwo = SystemColors.ControlLight;
            NormalColorOne = SystemColors.Control;
            NormalColorTwo = SystemColors.ControlDark;
            SelectedColorOne = SystemColors.Highlight;
            SelectedColorTwo = SystemColors.Highlight;
            SplitterBarColorOne = SystemColors.ControlLight;
            SplitterBarColorTwo = SystemColors.ControlDark;
        }

        public Color BorderColor { get; set; }
        public Color HeaderColorOne { get; set; }
        public Color HeaderColorTwo { get; set; }
        public Color HotColorOne { get; set; }
        public Color HotColorTwo { get; set; }
        public Color NormalColorOne { get; set; }
        public Color NormalColorTwo { get; set; }
        public Color SelectedColorOne { get; set; }
        public Color SelectedColorTwo { get; set; }
        public Color SplitterBarColorOne { get; set; }
        public Color SplitterBarColorTwo { get; set; }
    }

    /// <summary>
    /// Transparency of the buttons by state (0..100), used when UseAlphaSettings is set.
    /// </summary>
    public class AlphaSettings
    {
        public AlphaSettings()
        {
            HoverItemAlpha = 100;
            SelectedItemAlpha = 100;
            UnselectedItemAlpha = 100;
        }

        public int HoverItemAlpha { get; set; }
        public int SelectedItemAlpha { get; set; }
        public int UnselectedItemAlpha { get; set; }
        public bool UseAlphaSettings { get; set; }
    }

    /// <summary>
    /// A faint image drawn behind the panes.
    /// </summary>
    public class Logo
    {
        public int Alpha { get; set; }
        public bool DisplayLogo { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>
    /// Shows one pane at a time; a pane is chosen with its button or through SelectedItem.
    /// </summary>
    public class NavigationBar : Panel
    {
        public delegate void ItemSelectedEventHandler(NavigationBarPane Panel);

        private const int ButtonHeight = 28;
        private const int SmallButtonWidth = 28;
        private readonly NavigationBarPaneCollection _panels;
        private NavigationBarPane _selected;
        private NavigationBarPane _hot;
        private int _visibleItems = 5;
        private bool _displayHeader = true;

        public NavigationBar()
        {
            _panels = new NavigationBarPaneCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ThemeFormat = new ThemeFormat();
            AlphaSettings = new AlphaSettings();
            Logo = new Logo();
            HeaderFont = new Font(Control.DefaultFont, FontStyle.Bold);
            HeaderForeColor = SystemColors.ControlText;
            HeaderTextalignment = ContentAlignment.MiddleLeft;
            SelectedForecolor = SystemColors.HighlightText;
            LogoImagePosition = ContentAlignment.BottomRight;
        }

        /// <summary>
        /// Raised whenever a pane is selected, by its button or through SelectedItem.
        /// </summary>
        public event ItemSelectedEventHandler ItemSelected;

        /// <summary>
        /// The panes that get buttons, in button order.
        /// </summary>
        public NavigationBarPaneCollection Panels
        {
            get { return _panels; }
        }

        public NavigationBarPane SelectedItem
        {
            get { return _selected; }
            set
            {
                _selected = value;
                foreach (NavigationBarPane p in _panels) p.Selected = p == value;
                if (value != null) value.Selected = true;
                PerformLayout();
                Invalidate();
                if (ItemSelected != null) ItemSelected(value);
            }
        }

        /// <summary>
        /// How many panes get a full-width button; the rest get small buttons.
        /// </summary>
        public int VisibleItems
        {
            get { return _visibleItems; }
            set
            {
                _visibleItems = Math.Max(0, value);
                PerformLayout();
                Invalidate();
            }
        }

        public bool DisplayHeader
        {
            get { return _displayHeader; }
            set
            {
                _displayHeader = value;
                PerformLayout();
                Invalidate();
            }
        }

        public ThemeFormat ThemeFormat { get; private set; }

        public AlphaSettings AlphaSettings { get; private set; }

        public Logo Logo { get; private set; }

        public Font HeaderFont { get; set; }

        public Color HeaderForeColor { get; set; }

        public ContentAlignment HeaderTextalignment { get; set; }

        public Color SelectedForecolor { get; set; }

        public ContentAlignment LogoImagePosition { get; set; }

        public bool DesignTimeEdit { get; set; }

        public bool ShowAddRemoveMenu { get; set; }

        public bool ShowMenuButton { get; set; }

        public int ToolTipTimeOut { get; set; }

        internal void PanesChanged()
        {
            PerformLayout();
            Invalidate();
        }

        private int HeaderHeight
        {
            get { return _displayHeader ? HeaderFont.Height + 10 : 0; }
        }

        private NavigationBarPane[] Shown()
        {
            System.Collections.Generic.List<NavigationBarPane> shown = new System.Collections.Generic.List<NavigationBarPane>();
            foreach (NavigationBarPane p in _panels)
            {
                if (!p.Hidden) shown.Add(p);
            }
            return shown.ToArray();
        }

        /// <summary>
        /// The button rectangles of the shown panes, in the order of Shown().
        /// </summary>
        private Rectangle[] Buttons(NavigationBarPane[] shown)
        {
            Rectangle client = ClientRectangle;
            int big = Math.Min(_visibleItems, shown.Length);
            bool row = shown.Length > big;
            int bottom = client.Bottom - (row ? ButtonHeight : 0);
            Rectangle[] rects = new Rectangle[shown.Length];
            for (int i = 0; i < big; i++)
            {
                rects[i] = new Rectangle(client.Left, bottom - (big - i) * ButtonHeight, client.Width, ButtonHeight);
            }
            for (int i = big; i < shown.Length; i++)
            {
                rects[i] = new Rectangle(client.Right - (shown.Length - i) * SmallButtonWidth, client.Bottom - ButtonHeight, SmallButtonWidth, ButtonHeight);
            }
            return rects;
        }

        private Rectangle ContentArea
        {
            get
            {
                NavigationBarPane[] shown = Shown();
                int big = Math.Min(_visibleItems, shown.Length);
                int buttons = big * ButtonHeight + (shown.Length > big ? ButtonHeight : 0);
                Rectangle client = ClientRectangle;
                int top = client.Top + HeaderHeight;
                return new Rectangle(client.Left, top, client.Width, Math.Max(0, client.Height - HeaderHeight - buttons));
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            Rectangle content = ContentArea;
            foreach (Control c in Controls)
            {
                NavigationBarPane pane = c as NavigationBarPane;
                if (pane == null) continue;
                bool show = pane == _selected && !pane.Hidden;
                if (show) pane.Bounds = content;
                pane.Visible = show;
            }
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            ThemeFormat t = ThemeFormat;
            if (_displayHeader && HeaderHeight > 0 && Width > 0)
            {
                Rectangle header = new Rectangle(0, 0, Width, HeaderHeight);
                Fill(g, header, t.HeaderColorOne, t.HeaderColorTwo);
                string caption = _selected == null ? Text : _selected.Caption;
                TextRenderer.DrawText(g, caption, HeaderFont, Rectangle.Inflate(header, -4, 0), HeaderForeColor, Flags(HeaderTextalignment));
            }
            if (Logo.DisplayLogo && Logo.Image != null && (_selected == null || !_selected.Visible))
            {
                Rectangle content = ContentArea;
                Image img = Logo.Image;
                Point at = Align(content, img.Size, LogoImagePosition);
                using (System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes())
                {
                    System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix { Matrix33 = Math.Max(0, Math.Min(100, Logo.Alpha)) / 100f };
                    ia.SetColorMatrix(cm);
                    g.DrawImage(img, new Rectangle(at, img.Size), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, ia);
                }
            }
            NavigationBarPane[] shown = Shown();
            Rectangle[] rects = Buttons(shown);
            int big = Math.Min(_visibleItems, shown.Length);
            if (shown.Length > big && Width > 0)
            {
                Fill(g, new Rectangle(0, Height - ButtonHeight, Width, ButtonHeight), t.NormalColorOne, t.NormalColorTwo);
            }
            for (int i = 0; i < shown.Length; i++)
            {
                NavigationBarPane p = shown[i];
                Rectangle r = rects[i];
                if (r.Width <= 0 || r.Height <= 0) continue;
                bool selected = p == _selected, hot = p == _hot;
                Color one = selected ? t.SelectedColorOne : hot ? t.HotColorOne : t.NormalColorOne;
                Color two = selected ? t.SelectedColorTwo : hot ? t.HotColorTwo : t.NormalColorTwo;
                if (AlphaSettings.UseAlphaSettings)
                {
                    int alpha = 255 * (selected ? AlphaSettings.SelectedItemAlpha : hot ? AlphaSettings.HoverItemAlpha : AlphaSettings.UnselectedItemAlpha) / 100;
                    alpha = Math.Max(0, Math.Min(255, alpha));
                    one = Color.FromArgb(alpha, one);
                    two = Color.FromArgb(alpha, two);
                }
                Fill(g, r, one, two);
                using (Pen border = new Pen(t.BorderColor))
                {
                    g.DrawRectangle(border, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
                Color fore = selected ? SelectedForecolor : ForeColor;
                if (i < big)
                {
                    Rectangle text = r;
                    if (p.Image != null)
                    {
                        Point at = Align(Rectangle.Inflate(r, -4, -2), ImageSize(p.Image, r.Height - 4), p.MainImagePosition);
                        g.DrawImage(p.Image, new Rectangle(at, ImageSize(p.Image, r.Height - 4)));
                    }
                    text.X += p.TextPaddingOffset.X;
                    text.Y += p.TextPaddingOffset.Y;
                    text.Width -= p.TextPaddingOffset.X;
                    TextRenderer.DrawText(g, p.Caption, Font, text, fore, Flags(p.TextAlignment));
                }
                else
                {
                    Image img = p.ToolbarImage ?? p.Image;
                    if (img != null)
                    {
                        Size s = ImageSize(img, r.Height - 8);
                        g.DrawImage(img, new Rectangle(Align(r, s, ContentAlignment.MiddleCenter), s));
                    }
                    else if (p.Caption.Length > 0)
                    {
                        TextRenderer.DrawText(g, p.Caption.Substring(0, 1), Font, r, fore, Flags(ContentAlignment.MiddleCenter));
                    }
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            NavigationBarPane hot = PaneAt(e.Location);
            if (hot == _hot) return;
            _hot = hot;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hot = null;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            NavigationBarPane pane = PaneAt(e.Location);
            if (pane != null) SelectedItem = pane;
        }

        private NavigationBarPane PaneAt(Point p)
        {
            NavigationBarPane[] shown = Shown();
            Rectangle[] rects = Buttons(shown);
            for (int i = 0; i < shown.Length; i++)
            {
                if (rects[i].Contains(p)) return shown[i];
            }
            return null;
        }

        private static void Fill(Graphics g, Rectangle r, Color one, Color two)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            using (Brush b = new LinearGradientBrush(r, one, two, LinearGradientMode.Vertical))
            {
                g.FillRectangle(b, r);
            }
        }

        private static Size ImageSize(Image img, int max)
        {
            if (img.Height <= max || max <= 0) return img.Size;
            return new Size(img.Width * max / img.Height, max);
        }

        private static Point Align(Rectangle r, Size s, ContentAlignment a)
        {
            int x = r.X, y = r.Y;
            if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) x = r.X + (r.Width - s.Width) / 2;
            else if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) x = r.Right - s.Width;
            if ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) y = r.Y + (r.Height - s.Height) / 2;
            else if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) y = r.Bottom - s.Height;
            return new Point(x, y);
        }

        private static TextFormatFlags Flags(ContentAlignment a)
        {
            TextFormatFlags f = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) f |= TextFormatFlags.HorizontalCenter;
            else if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) f |= TextFormatFlags.Right;
            if ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) f |= TextFormatFlags.VerticalCenter;
            else if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) f |= TextFormatFlags.Bottom;
            return f;
        }
    }
}
