/*
 * Draws an LED-style indicator with a text label and grows it to twice its size while the pointer
 * is over it. Property setters push state into the drawing elements built by InitializeComponent,
 * and Label, IsLedActive and ActiveColor go through updateColors to recolor the LED face and
 * rewrite the text. Mouse enter and leave call changeSize, which sets a source and target scale
 * and flags an animation that Display_Updating advances on each display update. Every grow arms a
 * WinForms timer, and a shrink requested while it runs waits for its tick. SetBackgroundColor
 * separately shows a color transition as a pie sweep and a blended rectangle fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using PRINOMEX.PropertyStuff;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class LEDAndLabel : Picture
    {
        /// <summary>
        /// Scaling captured before the first hover, used as the base for both animation directions
        /// (it and twice it).
        /// </summary>
        private Scaling origScale;
        /// <summary>
        /// Ensures the scale is captured only once, so a later hover made while the control is
        /// enlarged does not record the doubled scale as the base.
        /// </summary>
        private bool _haveSetOrigScale;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LEDAndLabel()
        {
            sw = new Stopwatch();
            _changeDeferrer = new Timer();
            _showLed = true;
            _backgroundRectColor = Color.Gray;
            // Hold time in seconds after a grow; changeSize turns it into the timer interval in
            // milliseconds, so 2 gives 2000.
            _maxDeflateRateSeconds = 2;
            sourceScale = Scaling.Identity;
            targetScale = Scaling.Identity;
            this.InitializeComponent();
            // Hooks the per-update callback that steps the size animation.
            Display.Updating += Display_Updating;
            Display.AnimationInterval = 10;
            _changeDeferrer.Tick += _changeDeferrer_Tick;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        ~LEDAndLabel()
        {
            // Detaches the two handlers attached in the constructor.
            Display.Updating -= Display_Updating;
            _changeDeferrer.Tick -= _changeDeferrer_Tick;
        }

        public bool ShowLed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _showLed;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _showLed = value;
                // group1 holds all the LED shapes, so hiding it leaves only the label and
                // background parts.
                group1.Visible = value;
            }
        }

        public string Label
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _label;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _label = value;
                this.updateColors();
            }
        }

        public Color BackgroundRectColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _backgroundRectColor;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _backgroundRectColor = value;
                backgroundRect.Fill = new SolidFill(value);
            }
        }

        public bool ExpandWhenAround
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _expandWhenAround;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _expandWhenAround = value;
            }
        }

        public string ActiveText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _activeText;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Not applied here; the new text appears at the next updateColors call, for
                // example when Label or IsLedActive is set.
                _activeText = value;
            }
        }

        public string InactiveText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _inactiveText;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _inactiveText = value;
            }
        }

        public bool IsLedActive
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isLedActive;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isLedActive = value;
                this.updateColors();
            }
        }

        public bool UseBackgroundRect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _useBackgroundRect;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _useBackgroundRect = value;
                backgroundRect.Visible = value;
            }
        }

        public bool ChangeBackgroundColors
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _changeBackgroundColors;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _changeBackgroundColors = value;
                // pieBack starts hidden and pieFore starts with a zero sweep, so neither is seen
                // until this is enabled and SetBackgroundColor runs.
                pieBack.Visible = value;
                pieFore.Visible = value;
            }
        }

        public Color ActiveColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ledActiveColor;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ledActiveColor = value;
                this.updateColors();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBackgroundColor(Color goingFrom, Color goingTo, float percentTowardTarget)
        {
            // percentTowardTarget is a fraction from 0 to 1; with 0.25 the rectangle gets a color
            // a quarter of the way to goingTo and the pie sweeps 90 degrees.
            if (_changeBackgroundColors == false) return;
            var pc = percentTowardTarget;
            var scalingToSet = new Scaling(pc, pc);
            var endFill = new SolidFill(goingTo);
            var startFill = new SolidFill(goingFrom);
            // At exactly 0 or 1 both pies get the same color, so no sliver of the other color
            // shows; these are exact float comparisons.
            if (percentTowardTarget == 0)
            {
                endFill = new SolidFill(goingFrom);
            }
            else if (percentTowardTarget == 1)
            {
                startFill = new SolidFill(goingTo);
            }

            var middleColor = interpColor(goingFrom, goingTo, percentTowardTarget);
            backgroundRect.Fill = new SolidFill(middleColor);
            pieFore.StartAngle = 90;
            pieFore.Fill = (Fill)endFill.Clone();
            pieFore.SweepAngle = percentTowardTarget * 360;
            pieBack.Fill = (Fill)startFill.Clone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Color interpColor(Color from, Color to, float percentOfTarget)
        {
            var pc = percentOfTarget;
            // Blends each channel, alpha included, and truncates: R 200 to 0 at 0.25 gives
            // 200*0.75 = 150. A fraction outside 0..1 can push a channel outside 0–255, which
            // Color.FromArgb rejects with an ArgumentException.
            var pcG = (float)(1.0 - percentOfTarget);
            return Color.FromArgb((int)(from.A * pcG + to.A * pc), (int)(from.R * pcG + to.R * pc), (int)(from.G * pcG + to.G * pc), (int)(from.B * pcG + to.B * pc));
        }


        #region InputHandling and Lifecycle

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnMouseEnter(InputEventArgs args)
        {
            // Captures the base scale before the first resize can change it.
            this.OnMouseHover(args);
            setOrigScale();
            if (ExpandWhenAround && !_largeSize)
            {
                this.changeSize(true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnMouseLeave(InputEventArgs args)
        {
            base.OnMouseLeave(args);
            if (_largeSize)
            {
                // May not shrink at once: changeSize defers the shrink while the post-grow timer
                // is running.
                this.changeSize(false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void EndInit()
        {
            base.EndInit();
            // Runs after designer initialization so the LED color and text reflect property values
            // set during it.
            updateColors();
        }

        private bool _showLed;
        private string _label;
        private Color _backgroundRectColor;
        private bool _expandWhenAround;
        private string _activeText;
        private string _inactiveText;
        private bool _isLedActive;
        private bool _largeSize;
        private bool _changingSize;
        private Stopwatch sw;
        private bool _changeBackgroundColors;
        private bool _useBackgroundRect;
        private Timer _changeDeferrer;
        private bool _nextSizeIsLarge;
        private double _maxDeflateRateSeconds;
        private Scaling sourceScale;
        private Scaling targetScale;
        private Color _ledActiveColor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _changeDeferrer_Tick(object sender, EventArgs e)
        {
            // The timer is used one-shot; it is re-armed only by changeSize.
            _changeDeferrer.Enabled = false;
            // Applies the last requested state only if it differs from the current one.
            if (_nextSizeIsLarge != _largeSize)
            {
                changeSize(_nextSizeIsLarge);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Display_Updating(object sender, EventArgs e)
        {
            // Skips frames while hidden or, once startup is complete, while the application is not
            // idle; the stopwatch keeps counting, so the animation jumps ahead when frames resume.
            if (this.Visible == false || (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.StartupComplete && ObjectFactory.GetInstance<IApplicationController>().GUIIdle == false))
            {
                return;
            }

            if (_changingSize)
            {
                // changeSize stops the stopwatch, so the first frame after a size change restarts
                // timing from zero.
                if (!sw.IsRunning)
                {
                    sw.Reset();
                    sw.Start();
                }

                // Do Animation Here.
                var pc = Math.Min(1, Math.Max(0, sw.ElapsedMilliseconds - 100) / 600.0);
                // pc waits 100 ms, then rises linearly over 600 ms: at 400 ms pc is 0.5, so a
                // scale going from 1 to 2 is 1.5.
                var sx = (pc * targetScale.X + (1 - pc) * sourceScale.X);
                var sy = (pc * targetScale.Y + (1 - pc) * sourceScale.Y);
                this.Scaling = new Scaling(sx, sy);
                if (pc >= 1)
                {
                    // The stopwatch is left running; the next changeSize stops it.
                    _changingSize = false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setOrigScale()
        {
            if (!_haveSetOrigScale)
            {
                origScale = this.Scaling;
                _haveSetOrigScale = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void changeSize(bool largeSize)
        {
            // The timer runs only after a grow. A shrink request during that time is stored and
            // the timer restarted, so the shrink happens one full interval after the last request.
            // A grow request falls through.
            if (_changeDeferrer.Enabled)
            {
                _nextSizeIsLarge = largeSize;
                if (!largeSize)
                {
                    _changeDeferrer.Stop();
                    _changeDeferrer.Start();
                    return;
                }
            }

            _largeSize = largeSize;

            // Flags Display_Updating to animate from sourceScale to targetScale.
            _changingSize = true;
            if (_largeSize)
            {
                sourceScale = origScale;
                // Growing goes from the base to twice the base; shrinking reverses it.
                targetScale = Scaling.Multiply(origScale, 2);
            }
            else
            {
                sourceScale = Scaling.Multiply(origScale, 2);
                targetScale = origScale;
            }

            // Stopping here makes Display_Updating reset and restart the clock for the new
            // animation.
            sw.Stop();

            if (largeSize)
            {
                _changeDeferrer.Enabled = false;
                _nextSizeIsLarge = largeSize;
                // Arms the hold window; until it ticks, shrinks are deferred.
                _changeDeferrer.Interval = (int)(_maxDeflateRateSeconds * 1000);
                _changeDeferrer.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateColors()
        {
            // Fetches the style shared by the face ellipse, whose gradient end color is the
            // visible LED color.
            var pathFill = Styles[lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(477232)].Fill as PathGradientFill;
            if (pathFill != null)
            {
                // Inactive color is the active one at 40% brightness, fully opaque: (0, 200, 100)
                // becomes (0, 80, 40).
                var pcDarker = Color.FromArgb(255, (int)(_ledActiveColor.R * 0.4f), (int)(_ledActiveColor.G * 0.4f), (int)(_ledActiveColor.B * 0.4f));
                pathFill.EndColor = _isLedActive ? _ledActiveColor : pcDarker;
            }

            Styles[lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(477232)].Fill = pathFill;

            var labelLtext = _label;
            // Appends the active or inactive text through a format string when either text is set;
            // otherwise the label is shown alone.
            if (!string.IsNullOrEmpty(_activeText) || !string.IsNullOrEmpty(_inactiveText))
            {
                labelLtext = string.Format(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(71286), _label, _isLedActive ? _activeText : _inactiveText);
            }

            // pointText2 is a dark translucent copy offset by (1, 1) and listed before pointText1,
            // so both must carry the same text.
            pointText2.Text = labelLtext;
            pointText1.Text = labelLtext;
        }

        /// <summary>
        /// Empty handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void closeButton_MouseLeave(object sender, InputEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void closeButton_MouseEnter(object sender, InputEventArgs e)
        {
        }
        #endregion

        #region Windows Form Designer generated code
        private Prodige.Drawing.PointText pointText1;
        private Prodige.Drawing.Path shadow;
        private Prodige.Drawing.Path outerRim;
        private Prodige.Drawing.Arc arc1;
        private Prodige.Drawing.Path closeButton;
        private Prodige.Drawing.Path innerRim;
        private Prodige.Drawing.Arc lowerRightResize;
        private Prodige.Drawing.Ellipse face;
        private Prodige.Drawing.Path rimShine;
        private Prodige.Drawing.Pie faceShine;
        private Prodige.Drawing.Pie pie1;
        private Prodige.Drawing.Group group1;
        private Prodige.Drawing.Rectangle backgroundRect;
        private Prodige.Drawing.Rectangle backRectInner;
        private Prodige.Drawing.PointText pointText2;
        private Pie pieFore;
        private Ellipse pieBack;

        /// <summary>
        /// Builds the LED shapes, the text elements, the background rectangles and the two pies,
        /// then registers the named styles. Elements refer to these styles by key. updateColors
        /// looks up the face style's red-ended gradient by that same key and rewrites it.
        /// backgroundRect, backRectInner and pieBack start hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            var textAppearance1 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
            var pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill((Prodige.Drawing.Styles.GradientType)(((byte)(1))));
            var pathGradientFill2 = new Prodige.Drawing.Styles.PathGradientFill((Prodige.Drawing.Styles.GradientType)(((byte)(1))));
            var pathGradientFill3 = new Prodige.Drawing.Styles.PathGradientFill((Prodige.Drawing.Styles.GradientType)(((byte)(1))));
            var pathGradientFill4 = new Prodige.Drawing.Styles.PathGradientFill((Prodige.Drawing.Styles.GradientType)(((byte)(1))));
            var pathGradientFill5 = new Prodige.Drawing.Styles.PathGradientFill((Prodige.Drawing.Styles.GradientType)(((byte)(1))));
            var textAppearance2 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))));
            var renderAppearance1 = new Prodige.Drawing.Styles.RenderAppearance();
            var pathGradientFill6 = new Prodige.Drawing.Styles.PathGradientFill((Prodige.Drawing.Styles.GradientType)(((byte)(1))));
            var pathGradientFill7 = new Prodige.Drawing.Styles.PathGradientFill((Prodige.Drawing.Styles.GradientType)(((byte)(1))));
            var textAppearance3 = new Prodige.Drawing.Styles.TextAppearance();
            this.pointText1 = new Prodige.Drawing.PointText();
            this.shadow = new Prodige.Drawing.Path();
            this.outerRim = new Prodige.Drawing.Path();
            this.arc1 = new Prodige.Drawing.Arc();
            this.closeButton = new Prodige.Drawing.Path();
            this.innerRim = new Prodige.Drawing.Path();
            this.lowerRightResize = new Prodige.Drawing.Arc();
            this.face = new Prodige.Drawing.Ellipse();
            this.rimShine = new Prodige.Drawing.Path();
            this.faceShine = new Prodige.Drawing.Pie();
            this.pie1 = new Prodige.Drawing.Pie();
            this.group1 = new Prodige.Drawing.Group();
            this.backgroundRect = new Prodige.Drawing.Rectangle();
            this.backRectInner = new Prodige.Drawing.Rectangle();
            this.pointText2 = new Prodige.Drawing.PointText();
            this.pieFore = new Prodige.Drawing.Pie();
            this.pieBack = new Prodige.Drawing.Ellipse();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pointText1
            // 
            this.pointText1.Location = new Prodige.Drawing.Vector(32, 18);
            this.pointText1.RenderAppearance = new Prodige.Drawing.Styles.RenderAppearance(System.Drawing.Drawing2D.CompositingQuality.GammaCorrected);
            this.pointText1.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(477260);
            textAppearance1.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance1.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance1.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            textAppearance1.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
            this.pointText1.TextAppearance = textAppearance1;
            this.pointText1.TransformationReference = new Prodige.Drawing.TransformationReference((Prodige.Drawing.TransformationReferenceType)(((byte)(4))));
            // 
            // shadow
            // 
            this.shadow.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill1.BlendFocus = 1F;
            pathGradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.92F, 0.92F);
            pathGradientFill1.Quality = (Prodige.Drawing.Styles.PathGradientQuality)(((byte)(2)));
            pathGradientFill1.StartOpacity = 0F;
            pathGradientFill1.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
            this.shadow.Fill = pathGradientFill1;
            this.shadow.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
            new Prodige.Drawing.PathPoint(26F, 18.11114F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(26F, 24.40102F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(21.29893F, 29.5F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(15.50004F, 29.5F),
            new Prodige.Drawing.PathPoint(9.701003F, 29.5F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(5F, 24.40102F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(5F, 18.11114F),
            new Prodige.Drawing.PathPoint(5F, 11.82114F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(9.701003F, 6.722193F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(15.50004F, 6.722193F),
            new Prodige.Drawing.PathPoint(21.29893F, 6.722193F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(26F, 11.82114F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(26F, 18.11114F, ((Prodige.Drawing.PointType)(4)), true),
            new Prodige.Drawing.PathPoint(24.46336F, 18.11114F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(24.46336F, 23.48055F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(20.45041F, 27.83337F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(15.50004F, 27.83337F),
            new Prodige.Drawing.PathPoint(10.54964F, 27.83337F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(6.536575F, 23.48055F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(6.536575F, 18.11114F),
            new Prodige.Drawing.PathPoint(6.536575F, 12.74167F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(10.54964F, 8.388852F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(15.50004F, 8.388852F),
            new Prodige.Drawing.PathPoint(20.45041F, 8.388852F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(24.46336F, 12.74167F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(24.46336F, 18.11114F, ((Prodige.Drawing.PointType)(4)), true)});
            // 
            // outerRim
            // 
            this.outerRim.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.outerRim.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
            new Prodige.Drawing.PathPoint(25.59028F, 17.94445F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(25.59028F, 24.08094F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(21.00387F, 29.05555F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(15.34635F, 29.05555F),
            new Prodige.Drawing.PathPoint(9.688766F, 29.05555F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(5.102518F, 24.08094F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(5.102518F, 17.94445F),
            new Prodige.Drawing.PathPoint(5.102518F, 11.80798F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(9.688766F, 6.833302F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(15.34635F, 6.833302F),
            new Prodige.Drawing.PathPoint(21.00387F, 6.833302F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(25.59028F, 11.80798F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(25.59028F, 17.94445F, ((Prodige.Drawing.PointType)(4)), true),
            new Prodige.Drawing.PathPoint(24.2585F, 17.99999F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(24.2585F, 23.30806F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(20.29136F, 27.61104F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(15.39763F, 27.61104F),
            new Prodige.Drawing.PathPoint(10.50381F, 27.61104F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(6.536616F, 23.30806F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(6.536616F, 17.99999F),
            new Prodige.Drawing.PathPoint(6.536616F, 12.69191F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(10.50381F, 8.388803F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(15.39763F, 8.388803F),
            new Prodige.Drawing.PathPoint(20.29136F, 8.388803F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(24.2585F, 12.69191F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(24.2585F, 17.99999F, ((Prodige.Drawing.PointType)(4)), true)});
            this.outerRim.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(477282);
            // 
            // arc1
            // 
            this.arc1.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.arc1.Location = new Prodige.Drawing.Vector(5.102518F, 6.833302F);
            this.arc1.Size = new Prodige.Drawing.FSize(20.48782F, 22.22233F);
            this.arc1.StartAngle = 90F;
            this.arc1.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(477292);
            this.arc1.WindowOperation = (Prodige.Drawing.WindowOperation)(((byte)(4)));
            // 
            // closeButton
            // 
            this.closeButton.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.closeButton.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
            new Prodige.Drawing.PathPoint(13.5399F, 8.77846F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(13.29752F, 6.724993F),
            new Prodige.Drawing.PathPoint(14.4743F, 6.5F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(15.67847F, 6.5F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(16.85521F, 6.724993F),
            new Prodige.Drawing.PathPoint(16.61301F, 8.77846F),
            new Prodige.Drawing.PathPoint(13.5399F, 8.77846F, ((Prodige.Drawing.PointType)(3)), true)});
            this.closeButton.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(477320);
            this.closeButton.WindowOperation = (Prodige.Drawing.WindowOperation)(((byte)(9)));
            // 
            // innerRim
            // 
            this.innerRim.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill2.Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F);
            pathGradientFill2.FocusPoint = new Prodige.Drawing.Vector(0.65F, 0.65F);
            pathGradientFill2.FocusScaling = new Prodige.Drawing.Scaling(0.86F, 0.86F);
            pathGradientFill2.PathType = (Prodige.Drawing.Styles.PathType)(((byte)(2)));
            this.innerRim.Fill = pathGradientFill2;
            this.innerRim.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
            new Prodige.Drawing.PathPoint(24.56591F, 17.94445F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(24.56591F, 23.46733F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(20.43811F, 27.94442F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(15.34639F, 27.94442F),
            new Prodige.Drawing.PathPoint(10.25463F, 27.94442F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(6.126833F, 23.46733F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(6.126833F, 17.94445F),
            new Prodige.Drawing.PathPoint(6.126833F, 12.42159F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(10.25463F, 7.944456F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(15.34639F, 7.944456F),
            new Prodige.Drawing.PathPoint(20.43811F, 7.944456F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(24.56591F, 12.42159F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(24.56591F, 17.94445F, ((Prodige.Drawing.PointType)(4)), true),
            new Prodige.Drawing.PathPoint(24.05367F, 17.94445F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(24.05367F, 23.16052F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(20.15527F, 27.38891F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(15.34639F, 27.38891F),
            new Prodige.Drawing.PathPoint(10.53746F, 27.38891F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(6.639034F, 23.16052F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(6.639034F, 17.94445F),
            new Prodige.Drawing.PathPoint(6.639034F, 12.72837F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(10.53746F, 8.499992F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(15.34639F, 8.499992F),
            new Prodige.Drawing.PathPoint(20.15527F, 8.499992F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(24.05367F, 12.72837F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(24.05367F, 17.94445F, ((Prodige.Drawing.PointType)(4)), true)});
            this.innerRim.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(477282);
            // 
            // lowerRightResize
            // 
            this.lowerRightResize.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.lowerRightResize.Location = new Prodige.Drawing.Vector(5.102518F, 6.833302F);
            this.lowerRightResize.Size = new Prodige.Drawing.FSize(20.48782F, 22.22233F);
            this.lowerRightResize.StartAngle = 0F;
            this.lowerRightResize.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(477292);
            this.lowerRightResize.WindowOperation = (Prodige.Drawing.WindowOperation)(((byte)(5)));
            // 
            // face
            // 
            this.face.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.face.Location = new Prodige.Drawing.Vector(6.536575F, 8.388849F);
            this.face.Size = new Prodige.Drawing.FSize(17.72194F, 19.22234F);
            this.face.Style = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(477232);
            // 
            // rimShine
            // 
            this.rimShine.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill3.BlendFocus = 1F;
            pathGradientFill3.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill3.FocusPoint = new Prodige.Drawing.Vector(0.3F, 0.5F);
            pathGradientFill3.FocusScaling = new Prodige.Drawing.Scaling(0.05F, 0.3F);
            pathGradientFill3.Quality = (Prodige.Drawing.Styles.PathGradientQuality)(((byte)(0)));
            pathGradientFill3.StartOpacity = 0F;
            this.rimShine.Fill = pathGradientFill3;
            this.rimShine.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
            new Prodige.Drawing.PathPoint(10.10423F, 10.69432F, ((Prodige.Drawing.PointType)(0))),
            new Prodige.Drawing.PathPoint(10.10423F, 20.69453F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(13.66203F, 40.69432F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(10.10423F, 40.69432F),
            new Prodige.Drawing.PathPoint(6.546429F, 40.69432F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(3.662028F, 27.26307F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(3.662028F, 10.69432F),
            new Prodige.Drawing.PathPoint(3.662028F, -5.874043F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(6.546429F, -19.30564F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(10.10423F, -19.30564F),
            new Prodige.Drawing.PathPoint(13.66203F, -19.30564F, ((Prodige.Drawing.PointType)(1))),
            new Prodige.Drawing.PathPoint(10.10423F, -5.874043F, ((Prodige.Drawing.PointType)(2))),
            new Prodige.Drawing.PathPoint(10.10423F, 10.69432F, ((Prodige.Drawing.PointType)(4)), true)});
            this.rimShine.Rotation = 47.32557F;
            this.rimShine.Scaling = new Prodige.Drawing.Scaling(0.1068634F, 0.1065115F);
            this.rimShine.Shearing = 0.08135954F;
            // 
            // faceShine
            // 
            this.faceShine.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill4.BlendFocus = 1F;
            pathGradientFill4.Bounds = new Prodige.Drawing.FRectangle(-0.5F, 0F, 1F, 1F);
            pathGradientFill4.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill4.FocusPoint = new Prodige.Drawing.Vector(-0.1F, 0.5F);
            pathGradientFill4.FocusScaling = new Prodige.Drawing.Scaling(0.04F, 0.04F);
            pathGradientFill4.PathType = (Prodige.Drawing.Styles.PathType)(((byte)(2)));
            pathGradientFill4.Quality = (Prodige.Drawing.Styles.PathGradientQuality)(((byte)(0)));
            pathGradientFill4.StartOpacity = 0F;
            this.faceShine.Fill = pathGradientFill4;
            this.faceShine.Location = new Prodige.Drawing.Vector(-25.33519F, -45.5063F);
            this.faceShine.Rotation = 47.32557F;
            this.faceShine.Scaling = new Prodige.Drawing.Scaling(0.1068634F, 0.1065115F);
            this.faceShine.Shearing = 0.08135954F;
            this.faceShine.Size = new Prodige.Drawing.FSize(75F, 120F);
            this.faceShine.StartAngle = 90F;
            this.faceShine.SweepAngle = 180F;
            this.faceShine.Visible = false;
            // 
            // pie1
            // 
            this.pie1.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill5.BlendFocus = 1F;
            pathGradientFill5.Bounds = new Prodige.Drawing.FRectangle(-0.5F, 0F, 1F, 1F);
            pathGradientFill5.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill5.FocusPoint = new Prodige.Drawing.Vector(-0.1F, 0.5F);
            pathGradientFill5.FocusScaling = new Prodige.Drawing.Scaling(0.04F, 0.04F);
            pathGradientFill5.PathType = (Prodige.Drawing.Styles.PathType)(((byte)(2)));
            pathGradientFill5.Quality = (Prodige.Drawing.Styles.PathGradientQuality)(((byte)(0)));
            pathGradientFill5.StartOpacity = 0F;
            this.pie1.Fill = pathGradientFill5;
            this.pie1.Location = new Prodige.Drawing.Vector(-25.33519F, -45.5063F);
            this.pie1.Rotation = 47.32557F;
            this.pie1.Scaling = new Prodige.Drawing.Scaling(0.1068634F, 0.1065115F);
            this.pie1.Shearing = 0.08135954F;
            this.pie1.Size = new Prodige.Drawing.FSize(75F, 120F);
            this.pie1.StartAngle = 90F;
            this.pie1.SweepAngle = 180F;
            // 
            // group1
            // 
            this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.shadow,
            this.outerRim,
            this.arc1,
            this.closeButton,
            this.innerRim,
            this.lowerRightResize,
            this.face,
            this.rimShine,
            this.faceShine,
            this.pie1});
            this.group1.TransformationReference = new Prodige.Drawing.TransformationReference((Prodige.Drawing.TransformationReferenceType)(((byte)(4))));
            // 
            // backgroundRect
            // 
            this.backgroundRect.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.backgroundRect.Location = new Prodige.Drawing.Vector(30F, 7F);
            this.backgroundRect.Size = new Prodige.Drawing.FSize(155F, 24F);
            this.backgroundRect.TransformationReference = new Prodige.Drawing.TransformationReference((Prodige.Drawing.TransformationReferenceType)(((byte)(4))));
            this.backgroundRect.Visible = false;
            // 
            // backRectInner
            // 
            this.backRectInner.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.backRectInner.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
            this.backRectInner.Location = new Prodige.Drawing.Vector(30F, 7F);
            this.backRectInner.Size = new Prodige.Drawing.FSize(155F, 24F);
            this.backRectInner.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            this.backRectInner.Visible = false;
            // 
            // pointText2
            // 
            this.pointText2.Location = new Prodige.Drawing.Vector(32F, 18F);
            this.pointText2.RenderAppearance = new Prodige.Drawing.Styles.RenderAppearance(System.Drawing.Drawing2D.CompositingQuality.GammaCorrected);
            this.pointText2.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(477260);
            textAppearance2.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance2.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance2.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            textAppearance2.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
            this.pointText2.TextAppearance = textAppearance2;
            this.pointText2.TransformationReference = new Prodige.Drawing.TransformationReference((Prodige.Drawing.TransformationReferenceType)(((byte)(4))));
            this.pointText2.Translation = new Prodige.Drawing.Vector(1F, 1F);
            // 
            // pieFore
            // 
            this.pieFore.Location = new Prodige.Drawing.Vector(190, 10);
            this.pieFore.Size = new Prodige.Drawing.FSize(20, 19);
            this.pieFore.StartAngle = 270F;
            this.pieFore.SweepAngle = 0F;
            // 
            // pieBack
            // 
            this.pieBack.Location = new Prodige.Drawing.Vector(190, 10);
            this.pieBack.Size = new Prodige.Drawing.FSize(20, 19);
            this.pieBack.Visible = false;
            // 
            // LEDAndLabel
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.backgroundRect,
            this.group1,
            this.backRectInner,
            this.pointText2,
            this.pointText1,
            this.pieBack,
            this.pieFore});
            renderAppearance1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            renderAppearance1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
            renderAppearance1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.RenderAppearance = renderAppearance1;
            pathGradientFill6.BlendFocus = 0F;
            pathGradientFill6.BlendFocusScale = 1F;
            pathGradientFill6.Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F);
            pathGradientFill6.EndColor = System.Drawing.Color.Black;
            pathGradientFill6.FocusPoint = new Prodige.Drawing.Vector(0.39F, 0.39F);
            pathGradientFill6.FocusScaling = new Prodige.Drawing.Scaling(0.82F, 0.82F);
            pathGradientFill6.PathType = (Prodige.Drawing.Styles.PathType)(((byte)(2)));
            pathGradientFill6.Quality = (Prodige.Drawing.Styles.PathGradientQuality)(((byte)(0)));
            pathGradientFill6.StartColor = System.Drawing.Color.Silver;
            pathGradientFill7.BlendFocus = 1F;
            pathGradientFill7.Bounds = new Prodige.Drawing.FRectangle(-0.04F, -0.04F, 1.1F, 1.1F);
            pathGradientFill7.EndColor = System.Drawing.Color.Red;
            pathGradientFill7.FocusPoint = new Prodige.Drawing.Vector(0.6F, 0.6F);
            pathGradientFill7.Quality = (Prodige.Drawing.Styles.PathGradientQuality)(((byte)(0)));
            pathGradientFill7.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(78)))));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(477282), null, pathGradientFill6, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(477292), null, new Prodige.Drawing.Styles.SolidFill(0F), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(477320), null, new Prodige.Drawing.Styles.SolidFill(0F), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(477232), null, pathGradientFill7, null, null));
            textAppearance3.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.TextAppearance = textAppearance3;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
