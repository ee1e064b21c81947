/*
 * Draws a box-shaped vector picture: a gradient-filled square face, a filled side polygon offset
 * below-left, and a thin translucent outline over both edges; Opacity sets both fills' gradient
 * end opacity.
 */
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class Chip : Picture
    {
       
        float _opacity;
        Prodige.Drawing.Rectangle rectangle1;
        Polyline polyline1;
        Polyline polyline2;

        public float Opacity {
            get { return _opacity; }
            // This relies on InitializeComponent having given both shapes a LinearGradientFill;
            // polyline2 has only a stroke, so it does not fade.
            set {
                _opacity = value;
                (rectangle1.Fill as LinearGradientFill).EndOpacity = value;
                (polyline1.Fill as LinearGradientFill).EndOpacity = value;
        }


        }

        public Chip()
        {
            _opacity = 1;


            InitializeComponent();
        }


        private void InitializeComponent()
        {
            LinearGradientFill rectangleFill = new LinearGradientFill();
            LinearGradientFill polylineFill = new LinearGradientFill();
            Stroke outlineStroke = new Stroke(Color.FromArgb(89, 255, 255, 255));
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.polyline1 = new Polyline();
            this.polyline2 = new Polyline();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // rectangle1
            // 
            this.rectangle1.DrawAction = ShapeDrawAction.Fill;
            rectangleFill.Angle = 115F;
            rectangleFill.EndColor = Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            rectangleFill.EndOpacity = 0.7450981F;
            rectangleFill.StartColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.rectangle1.Fill = rectangleFill;
            this.rectangle1.Location = new Vector(550F, 70F);
            this.rectangle1.Size = new FSize(100F, 100F);
            // 
            // polyline1
            // 
            this.polyline1.Closed = true;
            this.polyline1.DrawAction = ShapeDrawAction.Fill;
            polylineFill.Angle = 240F;
            polylineFill.EndColor = Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            polylineFill.EndOpacity = 0.8235294F;
            polylineFill.StartColor = Color.Black;
            this.polyline1.Fill = polylineFill;
            this.polyline1.Points.AddRange(new Vector[] {
            new Vector(550F, 70F),
            new Vector(540.4219F, 81.03905F),
            new Vector(540.4219F, 183.3828F),
            new Vector(640.4219F, 183.3828F),
            new Vector(650F, 170F),
            new Vector(550F, 170F)});
            // 
            // polyline2
            // 
            this.polyline2.DrawAction = ShapeDrawAction.Edge;
            this.polyline2.Points.AddRange(new Vector[] {
            new Vector(650F, 70F),
            new Vector(550F, 70F),
            new Vector(540.25F, 80.875F),
            new Vector(540.75F, 183.875F),
            new Vector(639.75F, 183.375F),
            new Vector(650F, 170F),
            new Vector(650F, 70F),
            new Vector(550F, 70F),
            new Vector(550F, 170F),
            new Vector(540.75F, 183.375F)});
            outlineStroke.Width = 1F;
            polyline2.Stroke = outlineStroke;
            // 
            // Chip
            // 
            this.Elements.AddRange(new Element[] {
            this.rectangle1,
            this.polyline1,
            this.polyline2});
            ((ISupportInitialize)(this)).EndInit();

        }
    }
}
