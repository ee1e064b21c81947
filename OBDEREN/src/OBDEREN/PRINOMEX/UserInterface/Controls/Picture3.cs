/*
 * Draws a fixed picture of four shapes: a rounded rectangle filled with a gradient from gold to
 * zero end opacity, an ellipse and a pie sharing one 50 by 50 box, and a 100 by 100 ellipse. They
 * are added in that order.
 */
using System.Collections.Generic;
using Prodige.Drawing;
using System.Drawing;
using Prodige.Drawing.Styles;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class Picture3 : Prodige.Drawing.Picture
    {
        private Prodige.Drawing.Rectangle rectangle1;
        private Prodige.Drawing.Pie pie1;
        private Prodige.Drawing.Ellipse ellipse1;
        private Prodige.Drawing.Ellipse ellipse2;

        public Picture3()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill((Prodige.Drawing.Styles.GradientType)(1));

            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.pie1 = new Prodige.Drawing.Pie();
            this.ellipse1 = new Prodige.Drawing.Ellipse();
            this.ellipse2 = new Prodige.Drawing.Ellipse();

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            // 
            // rectangle1 
            // 
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
            pathGradientFill1.BlendFocusScale = 1F;
            pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill1.EndOpacity = 0F;
            pathGradientFill1.StartColor = System.Drawing.Color.Gold;
            this.rectangle1.Fill = pathGradientFill1;
            this.rectangle1.Location = new Prodige.Drawing.Vector(16F, 21F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(508F, 67F);

            // 
            // pie1 
            // 
            this.pie1.Location = new Prodige.Drawing.Vector(534F, 30F);
            this.pie1.Size = new Prodige.Drawing.FSize(50F, 50F);

            // 
            // ellipse1 
            // 
            this.ellipse1.Location = new Prodige.Drawing.Vector(100F, 100F);
            this.ellipse1.Size = new Prodige.Drawing.FSize(100F, 100F);

            // 
            // ellipse2 
            // 
            this.ellipse2.Location = new Prodige.Drawing.Vector(534F, 30F);
            this.ellipse2.Size = new Prodige.Drawing.FSize(50F, 50F);

            // 
            // Picture3 
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
                                                                     this.rectangle1,
                                                                     this.ellipse2,
                                                                     this.pie1,
                                                                     this.ellipse1});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
