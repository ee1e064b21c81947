/*
 * A diagram control draws a waveform as lines, dots, shaded bands, labelled numeric spinners and a
 * six-digit seven-segment readout, and animates the readout. The constructor builds every element
 * through InitializeComponent, hooks the Display.Updating tick and gathers the six LED digits into
 * an array. On each tick Display_Updating adds a small random step to the shared static value and
 * passes it to setval. setval formats the value and writes one character per LED, in array order.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;
    using Prodige.Drawing;
    using Prodige.Drawing.Styles;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class InteractiveSequenceWaveform : Picture
    {
        /// <summary>
        /// This value is static, so every instance drifts the same shared value. Each instance's
        /// tick moves it again.
        /// </summary>
        private static double val = 3.3;
        private Random r = new Random();


        public InteractiveSequenceWaveform()
        {
            // This must run first, because it creates the seven_seg_led fields that the digits
            // array below collects; otherwise the array would hold nulls.
            this.InitializeComponent();
            // Each Updating tick drifts the value and redraws the readout.
            Display.Updating += new EventHandler(this.Display_Updating);
            // This sets the tick period of the Updating event that drives the drift.
            Display.AnimationInterval = 10;

            // The array order matches the left-to-right placement of the digits, because setval
            // fills them from index 0.
            this.digits = new seven_seg_led[6] { seven_seg_led1, seven_seg_led2, seven_seg_led3, seven_seg_led4, seven_seg_led5, seven_seg_led6 };
        }
        private void Display_Updating(object sender, EventArgs e)
        {
            // Random.Next excludes its upper bound, so the step ranges from -0.00010 to +0.00009
            // in steps of 0.00001.
            double inc = r.Next(-10, 10) * 0.00001;
            // The steps add up with no bound, so the value wanders freely. For example, if Next
            // returns -3, 3.3 becomes 3.29997 and the readout shows 3.29997.
            val += inc;
            setval(val);
        }
        /// <summary>
        /// i walks the formatted characters, while index counts only the LEDs written. For
        /// "3.29997": '3' goes to digit 0, '.' lights the point on digit 0, and 2, 9, 9, 9, 7 fill
        /// digits 1 to 5.
        /// </summary>
        private void setval(double val)
        {
            // N5 always prints five decimals with a '.' separator. For example, 3.3 becomes "3.30000",
            // which fills all six digits.
            string str = string.Format(CultureInfo.InvariantCulture, "{0:N5}", val);
            int index = 0;
            for (int i = 0; i < str.Length; i++)
            {
                // Characters past the sixth digit are dropped, so the readout shows only the
                // leading six digits.
                if (index < this.digits.Length)
                {
                    // '-' is skipped, so a negative value shows only its magnitude; for example,
                    // -0.5 gives "-0.50000" and the readout shows 0.50000.
                    if (str[i] == '.')
                    {
                        // The decimal point lights on the digit already written before it. N5
                        // always puts a leading digit before '.', so index is at least 1 here.
                        digits[index - 1].ShowDecimal = true;
                    }
                    else if (str[i] != '-')
                    {
                        // Any character other than '.' or '-' must parse as a single digit.
                        this.digits[index].DisplayDigit = int.Parse(string.Format("{0}", str[i]));
                        // index advances only here, so '.' and '-' use no LED of their own.
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// Shape Style strings such as "seg", "point" and "dot" name the entries added to Styles
        /// near the end, so a renamed style must change in both places. The LED values set here (4,
        /// 3, 2, 1, 4, 4) are overwritten by setval on the first tick. Each spinner, each LED and
        /// the control itself are bracketed by BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            Stroke stroke = new Stroke();
            TextAppearance textAppearance = new TextAppearance();
            Stroke stroke2 = new Stroke(Color.Gray);
            LinearGradientFill fill = new LinearGradientFill();
            Stroke stroke3 = new Stroke(fill);
            Stroke stroke4 = new Stroke(Color.Gainsboro);
            PathGradientFill fill2 = new PathGradientFill();
            Stroke stroke5 = new Stroke();
            Stroke stroke6 = new Stroke();
            Stroke stroke7 = new Stroke();
            Stroke stroke8 = new Stroke(Color.FromArgb(0x71, 0, 0, 0xff));
            Stroke stroke9 = new Stroke(Color.Gray);
            PathGradientFill fill3 = new PathGradientFill(GradientType.Circle);
            PathGradientFill fill4 = new PathGradientFill(GradientType.Circle);
            PathGradientFill fill5 = new PathGradientFill(GradientType.Circle);
            Stroke stroke10 = new Stroke(Color.FromArgb(0x52, 0x40, 0x40, 0x40));
            ArrowCap customEndCap = new ArrowCap(3f, 3f);
            ArrowCap customStartCap = new ArrowCap(3f, 3f);
            PathGradientFill fill6 = new PathGradientFill(GradientType.Circle);
            Stroke stroke11 = new Stroke(Color.FromArgb(0x51, 0x40, 0x40, 0x40));
            Stroke stroke12 = new Stroke(Color.FromArgb(0x71, 0xff, 0x80, 0));
            this.polyline1 = new Polyline();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.ellipse1 = new Ellipse();
            this.ellipse2 = new Ellipse();
            this.ellipse3 = new Ellipse();
            this.ellipse4 = new Ellipse();
            this.ellipse5 = new Ellipse();
            this.polyline10 = new Polyline();
            this.polyline2 = new Polyline();
            this.polyline3 = new Polyline();
            this.polyline4 = new Polyline();
            this.polyline5 = new Polyline();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.polyline6 = new Polyline();
            this.polyline7 = new Polyline();
            this.polyline8 = new Polyline();
            this.polyline9 = new Polyline();
            this.ellipse6 = new Ellipse();
            this.rectangle3 = new Prodige.Drawing.Rectangle();
            this.polyline11 = new Polyline();
            this.polyline12 = new Polyline();
            this.polyline13 = new Polyline();
            this.polyline14 = new Polyline();
            this.polyline15 = new Polyline();
            this.polyline16 = new Polyline();
            this.polyline17 = new Polyline();
            this.polyline18 = new Polyline();
            this.polyline19 = new Polyline();
            this.polyline20 = new Polyline();
            this.polyline21 = new Polyline();
            this.polyline22 = new Polyline();
            this.polyline23 = new Polyline();
            this.rectangle4 = new Prodige.Drawing.Rectangle();
            this.numericSpinner1 = new NumericSpinner();
            this.numericSpinner2 = new NumericSpinner();
            this.numericSpinner3 = new NumericSpinner();
            this.numericSpinner5 = new NumericSpinner();
            this.numericSpinner4 = new NumericSpinner();
            this.numericSpinner6 = new NumericSpinner();
            this.numericSpinner7 = new NumericSpinner();
            this.numericSpinner8 = new NumericSpinner();
            this.numericSpinner9 = new NumericSpinner();
            this.numericSpinner10 = new NumericSpinner();
            this.numericSpinner11 = new NumericSpinner();
            this.numericSpinner12 = new NumericSpinner();
            this.seven_seg_led1 = new seven_seg_led();
            this.seven_seg_led2 = new seven_seg_led();
            this.seven_seg_led3 = new seven_seg_led();
            this.seven_seg_led4 = new seven_seg_led();
            this.seven_seg_led5 = new seven_seg_led();
            this.seven_seg_led6 = new seven_seg_led();
            this.rectangle5 = new Prodige.Drawing.Rectangle();
            this.polyline24 = new Polyline();
            this.polyline25 = new Polyline();
            this.polyline26 = new Polyline();
            this.polyline27 = new Polyline();
            this.polyline28 = new Polyline();
            this.group1 = new Group();
            this.numericSpinner1.BeginInit();
            this.numericSpinner2.BeginInit();
            this.numericSpinner3.BeginInit();
            this.numericSpinner5.BeginInit();
            this.numericSpinner4.BeginInit();
            this.numericSpinner6.BeginInit();
            this.numericSpinner7.BeginInit();
            this.numericSpinner8.BeginInit();
            this.numericSpinner9.BeginInit();
            this.numericSpinner10.BeginInit();
            this.numericSpinner11.BeginInit();
            this.numericSpinner12.BeginInit();
            this.seven_seg_led1.BeginInit();
            this.seven_seg_led2.BeginInit();
            this.seven_seg_led3.BeginInit();
            this.seven_seg_led4.BeginInit();
            this.seven_seg_led5.BeginInit();
            this.seven_seg_led6.BeginInit();
            this.BeginInit();
            this.polyline1.DrawAction = ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Vector[] { new Vector(81f, 180f), new Vector(229f, 180f), new Vector(267f, 76f), new Vector(389f, 76f), new Vector(444f, 183f), new Vector(576f, 183f) });
            stroke.Width = 4f;
            this.polyline1.Stroke = stroke;
            this.rectangle1.CornerRadii = new Radii(10f);
            this.rectangle1.Location = new Vector(283f, 63f);
            this.rectangle1.Size = new FSize(92f, 28f);
            this.rectangle1.Text = "POWER ON !";
            textAppearance.Size = 8f;
            this.rectangle1.TextAppearance = textAppearance;
            this.ellipse1.Location = new Vector(226f, 178f);
            this.ellipse1.Size = new FSize(7f, 8f);
            this.ellipse1.Style = "Fill1";
            this.ellipse2.Location = new Vector(265f, 74f);
            this.ellipse2.Scaling = new Scaling(4f, 4f);
            this.ellipse2.Size = new FSize(7f, 8f);
            this.ellipse2.Style = "dot";
            this.ellipse3.Location = new Vector(385f, 72f);
            this.ellipse3.Size = new FSize(7f, 8f);
            this.ellipse3.Style = "dot3";
            this.ellipse4.Location = new Vector(440f, 176f);
            this.ellipse4.Size = new FSize(7f, 8f);
            this.ellipse4.Style = "Fill1";
            this.ellipse5.Location = new Vector(226f, 174f);
            this.ellipse5.Scaling = new Scaling(5f, 5f);
            this.ellipse5.Size = new FSize(7f, 8f);
            this.ellipse5.Visible = false;
            this.polyline10.DrawAction = ShapeDrawAction.Edge;
            this.polyline10.Points.AddRange(new Vector[] { new Vector(229f, -26f), new Vector(229f, 219f) });
            this.polyline10.Style = "point";
            this.polyline2.DrawAction = ShapeDrawAction.Edge;
            this.polyline2.Points.AddRange(new Vector[] { new Vector(269f, -28f), new Vector(269f, 218f) });
            this.polyline2.Style = "seg";
            this.polyline3.DrawAction = ShapeDrawAction.Edge;
            this.polyline3.Points.AddRange(new Vector[] { new Vector(388f, -28f), new Vector(388f, 217f) });
            this.polyline3.Style = "seg";
            this.polyline4.DrawAction = ShapeDrawAction.Edge;
            this.polyline4.Points.AddRange(new Vector[] { new Vector(443f, -27f), new Vector(443f, 217f) });
            this.polyline4.Style = "point";
            this.polyline5.DrawAction = ShapeDrawAction.Edge;
            this.polyline5.Points.AddRange(new Vector[] { new Vector(412f, 249f), new Vector(388f, 233.2105f), new Vector(388f, 219f) });
            this.polyline5.Style = "seg";
            this.rectangle2.CornerRadii = new Radii(10f);
            this.rectangle2.DrawAction = ShapeDrawAction.Edge;
            this.rectangle2.Location = new Vector(78f, -29f);
            this.rectangle2.Size = new FSize(495f, 249f);
            stroke2.Width = 4f;
            this.rectangle2.Stroke = stroke2;
            this.rectangle2.Visible = false;
            this.polyline6.DrawAction = ShapeDrawAction.Edge;
            this.polyline6.Points.AddRange(new Vector[] { new Vector(226f, 250f), new Vector(229f, 236f), new Vector(229f, 219f) });
            this.polyline6.Style = "point";
            this.polyline7.DrawAction = ShapeDrawAction.Edge;
            this.polyline7.Points.AddRange(new Vector[] { new Vector(291f, 251f), new Vector(270f, 237f), new Vector(269f, 219f) });
            this.polyline7.Style = "point";
            this.polyline8.DrawAction = ShapeDrawAction.Edge;
            this.polyline8.Points.AddRange(new Vector[] { new Vector(350f, 252f), new Vector(308f, 237f), new Vector(308f, 220f) });
            this.polyline8.Style = "point";
            this.polyline9.DrawAction = ShapeDrawAction.Edge;
            this.polyline9.Points.AddRange(new Vector[] { new Vector(308f, -28f), new Vector(308f, 218f) });
            this.polyline9.Style = "point";
            this.ellipse6.DrawAction = ShapeDrawAction.Fill;
            this.ellipse6.Location = new Vector(385f, 72f);
            this.ellipse6.Scaling = new Scaling(10f, 10f);
            this.ellipse6.Size = new FSize(7f, 8f);
            this.ellipse6.Style = "dot";
            this.ellipse6.Visible = false;
            this.rectangle3.CornerRadii = new Radii(10f);
            this.rectangle3.DrawAction = ShapeDrawAction.Edge;
            this.rectangle3.Location = new Vector(80f, -28f);
            this.rectangle3.Size = new FSize(495f, 249f);
            fill.Angle = 65f;
            fill.EndColor = Color.FromArgb(0x78, 0x40, 0x40, 0x40);
            fill.EndOpacity = 0.4705882f;
            fill.StartColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            stroke3.Width = 6f;
            this.rectangle3.Stroke = stroke3;
            this.polyline11.DrawAction = ShapeDrawAction.Edge;
            this.polyline11.Points.AddRange(new Vector[] { new Vector(601f, -9f), new Vector(586f, 81f), new Vector(575f, 81f) });
            this.polyline11.Style = "point";
            this.polyline12.DrawAction = ShapeDrawAction.Edge;
            this.polyline12.Points.AddRange(new Vector[] { new Vector(599f, 38f), new Vector(587f, 88f), new Vector(576f, 88f) });
            this.polyline12.Style = "point";
            this.polyline13.DrawAction = ShapeDrawAction.Edge;
            this.polyline13.Points.AddRange(new Vector[] { new Vector(598f, 90f), new Vector(587f, 98f), new Vector(577f, 98f) });
            this.polyline13.Style = "point";
            this.polyline14.DrawAction = ShapeDrawAction.Edge;
            this.polyline14.Points.AddRange(new Vector[] { new Vector(599f, 142f), new Vector(588f, 107f), new Vector(576f, 107f) });
            this.polyline14.Style = "point";
            this.polyline15.DrawAction = ShapeDrawAction.Edge;
            this.polyline15.Points.AddRange(new Vector[] { new Vector(600f, 194f), new Vector(588f, 111f), new Vector(576f, 112f) });
            this.polyline15.Style = "point";
            this.polyline16.DrawAction = ShapeDrawAction.Edge;
            this.polyline16.Points.AddRange(new Vector[] { new Vector(771f, 57f), new Vector(761f, 92f), new Vector(574f, 93f) });
            this.polyline16.Style = "point";
            this.polyline17.DrawAction = ShapeDrawAction.Edge;
            this.polyline17.Points.AddRange(new Vector[] { new Vector(771f, 119f), new Vector(760f, 102f), new Vector(574f, 102f) });
            this.polyline17.Style = "point";
            this.polyline18.DrawAction = ShapeDrawAction.Edge;
            this.polyline18.Points.AddRange(new Vector[] { new Vector(368f, 327f), new Vector(535f, 327f) });
            this.polyline18.Style = "point1";
            this.polyline19.Closed = true;
            this.polyline19.Points.AddRange(new Vector[] { new Vector(429f, 319.9997f), new Vector(467.8423f, 287f), new Vector(467.8423f, 308.9997f), new Vector(513.1577f, 308.9997f), new Vector(513.1577f, 287f), new Vector(552f, 319.9997f), new Vector(513.1577f, 353f), new Vector(513.1577f, 330.9999f), new Vector(467.8423f, 330.9999f), new Vector(467.8423f, 353f) });
            this.polyline19.Scaling = new Scaling(1.3f, 1.3f);
            this.polyline19.Style = "point1";
            this.polyline19.Visible = false;
            this.polyline20.Closed = true;
            this.polyline20.Points.AddRange(new Vector[] { new Vector(643.4999f, 319.9999f), new Vector(633.4999f, 309.9999f), new Vector(653.4999f, 309.9999f) });
            this.polyline20.Rotation = 90f;
            this.polyline20.Scaling = new Scaling(2.999999f, 3.900003f);
            this.polyline20.Style = "point2";
            this.polyline21.Closed = true;
            this.polyline21.Points.AddRange(new Vector[] { new Vector(687.5004f, 318.9998f), new Vector(677.5004f, 308.9998f), new Vector(697.5004f, 308.9998f) });
            this.polyline21.Rotation = 270f;
            this.polyline21.Scaling = new Scaling(2.999999f, 3.900005f);
            this.polyline21.Style = "point2";
            this.polyline22.DrawAction = ShapeDrawAction.Edge;
            this.polyline22.Points.AddRange(new Vector[] { new Vector(402f, -27f), new Vector(402f, 218f) });
            this.polyline22.Style = "point3";
            this.polyline23.DrawAction = ShapeDrawAction.Edge;
            this.polyline23.Points.AddRange(new Vector[] { new Vector(403f, 218f), new Vector(403f, 233f), new Vector(491f, 251f) });
            this.polyline23.Style = "point3";
            this.rectangle4.CornerRadii = new Radii(10f);
            this.rectangle4.Fill = new SolidFill(Color.Black);
            this.rectangle4.Location = new Vector(99f, 414f);
            this.rectangle4.Size = new FSize(79f, 20.98438f);
            stroke4.Width = 3f;
            this.rectangle4.Stroke = stroke4;
            this.numericSpinner1.Dragging = false;
            this.numericSpinner1.Focused = false;
            this.numericSpinner1.LabelText = "V C C";
            this.numericSpinner1.Location = new Vector(142f, 290f);
            this.numericSpinner1.Rotation = 270f;
            this.numericSpinner1.ValueText = "3.3";
            this.numericSpinner2.Dragging = false;
            this.numericSpinner2.Focused = false;
            this.numericSpinner2.LabelText = "V I O";
            this.numericSpinner2.Location = new Vector(203f, 290f);
            this.numericSpinner2.Rotation = 270f;
            this.numericSpinner2.ValueText = "1";
            this.numericSpinner3.Dragging = false;
            this.numericSpinner3.Focused = false;
            this.numericSpinner3.LabelText = "V N V";
            this.numericSpinner3.Location = new Vector(264f, 290f);
            this.numericSpinner3.Rotation = 270f;
            this.numericSpinner3.ValueText = "12";
            this.numericSpinner5.Dragging = false;
            this.numericSpinner5.Focused = false;
            this.numericSpinner5.LabelText = "T O F F";
            this.numericSpinner5.Location = new Vector(598f, 69f);
            this.numericSpinner5.ValueText = "0.000";
            this.numericSpinner4.Dragging = false;
            this.numericSpinner4.Focused = true;
            this.numericSpinner4.LabelText = "S W P E C";
            this.numericSpinner4.Location = new Vector(325f, 290f);
            this.numericSpinner4.Rotation = 270f;
            this.numericSpinner4.ValueText = "1";
            this.numericSpinner6.Dragging = false;
            this.numericSpinner6.Focused = false;
            this.numericSpinner6.LabelText = "T O N";
            this.numericSpinner6.Location = new Vector(598f, 18f);
            this.numericSpinner6.ValueText = "0.000";
            this.numericSpinner7.Dragging = false;
            this.numericSpinner7.Focused = false;
            this.numericSpinner7.LabelText = "T O V R";
            this.numericSpinner7.Location = new Vector(598f, -33f);
            this.numericSpinner7.ValueText = "0.000";
            this.numericSpinner8.Dragging = false;
            this.numericSpinner8.Focused = false;
            this.numericSpinner8.LabelText = "T C R P";
            this.numericSpinner8.Location = new Vector(598f, 120f);
            this.numericSpinner8.ValueText = "0.000";
            this.numericSpinner9.Dragging = false;
            this.numericSpinner9.Focused = false;
            this.numericSpinner9.LabelText = "T O F F";
            this.numericSpinner9.Location = new Vector(598f, 171f);
            this.numericSpinner9.ValueText = "0.000";
            this.numericSpinner10.Dragging = false;
            this.numericSpinner10.Focused = false;
            this.numericSpinner10.LabelText = "T O V G";
            this.numericSpinner10.Location = new Vector(771f, 37f);
            this.numericSpinner10.ValueText = "0.000";
            this.numericSpinner11.Dragging = false;
            this.numericSpinner11.Focused = false;
            this.numericSpinner11.LabelText = "T O VD";
            this.numericSpinner11.Location = new Vector(771f, 99f);
            this.numericSpinner11.ValueText = "0.000";
            this.numericSpinner12.Dragging = true;
            fill2.EndOpacity = 0.5607843f;
            fill2.StartOpacity = 0.5490196f;
            this.numericSpinner12.Fill = fill2;
            this.numericSpinner12.Focused = true;
            this.numericSpinner12.LabelText = "S W P E C";
            this.numericSpinner12.Location = new Vector(404f, 290f);
            this.numericSpinner12.Rotation = 270f;
            this.numericSpinner12.ValueText = "0";
            this.seven_seg_led1.DisplayDigit = 4;
            this.seven_seg_led1.Location = new Vector(106.0755f, 417.1125f);
            this.seven_seg_led1.ShowDecimal = true;
            this.seven_seg_led1.Size = new FSize(11.70884f, 15.67185f);
            this.seven_seg_led2.DisplayDigit = 3;
            this.seven_seg_led2.Location = new Vector(116.8837f, 416.9324f);
            this.seven_seg_led2.ShowDecimal = false;
            this.seven_seg_led2.Size = new FSize(11.70884f, 15.67185f);
            this.seven_seg_led3.DisplayDigit = 2;
            this.seven_seg_led3.Location = new Vector(127.6918f, 416.9324f);
            this.seven_seg_led3.ShowDecimal = false;
            this.seven_seg_led3.Size = new FSize(11.70884f, 15.67185f);
            this.seven_seg_led4.DisplayDigit = 1;
            this.seven_seg_led4.Location = new Vector(138.5f, 416.9324f);
            this.seven_seg_led4.ShowDecimal = false;
            this.seven_seg_led4.Size = new FSize(11.70884f, 15.67185f);
            this.seven_seg_led5.DisplayDigit = 4;
            this.seven_seg_led5.Location = new Vector(149.3082f, 416.9324f);
            this.seven_seg_led5.ShowDecimal = false;
            this.seven_seg_led5.Size = new FSize(11.70884f, 15.67185f);
            this.seven_seg_led6.DisplayDigit = 4;
            this.seven_seg_led6.Location = new Vector(160.1163f, 416.9324f);
            this.seven_seg_led6.ShowDecimal = false;
            this.seven_seg_led6.Size = new FSize(11.70884f, 15.67185f);
            this.rectangle5.DrawAction = ShapeDrawAction.Fill;
            this.rectangle5.Fill = new SolidFill(Color.FromArgb(110, 0xff, 0xff, 0xc0));
            this.rectangle5.Location = new Vector(228f, -27f);
            this.rectangle5.Size = new FSize(40f, 252f);
            this.polyline24.Closed = true;
            this.polyline24.Fill = new SolidFill(Color.Black);
            this.polyline24.Points.AddRange(new Vector[] { new Vector(279.2909f, 37.97827f), new Vector(269.2909f, 27.97827f), new Vector(289.2909f, 27.97827f) });
            this.polyline24.Rotation = 270f;
            this.polyline24.Scaling = new Scaling(0.7978276f, 1.037179f);
            this.polyline24.Style = "point4";
            this.polyline25.Closed = true;
            this.polyline25.Fill = new SolidFill(Color.Black);
            this.polyline25.Points.AddRange(new Vector[] { new Vector(259.1859f, 37.57914f), new Vector(249.1859f, 27.57914f), new Vector(269.1859f, 27.57914f) });
            this.polyline25.Rotation = 90f;
            this.polyline25.Scaling = new Scaling(0.7978276f, 1.037179f);
            this.polyline25.Style = "point4";
            this.polyline26.DrawAction = ShapeDrawAction.Edge;
            this.polyline26.Points.AddRange(new Vector[] { new Vector(230f, 195f), new Vector(270f, 195f) });
            stroke5.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            stroke5.StartCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            this.polyline26.Stroke = stroke5;
            this.polyline27.DrawAction = ShapeDrawAction.Edge;
            this.polyline27.Points.AddRange(new Vector[] { new Vector(228f, 185f), new Vector(310f, 185f) });
            stroke6.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            stroke6.StartCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            this.polyline27.Stroke = stroke6;
            this.polyline28.DrawAction = ShapeDrawAction.Edge;
            this.polyline28.Points.AddRange(new Vector[] { new Vector(189f, 195f), new Vector(229f, 195f) });
            stroke7.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            stroke7.StartCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            this.polyline28.Stroke = stroke7;
            this.group1.Elements.AddRange(new Element[] { this.numericSpinner1, this.numericSpinner3, this.numericSpinner4 });
            this.Elements.AddRange(new Element[] { 
            this.rectangle4, this.rectangle5, this.polyline22, this.polyline17, this.polyline16, this.polyline6, this.polyline7, this.polyline2, this.polyline8, this.polyline9, 
            this.polyline3, this.rectangle2, this.rectangle3, this.polyline5, this.ellipse5, this.polyline1, this.polyline10, this.numericSpinner2, this.numericSpinner5, this.polyline19, 
            this.numericSpinner6, this.numericSpinner7, this.numericSpinner8, this.numericSpinner9, this.numericSpinner10, this.numericSpinner11, this.polyline11, this.polyline12, this.polyline13, this.polyline14, 
            this.rectangle1, this.polyline15, this.ellipse6, this.ellipse1, this.polyline4, this.ellipse4, this.ellipse3, this.polyline21, this.polyline20, this.polyline23, 
            this.polyline18, this.numericSpinner12, this.seven_seg_led1, this.seven_seg_led2, this.seven_seg_led3, this.seven_seg_led4, this.seven_seg_led5, this.seven_seg_led6, this.ellipse2, this.polyline24, 
            this.polyline25, this.polyline26, this.polyline27, this.polyline28, this.group1
             });
            stroke8.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            stroke8.Width = 4f;
            stroke9.Width = 2f;
            fill3.BlendFocus = 1f;
            fill3.BlendFocusScale = 1f;
            fill3.EndColor = Color.FromArgb(0xff, 0xff, 0xc0);
            fill3.FocusPoint = new Vector(0.4867725f, 0.343949f);
            fill3.PathType = PathType.Linear;
            fill3.StartColor = Color.FromArgb(0, 0, 0);
            fill4.BlendFocus = 1f;
            fill4.BlendFocusScale = 1f;
            fill4.EndColor = Color.White;
            fill4.FocusPoint = new Vector(0.4867725f, 0.299363f);
            fill4.PathType = PathType.Linear;
            fill4.StartColor = Color.Black;
            fill5.BlendFocus = 1f;
            fill5.BlendFocusScale = 0.93f;
            fill5.EndColor = Color.FromArgb(0x35, 0x40, 0x40, 0x40);
            fill5.EndOpacity = 0.2078431f;
            fill5.FocusScaling = new Scaling(0.77f, 0.77f);
            fill5.StartColor = Color.FromArgb(0xd7, 0xff, 0xff, 0);
            fill5.StartOpacity = 0.8431373f;
            customEndCap.WidthScale = 10f;
            stroke10.CustomEndCap = customEndCap;
            customStartCap.WidthScale = 10f;
            stroke10.CustomStartCap = customStartCap;
            stroke10.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            stroke10.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            stroke10.StartCap = System.Drawing.Drawing2D.LineCap.Custom;
            stroke10.Width = 1f;
            fill6.BlendFocus = 0f;
            fill6.BlendFocusScale = 0.71f;
            stroke11.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            stroke11.Width = 0f;
            stroke12.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            stroke12.Width = 2f;
            this.Styles.Add(new Style("seg", stroke8, null, null, null));
            this.Styles.Add(new Style("point", stroke9, null, null, null, "seg", default(StylePrecedence)));
            this.Styles.Add(new Style("dot3", null, fill3, null, null));
            this.Styles.Add(new Style("Fill1", null, fill4, null, null));
            this.Styles.Add(new Style("dot", null, fill5, null, null));
            this.Styles.Add(new Style("point1", stroke10, new SolidFill(Color.FromArgb(0, 0xff, 0xe0, 0xc0)), null, null));
            this.Styles.Add(new Style("point4", null, fill6, null, null));
            this.Styles.Add(new Style("point2", stroke11, new HatchFill(System.Drawing.Drawing2D.HatchStyle.Trellis, Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(0xf5, 0xff, 0xc0, 0x80)), null, null));
            this.Styles.Add(new Style("point3", stroke12, null, null, null));
            this.numericSpinner1.EndInit();
            this.numericSpinner2.EndInit();
            this.numericSpinner3.EndInit();
            this.numericSpinner5.EndInit();
            this.numericSpinner4.EndInit();
            this.numericSpinner6.EndInit();
            this.numericSpinner7.EndInit();
            this.numericSpinner8.EndInit();
            this.numericSpinner9.EndInit();
            this.numericSpinner10.EndInit();
            this.numericSpinner11.EndInit();
            this.numericSpinner12.EndInit();
            this.seven_seg_led1.EndInit();
            this.seven_seg_led2.EndInit();
            this.seven_seg_led3.EndInit();
            this.seven_seg_led4.EndInit();
            this.seven_seg_led5.EndInit();
            this.seven_seg_led6.EndInit();
            this.EndInit();
        }

        // fields
        private seven_seg_led[] digits;
         
        /// <summary>
        /// Apart from the seven_seg_led fields, which the digits array gathers, these shape fields
        /// are only used inside InitializeComponent.
        /// </summary>
        private Polyline polyline1;
        private Prodige.Drawing.Rectangle rectangle1;
        private Ellipse ellipse1;
        private Ellipse ellipse2;
        private Ellipse ellipse3;
        private Ellipse ellipse4;
        private Ellipse ellipse5;
        private Polyline polyline10;
        private Polyline polyline2;
        private Polyline polyline3;
        private Polyline polyline4;

        private NumericSpinner numericSpinner1;
        private NumericSpinner numericSpinner2;
        private NumericSpinner numericSpinner3;
        private NumericSpinner numericSpinner4;
        private NumericSpinner numericSpinner5;
        private NumericSpinner numericSpinner6;
        private NumericSpinner numericSpinner7;
        private NumericSpinner numericSpinner8;
        private NumericSpinner numericSpinner9;
        private NumericSpinner numericSpinner10;
        private NumericSpinner numericSpinner11;

        private Polyline polyline5;
        private Prodige.Drawing.Rectangle rectangle2;
        private Polyline polyline6;
        private Polyline polyline7;
        private Polyline polyline8;
        private Polyline polyline9;
        private Ellipse ellipse6;
        private Prodige.Drawing.Rectangle rectangle3;
        private Polyline polyline11;
        private Polyline polyline12;
        private Polyline polyline13;
        private Polyline polyline14;
        private Polyline polyline15;
        private Polyline polyline16;
        private Polyline polyline17;
        private Polyline polyline18;
        private Polyline polyline19;
        private Polyline polyline20;
        private Polyline polyline21;
        private NumericSpinner numericSpinner12;
        private Polyline polyline22;
        private Polyline polyline23;
        private seven_seg_led seven_seg_led1;
        private Prodige.Drawing.Rectangle rectangle4;
        private seven_seg_led seven_seg_led2;
        private seven_seg_led seven_seg_led3;
        private seven_seg_led seven_seg_led4;
        private seven_seg_led seven_seg_led5;
        private seven_seg_led seven_seg_led6;
        private Prodige.Drawing.Rectangle rectangle5;
        private Polyline polyline24;
        private Polyline polyline25;
        private Polyline polyline26;
        private Polyline polyline27;
        private Polyline polyline28;
        /// <summary>
        /// Spinners 1, 3 and 4 are added only to this group, which in turn is added to Elements,
        /// not directly.
        /// </summary>
        private Group group1;
    }
}
