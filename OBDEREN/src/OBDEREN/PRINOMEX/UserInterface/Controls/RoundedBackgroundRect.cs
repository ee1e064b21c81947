/*
 * Two rounded rectangles, each with 10-unit corners at (30, 7) and 155 by 24 in size. The first
 * uses the default style, and the second, drawn on top, has a translucent white fill and a
 * translucent black stroke.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
  public class RoundedBackgroundRect : Picture
  {
    private Prodige.Drawing.Rectangle backgroundRect;
    private Prodige.Drawing.Rectangle backRectInner;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public RoundedBackgroundRect()
    {
	InitializeComponent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
	this.backgroundRect = new Prodige.Drawing.Rectangle();
      	this.backRectInner = new Prodige.Drawing.Rectangle();
	((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

	this.backgroundRect.CornerRadii = new Prodige.Drawing.Radii(10F);
	this.backgroundRect.Location = new Prodige.Drawing.Vector(30F, 7F);
	this.backgroundRect.Size = new Prodige.Drawing.FSize(155F, 24F);
	this.backgroundRect.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.Controller);
	this.backRectInner.CornerRadii = new Prodige.Drawing.Radii(10F);
	this.backRectInner.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
	this.backRectInner.Location = new Prodige.Drawing.Vector(30F, 7F);
	this.backRectInner.Size = new Prodige.Drawing.FSize(155F, 24F);
	this.backRectInner.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));

	this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.backgroundRect,
            this.backRectInner});
	((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    }
  }
}
