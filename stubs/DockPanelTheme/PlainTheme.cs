// A theme for DockPanelSuite 3.x, which shows nothing until DockPanel.Theme is set and ships no usable theme of
// its own (the theme packages are not served here). It is the smallest one that lets panes show and be used:
// plain captions with a close glyph, text tabs for documents and stacked tool windows, auto-hide tabs on the
// edges and drop indicators while dragging, all drawn in system colours. Window splitters, dock windows and
// the drag indicator form are the library's own base classes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockPanelTheme
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            Extender.DockPaneCaptionFactory = new Factory();
            Extender.DockPaneStripFactory = new Factory();
            Extender.AutoHideStripFactory = new Factory();
            Extender.AutoHideWindowFactory = new Factory();
            Extender.DockPaneSplitterControlFactory = new Factory();
            Extender.WindowSplitterControlFactory = new Factory();
            Extender.DockWindowFactory = new Factory();
            Extender.DockIndicatorFactory = new Factory();
            Extender.DockOutlineFactory = new Factory();
            Extender.PaneIndicatorFactory = new Factory();
            Extender.PanelIndicatorFactory = new Factory();
        }

        private sealed class Factory :
            DockPanelExtender.IDockPaneCaptionFactory, DockPanelExtender.IDockPaneStripFactory,
            DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
            DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IWindowSplitterControlFactory,
            DockPanelExtender.IDockWindowFactory, DockPanelExtender.IDockIndicatorFactory,
            DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IPaneIndicatorFactory,
            DockPanelExtender.IPanelIndicatorFactory
        {
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new Caption(pane); }
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new Strip(pane); }
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new AutoHideStrip(panel); }
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new DockPanel.AutoHideWindowControl(panel); }
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new DockPane.SplitterControlBase(pane); }
            public SplitterBase CreateSplitterControl(ISplitterHost host) { return new SplitterBase(); }
            public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) { return new Window(dockPanel, dockState); }
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler handler) { return new DockPanel.DockDragHandler.DockIndicator(handler); }
            public DockOutlineBase CreateDockOutline() { return new Outline(); }
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return new PaneIndicator(); }
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return new PanelIndicator(style); }
        }

        private sealed class Window : DockWindow
        {
            public Window(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState) { }
        }

        private static int TextHeight(Control control)
        {
            return TextRenderer.MeasureText("Ag", control.Font).Height;
        }

        private sealed class Caption : DockPaneCaptionBase
        {
            public Caption(DockPane pane) : base(pane) { }

            private Rectangle CloseBounds
            {
                get { return new Rectangle(ClientRectangle.Right - Height, 0, Height, Height); }
            }

            protected override int MeasureHeight()
            {
                return TextHeight(this) + 6;
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                bool active = DockPane.IsActivated;
                Color back = active ? SystemColors.ActiveCaption : SystemColors.InactiveCaption;
                Color fore = active ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
                using (var brush = new SolidBrush(back))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                var text = new Rectangle(3, 0, Math.Max(0, CloseBounds.Left - 3), Height);
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, text, fore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                TextRenderer.DrawText(e.Graphics, "\u00D7", Font, CloseBounds, fore,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (!CloseBounds.Contains(e.Location))
                    base.OnMouseDown(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left && CloseBounds.Contains(e.Location) && DockPane.ActiveContent != null)
                    DockPane.CloseActiveContent();
                else
                    base.OnMouseUp(e);
            }
        }

        private sealed class Strip : DockPaneStripBase
        {
            public Strip(DockPane pane) : base(pane) { }

            private IEnumerable<KeyValuePair<Tab, Rectangle>> Layout()
            {
                int x = 0;
                for (int i = 0; i < Tabs.Count; i++)
                {
                    Tab tab = Tabs[i];
                    int width = TextRenderer.MeasureText(tab.Content.DockHandler.TabText ?? string.Empty, Font).Width + 12;
                    yield return new KeyValuePair<Tab, Rectangle>(tab, new Rectangle(x, 0, width, Height));
                    x += width;
                }
            }

            protected override int MeasureHeight()
            {
                // A tool window pane shows its one content without tabs, as docked windows usually do.
                if (Appearance == DockPane.AppearanceStyle.ToolWindow && Tabs.Count <= 1)
                    return 0;
                return TextHeight(this) + 8;
            }

            protected override void EnsureTabVisible(IDockContent content)
            {
            }

            protected override int HitTest(Point point)
            {
                int index = 0;
                foreach (var tab in Layout())
                {
                    if (tab.Value.Contains(point))
                        return index;
                    index++;
                }
                return -1;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                foreach (var laid in Layout())
                {
                    if (laid.Key == tab)
                        return laid.Value;
                }
                return Rectangle.Empty;
            }

            public override GraphicsPath GetOutline(int index)
            {
                var path = new GraphicsPath();
                if (index >= 0 && index < Tabs.Count)
                    path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                return path;
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                foreach (var tab in Layout())
                {
                    bool active = tab.Key.Content == DockPane.ActiveContent;
                    if (active)
                        e.Graphics.FillRectangle(SystemBrushes.Window, tab.Value);
                    Rectangle border = tab.Value;
                    border.Width -= 1;
                    border.Height -= 1;
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, border);
                    TextRenderer.DrawText(e.Graphics, tab.Key.Content.DockHandler.TabText, Font, tab.Value,
                        active ? SystemColors.WindowText : SystemColors.ControlText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }
        }

        private sealed class AutoHideStrip : AutoHideStripBase
        {
            private static readonly DockState[] Sides =
            {
                DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide
            };

            public AutoHideStrip(DockPanel panel) : base(panel) { }

            private IEnumerable<KeyValuePair<IDockContent, Rectangle>> Layout()
            {
                foreach (DockState side in Sides)
                {
                    Rectangle strip = GetTabStripRectangle(side);
                    bool vertical = side == DockState.DockLeftAutoHide || side == DockState.DockRightAutoHide;
                    int offset = vertical ? strip.Top : strip.Left;
                    foreach (Pane pane in GetPanes(side))
                    {
                        foreach (Tab tab in pane.AutoHideTabs)
                        {
                            int length = TextRenderer.MeasureText(tab.Content.DockHandler.TabText ?? string.Empty, Font).Width + 12;
                            Rectangle bounds = vertical
                                ? new Rectangle(strip.Left, offset, strip.Width, length)
                                : new Rectangle(offset, strip.Top, length, strip.Height);
                            yield return new KeyValuePair<IDockContent, Rectangle>(tab.Content, bounds);
                            offset += length;
                        }
                        offset += 8;
                    }
                }
            }

            protected override int MeasureHeight()
            {
                return TextHeight(this) + 6;
            }

            protected override IDockContent HitTest(Point point)
            {
                foreach (var tab in Layout())
                {
                    if (tab.Value.Contains(point))
                        return tab.Key;
                }
                return null;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                foreach (var laid in Layout())
                {
                    if (laid.Key == tab.Content)
                        return laid.Value;
                }
                return Rectangle.Empty;
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }

            /// <summary>
            /// The strip spans the whole panel and is clipped to its edges by a window region, which Mono does not
            /// honour; behind the dock windows it shows only where they leave the edges free.
            /// </summary>
            protected override void OnLayout(LayoutEventArgs levent)
            {
                base.OnLayout(levent);
                if (Parent != null && Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1)
                    SendToBack();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                using (var centred = new StringFormat(StringFormatFlags.NoWrap))
                {
                    centred.Alignment = StringAlignment.Center;
                    centred.LineAlignment = StringAlignment.Center;
                    foreach (var tab in Layout())
                    {
                        Rectangle bounds = tab.Value;
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                        GraphicsState state = e.Graphics.Save();
                        RectangleF text = bounds;
                        if (bounds.Height > bounds.Width)
                        {
                            // Tabs on the left and right edges read top to bottom.
                            e.Graphics.TranslateTransform(bounds.Right, bounds.Top);
                            e.Graphics.RotateTransform(90);
                            text = new RectangleF(0, 0, bounds.Height, bounds.Width);
                        }
                        e.Graphics.DrawString(tab.Key.DockHandler.TabText, Font, SystemBrushes.ControlText, text, centred);
                        e.Graphics.Restore(state);
                    }
                }
            }
        }

        /// <summary>
        /// Shows no outline while dragging; where a pane lands is shown by the drop indicators.
        /// </summary>
        private sealed class Outline : DockOutlineBase
        {
            protected override void OnShow() { }
            protected override void OnClose() { }
        }

        /// <summary>
        /// A square drop target at one edge of the panel, highlighted while the mouse is over it.
        /// </summary>
        private sealed class PanelIndicator : Control, DockPanel.IPanelIndicator, DockPanel.IHitTest
        {
            private readonly DockStyle _style;
            private DockStyle _status = DockStyle.None;

            public PanelIndicator(DockStyle style)
            {
                _style = style;
                Size = new Size(28, 28);
            }

            public DockStyle Status
            {
                get { return _status; }
                set { _status = value; Invalidate(); }
            }

            public DockStyle HitTest(Point pt)
            {
                return Visible && ClientRectangle.Contains(PointToClient(pt)) ? _style : DockStyle.None;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                PaintTarget(e.Graphics, ClientRectangle, _style, _status == _style);
            }
        }

        /// <summary>
        /// Five drop targets in a cross over a pane: its four sides and its middle (as a tab).
        /// </summary>
        private sealed class PaneIndicator : Control, DockPanel.IPaneIndicator, DockPanel.IHitTest
        {
            private const int Cell = 28;
            private DockStyle _status = DockStyle.None;

            public PaneIndicator()
            {
                Size = new Size(3 * Cell, 3 * Cell);
                using (GraphicsPath path = DisplayingGraphicsPath)
                    Region = new Region(path);
            }

            private static IEnumerable<KeyValuePair<DockStyle, Rectangle>> Targets()
            {
                yield return new KeyValuePair<DockStyle, Rectangle>(DockStyle.Top, new Rectangle(Cell, 0, Cell, Cell));
                yield return new KeyValuePair<DockStyle, Rectangle>(DockStyle.Left, new Rectangle(0, Cell, Cell, Cell));
                yield return new KeyValuePair<DockStyle, Rectangle>(DockStyle.Fill, new Rectangle(Cell, Cell, Cell, Cell));
                yield return new KeyValuePair<DockStyle, Rectangle>(DockStyle.Right, new Rectangle(2 * Cell, Cell, Cell, Cell));
                yield return new KeyValuePair<DockStyle, Rectangle>(DockStyle.Bottom, new Rectangle(Cell, 2 * Cell, Cell, Cell));
            }

            public GraphicsPath DisplayingGraphicsPath
            {
                get
                {
                    var path = new GraphicsPath();
                    foreach (var target in Targets())
                        path.AddRectangle(target.Value);
                    return path;
                }
            }

            public DockStyle Status
            {
                get { return _status; }
                set { _status = value; Invalidate(); }
            }

            public DockStyle HitTest(Point pt)
            {
                if (!Visible)
                    return DockStyle.None;
                Point client = PointToClient(pt);
                foreach (var target in Targets())
                {
                    if (target.Value.Contains(client))
                        return target.Key;
                }
                return DockStyle.None;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                foreach (var target in Targets())
                    PaintTarget(e.Graphics, target.Value, target.Key, target.Key == _status);
            }
        }

        /// <summary>
        /// A framed square with a bar on the side the target docks to (the whole square for the middle).
        /// </summary>
        private static void PaintTarget(Graphics graphics, Rectangle bounds, DockStyle style, bool hot)
        {
            graphics.FillRectangle(hot ? SystemBrushes.Highlight : SystemBrushes.Window, bounds);
            Rectangle inner = Rectangle.Inflate(bounds, -5, -5);
            Rectangle bar = inner;
            switch (style)
            {
                case DockStyle.Top: bar.Height = inner.Height / 3; break;
                case DockStyle.Bottom: bar.Y = inner.Bottom - inner.Height / 3; bar.Height = inner.Height / 3; break;
                case DockStyle.Left: bar.Width = inner.Width / 3; break;
                case DockStyle.Right: bar.X = inner.Right - inner.Width / 3; bar.Width = inner.Width / 3; break;
            }
            graphics.FillRectangle(SystemBrushes.ActiveCaption, bar);
            graphics.DrawRectangle(SystemPens.ControlDarkDark, inner);
            graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }
    }
}
