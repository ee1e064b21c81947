/*
 * Draws a fixed picture of two same-sized gradient-filled ellipses, where the second one is scaled
 * to 0.7, shifted up, and added after the green one.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;


using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class Picture1 : Picture
	{
		private Ellipse ellipse1;
		private Ellipse ellipse2;

		public Picture1()
		{
			InitializeComponent();
		}

        private void InitializeComponent()
        {
			PathGradientFill pathGradientFill1 = new PathGradientFill(GradientType.Path);
			PathGradientFill pathGradientFill2 = new PathGradientFill(GradientType.Path);
            this.ellipse1 = new Ellipse();
            this.ellipse2 = new Ellipse();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            pathGradientFill1.Bounds = new FRectangle(-0.1F, -0.1F, 1.2F, 1.2F);
            pathGradientFill1.EndColor = System.Drawing.Color.LimeGreen;
            pathGradientFill1.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.85F);
            pathGradientFill1.GammaCorrection = false;
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(0)))));
            this.ellipse1.Fill = pathGradientFill1;
            this.ellipse1.Location = new Prodige.Drawing.Vector(34F, 27F);
            this.ellipse1.Size = new FSize(113F, 109.9459F);

            this.ellipse2.DrawAction = ShapeDrawAction.Fill;
            pathGradientFill2.BlendFocus = 1F;
            pathGradientFill2.BlendFocusScale = 1F;
            pathGradientFill2.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill2.EndOpacity = 0.8274510F;
            pathGradientFill2.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.4F);
            pathGradientFill2.GammaCorrection = false;
            pathGradientFill2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill2.StartOpacity = 0F;
            this.ellipse2.Fill = pathGradientFill2;
            this.ellipse2.Location = new Prodige.Drawing.Vector(34F, 12F);
            this.ellipse2.Scaling = new Scaling(0.7F, 0.7F);
            this.ellipse2.Size = new FSize(113F, 109.9459F);
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
																	 this.ellipse1,
																	 this.ellipse2});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
