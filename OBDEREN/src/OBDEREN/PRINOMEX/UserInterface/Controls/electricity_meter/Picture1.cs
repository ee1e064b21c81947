/*
 * Draws a power and energy meter panel and drives it from two properties. Setting Joules writes
 * the energy and watts labels and spreads the energy's decimal digits over five small gauges.
 * Setting Watts grows the dial range by powers of ten as needed, then rebuilds a triangular needle
 * around the hub ellipse. InitializeComponent must run before the gauge array is built and the
 * scales are synced. A click on the plot group picks a PmBus command that depends on the focused
 * chip's type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.Utilities;
using Prodige.Drawing;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls.electricity_meter
{
    public class Picture1 : ScaleOnHoverPicture
    {
        /// <summary>
        /// Filled in gauge order 1 to 5, which is not the designer's field order. The Joules setter
        /// writes it by position.
        /// </summary>
        private GaugeComponents.GlowingRadialGauge[] _gauges; 
        private double _joules;
        private readonly Random r = new Random();
        private Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Also read by the Joules setter, which prints it in the watts label.
        /// </summary>
        private double _wats;
        /// <summary>
        /// No code in this class assigns it, so the dial starts at zero.
        /// </summary>
        private double _minWatts;
        /// <summary>
        /// Starts at 1 and is changed only by bumpMaxWats, which multiplies it by 10.
        /// </summary>
        private double _maxWatts = 1.0d;
        /// <summary>
        /// Scratch point list, rebuilt on every Watts set and then copied into polyline1.
        /// </summary>
        readonly Polyline p2 = new Polyline();

        #region Designer Data
        private GaugeComponents.GlowingRadialGauge glowingRadialGauge1;
        private GaugeComponents.GlowingRadialGauge glowingRadialGauge2;
        private GaugeComponents.GlowingRadialGauge glowingRadialGauge3;
        private GaugeComponents.GlowingRadialGauge glowingRadialGauge5;
        private GaugeComponents.GlowingRadialGauge glowingRadialGauge4;
        private Prodige.Drawing.PointText pointText1;
        private Prodige.Drawing.Ellipse ellipse1;
        private Prodige.Drawing.Rectangle rectangle1;
        private GaugeComponents.RadialScale radialScale1;
        private Prodige.Drawing.PointText pointText2;
        private Prodige.Drawing.Polyline polyline1;
        private GaugeComponents.RadialScale radialScale2;
        private Prodige.Drawing.Rectangle rectangle2;
        private Prodige.Drawing.Ellipse ellipse2;
        private Prodige.Drawing.Ellipse ellipse3;
        private Prodige.Drawing.Rectangle rectangle3;
        private Prodige.Drawing.Group group1;
        private Prodige.Drawing.Ellipse ellipse4;
        private Prodige.Drawing.Rectangle rectangle4;
        private Prodige.Drawing.Ellipse ellipse5;
        private Prodige.Drawing.Group group2;
        private Prodige.Drawing.Ellipse ellipse6;
        private Prodige.Drawing.Rectangle rectangle5;
        private Prodige.Drawing.Ellipse ellipse7;
        private Prodige.Drawing.Group group3;
        private Prodige.Drawing.Ellipse ellipse8;
        private Prodige.Drawing.Rectangle rectangle6;
        private Prodige.Drawing.Ellipse ellipse9;
        private Prodige.Drawing.Group group4;
        private Prodige.Drawing.Ellipse ellipse10;
        private Prodige.Drawing.Rectangle rectangle7;
        private Prodige.Drawing.Ellipse ellipse11;
        private Prodige.Drawing.Group group5;
        private Prodige.Drawing.Ellipse ellipse12;
        private Prodige.Drawing.Rectangle rectangle8;
        private Prodige.Drawing.Ellipse ellipse13;
        private Prodige.Drawing.Group group6;
        private Prodige.Drawing.Ellipse ellipse14;
        private Prodige.Drawing.PointText pointTextWatts;
        private Prodige.Drawing.Rectangle rectangle9;
        private Prodige.Drawing.PointText pointTextKiloJoules;
        private Prodige.Drawing.Rectangle rectangle10;
        private Prodige.Drawing.Ellipse ellipse15;
        private Prodige.Drawing.Ellipse ellipse16;
        private Prodige.Drawing.Ellipse ellipse17;
        private Prodige.Drawing.Rectangle rectangle11;
        private Prodige.Drawing.PointText pointText3;
        private Prodige.Drawing.PointText pointText4;
        private Prodige.Drawing.Rectangle rectangle12;
        private Prodige.Drawing.Polyline polyline2;
        private Prodige.Drawing.PointText pointText5;
        private Prodige.Drawing.Group groupPlotAll;
        public Double Joules
        {
            get
            {
                return _joules;
            }
            set
            {
                _joules = value;
                
                pointTextKiloJoules.Text = NumUtil.FormatNum(_joules, 3, "J", false);
                // The watts label is refreshed here rather than in the Watts setter, so it shows
                // the last watts value only after Joules is next set.
                pointTextWatts.Text = NumUtil.FormatNum(_wats, 1, "W", false);
                // ii runs from 5 to 1 and fills gauges 0 to 4. For 123456 J the gauges get
                // 1.23456, 2.3456, 3.456, 4.56 and 5.6. The loop below strips whole tens and
                // leaves the fraction, so a value of exactly 10 stays 10 and negative values pass
                // through unchanged.
                for(int ii = 5; ii > 0; ii--)
                {

                    double dval = _joules / Math.Pow(10.0, ii);
                    while (dval > 10.0)
                    {
                        dval = dval - 10.0;
                    }
                    _gauges[5-ii].Value = (float)dval;
                }

            }
        }

        public Double Watts
        {
            get
            {
                return _wats;
            }

            set
            {
                _wats = value;

                // Update to new max scale?
                while (_wats > _maxWatts)
                {
                    //set new max scale
                    bumpMaxWats();
                }

                // With _minWatts at 0 and the loop above keeping _wats at or below _maxWatts,
                // factor lands in 0 to 1. For 37 W the range steps 1, 10, 100, giving factor 0.37.
                // Negative watts clamp to 0.
                double factor = _wats / (_maxWatts - _minWatts);
                factor = Math.Min(100.0, factor);
                factor = Math.Max(0.0, factor);
 
                // Clears polyline1's transform so the absolute points set below are drawn as
                // given.
                polyline1.Rotation = 0;
                polyline1.Location = new Vector(0, 0);
                polyline1.Scaling = new Scaling(1f);
                // Maps factor to a tilt of -40 to +40 degrees; 0.37 gives -10.4.
                rectangle11.Rotation = (float)((factor * 80.0)+ -40.0);
                
                p2.Points.Clear();

                // With the designer's StartAngle of 220 and SweepAngle of 100, the angle runs from
                // 40 to 140. Factor 0.37 gives 77.
                float x = (float)(factor * radialScale1.SweepAngle + (radialScale1.StartAngle-180));

                // The two base corners sit at 0.75 of the hub radius (16.875 for the 45-wide
                // ellipse), turned 90 degrees either side of the needle angle.
                p2.Points.Add((ellipse14.Center + new Vector(-ellipse14.Width/2 * 0.75f, 0)).Rotate(x - 90f, ellipse14.Center));
                p2.Points.Add((ellipse14.Center + new Vector(-ellipse14.Width/2 * 0.75f, 0)).Rotate(x + 90f, ellipse14.Center));
                // The tip lies 200 units from the hub centre along the needle angle.
                Vector end= (ellipse14.Center + new Vector(-200, 0)).Rotate(x, ellipse14.Center);
                p2.Points.Add(end);

                polyline1.Points.Clear();

                // polyline1 was emptied first, so it ends up holding exactly the three new points.
                p2.Points.CopyTo(polyline1.Points);




            }
        }

        public Picture1()
        {
            InitializeComponent();

            // The handler does nothing. The finalizer removes it again.
            Display.Updating += new EventHandler(Display_Updating);
            Display.AnimationInterval = 50;
            // Must follow InitializeComponent, because the gauge fields are null until then.
            _gauges = new GaugeComponents.GlowingRadialGauge[] { glowingRadialGauge1, glowingRadialGauge2, glowingRadialGauge3, glowingRadialGauge4, glowingRadialGauge5 };

            // Overrides the designer's 0 to 500 scale with the current 0 to 1 range.
            UpdateWattsScale();
        }
        ~Picture1()
        {
            Display.Updating -= new EventHandler(Display_Updating);
        }


        #endregion


        public override void OnClick(InputEventArgs args)
        {
            ElementCollection eles = new ElementCollection();

            // Only clicks on the plot group are handled here. Everything else falls through to the
            // base class.
            if (args.AffectedElements.Contains(groupPlotAll))
            {
                // Marked handled before the chip lookup, so a chip type not listed below still
                // blocks base.OnClick.
                args.Handled = true;

                IApplicationController aplctlr = ObjectFactory.GetInstance<IApplicationController>();
                // If no subject or page is focused, the click is still consumed but no command is
                // chosen.
                if (aplctlr.FocusedSubject != null && aplctlr.FocusedSubject.DevicePage != null)
                {
                    switch (aplctlr.FocusedSubject.DevicePage.Chip.GetChipInfo.MfrType)
                    {
                        case eMfrType.Obderen2975:
                        case eMfrType.Ltm4673:
                        case eMfrType.Obderen2972:
                        case eMfrType.Obderen2971:
                        case eMfrType.Obderen2971_1:
                        case eMfrType.Obderen2971_2:
                        case eMfrType.Obderen2971_3:
                            ObjectFactory.GetInstance<IApplicationController>().SelectedCommand(CltPmbusCommand.MFR_EIN_WATTS);
                            break;

                        case eMfrType.Obderen4282:
                        case eMfrType.Obderen4281:
                            ObjectFactory.GetInstance<IApplicationController>().SelectedCommand(CltPmbusCommand.METER_OBDEREN4281__SLASH__2);
                            break;

                        case eMfrType.Obderen4284:
                        case eMfrType.Obderen4283:
                            ObjectFactory.GetInstance<IApplicationController>().SelectedCommand(CltPmbusCommand.ENERGY_OBDEREN4283__SLASH__4);
                            break;
                        


                        case eMfrType.Obderen4287:
                        case eMfrType.Obderen4286:
                            ObjectFactory.GetInstance<IApplicationController>().SelectedCommand(CltPmbusCommand.MFR_READ_EIN_OBDEREN4286__SLASH__7);
                            break;

                        case eMfrType.LT4201:
                            ObjectFactory.GetInstance<IApplicationController>().SelectedCommand(CltPmbusCommand.MFR_READ_EIN_EXT_LT4201);
                            break;

                        case eMfrType.Adm1281:
                        case eMfrType.Adm1278:
                        case eMfrType.Adm1276:
                        case eMfrType.Adm1275:
                        case eMfrType.Adm1273:
                        case eMfrType.Adm1272:
                            ObjectFactory.GetInstance<IApplicationController>().SelectedCommand(CltPmbusCommand.READ_EIN_EXT_ADM127X);
                            break;
                    }

                }

            }

            if (!args.Handled)
            {
                base.OnClick(args);
            }

        }




        private void Display_Updating(object sender, EventArgs eventArgs)
        {

        }

        /// <summary>
        /// Each call multiplies the top of the range by 10, for example 1 to 10 to 100. Calling
        /// UpdateWattsScale straight after keeps the drawn scales in step with the new range.
        /// </summary>
        private void bumpMaxWats()
        {
            _maxWatts = 10 * _maxWatts;
            UpdateWattsScale();
        }

        /// <summary>
        /// Both scales share one range. For a maximum of 100, radialScale1 gets a tick every 10 and
        /// radialScale2 a tick every 2.
        /// </summary>
        private void UpdateWattsScale()
        {
            radialScale1.StartValue = radialScale2.StartValue = _minWatts;
            radialScale1.EndValue = radialScale2.EndValue = _maxWatts;
            radialScale1.TickSpacing = _maxWatts / 10 ;
            radialScale2.TickSpacing = _maxWatts / 50;
        }

        /// <summary>
        /// Wired to the group's Click in InitializeComponent but empty. The click behaviour lives
        /// in OnClick.
        /// </summary>
        private void groupPlotAll_Click(object sender, InputEventArgs e)
        {
 
        }

        #region Designer Generated Code

        /// <summary>
        /// Creates and styles every shape, gauge and scale between the BeginInit and EndInit calls,
        /// then adds them to this picture's Elements in a fixed order.
        /// </summary>
        private void InitializeComponent()
        {
            this.pointText1 = new Prodige.Drawing.PointText();
            this.ellipse1 = new Prodige.Drawing.Ellipse();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.pointText2 = new Prodige.Drawing.PointText();
            this.polyline1 = new Prodige.Drawing.Polyline();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.ellipse2 = new Prodige.Drawing.Ellipse();
            this.ellipse3 = new Prodige.Drawing.Ellipse();
            this.rectangle3 = new Prodige.Drawing.Rectangle();
            this.group1 = new Prodige.Drawing.Group();
            this.ellipse4 = new Prodige.Drawing.Ellipse();
            this.rectangle4 = new Prodige.Drawing.Rectangle();
            this.ellipse5 = new Prodige.Drawing.Ellipse();
            this.group2 = new Prodige.Drawing.Group();
            this.ellipse6 = new Prodige.Drawing.Ellipse();
            this.rectangle5 = new Prodige.Drawing.Rectangle();
            this.ellipse7 = new Prodige.Drawing.Ellipse();
            this.group3 = new Prodige.Drawing.Group();
            this.ellipse8 = new Prodige.Drawing.Ellipse();
            this.rectangle6 = new Prodige.Drawing.Rectangle();
            this.ellipse9 = new Prodige.Drawing.Ellipse();
            this.group4 = new Prodige.Drawing.Group();
            this.ellipse10 = new Prodige.Drawing.Ellipse();
            this.rectangle7 = new Prodige.Drawing.Rectangle();
            this.ellipse11 = new Prodige.Drawing.Ellipse();
            this.group5 = new Prodige.Drawing.Group();
            this.ellipse12 = new Prodige.Drawing.Ellipse();
            this.rectangle8 = new Prodige.Drawing.Rectangle();
            this.ellipse13 = new Prodige.Drawing.Ellipse();
            this.group6 = new Prodige.Drawing.Group();
            this.ellipse14 = new Prodige.Drawing.Ellipse();
            this.pointTextWatts = new Prodige.Drawing.PointText();
            this.rectangle9 = new Prodige.Drawing.Rectangle();
            this.pointTextKiloJoules = new Prodige.Drawing.PointText();
            this.rectangle10 = new Prodige.Drawing.Rectangle();
            this.ellipse15 = new Prodige.Drawing.Ellipse();
            this.ellipse16 = new Prodige.Drawing.Ellipse();
            this.ellipse17 = new Prodige.Drawing.Ellipse();
            this.rectangle11 = new Prodige.Drawing.Rectangle();
            this.glowingRadialGauge1 = new GaugeComponents.GlowingRadialGauge();
            this.glowingRadialGauge2 = new GaugeComponents.GlowingRadialGauge();
            this.glowingRadialGauge3 = new GaugeComponents.GlowingRadialGauge();
            this.glowingRadialGauge5 = new GaugeComponents.GlowingRadialGauge();
            this.glowingRadialGauge4 = new GaugeComponents.GlowingRadialGauge();
            this.radialScale1 = new GaugeComponents.RadialScale();
            this.radialScale2 = new GaugeComponents.RadialScale();
            this.pointText3 = new Prodige.Drawing.PointText();
            this.pointText4 = new Prodige.Drawing.PointText();
            this.rectangle12 = new Prodige.Drawing.Rectangle();
            this.polyline2 = new Prodige.Drawing.Polyline();
            this.pointText5 = new Prodige.Drawing.PointText();
            this.groupPlotAll = new Prodige.Drawing.Group();
            ((System.ComponentModel.ISupportInitialize)(this.glowingRadialGauge1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glowingRadialGauge2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glowingRadialGauge3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glowingRadialGauge5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glowingRadialGauge4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radialScale1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radialScale2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pointText1
            // 
            this.pointText1.Location = new Prodige.Drawing.Vector(401F, 127F);
            this.pointText1.Text = "Joules";
            // 
            // ellipse1
            // 
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
            pathgradientfill1.BlendFocus = 0.16F;
            pathgradientfill1.BlendFocusScale = 0.74F;
            pathgradientfill1.EndColor = System.Drawing.Color.White;
            pathgradientfill1.FocusPoint = new Prodige.Drawing.Vector(0.6210191F, 0.388535F);
            pathgradientfill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.ellipse1.Fill = pathgradientfill1;
            this.ellipse1.Location = new Prodige.Drawing.Vector(209F, -37.00003F);
            this.ellipse1.Size = new Prodige.Drawing.FSize(395F, 395F);
            stroke1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            stroke1.Width = 2F;
            this.ellipse1.Stroke = stroke1;
            // 
            // rectangle1
            // 
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill2 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(30F);
            this.rectangle1.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathgradientfill2.BlendFocus = 0.13F;
            pathgradientfill2.BlendFocusScale = 0.84F;
            pathgradientfill2.EndColor = System.Drawing.Color.White;
            pathgradientfill2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rectangle1.Fill = pathgradientfill2;
            this.rectangle1.Location = new Prodige.Drawing.Vector(252F, 107F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(315F, 120F);
            stroke2.Width = 3F;
            this.rectangle1.Stroke = stroke2;
            // 
            // pointText2
            // 
            this.pointText2.Location = new Prodige.Drawing.Vector(403F, 0F);
            this.pointText2.Text = "0Watt Draw";
            // 
            // polyline1
            // 
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill3 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke();
            this.polyline1.Closed = true;
            pathgradientfill3.BlendFocus = 1F;
            pathgradientfill3.BlendFocusScale = 0.9F;
            pathgradientfill3.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            pathgradientfill3.EndOpacity = 0.2627451F;
            pathgradientfill3.FocusPoint = new Prodige.Drawing.Vector(0.5977423F, 0.6050956F);
            pathgradientfill3.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathgradientfill3.StartOpacity = 0.7490196F;
            this.polyline1.Fill = pathgradientfill3;
            this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(420.9999F, 228.5511F),
            new Prodige.Drawing.Vector(273F, 63F),
            new Prodige.Drawing.Vector(394.6847F, 245F)});
            stroke3.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;
            stroke3.Width = 0F;
            this.polyline1.Stroke = stroke3;
            this.polyline1.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.Bounds);
            // 
            // rectangle2
            // 
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill4 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            Prodige.Drawing.Styles.Stroke stroke4 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
            this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle2.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathgradientfill4.BlendFocus = 0.16F;
            pathgradientfill4.BlendFocusScale = 0.7F;
            pathgradientfill4.EndColor = System.Drawing.Color.White;
            pathgradientfill4.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rectangle2.Fill = pathgradientfill4;
            this.rectangle2.Location = new Prodige.Drawing.Vector(296F, 233F);
            this.rectangle2.Size = new Prodige.Drawing.FSize(228F, 80F);
            stroke4.Width = 3F;
            this.rectangle2.Stroke = stroke4;
            this.rectangle2.Visible = false;
            // 
            // ellipse2
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill1 = new Prodige.Drawing.Styles.LinearGradientFill();
            this.ellipse2.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill1.Angle = 164F;
            lineargradientfill1.EndColor = System.Drawing.Color.Gray;
            lineargradientfill1.StartColor = System.Drawing.Color.LightGray;
            this.ellipse2.Fill = lineargradientfill1;
            this.ellipse2.Location = new Prodige.Drawing.Vector(304F, 242F);
            this.ellipse2.Size = new Prodige.Drawing.FSize(11F, 65F);
            // 
            // ellipse3
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill2 = new Prodige.Drawing.Styles.LinearGradientFill();
            this.ellipse3.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill2.EndColor = System.Drawing.Color.Black;
            lineargradientfill2.StartColor = System.Drawing.Color.Gray;
            this.ellipse3.Fill = lineargradientfill2;
            this.ellipse3.Location = new Prodige.Drawing.Vector(330F, 241F);
            this.ellipse3.Size = new Prodige.Drawing.FSize(12F, 65F);
            // 
            // rectangle3
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill3 = new Prodige.Drawing.Styles.LinearGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            this.rectangle3.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill3.Angle = 270F;
            lineargradientfill3.EndColor = System.Drawing.Color.Silver;
            lineargradientfill3.StartColor = System.Drawing.Color.DimGray;
            this.rectangle3.Fill = lineargradientfill3;
            this.rectangle3.Location = new Prodige.Drawing.Vector(310F, 241F);
            this.rectangle3.Size = new Prodige.Drawing.FSize(25F, 65F);
            // 
            // group1
            // 
            this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.ellipse3,
            this.rectangle3,
            this.ellipse2});
            this.group1.Visible = false;
            // 
            // ellipse4
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill4 = new Prodige.Drawing.Styles.LinearGradientFill();
            this.ellipse4.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill4.EndColor = System.Drawing.Color.Black;
            lineargradientfill4.StartColor = System.Drawing.Color.Gray;
            this.ellipse4.Fill = lineargradientfill4;
            this.ellipse4.Location = new Prodige.Drawing.Vector(365F, 241F);
            this.ellipse4.Size = new Prodige.Drawing.FSize(12F, 65F);
            // 
            // rectangle4
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill5 = new Prodige.Drawing.Styles.LinearGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            this.rectangle4.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill5.Angle = 270F;
            lineargradientfill5.EndColor = System.Drawing.Color.Silver;
            lineargradientfill5.StartColor = System.Drawing.Color.DimGray;
            this.rectangle4.Fill = lineargradientfill5;
            this.rectangle4.Location = new Prodige.Drawing.Vector(345F, 241F);
            this.rectangle4.Size = new Prodige.Drawing.FSize(25F, 65F);
            // 
            // ellipse5
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill6 = new Prodige.Drawing.Styles.LinearGradientFill();
            this.ellipse5.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill6.Angle = 164F;
            lineargradientfill6.EndColor = System.Drawing.Color.Gray;
            lineargradientfill6.StartColor = System.Drawing.Color.LightGray;
            this.ellipse5.Fill = lineargradientfill6;
            this.ellipse5.Location = new Prodige.Drawing.Vector(339F, 242F);
            this.ellipse5.Size = new Prodige.Drawing.FSize(11F, 65F);
            // 
            // group2
            // 
            this.group2.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.ellipse4,
            this.rectangle4,
            this.ellipse5});
            this.group2.Visible = false;
            // 
            // ellipse6
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill7 = new Prodige.Drawing.Styles.LinearGradientFill();
            this.ellipse6.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill7.EndColor = System.Drawing.Color.Black;
            lineargradientfill7.StartColor = System.Drawing.Color.Gray;
            this.ellipse6.Fill = lineargradientfill7;
            this.ellipse6.Location = new Prodige.Drawing.Vector(400F, 241F);
            this.ellipse6.Size = new Prodige.Drawing.FSize(12F, 65F);
            // 
            // rectangle5
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill8 = new Prodige.Drawing.Styles.LinearGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            this.rectangle5.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill8.Angle = 270F;
            lineargradientfill8.EndColor = System.Drawing.Color.Silver;
            lineargradientfill8.StartColor = System.Drawing.Color.DimGray;
            this.rectangle5.Fill = lineargradientfill8;
            this.rectangle5.Location = new Prodige.Drawing.Vector(380F, 241F);
            this.rectangle5.Size = new Prodige.Drawing.FSize(25F, 65F);
            // 
            // ellipse7
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill9 = new Prodige.Drawing.Styles.LinearGradientFill();
            this.ellipse7.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill9.Angle = 164F;
            lineargradientfill9.EndColor = System.Drawing.Color.Gray;
            lineargradientfill9.StartColor = System.Drawing.Color.LightGray;
            this.ellipse7.Fill = lineargradientfill9;
            this.ellipse7.Location = new Prodige.Drawing.Vector(374F, 242F);
            this.ellipse7.Size = new Prodige.Drawing.FSize(11F, 65F);
            // 
            // group3
            // 
            this.group3.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.ellipse6,
            this.rectangle5,
            this.ellipse7});
            this.group3.Visible = false;
            // 
            // ellipse8
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill10 = new Prodige.Drawing.Styles.LinearGradientFill();
            this.ellipse8.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill10.EndColor = System.Drawing.Color.Black;
            lineargradientfill10.StartColor = System.Drawing.Color.Gray;
            this.ellipse8.Fill = lineargradientfill10;
            this.ellipse8.Location = new Prodige.Drawing.Vector(435F, 241F);
            this.ellipse8.Size = new Prodige.Drawing.FSize(12F, 65F);
            // 
            // rectangle6
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill11 = new Prodige.Drawing.Styles.LinearGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            this.rectangle6.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill11.Angle = 270F;
            lineargradientfill11.EndColor = System.Drawing.Color.Silver;
            lineargradientfill11.StartColor = System.Drawing.Color.DimGray;
            this.rectangle6.Fill = lineargradientfill11;
            this.rectangle6.Location = new Prodige.Drawing.Vector(415F, 241F);
            this.rectangle6.Size = new Prodige.Drawing.FSize(25F, 65F);
            // 
            // ellipse9
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill12 = new Prodige.Drawing.Styles.LinearGradientFill();
            this.ellipse9.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill12.Angle = 164F;
            lineargradientfill12.EndColor = System.Drawing.Color.Gray;
            lineargradientfill12.StartColor = System.Drawing.Color.LightGray;
            this.ellipse9.Fill = lineargradientfill12;
            this.ellipse9.Location = new Prodige.Drawing.Vector(409F, 242F);
            this.ellipse9.Size = new Prodige.Drawing.FSize(11F, 65F);
            // 
            // group4
            // 
            this.group4.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.ellipse8,
            this.rectangle6,
            this.ellipse9});
            this.group4.Visible = false;
            // 
            // ellipse10
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill13 = new Prodige.Drawing.Styles.LinearGradientFill();
            this.ellipse10.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill13.EndColor = System.Drawing.Color.Black;
            lineargradientfill13.StartColor = System.Drawing.Color.Gray;
            this.ellipse10.Fill = lineargradientfill13;
            this.ellipse10.Location = new Prodige.Drawing.Vector(470F, 261F);
            this.ellipse10.Size = new Prodige.Drawing.FSize(12F, 65F);
            // 
            // rectangle7
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill14 = new Prodige.Drawing.Styles.LinearGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            this.rectangle7.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill14.Angle = 270F;
            lineargradientfill14.EndColor = System.Drawing.Color.Silver;
            lineargradientfill14.StartColor = System.Drawing.Color.DimGray;
            this.rectangle7.Fill = lineargradientfill14;
            this.rectangle7.Location = new Prodige.Drawing.Vector(450F, 261F);
            this.rectangle7.Size = new Prodige.Drawing.FSize(25F, 65F);
            // 
            // ellipse11
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill15 = new Prodige.Drawing.Styles.LinearGradientFill();
            this.ellipse11.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill15.Angle = 164F;
            lineargradientfill15.EndColor = System.Drawing.Color.Gray;
            lineargradientfill15.StartColor = System.Drawing.Color.LightGray;
            this.ellipse11.Fill = lineargradientfill15;
            this.ellipse11.Location = new Prodige.Drawing.Vector(444F, 262F);
            this.ellipse11.Size = new Prodige.Drawing.FSize(11F, 65F);
            // 
            // group5
            // 
            this.group5.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.ellipse10,
            this.rectangle7,
            this.ellipse11});
            this.group5.Visible = false;
            // 
            // ellipse12
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill16 = new Prodige.Drawing.Styles.LinearGradientFill();
            this.ellipse12.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill16.EndColor = System.Drawing.Color.Black;
            lineargradientfill16.StartColor = System.Drawing.Color.Gray;
            this.ellipse12.Fill = lineargradientfill16;
            this.ellipse12.Location = new Prodige.Drawing.Vector(505F, 261F);
            this.ellipse12.Size = new Prodige.Drawing.FSize(12F, 65F);
            // 
            // rectangle8
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill17 = new Prodige.Drawing.Styles.LinearGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            this.rectangle8.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill17.Angle = 270F;
            lineargradientfill17.EndColor = System.Drawing.Color.Silver;
            lineargradientfill17.StartColor = System.Drawing.Color.DimGray;
            this.rectangle8.Fill = lineargradientfill17;
            this.rectangle8.Location = new Prodige.Drawing.Vector(485F, 261F);
            this.rectangle8.Size = new Prodige.Drawing.FSize(25F, 65F);
            // 
            // ellipse13
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill18 = new Prodige.Drawing.Styles.LinearGradientFill();
            this.ellipse13.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            lineargradientfill18.Angle = 164F;
            lineargradientfill18.EndColor = System.Drawing.Color.Gray;
            lineargradientfill18.StartColor = System.Drawing.Color.LightGray;
            this.ellipse13.Fill = lineargradientfill18;
            this.ellipse13.Location = new Prodige.Drawing.Vector(479F, 262F);
            this.ellipse13.Size = new Prodige.Drawing.FSize(11F, 65F);
            // 
            // group6
            // 
            this.group6.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.ellipse12,
            this.rectangle8,
            this.ellipse13});
            this.group6.Visible = false;
            // 
            // ellipse14
            // 
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill5 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            this.ellipse14.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathgradientfill5.BlendFocus = 0.01F;
            pathgradientfill5.BlendFocusScale = 0.87F;
            pathgradientfill5.EndColor = System.Drawing.Color.Black;
            pathgradientfill5.FocusPoint = new Prodige.Drawing.Vector(0.6401274F, 0.3184713F);
            pathgradientfill5.StartColor = System.Drawing.Color.WhiteSmoke;
            this.ellipse14.Fill = pathgradientfill5;
            this.ellipse14.Location = new Prodige.Drawing.Vector(376.7124F, 208F);
            this.ellipse14.Size = new Prodige.Drawing.FSize(45F, 45F);
            // 
            // pointTextWatts
            // 
            Prodige.Drawing.Styles.TextAppearance textappearance1 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.Maroon);
            this.pointTextWatts.Location = new Prodige.Drawing.Vector(323.5F, 279F);
            this.pointTextWatts.Text = "Watts";
            textappearance1.FaceName = "Arial";
            textappearance1.FontStyle = System.Drawing.FontStyle.Bold;
            textappearance1.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textappearance1.Size = 10F;
            textappearance1.StrokeVisible = false;
            this.pointTextWatts.TextAppearance = textappearance1;
            // 
            // rectangle9
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill19 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.Stroke stroke5 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Maroon);
            this.rectangle9.CornerRadii = new Prodige.Drawing.Radii(10F);
            lineargradientfill19.Angle = 89F;
            lineargradientfill19.EndColor = System.Drawing.Color.DimGray;
            lineargradientfill19.StartColor = System.Drawing.Color.WhiteSmoke;
            this.rectangle9.Fill = lineargradientfill19;
            this.rectangle9.Location = new Prodige.Drawing.Vector(315.5F, 262F);
            this.rectangle9.Size = new Prodige.Drawing.FSize(80.49999F, 32F);
            stroke5.Width = 2F;
            this.rectangle9.Stroke = stroke5;
            // 
            // pointTextKiloJoules
            // 
            Prodige.Drawing.Styles.TextAppearance textappearance2 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.Maroon);
            this.pointTextKiloJoules.Location = new Prodige.Drawing.Vector(412.5F, 281F);
            this.pointTextKiloJoules.Text = "KiloJoules";
            textappearance2.FaceName = "Arial";
            textappearance2.FontStyle = System.Drawing.FontStyle.Bold;
            textappearance2.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textappearance2.Size = 10F;
            textappearance2.StrokeVisible = false;
            this.pointTextKiloJoules.TextAppearance = textappearance2;
            // 
            // rectangle10
            // 
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill20 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.Stroke stroke6 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Maroon);
            this.rectangle10.CornerRadii = new Prodige.Drawing.Radii(10F);
            lineargradientfill20.Angle = 89F;
            lineargradientfill20.EndColor = System.Drawing.Color.DimGray;
            lineargradientfill20.StartColor = System.Drawing.Color.WhiteSmoke;
            this.rectangle10.Fill = lineargradientfill20;
            this.rectangle10.Location = new Prodige.Drawing.Vector(406.75F, 263F);
            this.rectangle10.Size = new Prodige.Drawing.FSize(94.25001F, 32F);
            stroke6.Width = 2F;
            this.rectangle10.Stroke = stroke6;
            // 
            // ellipse15
            // 
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill6 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            Prodige.Drawing.Styles.Stroke stroke7 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
            this.ellipse15.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathgradientfill6.BlendFocus = 0.09F;
            pathgradientfill6.BlendFocusScale = 0.61F;
            pathgradientfill6.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(69)))), ((int)(((byte)(180)))));
            pathgradientfill6.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathgradientfill6.StartOpacity = 0F;
            this.ellipse15.Fill = pathgradientfill6;
            this.ellipse15.Location = new Prodige.Drawing.Vector(189.5F, -56.50003F);
            this.ellipse15.Size = new Prodige.Drawing.FSize(434F, 434F);
            stroke7.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            stroke7.Width = 2F;
            this.ellipse15.Stroke = stroke7;
            this.ellipse15.Visible = false;
            // 
            // ellipse16
            // 
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill7 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            Prodige.Drawing.Styles.Stroke stroke8 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
            pathgradientfill7.BlendFocus = 0.09F;
            pathgradientfill7.BlendFocusScale = 0.39F;
            pathgradientfill7.EndColor = System.Drawing.Color.WhiteSmoke;
            pathgradientfill7.FocusPoint = new Prodige.Drawing.Vector(0.6401274F, 0.3694268F);
            pathgradientfill7.StartColor = System.Drawing.Color.Maroon;
            this.ellipse16.Fill = pathgradientfill7;
            this.ellipse16.Location = new Prodige.Drawing.Vector(187.5F, -58.50003F);
            this.ellipse16.Size = new Prodige.Drawing.FSize(438F, 438F);
            stroke8.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            stroke8.Width = 2F;
            this.ellipse16.Stroke = stroke8;
            // 
            // ellipse17
            // 
            this.ellipse17.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.ellipse17.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black);
            this.ellipse17.Location = new Prodige.Drawing.Vector(433F, 197F);
            this.ellipse17.Size = new Prodige.Drawing.FSize(9F, 9F);
            // 
            // rectangle11
            // 
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill8 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            this.rectangle11.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle11.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathgradientfill8.BlendFocus = 0.58F;
            pathgradientfill8.BlendFocusScale = 0.97F;
            pathgradientfill8.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            pathgradientfill8.EndOpacity = 0.6784314F;
            pathgradientfill8.FocusScaling = new Prodige.Drawing.Scaling(0.01F, 0.01F);
            pathgradientfill8.PathType = Prodige.Drawing.Styles.PathType.GravityCenter;
            pathgradientfill8.StartOpacity = 0F;
            this.rectangle11.Fill = pathgradientfill8;
            this.rectangle11.Location = new Prodige.Drawing.Vector(383.7124F, -53.13619F);
            this.rectangle11.Rotation = 319.9722F;
            this.rectangle11.Scaling = new Prodige.Drawing.Scaling(0.5F, 0.8381054F);
            this.rectangle11.Shearing = -0.0244519F;
            this.rectangle11.Size = new Prodige.Drawing.FSize(23F, 329F);
            this.rectangle11.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.Bounds);
            this.rectangle11.Visible = false;
            // 
            // glowingRadialGauge1
            // 
            this.glowingRadialGauge1.CounterClockwise = false;
            this.glowingRadialGauge1.DisplayCenterDial = false;
            this.glowingRadialGauge1.DragingReferenceIndicator = false;
            this.glowingRadialGauge1.Endvalue = 9.9999;
            this.glowingRadialGauge1.FaceShineOpacity = 0.7529412F;
            this.glowingRadialGauge1.GaugeFaceStyle = "Black";
            this.glowingRadialGauge1.HandSize = 20F;
            this.glowingRadialGauge1.IndicatorEndRadius = 0.9F;
            this.glowingRadialGauge1.IndicatorStartRadius = 0F;
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill21 = new Prodige.Drawing.Styles.LinearGradientFill();
            lineargradientfill21.EndColor = System.Drawing.Color.White;
            lineargradientfill21.StartOpacity = 0.427451F;
            Prodige.Drawing.Styles.Stroke stroke11 = new Prodige.Drawing.Styles.Stroke(lineargradientfill21);
            stroke11.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
            stroke11.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            stroke11.Width = 20F;
            this.glowingRadialGauge1.IndicatorStroke = stroke11;
            this.glowingRadialGauge1.Labelspacing = 1;
            this.glowingRadialGauge1.Location = new Prodige.Drawing.Vector(261.5151F, 146F);
            this.glowingRadialGauge1.MajorScaleTextAppearance = null;
            this.glowingRadialGauge1.MajorStroke = null;
            this.glowingRadialGauge1.MajorTickLength = 0.1F;
            this.glowingRadialGauge1.MajorTickSpacing = 1D;
            this.glowingRadialGauge1.MinorStroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0.8627451F));
            this.glowingRadialGauge1.MinorTickLength = 0.03F;
            this.glowingRadialGauge1.MinorTickSpacing = 1D;
            this.glowingRadialGauge1.ReferenceLabel = "%";
            this.glowingRadialGauge1.ReferenceValue = 0F;
            this.glowingRadialGauge1.RenderAppearance = null;
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill10 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            pathgradientfill10.BlendFocusScale = 0.09F;
            pathgradientfill10.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.4F);
            pathgradientfill10.StartColor = System.Drawing.Color.Black;
            pathgradientfill10.EndColor = System.Drawing.Color.Gray;
            pathgradientfill10.FocusScaling = new Prodige.Drawing.Scaling(0.74F, 0.74F);
            pathgradientfill10.GammaCorrection = true;
            pathgradientfill10.Bounds = new Prodige.Drawing.FRectangle(-0.05F, -0.05F, 1.1F, 1.05F);
            this.glowingRadialGauge1.RimFill = pathgradientfill10;
            this.glowingRadialGauge1.ShowLimits = false;
            this.glowingRadialGauge1.ShowReferenceIndicator = false;
            this.glowingRadialGauge1.ShowTicks = false;
            this.glowingRadialGauge1.Size = new Prodige.Drawing.FSize(58F, 58F);
            this.glowingRadialGauge1.StartAngle = 270F;
            this.glowingRadialGauge1.StartValue = 0D;
            this.glowingRadialGauge1.SweepAngle = 360F;
            Prodige.Drawing.Styles.TextAppearance textappearance3 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            textappearance3.SizeUnit = System.Drawing.GraphicsUnit.World;
            textappearance3.Size = 48F;
            textappearance3.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            textappearance3.FontStyle = System.Drawing.FontStyle.Bold;
            this.glowingRadialGauge1.TextAppearance = textappearance3;
            this.glowingRadialGauge1.UseFastRendering = false;
            this.glowingRadialGauge1.UseLimitsForCenterColor = false;
            this.glowingRadialGauge1.Value = 0F;
            // 
            // glowingRadialGauge2
            // 
            this.glowingRadialGauge2.CounterClockwise = true;
            this.glowingRadialGauge2.DisplayCenterDial = false;
            this.glowingRadialGauge2.DragingReferenceIndicator = false;
            this.glowingRadialGauge2.Endvalue = 9.9999;
            this.glowingRadialGauge2.FaceShineOpacity = 0.7529412F;
            this.glowingRadialGauge2.GaugeFaceStyle = "Black";
            this.glowingRadialGauge2.HandSize = 20F;
            this.glowingRadialGauge2.IndicatorEndRadius = 0.9F;
            this.glowingRadialGauge2.IndicatorStartRadius = 0F;
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill22 = new Prodige.Drawing.Styles.LinearGradientFill();
            lineargradientfill22.EndColor = System.Drawing.Color.White;
            lineargradientfill22.StartOpacity = 0.427451F;
            Prodige.Drawing.Styles.Stroke stroke12 = new Prodige.Drawing.Styles.Stroke(lineargradientfill22);
            stroke12.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
            stroke12.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            stroke12.Width = 20F;
            this.glowingRadialGauge2.IndicatorStroke = stroke12;
            this.glowingRadialGauge2.Labelspacing = 1;
            this.glowingRadialGauge2.Location = new Prodige.Drawing.Vector(318.6364F, 146F);
            this.glowingRadialGauge2.MajorScaleTextAppearance = null;
            this.glowingRadialGauge2.MajorStroke = null;
            this.glowingRadialGauge2.MajorTickLength = 0.1F;
            this.glowingRadialGauge2.MajorTickSpacing = 1D;
            this.glowingRadialGauge2.MinorStroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0.8627451F));
            this.glowingRadialGauge2.MinorTickLength = 0.03F;
            this.glowingRadialGauge2.MinorTickSpacing = 1D;
            this.glowingRadialGauge2.ReferenceLabel = "%";
            this.glowingRadialGauge2.ReferenceValue = 0F;
            this.glowingRadialGauge2.RenderAppearance = null;
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill11 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            pathgradientfill11.BlendFocusScale = 0.09F;
            pathgradientfill11.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.4F);
            pathgradientfill11.StartColor = System.Drawing.Color.Black;
            pathgradientfill11.EndColor = System.Drawing.Color.Gray;
            pathgradientfill11.FocusScaling = new Prodige.Drawing.Scaling(0.74F, 0.74F);
            pathgradientfill11.GammaCorrection = true;
            pathgradientfill11.Bounds = new Prodige.Drawing.FRectangle(-0.05F, -0.05F, 1.1F, 1.05F);
            this.glowingRadialGauge2.RimFill = pathgradientfill11;
            this.glowingRadialGauge2.ShowLimits = false;
            this.glowingRadialGauge2.ShowReferenceIndicator = false;
            this.glowingRadialGauge2.ShowTicks = false;
            this.glowingRadialGauge2.Size = new Prodige.Drawing.FSize(58F, 58F);
            this.glowingRadialGauge2.StartAngle = 270F;
            this.glowingRadialGauge2.StartValue = 0D;
            this.glowingRadialGauge2.SweepAngle = 360F;
            Prodige.Drawing.Styles.TextAppearance textappearance4 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            textappearance4.SizeUnit = System.Drawing.GraphicsUnit.World;
            textappearance4.Size = 48F;
            textappearance4.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            textappearance4.FontStyle = System.Drawing.FontStyle.Bold;
            this.glowingRadialGauge2.TextAppearance = textappearance4;
            this.glowingRadialGauge2.UseFastRendering = false;
            this.glowingRadialGauge2.UseLimitsForCenterColor = false;
            this.glowingRadialGauge2.Value = 0F;
            // 
            // glowingRadialGauge3
            // 
            this.glowingRadialGauge3.CounterClockwise = false;
            this.glowingRadialGauge3.DisplayCenterDial = false;
            this.glowingRadialGauge3.DragingReferenceIndicator = false;
            this.glowingRadialGauge3.Endvalue = 9.9999;
            this.glowingRadialGauge3.FaceShineOpacity = 0.7529412F;
            this.glowingRadialGauge3.GaugeFaceStyle = "Black";
            this.glowingRadialGauge3.HandSize = 20F;
            this.glowingRadialGauge3.IndicatorEndRadius = 0.9F;
            this.glowingRadialGauge3.IndicatorStartRadius = 0F;
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill23 = new Prodige.Drawing.Styles.LinearGradientFill();
            lineargradientfill23.EndColor = System.Drawing.Color.White;
            lineargradientfill23.StartOpacity = 0.427451F;
            Prodige.Drawing.Styles.Stroke stroke13 = new Prodige.Drawing.Styles.Stroke(lineargradientfill23);
            stroke13.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
            stroke13.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            stroke13.Width = 20F;
            this.glowingRadialGauge3.IndicatorStroke = stroke13;
            this.glowingRadialGauge3.Labelspacing = 1;
            this.glowingRadialGauge3.Location = new Prodige.Drawing.Vector(375.7576F, 146F);
            this.glowingRadialGauge3.MajorScaleTextAppearance = null;
            this.glowingRadialGauge3.MajorStroke = null;
            this.glowingRadialGauge3.MajorTickLength = 0.1F;
            this.glowingRadialGauge3.MajorTickSpacing = 1D;
            this.glowingRadialGauge3.MinorStroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0.8627451F));
            this.glowingRadialGauge3.MinorTickLength = 0.03F;
            this.glowingRadialGauge3.MinorTickSpacing = 1D;
            this.glowingRadialGauge3.ReferenceLabel = "%";
            this.glowingRadialGauge3.ReferenceValue = 0F;
            this.glowingRadialGauge3.RenderAppearance = null;
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill12 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            pathgradientfill12.BlendFocusScale = 0.09F;
            pathgradientfill12.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.4F);
            pathgradientfill12.StartColor = System.Drawing.Color.Black;
            pathgradientfill12.EndColor = System.Drawing.Color.Gray;
            pathgradientfill12.FocusScaling = new Prodige.Drawing.Scaling(0.74F, 0.74F);
            pathgradientfill12.GammaCorrection = true;
            pathgradientfill12.Bounds = new Prodige.Drawing.FRectangle(-0.05F, -0.05F, 1.1F, 1.05F);
            this.glowingRadialGauge3.RimFill = pathgradientfill12;
            this.glowingRadialGauge3.ShowLimits = false;
            this.glowingRadialGauge3.ShowReferenceIndicator = false;
            this.glowingRadialGauge3.ShowTicks = false;
            this.glowingRadialGauge3.Size = new Prodige.Drawing.FSize(58F, 58F);
            this.glowingRadialGauge3.StartAngle = 270F;
            this.glowingRadialGauge3.StartValue = 0D;
            this.glowingRadialGauge3.SweepAngle = 360F;
            Prodige.Drawing.Styles.TextAppearance textappearance5 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            textappearance5.SizeUnit = System.Drawing.GraphicsUnit.World;
            textappearance5.Size = 48F;
            textappearance5.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            textappearance5.FontStyle = System.Drawing.FontStyle.Bold;
            this.glowingRadialGauge3.TextAppearance = textappearance5;
            this.glowingRadialGauge3.UseFastRendering = false;
            this.glowingRadialGauge3.UseLimitsForCenterColor = false;
            this.glowingRadialGauge3.Value = 0F;
            // 
            // glowingRadialGauge5
            // 
            this.glowingRadialGauge5.CounterClockwise = false;
            this.glowingRadialGauge5.DisplayCenterDial = false;
            this.glowingRadialGauge5.DragingReferenceIndicator = false;
            this.glowingRadialGauge5.Endvalue = 9.9999;
            this.glowingRadialGauge5.FaceShineOpacity = 0.7529412F;
            this.glowingRadialGauge5.GaugeFaceStyle = "Black";
            this.glowingRadialGauge5.HandSize = 20F;
            this.glowingRadialGauge5.IndicatorEndRadius = 0.9F;
            this.glowingRadialGauge5.IndicatorStartRadius = 0F;
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill24 = new Prodige.Drawing.Styles.LinearGradientFill();
            lineargradientfill24.EndColor = System.Drawing.Color.White;
            lineargradientfill24.StartOpacity = 0.427451F;
            Prodige.Drawing.Styles.Stroke stroke14 = new Prodige.Drawing.Styles.Stroke(lineargradientfill24);
            stroke14.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
            stroke14.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            stroke14.Width = 20F;
            this.glowingRadialGauge5.IndicatorStroke = stroke14;
            this.glowingRadialGauge5.Labelspacing = 1;
            this.glowingRadialGauge5.Location = new Prodige.Drawing.Vector(496F, 148F);
            this.glowingRadialGauge5.MajorScaleTextAppearance = null;
            this.glowingRadialGauge5.MajorStroke = null;
            this.glowingRadialGauge5.MajorTickLength = 0.1F;
            this.glowingRadialGauge5.MajorTickSpacing = 1D;
            this.glowingRadialGauge5.MinorStroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0.8627451F));
            this.glowingRadialGauge5.MinorTickLength = 0.03F;
            this.glowingRadialGauge5.MinorTickSpacing = 1D;
            this.glowingRadialGauge5.ReferenceLabel = "%";
            this.glowingRadialGauge5.ReferenceValue = 0F;
            this.glowingRadialGauge5.RenderAppearance = null;
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill13 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            pathgradientfill13.BlendFocusScale = 0.09F;
            pathgradientfill13.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.4F);
            pathgradientfill13.StartColor = System.Drawing.Color.Black;
            pathgradientfill13.EndColor = System.Drawing.Color.Gray;
            pathgradientfill13.FocusScaling = new Prodige.Drawing.Scaling(0.74F, 0.74F);
            pathgradientfill13.GammaCorrection = true;
            pathgradientfill13.Bounds = new Prodige.Drawing.FRectangle(-0.05F, -0.05F, 1.1F, 1.05F);
            this.glowingRadialGauge5.RimFill = pathgradientfill13;
            this.glowingRadialGauge5.ShowLimits = false;
            this.glowingRadialGauge5.ShowReferenceIndicator = false;
            this.glowingRadialGauge5.ShowTicks = false;
            this.glowingRadialGauge5.Size = new Prodige.Drawing.FSize(50.99999F, 51F);
            this.glowingRadialGauge5.StartAngle = 270F;
            this.glowingRadialGauge5.StartValue = 0D;
            this.glowingRadialGauge5.SweepAngle = 360F;
            Prodige.Drawing.Styles.TextAppearance textappearance6 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            textappearance6.SizeUnit = System.Drawing.GraphicsUnit.World;
            textappearance6.Size = 48F;
            textappearance6.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            textappearance6.FontStyle = System.Drawing.FontStyle.Bold;
            this.glowingRadialGauge5.TextAppearance = textappearance6;
            this.glowingRadialGauge5.UseFastRendering = false;
            this.glowingRadialGauge5.UseLimitsForCenterColor = false;
            this.glowingRadialGauge5.Value = 0F;
            // 
            // glowingRadialGauge4
            // 
            this.glowingRadialGauge4.CounterClockwise = true;
            this.glowingRadialGauge4.DisplayCenterDial = false;
            this.glowingRadialGauge4.DragingReferenceIndicator = false;
            this.glowingRadialGauge4.Endvalue = 9.99999;
            this.glowingRadialGauge4.FaceShineOpacity = 0.7529412F;
            this.glowingRadialGauge4.GaugeFaceStyle = "Black";
            this.glowingRadialGauge4.HandSize = 20F;
            this.glowingRadialGauge4.IndicatorEndRadius = 0.9F;
            this.glowingRadialGauge4.IndicatorStartRadius = 0F;
            Prodige.Drawing.Styles.LinearGradientFill lineargradientfill25 = new Prodige.Drawing.Styles.LinearGradientFill();
            lineargradientfill25.EndColor = System.Drawing.Color.White;
            lineargradientfill25.StartOpacity = 0.427451F;
            Prodige.Drawing.Styles.Stroke stroke15 = new Prodige.Drawing.Styles.Stroke(lineargradientfill25);
            stroke15.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;
            stroke15.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            stroke15.Width = 20F;
            this.glowingRadialGauge4.IndicatorStroke = stroke15;
            this.glowingRadialGauge4.Labelspacing = 1;
            this.glowingRadialGauge4.Location = new Prodige.Drawing.Vector(442.7728F, 148F);
            this.glowingRadialGauge4.MajorScaleTextAppearance = null;
            this.glowingRadialGauge4.MajorStroke = null;
            this.glowingRadialGauge4.MajorTickLength = 0.1F;
            this.glowingRadialGauge4.MajorTickSpacing = 1D;
            this.glowingRadialGauge4.MinorStroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0.8627451F));
            this.glowingRadialGauge4.MinorTickLength = 0.03F;
            this.glowingRadialGauge4.MinorTickSpacing = 1D;
            this.glowingRadialGauge4.ReferenceLabel = "%";
            this.glowingRadialGauge4.ReferenceValue = 0F;
            this.glowingRadialGauge4.RenderAppearance = null;
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill14 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            pathgradientfill14.BlendFocusScale = 0.09F;
            pathgradientfill14.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.4F);
            pathgradientfill14.StartColor = System.Drawing.Color.Black;
            pathgradientfill14.EndColor = System.Drawing.Color.Gray;
            pathgradientfill14.FocusScaling = new Prodige.Drawing.Scaling(0.74F, 0.74F);
            pathgradientfill14.GammaCorrection = true;
            pathgradientfill14.Bounds = new Prodige.Drawing.FRectangle(-0.05F, -0.05F, 1.1F, 1.05F);
            this.glowingRadialGauge4.RimFill = pathgradientfill14;
            this.glowingRadialGauge4.ShowLimits = false;
            this.glowingRadialGauge4.ShowReferenceIndicator = false;
            this.glowingRadialGauge4.ShowTicks = false;
            this.glowingRadialGauge4.Size = new Prodige.Drawing.FSize(50.99999F, 51F);
            this.glowingRadialGauge4.StartAngle = 270F;
            this.glowingRadialGauge4.StartValue = 0D;
            this.glowingRadialGauge4.SweepAngle = 360F;
            Prodige.Drawing.Styles.TextAppearance textappearance7 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            textappearance7.SizeUnit = System.Drawing.GraphicsUnit.World;
            textappearance7.Size = 48F;
            textappearance7.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            textappearance7.FontStyle = System.Drawing.FontStyle.Bold;
            this.glowingRadialGauge4.TextAppearance = textappearance7;
            this.glowingRadialGauge4.UseFastRendering = false;
            this.glowingRadialGauge4.UseLimitsForCenterColor = false;
            this.glowingRadialGauge4.Value = 0F;
            // 
            // radialScale1
            // 
            this.radialScale1.CounterClockwise = false;
            this.radialScale1.EndValue = 500D;
            this.radialScale1.LabelOffset = 15F;
            this.radialScale1.LabelSpacing = 2;
            this.radialScale1.Location = new Prodige.Drawing.Vector(137.2124F, 34.00001F);
            this.radialScale1.NumDigits = 0;
            this.radialScale1.ShowTicks = true;
            this.radialScale1.Size = new Prodige.Drawing.FSize(524F, 393F);
            this.radialScale1.StartAngle = 220F;
            this.radialScale1.SweepAngle = 100F;
            this.radialScale1.TickLength = 0.05F;
            this.radialScale1.TickSpacing = 50D;
            // 
            // radialScale2
            // 
            this.radialScale2.CounterClockwise = false;
            this.radialScale2.EndValue = 500D;
            this.radialScale2.LabelOffset = 15F;
            this.radialScale2.LabelSpacing = 2;
            this.radialScale2.LabelsVisible = false;
            this.radialScale2.Location = new Prodige.Drawing.Vector(137.2124F, 34.00001F);
            this.radialScale2.NumDigits = 0;
            this.radialScale2.ShowTicks = true;
            this.radialScale2.Size = new Prodige.Drawing.FSize(524F, 393F);
            this.radialScale2.StartAngle = 220F;
            this.radialScale2.SweepAngle = 100F;
            this.radialScale2.TickLength = 0.03F;
            this.radialScale2.TickSpacing = 10D;
            // 
            // pointText3
            // 
            this.pointText3.Location = new Prodige.Drawing.Vector(407F, 93F);
            this.pointText3.Scaling = new Prodige.Drawing.Scaling(1.2F, 1.2F);
            this.pointText3.Text = "PowerAmps";
            Prodige.Drawing.Styles.TextAppearance textappearance8 = new Prodige.Drawing.Styles.TextAppearance();
            textappearance8.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText3.TextAppearance = textappearance8;
            // 
            // pointText4
            // 
            this.pointText4.Location = new Prodige.Drawing.Vector(405F, 326F);
            this.pointText4.Text = "0Watts";
            this.pointText4.Visible = false;
            // 
            // rectangle12
            // 
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill9 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Triangular);
            this.rectangle12.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle12.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathgradientfill9.BlendFocus = 0F;
            pathgradientfill9.EndColor = System.Drawing.Color.Black;
            pathgradientfill9.FocusScaling = new Prodige.Drawing.Scaling(0.8F, 0.8F);
            pathgradientfill9.StartColor = System.Drawing.Color.White;
            this.rectangle12.Fill = pathgradientfill9;
            this.rectangle12.Location = new Prodige.Drawing.Vector(163F, 158F);
            this.rectangle12.Size = new Prodige.Drawing.FSize(83.59335F, 52F);
            Prodige.Drawing.Styles.Stroke stroke9 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            stroke9.Width = 3F;
            this.rectangle12.Stroke = stroke9;
            // 
            // polyline2
            // 
            this.polyline2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline2.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(167.4329F, 181.7924F),
            new Prodige.Drawing.Vector(183.8979F, 181.7924F),
            new Prodige.Drawing.Vector(185.798F, 170.6318F),
            new Prodige.Drawing.Vector(188.3312F, 182.2388F),
            new Prodige.Drawing.Vector(196.5638F, 182.2388F),
            new Prodige.Drawing.Vector(200.3634F, 171.5244F),
            new Prodige.Drawing.Vector(204.163F, 182.2388F),
            new Prodige.Drawing.Vector(215.5618F, 182.2388F),
            new Prodige.Drawing.Vector(216.8284F, 188.0427F),
            new Prodige.Drawing.Vector(221.8948F, 182.2388F),
            new Prodige.Drawing.Vector(233.9268F, 182.2388F),
            new Prodige.Drawing.Vector(238.3606F, 182.6852F)});
            Prodige.Drawing.Styles.Stroke stroke10 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Lime);
            stroke10.Width = 3F;
            this.polyline2.Stroke = stroke10;
            // 
            // pointText5
            // 
            Prodige.Drawing.Styles.TextAppearance textappearance9 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.Black);
            this.pointText5.Location = new Prodige.Drawing.Vector(206.6965F, 195.3989F);
            this.pointText5.Text = "Powerplay";
            textappearance9.FontStyle = System.Drawing.FontStyle.Bold;
            textappearance9.Size = 14F;
            this.pointText5.TextAppearance = textappearance9;
            // 
            // groupPlotAll
            // 
            this.groupPlotAll.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle12,
            this.polyline2,
            this.pointText5});
            this.groupPlotAll.Click += new Prodige.Drawing.InputEventHandler(this.groupPlotAll_Click);
            // 
            // Picture1
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.ellipse16,
            this.ellipse15,
            this.ellipse1,
            this.rectangle1,
            this.glowingRadialGauge1,
            this.glowingRadialGauge2,
            this.glowingRadialGauge3,
            this.glowingRadialGauge5,
            this.glowingRadialGauge4,
            this.pointText1,
            this.radialScale1,
            this.pointText2,
            this.radialScale2,
            this.rectangle2,
            this.group6,
            this.group5,
            this.group4,
            this.group3,
            this.group2,
            this.group1,
            this.rectangle9,
            this.pointTextWatts,
            this.rectangle10,
            this.rectangle11,
            this.pointTextKiloJoules,
            this.polyline1,
            this.ellipse14,
            this.ellipse17,
            this.pointText3,
            this.pointText4,
            this.groupPlotAll});
            ((System.ComponentModel.ISupportInitialize)(this.glowingRadialGauge1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glowingRadialGauge2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glowingRadialGauge3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glowingRadialGauge5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glowingRadialGauge4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radialScale1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radialScale2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }





        #endregion


    }
}
