/*
 * Draws a fixed indicator: a rounded rectangle labelled Voltage Pin, a short line leading right
 * from the middle of its right edge, and an X just past the line.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class Obderen2933DashboardGpioIndicator : Prodige.Drawing.Picture
    {
        public Obderen2933DashboardGpioIndicator():base()
        {
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            this.polyline1 = new Prodige.Drawing.Polyline();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.X = new Prodige.Drawing.PointText();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(173F, 139F),
            new Prodige.Drawing.Vector(187F, 139F)});
            this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle2.Location = new Prodige.Drawing.Vector(96F, 123F);
            this.rectangle2.Size = new Prodige.Drawing.FSize(79F, 32F);
            this.rectangle2.Text = "       Voltage Pin";
            this.X.Location = new Prodige.Drawing.Vector(196F, 140F);
            this.X.Text = "X";
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.polyline1,
            this.rectangle2,
            this.X});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private Polyline polyline1;
        private Prodige.Drawing.Rectangle rectangle2;
        private PointText X;
    }
}
