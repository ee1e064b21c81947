// Stand-in for VisualHint.SmartPropertyGrid (SmartPropertyGrid.Net, commercial, not to be had here):
// the draw manager the code derives from to paint categories and backgrounds; plain GDI+ drawing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>Paints the parts of the grid; the code overrides parts of it.</summary>
    public class CustomDrawManager
    {
        /// <summary>The grid being painted.</summary>
        public PropertyGrid Grid { get; internal set; }

        public virtual bool ShowCategoryVerticalLine
        {
            get { return true; }
        }

        public virtual void NcCalcSize(ref Rectangle rect)
        {
        }

        public virtual void DrawGridNonClientArea(Graphics graphics, Rectangle rect)
        {
        }

        public virtual void DrawGridBackground(Graphics graphics, Rectangle rect)
        {
            using (Brush brush = new SolidBrush(Grid.GridBackColor))
            {
                graphics.FillRectangle(brush, rect);
            }
        }

        public virtual void DrawLeftColumnBackground(Graphics graphics, Rectangle rect, PropertyEnumerator propEnum)
        {
            using (Brush brush = new SolidBrush(Grid.GridColor))
            {
                graphics.FillRectangle(brush, rect);
            }
        }

        public virtual void DrawCategoryLabelBackground(Graphics graphics, Rectangle rect, PropertyEnumerator enumSelf)
        {
            using (Brush brush = new SolidBrush(Grid.GridColor))
            {
                graphics.FillRectangle(brush, rect);
            }
        }

        public virtual void DrawCategoryLabelText(Graphics graphics, Rectangle rect, Color textColor, PropertyEnumerator enumSelf)
        {
            using (Font font = new Font(Grid.Font, FontStyle.Bold))
            {
                Win32Calls.DrawText(graphics, enumSelf.Property.DisplayName, ref rect, font, textColor, 0x824);
            }
        }

        public virtual void DrawCategoryValue(Graphics graphics, Rectangle valueRect, Color textColor, PropertyEnumerator enumSelf)
        {
            RootCategory category = enumSelf.Property as RootCategory;
            if (category != null && !string.IsNullOrEmpty(category.ValueText))
            {
                Win32Calls.DrawText(graphics, category.ValueText, ref valueRect, Grid.Font, textColor, 0x824);
            }
        }

        public virtual void DrawSubCategoryLabelBackground(Graphics graphics, int labelRectX, Rectangle rect, PropertyEnumerator enumSelf)
        {
            using (Brush brush = new SolidBrush(Grid.GridBackColor))
            {
                graphics.FillRectangle(brush, rect);
            }
        }

        public virtual void DrawSubCategoryLabelText(Graphics graphics, Rectangle rect, Color textColor, PropertyEnumerator enumSelf)
        {
            using (Font font = new Font(Grid.Font, FontStyle.Italic))
            {
                Win32Calls.DrawText(graphics, enumSelf.Property.DisplayName, ref rect, font, textColor, 0x824);
            }
        }

        public virtual void DrawPlusMinusSign(Graphics graphics, Control control, Rectangle itemRect, PropertyEnumerator propEnum)
        {
            Rectangle sign = propEnum.Property.GetSignRect(itemRect, propEnum);
            graphics.FillRectangle(Brushes.White, sign);
            graphics.DrawRectangle(Pens.Gray, sign);
            int midY = sign.Top + sign.Height / 2;
            int midX = sign.Left + sign.Width / 2;
            graphics.DrawLine(Pens.Black, sign.Left + 2, midY, sign.Right - 2, midY);
            if (!propEnum.Property.Expanded)
            {
                graphics.DrawLine(Pens.Black, midX, sign.Top + 2, midX, sign.Bottom - 2);
            }
        }

        public virtual void DrawCommentsBackground(Graphics graphics, Rectangle commentRect)
        {
            using (Brush brush = new SolidBrush(Grid.CommentsBackColor))
            {
                graphics.FillRectangle(brush, commentRect);
            }
        }

        public virtual void DrawCommentsGap(Graphics graphics, Rectangle rect)
        {
            using (Brush brush = new SolidBrush(Grid.BackColor))
            {
                graphics.FillRectangle(brush, rect);
            }
        }

        public virtual void DrawButtonsBackground(Graphics graphics, Rectangle rect)
        {
            using (Brush brush = new SolidBrush(Grid.BackColor))
            {
                graphics.FillRectangle(brush, rect);
            }
        }

        /// <summary>Text helpers in the form of the Win32 DrawText and GetTextExtentPoint calls.</summary>
        protected static class Win32Calls
        {
            /// <summary>Draws text; <paramref name="format"/> takes the DT_* flags (DT_CENTER 0x1, DT_RIGHT 0x2, DT_VCENTER 0x4, DT_SINGLELINE 0x20, DT_NOPREFIX 0x800, DT_END_ELLIPSIS 0x8000).</summary>
            public static void DrawText(Graphics graphics, string text, ref Rectangle rect, Font font, Color color, int format)
            {
                TextFormatFlags flags = TextFormatFlags.Default;
                if ((format & 0x1) != 0)
                {
                    flags |= TextFormatFlags.HorizontalCenter;
                }
                if ((format & 0x2) != 0)
                {
                    flags |= TextFormatFlags.Right;
                }
                if ((format & 0x4) != 0)
                {
                    flags |= TextFormatFlags.VerticalCenter;
                }
                if ((format & 0x20) != 0)
                {
                    flags |= TextFormatFlags.SingleLine;
                }
                if ((format & 0x800) != 0)
                {
                    flags |= TextFormatFlags.NoPrefix;
                }
                if ((format & 0x8000) != 0)
                {
                    flags |= TextFormatFlags.EndEllipsis;
                }
                TextRenderer.DrawText(graphics, text ?? string.Empty, font, rect, color, flags);
            }

            public static Size GetTextExtent(Graphics graphics, string text, Font font)
            {
                return TextRenderer.MeasureText(graphics, text ?? string.Empty, font, Size.Empty, TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix);
            }
        }
    }
}
