/*
 * A hover-scaling picture control that shows voltage, current and temperature readings. Setting
 * Voltage, Current or Temp stores the value and calls updateGui, which picks label visibility and
 * text from the base class's size flags and the Show flags. The base calls doNewScale with a scale
 * fraction; it fades the rectangles and labels and slides labelI, labelTemp and group1 along
 * hidden splines by that fraction. The constructor builds every drawing element once through
 * InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class ScaleOnHoverVI : ScaleOnHoverPicture
    {

        private bool _showV = true;
        private bool _showI = true;
        private bool _showT = true;

        /// <summary>
        /// Decimal places for the compact view, where readings are stacked in labelVI.
        /// </summary>
        private const int CONST_SUMMARY_V_DECIMAL_PLACES = 1;
        private const int CONST_SUMMARY_I_DECIMAL_PLACES = 1;
		private const int CONST_SUMMARY_TEMP_DECIMAL_PLACES = 1;

        private int _summaryVoltageDecimalPlaces = ScaleOnHoverVI.CONST_SUMMARY_V_DECIMAL_PLACES;
        private int _summaryCurrentDecimalPlaces = ScaleOnHoverVI.CONST_SUMMARY_I_DECIMAL_PLACES;
        private int _summaryTempDecimalPlaces = ScaleOnHoverVI.CONST_SUMMARY_TEMP_DECIMAL_PLACES;

        /// <summary>
        /// Decimal places for the enlarged view, where each reading has its own label.
        /// </summary>
        private const int CONST_V_DECIMAL_PLACES = 4;
        private int _voltageDecimalPlaces = ScaleOnHoverVI.CONST_V_DECIMAL_PLACES;
        private const int CONST_I_DECIMAL_PLACES = 2;
        private int _currentDecimalPlaces = ScaleOnHoverVI.CONST_I_DECIMAL_PLACES;
        private const int CONST_T_DECIMAL_PLACES = 2;
        private int _tempDecimalPlaces = ScaleOnHoverVI.CONST_T_DECIMAL_PLACES;

        /// <summary>
        /// Last values received; they stay 0 until the matching setter runs.
        /// </summary>
        private float _v = 0;
        private float _i = 0;
		private float _t = 0;
        private bool _centerText = true;

        private string _voltageUnitName = "Volts";
        private string _currentUnitName = "Amps";
        private string _tempUnitName = "degC";

        #region VS Winforms Designer

        public ScaleOnHoverVI()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// None of the Show setters call updateGui, so a change appears only on the next Voltage,
        /// Current or Temp set.
        /// </summary>
        public bool ShowV
        {
            get { return _showV; }
            set 
            { 
                _showV = value;
            }
        }

        public bool ShowI
        {
            get { return _showI; }
            set 
            { 
                _showI = value;
            }
        }
        public bool CenterText
        {
            get { return _centerText; }
            set 
            { 
                _centerText = value;
            }
        }
        public bool ShowT
        {
            get { return _showT; }
            set 
            { 
                _showT = value;
            }
        }

        /// <summary>
        /// Write-only; each set reformats every label from the current size state, not just the
        /// voltage text.
        /// </summary>
        public float Voltage
        {
            set
            {
                this._v = value;
                updateGui();
            }
        }

        public float Temp
        {
            set
            {
				this._t = value;
                updateGui();
            }
        }

        public float Current
        {
            set
            {
                this._i = value;
                updateGui();
            }
        }
        
        /// <summary>
        /// Forwards to shadowLabel1, the title that updateGui shows only in the enlarged view.
        /// </summary>
        public string Label
        {
            get
            {
                return shadowLabel1.Label;
            }
            set
            {
                shadowLabel1.Label = value;
            }
        }

        public string VoltageUnitName
        {
            get
            {
                return _voltageUnitName;
            }
            set
            {
                // Changing a unit name does not refresh the labels; the new name shows on the next
                // value set.
                if (_voltageUnitName != value)
                {
                    _voltageUnitName = value;
                }
            }
        }
        public string CurrentUnitName
        {
            get
            {
                return _currentUnitName;
            }
            set
            {
                if (_currentUnitName != value)
                {
                    _currentUnitName = value;
                }
            }
        }

        public string TempUnitName
        {
            get
            {
                return _tempUnitName;
            }
            set
            {
                if (_tempUnitName != value)
                {
                    _tempUnitName = value;
                }
            }
        }

        #endregion //VS Winforms Designer


        protected override void doNewScale(Prodige.Drawing.Scaling scaling, double percentBig)
        {
            base.doNewScale(scaling, percentBig);
            // Fill fades at 70% of the stroke opacity, e.g. percentBig 1.0 gives stroke 1.0 and
            // fill 0.7.
            this.rectangle1.Stroke.Opacity = (float)percentBig;
            this.rectangle1.Fill.Opacity = (float)percentBig * 0.7f;

            double opaqueToTranspFactor = System.Math.Log10(percentBig) + 1;
            if (opaqueToTranspFactor <= 0) { opaqueToTranspFactor = 0; }
            if (opaqueToTranspFactor > 1) { opaqueToTranspFactor = 1; }

            
            
            var vi0 = this.labelVI.LeftTop;
            var vi1 = this.labelVI.LeftBottom + new Vector(0, 5);
            var vi2 = vi1 + new Vector(0, this.labelVI.Height + 5);

            Vector newV = ((float)percentBig * (vi1 - vi0)) + vi0;
            // Moves labelI along spline1 by the same fraction of its length, so with percentBig
            // 0.5 it sits halfway along the path.
            this.labelI.PathMove(this.spline1, (float)(spline1.PathInterpolator.Length * percentBig), false);
            this.labelI.Fill.Opacity = (float)percentBig;

            Vector newI = ((float)percentBig * (vi2 - vi0)) + vi0;
            this.labelTemp.PathMove(this.spline2, (float)(spline2.PathInterpolator.Length * percentBig), false);
            // group1 carries rectangle2 and shadowLabel1, so the title box travels along spline3
            // as one unit.
            this.group1.PathMove(this.spline3, (float)(spline3.PathInterpolator.Length * percentBig), false);
            this.labelTemp.Fill.Opacity = (float)percentBig;
            this.rectangle2.Fill.Opacity = (float)percentBig;
        }

        /// <summary>
        /// Builds a composite format such as "{0:0.00} " followed by the unit, then applies it,
        /// e.g. 1.234f with 2 places and "Amps" gives "1.23 Amps"; string.Format uses the current
        /// culture's decimal separator.
        /// </summary>
        private string FormatNum(float val, int numDecimalPlaces, string Units)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{0:0.");
            for (int i = 0; i < numDecimalPlaces; i++)
            {
                sb.Append('0');
            }
            sb.Append("} ");
            sb.AppendFormat("{0}", Units);
            string formatStr = string.Format(sb.ToString(), val);
            return formatStr;
        }

        private void updateGui()
        {
            // True while growing toward the large size or mid-transition, so the enlarged layout
            // shows during the animation too.
            bool bigSize = base._goingToLargeSize || base._changingSize;

            // V Display
            this.labelI.Visible = bigSize && this._showI;
            this.rectangle1.Visible = bigSize;
            this.rectangle2.Visible = bigSize;
            this.rectangle3.Visible = false;

            // In the compact view labelVI is the only text shown, so it stays visible whatever
            // ShowV is.
            this.labelVI.Visible = this._showV || (!bigSize);

			this.labelTemp.Visible = bigSize && this._showT;

            this.shadowLabel1.Visible = bigSize;

            string viLabel = string.Empty;
            string iLabel = string.Empty;
			string tempLabel = string.Empty;

            if (bigSize)
            {
                viLabel = this.FormatNum(_v, this._voltageDecimalPlaces, this.VoltageUnitName);
                iLabel = this.FormatNum(_i, this._currentDecimalPlaces, this.CurrentUnitName);
				tempLabel = this.FormatNum(_t, this._tempDecimalPlaces, this.TempUnitName);
            }
            else
            {
                // Compact view packs everything into labelVI using the summary precision.
                viLabel = this.FormatNum(_v, this._summaryVoltageDecimalPlaces, this.VoltageUnitName);
                if (this._showI)
                {
                    iLabel = this.FormatNum(_i, this._summaryCurrentDecimalPlaces, 
                        this.CurrentUnitName);
                    // E.g. 12.34 V and 0.56 A give "12.3 Volts\n0.6 Amps".
                    viLabel = string.Format("{0}\n{1}", viLabel, iLabel);
                }
                else
                {
					if (this._showT)
					{
						// iLabel is still empty here, so this only appends a line break; when
						// ShowV is also off the text is replaced by the temperature, which uses
						// the full _tempDecimalPlaces rather than the summary precision.
						viLabel = string.Format("{0}\n{1}", viLabel, iLabel);
						if ((!this._showI) && (!this._showV))
						{
							tempLabel = this.FormatNum(_t, this._tempDecimalPlaces, this.TempUnitName);
							viLabel = tempLabel;
						}
					}
					else
					{
						iLabel = string.Empty;
                    
						// Ends with a line break, matching the ShowT branch when no temperature
						// replaces it.
						viLabel = string.Format("{0}\n", viLabel);
					}
                    
                }
            }
            // In the compact view labelI and labelTemp are hidden, so any text they receive here
            // is not seen until the next enlarged update.
            this.labelVI.Label = viLabel;
            this.labelI.Label = iLabel;
			this.labelTemp.Label = tempLabel;
        }

        /// <summary>
        /// Creates the elements, wraps setup in BeginInit/EndInit, and adds them to Elements;
        /// rectangle1 and rectangle3 start hidden, and updateGui later shows rectangle1 only in the
        /// enlarged view and keeps rectangle3 hidden.
        /// </summary>
        private void InitializeComponent()
        {
			this.labelVI = new OutlinedLabel();
            this.labelI = new OutlinedLabel();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.shadowLabel1 = new ShadowLabel();
			this.labelTemp = new OutlinedLabel();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.rectangle3 = new Prodige.Drawing.Rectangle();
            this.spline1 = new Prodige.Drawing.Spline();
            this.spline2 = new Prodige.Drawing.Spline();
            this.group1 = new Prodige.Drawing.Group();
            this.spline3 = new Prodige.Drawing.Spline();
            ((System.ComponentModel.ISupportInitialize)(this.labelVI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelVI
            // 
			this.labelVI.AutoLabelContrast = true;
            this.labelVI.BackgroundFill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Gray);
            this.labelVI.CenterText = true;
            this.labelVI.Label = "12345.1 V\r\n12.456 mA";
            this.labelVI.Location = new Prodige.Drawing.Vector(22F, 40F);
            this.labelVI.Stroke = new Prodige.Drawing.Styles.Stroke(0F);
            this.labelVI.Stroke.Width = 2F;
            this.labelVI.TextAppearance.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelI
            // 
            this.labelI.AutoLabelContrast = false;
            this.labelI.BackgroundFill = new Prodige.Drawing.Styles.LinearGradientFill(System.Drawing.Color.Black, System.Drawing.Color.MidnightBlue, 61F);
            this.labelI.CenterText = true;
            this.labelI.Fill = new Prodige.Drawing.Styles.LinearGradientFill(System.Drawing.Color.Black, System.Drawing.Color.MidnightBlue, 61F);
            this.labelI.Label = "";
            this.labelI.Location = new Prodige.Drawing.Vector(22F, 69F);
            this.labelI.Stroke = new Prodige.Drawing.Styles.Stroke(0F);
            this.labelI.Stroke.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.labelI.Stroke.Width = 2F;
            this.labelI.TextAppearance.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            // 
            // rectangle1
            // 
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
            Prodige.Drawing.Styles.PathGradientFill fill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Rings);
            fill1.EndColor = System.Drawing.Color.FromArgb(135, 255, 255, 255);
            fill1.EndOpacity = 0.5294118F;
            fill1.StartColor = System.Drawing.Color.FromArgb(137, 245, 245, 245);
            fill1.StartOpacity = 0.5372549F;
            this.rectangle1.Fill = fill1;
            this.rectangle1.Location = new Prodige.Drawing.Vector(15F, 28F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(164F, 94F);
            this.rectangle1.Stroke = new Prodige.Drawing.Styles.Stroke((System.Drawing.Color)System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128))))));
            this.rectangle1.Stroke.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.rectangle1.Stroke.Width = 3F;
            this.rectangle1.Visible = false;
            // 
            // shadowLabel1
            // 
            this.shadowLabel1.CenterText = false;
            this.shadowLabel1.Label = "VIBE101";
            this.shadowLabel1.Location = new Prodige.Drawing.Vector(4F, 20F);
            this.shadowLabel1.Size = new Prodige.Drawing.FSize(2F, 2F);
            this.shadowLabel1.TextSize = 11F;
            //
			// labelTemp
			//
            this.labelTemp.AutoLabelContrast = false;
            this.labelTemp.BackgroundFill = null;
            this.labelTemp.CenterText = true;
            this.labelTemp.Fill = new Prodige.Drawing.Styles.LinearGradientFill(System.Drawing.Color.Black, System.Drawing.Color.MidnightBlue, 61F);
			this.labelTemp.Label = "";
			this.labelTemp.Location = new Prodige.Drawing.Vector(22F, 97F);

			this.labelTemp.Stroke = new Prodige.Drawing.Styles.Stroke(0F);
			this.labelTemp.Stroke.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.labelTemp.Stroke.Width = 2F;
			this.labelTemp.TextAppearance.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            //
            //  rectangle2
            //
            this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle2.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black);
            this.rectangle2.Location = new Prodige.Drawing.Vector(-1F, 1);
            this.rectangle2.Size = new Prodige.Drawing.FSize(95F, 36F);
            this.rectangle2.Stroke = new Prodige.Drawing.Styles.Stroke((System.Drawing.Color)System.Drawing.Color.LightGray);
            this.rectangle2.Stroke.Width = 3F;
            //
			//rectangle3
			//
            this.rectangle3.CornerRadii = new Prodige.Drawing.Radii(10F);
            Prodige.Drawing.Styles.PathGradientFill fill3 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Rings);
            fill3.BlendFocus = 0.22F;
            fill3.BlendFocusScale = 0.21F;
            fill3.EndColor = System.Drawing.Color.FromArgb(122, 64, 64, 64);
            fill3.EndOpacity = 0.4784314F;
            fill3.StartColor = System.Drawing.Color.FromArgb(0, 64, 64, 64);
            fill3.StartOpacity = 0F;
            this.rectangle3.Fill = fill3;
			
            this.rectangle3.Location = new Prodige.Drawing.Vector(25F, 38F);
            this.rectangle3.Size = new Prodige.Drawing.FSize(157F, 94F);
            this.rectangle3.Stroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0F));
            this.rectangle3.Visible = false;
            //
			//spline1
			//
            this.spline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.spline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(97, 52),
            new Prodige.Drawing.Vector(59, 57),
            new Prodige.Drawing.Vector(95, 77)});
            this.spline1.Visible = false;
			//
			//spline2
			//
			this.spline2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.spline2.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(97, 52),
            new Prodige.Drawing.Vector(59, 57),
            new Prodige.Drawing.Vector(97, 104)});
			this.spline2.Visible = false;

			//
			//group1
			//
			this.group1.Elements.Add(this.rectangle2);
			this.group1.Elements.Add(this.shadowLabel1);
            //
			//spline3
			//
			this.spline3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.spline3.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(97, 39),
            new Prodige.Drawing.Vector(97, 24),
            new Prodige.Drawing.Vector(49, 19)});
			this.spline3.Visible = false;

            // 
            // ScaleOnHoverVI
            // 
            this.Elements.Add(this.rectangle3);
            this.Elements.Add(this.rectangle1);
            this.Elements.Add(this.labelVI);
			this.Elements.Add(this.labelI);
			this.Elements.Add(this.labelTemp);
			this.Elements.Add(this.spline1);
			this.Elements.Add(this.spline2);
 			this.Elements.Add(this.group1);
			this.Elements.Add(this.spline3);
			((System.ComponentModel.ISupportInitialize)(this.labelVI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #region Prodige / GDI Stuff

        private OutlinedLabel labelVI;
        private OutlinedLabel labelI;
        private Prodige.Drawing.Rectangle rectangle1;
        private ShadowLabel shadowLabel1;
		private OutlinedLabel labelTemp;
        private Prodige.Drawing.Rectangle rectangle2;
        private Prodige.Drawing.Rectangle rectangle3;
        /// <summary>
        /// The splines are invisible motion paths whose lengths doNewScale reads to position the
        /// moving elements.
        /// </summary>
        private Prodige.Drawing.Spline spline1;
        private Prodige.Drawing.Spline spline2;
        /// <summary>
        /// Holds rectangle2 and shadowLabel1 so PathMove shifts both together.
        /// </summary>
        private Prodige.Drawing.Group group1;
        private Prodige.Drawing.Spline spline3;

        #endregion // Prodige / GDI Stuff
    }
}
