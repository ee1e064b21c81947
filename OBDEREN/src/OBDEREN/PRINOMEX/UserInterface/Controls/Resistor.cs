/*
 * Zigzag polyline, drawn as an outline, running from about x 20 to x 158 around y 100; it is the
 * picture's only element.
 */
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using System.Runtime.CompilerServices;
    using Prodige.Drawing;

    public class Resistor : Prodige.Drawing.Picture
    {
        private Prodige.Drawing.Polyline polyline1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Resistor()
        {
	      InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
	      this.polyline1 = new Prodige.Drawing.Polyline();
      	    ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
	      this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
	      this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(20.13796F, 100.1038F),
            new Prodige.Drawing.Vector(30F, 100F),
            new Prodige.Drawing.Vector(39.93508F, 121.5786F),
            new Prodige.Drawing.Vector(59.89996F, 79.97116F),
            new Prodige.Drawing.Vector(75.16723F, 120.7398F),
            new Prodige.Drawing.Vector(94.79658F, 79.46784F),
            new Prodige.Drawing.Vector(115.097F, 120.572F),
            new Prodige.Drawing.Vector(134.8941F, 79.63561F),
            new Prodige.Drawing.Vector(145.4638F, 99.76827F),
            new Prodige.Drawing.Vector(158.0467F, 99.93604F)});
	      this.polyline1.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.Controller);

	      this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.polyline1});
	      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
