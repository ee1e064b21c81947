/*
 * A drawing control that stacks a shadowed text label over a rounded background rectangle. Setting
 * the text shrinks the font until it fits the rectangle's width. Setting the background fill
 * recolors the label for contrast, unless automatic contrast is off. Centering moves the label's
 * anchor to the rectangle's horizontal center. The constructor runs InitializeComponent before
 * anything else because every property reaches into the two child elements it creates.
 */
using System;
using System.Collections.Generic;
using Prodige.Drawing;
using System.Drawing;
using Prodige.Drawing.Styles;
using System.Drawing.Drawing2D;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class OutlinedLabel : Picture
    {
        private bool _autoLabelContrast, _centerText;
        RoundedBackgroundRect roundedBackgroundRect1;
        ShadowLabel shadowLabel1;




        public OutlinedLabel()
            : base()
        {
            _autoLabelContrast = true;
            InitializeComponent();
        }

        public bool CenterText
        {
            get { return _centerText; }
            set
            {
                _centerText = value;
                shadowLabel1.CenterText = value;
                // Uncentered, this restores the designer position set in InitializeComponent.
                shadowLabel1.Location = value ? new Vector(roundedBackgroundRect1.CenterX, 36f) : new Vector(43, 36);
            }
        }

        public Prodige.Drawing.Styles.Fill BackgroundFill
        {
            get { return roundedBackgroundRect1.Fill; }
            set
            {
                roundedBackgroundRect1.Fill = value;
                updateLabelContrast();
            }
        }

        public bool AutoLabelContrast
        {
            get { return _autoLabelContrast; }
            set
            {
                // Only later BackgroundFill assignments are affected, because the current label
                // colors are not recomputed here.
                _autoLabelContrast = value;
            }
        }

        public string Label
        {
            get { return shadowLabel1.Label; }
            set
            {
                shadowLabel1.Label = value;
                // Each new text starts again from size 11, so fitting never begins from an
                // earlier, smaller size.
                shadowLabel1.TextSize = 11;
                float textLength = 0, up = 0;

                do
                {
                    textLength = shadowLabel1.GetTextPixelBounds().Width;
                    up = roundedBackgroundRect1.Size.Width;
                    // Text above 80% of the width shrinks one step, but the loop ends once the
                    // text fits. A 130 px text in a 148 px box drops to size 10 and stops. Wider
                    // text keeps shrinking, down to size 6 at the smallest.
                    if (textLength > up * 0.8)
                        shadowLabel1.TextSize -= 1;
                } while (!(shadowLabel1.TextSize < 7) && textLength > up);
            }
        }

        private void updateLabelContrast()
        {
            if (!_autoLabelContrast)
                return;
            if (roundedBackgroundRect1.Fill is SolidFill)
            {
                Color cl = (roundedBackgroundRect1.Fill as SolidFill).Color;
                float br = cl.GetBrightness();

                // GetBrightness returns HSL lightness from 0 to 1. Pure red at 0.5 gets black
                // text; navy gets white.
                if (br > 0.48)
                    shadowLabel1.SetColors(Color.Black, Color.White);
                else
                    shadowLabel1.SetColors(Color.White, Color.Black);
            }

            // Fills that are neither solid nor gradient leave the label colors unchanged.
            if (roundedBackgroundRect1.Fill is GradientFill)
            {
                Color cl1 = (roundedBackgroundRect1.Fill as GradientFill).StartColor,
                    cl2 = (roundedBackgroundRect1.Fill as GradientFill).EndColor;
                float br1 = cl1.GetBrightness(),
                    br2 = cl2.GetBrightness(),
                    avBr = (br1 + br2) / 2;
                // End brightnesses of 0.2 and 0.9 average to 0.55, which picks black text.
                if (avBr > 0.48)
                    shadowLabel1.SetColors(Color.Black, Color.White);
                else
                    shadowLabel1.SetColors(Color.White, Color.Black);
            }
        }


        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.RenderAppearance renderAppearance1 = new Prodige.Drawing.Styles.RenderAppearance();
            this.roundedBackgroundRect1 = new OBDEREN.PRINOMEX.UserInterface.Controls.RoundedBackgroundRect();
            this.shadowLabel1 = new OBDEREN.PRINOMEX.UserInterface.Controls.ShadowLabel();
            ((System.ComponentModel.ISupportInitialize)(this.roundedBackgroundRect1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // roundedBackgroundRect1
            this.roundedBackgroundRect1.Location = new Prodige.Drawing.Vector(32F, 25F);
            this.roundedBackgroundRect1.Size = new Prodige.Drawing.FSize(148F, 24F);
            // shadowLabel1
            this.shadowLabel1.Label = "Label";
            this.shadowLabel1.Location = new Prodige.Drawing.Vector(43F, 36F);
            // OutlinedLabel
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.roundedBackgroundRect1,
            this.shadowLabel1});
            renderAppearance1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            renderAppearance1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            renderAppearance1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.RenderAppearance = renderAppearance1;
            ((System.ComponentModel.ISupportInitialize)(this.roundedBackgroundRect1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
