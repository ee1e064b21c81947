/*
 * Shows text on a drawing picture. Text stores the string and passes it to the designer text
 * element, whose displayed bounds TextPixelBounds returns as a rectangle. The layout routine
 * instead splits the stored text into one element per line, stacked by the line height, plus a
 * gradient rectangle sized to the control.
 */
using System.Collections.Generic;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Drawing;
using System.ComponentModel.Design;
using Linear.Common;
using Rectangle = Prodige.Drawing.Rectangle;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class MultiLineTextBox : Picture
    {
        public MultiLineTextBox()
        {
            this._lineTexts         = new List<PointText>();
            this._lineHeight        = 8f;
            InitializeComponent();
        }

        public string Text
        {
            get => _text;
            set
            {
                // This also writes pointText1, so the designer element shows the whole string
                // unsplit.
                pointText1.Text = value;
                _text = value;
            }
        }

        /// <summary>
        /// Gets the text pixel bounds.
        /// </summary>
        /// <value>
        /// The text pixel bounds.
        /// </value>
        public Rectangle TextPixelBounds
        {
            get
            {
                FRectangle bounds = pointText1.GetDisplayedBounds();
                Rectangle rect = new Rectangle(bounds.Left, bounds.Top, bounds.Width, bounds.Height);
                return rect;
            }
        }

        private List<PointText>     _lineTexts;
        private float               _lineHeight;
        private string              _text;

        private void updateGui()
        {
            // With no text set, the existing elements are left untouched.
            if (_text == null)
            {
                return;
            }

            // Lines are split only on '\n', so an empty string gives one empty line.
            string[] lines = _text.Split(new char[] { '\n' });
            int lineCount = lines.Length;
            List<PointText> texts = new List<PointText>();
            Vector offset = new Vector(0f, 0f);
            Vector incrementOffset = new Vector(0, _lineHeight);
            foreach (string line in lines)
            {
                PointText thisText = new PointText();
                thisText.Text = line;
                thisText.Location = offset;
                thisText.TextAppearance = new TextAppearance();
                thisText.TextAppearance.Size = _lineHeight;
                thisText.TextAppearance.HorizontalAlignment = StringAlignment.Near;

                texts.Add(thisText);
                // Each line sits _lineHeight below the previous one, so with the default 8, three
                // lines land at y 0, 8 and 16.
                offset += incrementOffset;
            }
            // Clearing also removes the designer elements, so only the new lines and the
            // background remain.
            Elements.Clear();
            Elements.AddRange(texts.ToArray());

            PathGradientFill fill = new PathGradientFill(GradientType.GradientToCenter);
            fill.StartColor = Color.White;
            fill.EndColor = Color.Silver;

            // PixelBounds is converted from device to page units so the rectangle lines up with
            // the page-positioned text.
            FRectangle textRect = RectangleDeviceToPage(PixelBounds);
            Rectangle rect = new Rectangle(textRect, fill);
            rect.Location = textRect.Location;
            Elements.Add(rect);
        }
    }
}
