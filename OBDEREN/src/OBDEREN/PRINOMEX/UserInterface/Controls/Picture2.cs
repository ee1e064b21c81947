/*
 * Draws a fixed picture on a FaultSummaryIndicator: an edge-only horizontal line of two points and
 * an edge-only spline of eighteen points. Both are added between BeginInit and EndInit.
 */
using System.Collections.Generic;
using Prodige.Drawing;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class Picture2 : FaultSummaryIndicator
    {
        private Prodige.Drawing.Polyline polyline1;
        private Prodige.Drawing.Spline spline1;

        public Picture2()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.polyline1 = new Prodige.Drawing.Polyline();
            this.spline1 = new Prodige.Drawing.Spline();

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            // 
            // polyline1 
            // 
            this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(58F, 81F),
            new Prodige.Drawing.Vector(132F, 81F)});

            // 
            // spline1 
            // 
            this.spline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.spline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(795F, 23F),
            new Prodige.Drawing.Vector(577F, 70F),
            new Prodige.Drawing.Vector(440F, 143F),
            new Prodige.Drawing.Vector(327F, 290F),
            new Prodige.Drawing.Vector(130F, 334F),
            new Prodige.Drawing.Vector(131F, 333F),
            new Prodige.Drawing.Vector(133F, 333F),
            new Prodige.Drawing.Vector(328F, 206F),
            new Prodige.Drawing.Vector(306F, 60F),
            new Prodige.Drawing.Vector(140F, 35F),
            new Prodige.Drawing.Vector(112F, 33F),
            new Prodige.Drawing.Vector(102F, 27F),
            new Prodige.Drawing.Vector(102F, 26F),
            new Prodige.Drawing.Vector(110F, 15F),
            new Prodige.Drawing.Vector(146F, 13F),
            new Prodige.Drawing.Vector(184F, 14F),
            new Prodige.Drawing.Vector(236F, 14F),
            new Prodige.Drawing.Vector(793F, 23F)});

            // 
            // Picture2 
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
                                                                     this.polyline1,
                                                                     this.spline1});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
