/*
 * Draws a comparator indicator: a threshold voltage label, a vertical arrow whose direction shows
 * over- or under-voltage polarity, and a highlight that turns red when tripped and lime otherwise.
 * SetThreshold only stores the voltage and polarity, and the ComparatorTripped setter pushes all
 * stored state into the drawing elements through updateGui. InitializeComponent builds those
 * elements and the named styles that updateGui switches between.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class Obderen2933ComparatorDashboardIndicator : Prodige.Drawing.Picture
    {
        private bool _comparatorTripped;
        private float _voltage;
        private bool _ov;
        private Prodige.Drawing.Rectangle _thresholdLimit;
        private Prodige.Drawing.Rectangle rectangle2;
        private Prodige.Drawing.Polyline _comparatorPolarity;
        private Prodige.Drawing.Rectangle _comparatorTrippedHighlight;

        public Obderen2933ComparatorDashboardIndicator(): base()
        {
            // Starts true so it agrees with the ovthres style given to the arrow in
            // InitializeComponent.
            _ov = true;

            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Setting this property redraws the threshold text and the polarity arrow as well as the
        /// highlight, so SetThreshold only shows up after this setter runs.
        /// </summary>
        public bool ComparatorTripped
        {
            get
            {
                return _comparatorTripped;
            }
            set
            {
                _comparatorTripped = value;
                updateGui();
            }
        }

        public void SetThreshold(float voltage, bool ov)
        {
            _voltage = voltage;
            _ov = ov;
        }

        private void updateGui()
        {
            // Until the first update the label keeps its initial text "1.0V"; afterwards a
            // threshold of 1.5 shows as "1.5 V".
            _thresholdLimit.Text = string.Format("{0} V", _voltage);
            // Styles choose the arrow direction. ovthres puts the arrowhead at the end of the line
            // and uvthres puts it at the start.
            _comparatorPolarity.Style = _ov ? "ovthres" : "uvthres";
            _comparatorTrippedHighlight.Style = _comparatorTripped ? "highglow" : "noglow";
        }

        /// <summary>
        /// The style names registered here are looked up by string in updateGui, so renaming one
        /// means changing it there too.
        /// </summary>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.Stroke stroke4 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.ArrowCap arrowCap2 = new Prodige.Drawing.Styles.ArrowCap(3F,3F);
            this._thresholdLimit = new Prodige.Drawing.Rectangle();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this._comparatorPolarity = new Prodige.Drawing.Polyline();
            this._comparatorTrippedHighlight = new Prodige.Drawing.Rectangle();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this._thresholdLimit.Fill = new Prodige.Drawing.Styles.SolidFill(0F);
            this._thresholdLimit.Location = new Prodige.Drawing.Vector(58F, 15F);
            Prodige.Drawing.Styles.RenderAppearance renderAppearance3 = new Prodige.Drawing.Styles.RenderAppearance();
            renderAppearance3.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            renderAppearance3.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            renderAppearance3.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this._thresholdLimit.RenderAppearance = renderAppearance3;
            this._thresholdLimit.Size = new Prodige.Drawing.FSize(74F, 36F);
            this._thresholdLimit.Text = "1.0V";
            Prodige.Drawing.Styles.TextAppearance textAppearance3 = new Prodige.Drawing.Styles.TextAppearance();
            textAppearance3.FaceName = "Arial";
            textAppearance3.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance3.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            textAppearance3.Size = 12F;
            this._thresholdLimit.TextAppearance = textAppearance3;
            this.rectangle2.Fill = new Prodige.Drawing.Styles.SolidFill(0F);
            this.rectangle2.Location = new Prodige.Drawing.Vector(34F, 15F);
            this.rectangle2.Size = new Prodige.Drawing.FSize(22F, 36F);
            this._comparatorPolarity.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this._comparatorPolarity.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(45F, 43.5F),
            new Prodige.Drawing.Vector(45F, 23.5F)});
            this._comparatorPolarity.Style = "ovthres";
            this._comparatorTrippedHighlight.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this._comparatorTrippedHighlight.Location = new Prodige.Drawing.Vector(34F, 14.5F);
            this._comparatorTrippedHighlight.Size = new Prodige.Drawing.FSize(22F, 37F);
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this._comparatorTrippedHighlight,
            this._thresholdLimit,
            this.rectangle2,
            this._comparatorPolarity});
            stroke2.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            stroke2.Width = 5F;
            stroke3.StartCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            stroke3.Width = 5F;
            arrowCap2.WidthScale = 1.5F;
            stroke4.CustomStartCap = arrowCap2;
            stroke4.StartCap = System.Drawing.Drawing2D.LineCap.Custom;
            stroke4.Width = 2F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("ovthres", stroke2, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("uvthres", stroke3, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("highglow", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Red), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("noglow", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Lime), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("comparator_outline", stroke4, null, null, null));
            this.ThemeReferences.AddRange(new Prodige.Drawing.ThemeReference[] {
            Symbols.DefaultTheme.Reference,
            BaseThemes.Reference});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
