/*
 * Lays out six demo board pair pictures in one column at the same x. Each is 108.67 units tall and
 * placed 106 units below the previous one, so neighbours overlap by about 2.67 units. They are
 * drawn with anti-aliasing and gamma-corrected compositing.
 */
using System.Collections.Generic;
using Prodige.Drawing;
using System.Drawing;
using Prodige.Drawing.Styles;
using System.Drawing.Drawing2D;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.PRINOMEX.UserInterface
{
	public class DC13602BoardSetupPicture : Picture
	{
		private DC1360_1_DemoboardPairPicture dC1360_1_DemoboardPairPicture1;
		private DC1360_1_DemoboardPairPicture dC1360_1_DemoboardPairPicture2;
		private DC1360_1_DemoboardPairPicture dC1360_1_DemoboardPairPicture3;
		private DC1360_1_DemoboardPairPicture dC1360_1_DemoboardPairPicture4;
		private DC1360_1_DemoboardPairPicture dC1360_1_DemoboardPairPicture7;
		private DC1360_1_DemoboardPairPicture dC1360_1_DemoboardPairPicture8;

		public DC13602BoardSetupPicture()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
            RenderAppearance renderAppearance1 = new RenderAppearance();
            this.dC1360_1_DemoboardPairPicture1 = new OBDEREN.PRINOMEX.UserInterface.Controls.DC1360_1_DemoboardPairPicture();
            this.dC1360_1_DemoboardPairPicture2 = new OBDEREN.PRINOMEX.UserInterface.Controls.DC1360_1_DemoboardPairPicture();
            this.dC1360_1_DemoboardPairPicture3 = new OBDEREN.PRINOMEX.UserInterface.Controls.DC1360_1_DemoboardPairPicture();
            this.dC1360_1_DemoboardPairPicture4 = new OBDEREN.PRINOMEX.UserInterface.Controls.DC1360_1_DemoboardPairPicture();
            this.dC1360_1_DemoboardPairPicture7 = new OBDEREN.PRINOMEX.UserInterface.Controls.DC1360_1_DemoboardPairPicture();
            this.dC1360_1_DemoboardPairPicture8 = new OBDEREN.PRINOMEX.UserInterface.Controls.DC1360_1_DemoboardPairPicture();
            ((System.ComponentModel.ISupportInitialize)(this.dC1360_1_DemoboardPairPicture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dC1360_1_DemoboardPairPicture2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dC1360_1_DemoboardPairPicture3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dC1360_1_DemoboardPairPicture4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dC1360_1_DemoboardPairPicture7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dC1360_1_DemoboardPairPicture8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // dC1360_1_DemoboardPairPicture1
            // 
            this.dC1360_1_DemoboardPairPicture1.Location = new Prodige.Drawing.Vector(419.9247F, -75.66667F);
            this.dC1360_1_DemoboardPairPicture1.Size = new Prodige.Drawing.FSize(364.9667F, 108.6667F);
            // 
            // dC1360_1_DemoboardPairPicture2
            // 
            this.dC1360_1_DemoboardPairPicture2.Location = new Prodige.Drawing.Vector(419.9246F, 30.33333F);
            this.dC1360_1_DemoboardPairPicture2.Size = new Prodige.Drawing.FSize(364.9667F, 108.6667F);
            // 
            // dC1360_1_DemoboardPairPicture3
            // 
            this.dC1360_1_DemoboardPairPicture3.Location = new Prodige.Drawing.Vector(419.9247F, 136.3333F);
            this.dC1360_1_DemoboardPairPicture3.Size = new Prodige.Drawing.FSize(364.9667F, 108.6667F);
            // 
            // dC1360_1_DemoboardPairPicture4
            // 
            this.dC1360_1_DemoboardPairPicture4.Location = new Prodige.Drawing.Vector(419.9246F, 242.3333F);
            this.dC1360_1_DemoboardPairPicture4.Size = new Prodige.Drawing.FSize(364.9667F, 108.6667F);
            // 
            // dC1360_1_DemoboardPairPicture7
            // 
            this.dC1360_1_DemoboardPairPicture7.Location = new Prodige.Drawing.Vector(419.9247F, 348.3333F);
            this.dC1360_1_DemoboardPairPicture7.Size = new Prodige.Drawing.FSize(364.9667F, 108.6667F);
            // 
            // dC1360_1_DemoboardPairPicture8
            // 
            this.dC1360_1_DemoboardPairPicture8.Location = new Prodige.Drawing.Vector(419.9246F, 454.3333F);
            this.dC1360_1_DemoboardPairPicture8.Size = new Prodige.Drawing.FSize(364.9667F, 108.6667F);
            // 
            // DC13602BoardSetupPicture
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.dC1360_1_DemoboardPairPicture1,
            this.dC1360_1_DemoboardPairPicture2,
            this.dC1360_1_DemoboardPairPicture3,
            this.dC1360_1_DemoboardPairPicture4,
            this.dC1360_1_DemoboardPairPicture7,
            this.dC1360_1_DemoboardPairPicture8});
            renderAppearance1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            renderAppearance1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
            renderAppearance1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.RenderAppearance = renderAppearance1;
            ((System.ComponentModel.ISupportInitialize)(this.dC1360_1_DemoboardPairPicture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dC1360_1_DemoboardPairPicture2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dC1360_1_DemoboardPairPicture3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dC1360_1_DemoboardPairPicture4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dC1360_1_DemoboardPairPicture7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dC1360_1_DemoboardPairPicture8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	}
}
