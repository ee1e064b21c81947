/*
 * Shows a number on three seven-segment digits drawn over two rounded gradient rectangles.
 * DisplayValue stores the number in the shared static field and redraws. Display_Updating adds a
 * small random step to that field and redraws, so the shown value drifts. setval formats the value
 * to three decimals and writes its characters onto the digits from left to right.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Prodige;
using Prodige.Drawing;
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class DigitalNumericDisplay : Prodige.Drawing.Picture
    {
        /// <summary>
        /// Index 0 is the leftmost digit; setval fills the digits in this order.
        /// </summary>
        seven_seg_led[] digits;

        /// <summary>
        /// Static, so all displays share one value; setting DisplayValue on one shifts the base
        /// every other display's jitter adds to.
        /// </summary>
        private static double val = 3.3;

        private Random r = new Random();

        public DigitalNumericDisplay()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because the three digit fields are null
            // before it runs.
            digits = new seven_seg_led[]{ seven_seg_led1, seven_seg_led2, seven_seg_led3 };

            // 0.0 formats as "0.000", so the digits show 0.00 and replace the designer's 4, 3, 2.
            setval( 0.0 );
         }

        public double DisplayValue { set 
        { 
            val = value;
            setval(value); 
        }
        }

        void Display_Updating(object sender, EventArgs e)
        {
            // Next(-10, 10) yields -10 to 9, so each step moves the value by at most 0.0001, a
            // tenth of the last shown digit. Steps accumulate.
            double rv = r.Next(-10, 10) * 0.00001;
            val +=rv;

            setval(val);
        }

        private void setval(double val)
        {
            // Only the first three digits fit, e.g. 3.3 gives "3.300" and shows 3.30.
            string s = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", val);
            // j counts digits written. A '.' does not advance j.
            int j = 0;
            for (int i = 0;i<s.Length;i++)
            {
                // Example: -1.5 gives "-1.500", which shows a minus sign, 1 with its point, then
                // 5.
                if (j >= digits.Length) break;
                if (s[i] == '.')
                {
                    // The point lights on the digit just written.
                    digits[j - 1].ShowDecimal = true;
                }
                else if (s[i] == '-')
                {
                    // Digit 10 lights only the middle segment, the minus sign.
                    digits[j].ShowDecimal = false;
                    digits[j].DisplayDigit = 10;
                    j++;
                }
                else if (s == "Off")
                {
                    digits[j].ShowDecimal = false;
                    digits[j].DisplayDigit = 10;
                }
                else
                {
                    digits[j].ShowDecimal = false;
                    // Any character reaching this branch is a decimal digit, so it parses to 0
                    // through 9.
                    digits[j].DisplayDigit = int.Parse(string.Format("{0}", s[i]));
                    j++;
                }
            }
        }

        #region Designer

        private Prodige.Drawing.Rectangle rectangle4;
        private Prodige.Drawing.Rectangle rectangle1;
        private seven_seg_led seven_seg_led1;
        private seven_seg_led seven_seg_led2;
        private seven_seg_led seven_seg_led3;
        
        /// <summary>
        /// Elements are added in drawing order, so each one is drawn over the ones before it.
        /// </summary>
        private void InitializeComponent()
        {
            this.rectangle4 = new Prodige.Drawing.Rectangle();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.seven_seg_led1 = new PRINOMEX.UserInterface.Controls.Symbols.seven_seg_led();
            this.seven_seg_led2 = new PRINOMEX.UserInterface.Controls.Symbols.seven_seg_led();
            this.seven_seg_led3 = new PRINOMEX.UserInterface.Controls.Symbols.seven_seg_led();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // rectangle4
            // 
            this.rectangle4.CornerRadii = new Prodige.Drawing.Radii(12F);
            Prodige.Drawing.Styles.PathGradientFill gradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
            gradientFill1.BlendFocus = 0.36F;
            gradientFill1.BlendFocusScale = 0.62F;
            gradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(119)))), ((int)(((byte)(186)))));
            gradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.89F, 0.85F);
            gradientFill1.StartColor = System.Drawing.Color.White;
            this.rectangle4.Fill = gradientFill1;
            this.rectangle4.Location = new Prodige.Drawing.Vector(14F, 2.203125F);
            this.rectangle4.Scaling = new Prodige.Drawing.Scaling(1.1F, 1.15F);
            this.rectangle4.Size = new Prodige.Drawing.FSize(99.00001F, 51.79688F);
            // 
            // rectangle1
            // 
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
            Prodige.Drawing.Styles.PathGradientFill gradientFill2 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
            gradientFill2.BlendFocus = 1F;
            gradientFill2.BlendFocusScale = 1F;
            gradientFill2.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(121)))), ((int)(((byte)(0)))));
            gradientFill2.FocusPoint = new Prodige.Drawing.Vector(0.515873F, 0.2675159F);
            gradientFill2.PathType = ((Prodige.Drawing.Styles.PathType)(1));
            gradientFill2.StartColor = System.Drawing.Color.Black;
            this.rectangle1.Fill = gradientFill2;
            Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))));
            stroke1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            stroke1.Width = 3F;
            this.rectangle1.Stroke = stroke1;
            this.rectangle1.Location = new Prodige.Drawing.Vector(14F, 2.203125F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(99.00001F, 51.79688F);
            // 
            // seven_seg_led1
            // 
            this.seven_seg_led1.DisplayDigit = 4;
            this.seven_seg_led1.Location = new Prodige.Drawing.Vector(24.46485F, 9.885834F);
            this.seven_seg_led1.ShowDecimal = true;
            this.seven_seg_led1.Size = new Prodige.Drawing.FSize(28.90157F, 38.68367F);
            // 
            // seven_seg_led2
            // 
            this.seven_seg_led2.DisplayDigit = 3;
            this.seven_seg_led2.Location = new Prodige.Drawing.Vector(51.14331F, 9.441315F);
            this.seven_seg_led2.ShowDecimal = false;
            this.seven_seg_led2.Size = new Prodige.Drawing.FSize(28.90157F, 38.68367F);
            // 
            // seven_seg_led3
            // 
            this.seven_seg_led3.DisplayDigit = 2;
            this.seven_seg_led3.Location = new Prodige.Drawing.Vector(77.82155F, 9.441315F);
            this.seven_seg_led3.ShowDecimal = false;
            this.seven_seg_led3.Size = new Prodige.Drawing.FSize(28.90157F, 38.68367F);

            this.Elements.AddRange(
                new Prodige.Drawing.Element[] { 
                    this.rectangle4, 
                    this.rectangle1, 
                    this.seven_seg_led1, 
                    this.seven_seg_led2, 
                    this.seven_seg_led3});
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }

}
