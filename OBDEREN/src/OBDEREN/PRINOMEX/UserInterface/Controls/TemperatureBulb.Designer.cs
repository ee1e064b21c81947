using System.Collections.Generic;
using System.Windows.Forms;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
     partial class TemperatureBulb
     {
          private void InitializeComponent()
          {
               Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.SigmaBell);
               Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke();
               Prodige.Drawing.Styles.LinearGradientFill linearGradientFill1 = new Prodige.Drawing.Styles.LinearGradientFill(Prodige.Drawing.Styles.GradientType.SigmaBell);
               Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke();
               Prodige.Drawing.Styles.LinearGradientFill linearGradientFill2 = new Prodige.Drawing.Styles.LinearGradientFill(Prodige.Drawing.Styles.GradientType.SigmaBell);
               Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke();
               Prodige.Drawing.Styles.Stroke stroke4 = new Prodige.Drawing.Styles.Stroke();
               this.arc1 = new Prodige.Drawing.Arc();
               this.polyline1 = new Prodige.Drawing.Polyline();
               this.lineTempLevel = new Prodige.Drawing.Polyline();
               this.arc2 = new Prodige.Drawing.Arc();
               ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
               // 
               // arc1
               // 
               pathGradientFill1.BlendFocus = 1F;
               pathGradientFill1.BlendFocusScale = 1F;
               pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
               pathGradientFill1.EndOpacity = 0.5294118F;
               pathGradientFill1.FocusPoint = new Prodige.Drawing.Vector(0.2961783F, 0.1464968F);
               pathGradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.26F, 0.26F);
               pathGradientFill1.StartColor = System.Drawing.Color.Black;
               this.arc1.Fill = pathGradientFill1;
               this.arc1.Location = new Prodige.Drawing.Vector(99F, 342F);
               this.arc1.Size = new Prodige.Drawing.FSize(100F, 100F);
               this.arc1.StartAngle = 290F;
               stroke1.Width = 2F;
               this.arc1.Stroke = stroke1;
               this.arc1.SweepAngle = 320F;
               // 
               // polyline1
               // 
               this.polyline1.Closed = true;
               linearGradientFill1.BlendFocus = 0.29F;
               linearGradientFill1.BlendFocusScale = 0.65F;
               linearGradientFill1.EndColor = System.Drawing.Color.Black;
               linearGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
               linearGradientFill1.StartOpacity = 0.4313726F;
               this.polyline1.Fill = linearGradientFill1;
               this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
                    new Prodige.Drawing.Vector(130.125F, 359F),
                    new Prodige.Drawing.Vector(129.625F, 140.25F),
                    new Prodige.Drawing.Vector(170.625F, 140.25F),
                    new Prodige.Drawing.Vector(169.125F, 359.5F)});
               stroke2.Width = 2F;
               this.polyline1.Stroke = stroke2;
               // 
               // lineTempLevel
               // 
               this.lineTempLevel.Closed = true;
               linearGradientFill2.BlendFocus = 0.29F;
               linearGradientFill2.BlendFocusScale = 0.65F;
               linearGradientFill2.EndColor = System.Drawing.Color.Black;
               linearGradientFill2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
               this.lineTempLevel.Fill = linearGradientFill2;
               this.lineTempLevel.Points.AddRange(new Prodige.Drawing.Vector[] {
                    new Prodige.Drawing.Vector(130.125F, 359.1641F),
                    new Prodige.Drawing.Vector(129.625F, 212F),
                    new Prodige.Drawing.Vector(170.625F, 212F),
                    new Prodige.Drawing.Vector(169.125F, 359.5F)});
               stroke3.Width = 1F;
               this.lineTempLevel.Stroke = stroke3;
               // 
               // arc2
               // 
               this.arc2.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
               this.arc2.Fill = new SolidFill(System.Drawing.Color.Lime);
               this.arc2.Location = new Prodige.Drawing.Vector(99F, 342F);
               this.arc2.Size = new Prodige.Drawing.FSize(100F, 100F);
               this.arc2.StartAngle = 290F;
               stroke4.Width = 2F;
               this.arc2.Stroke = stroke4;
               this.arc2.SweepAngle = 320F;
               // 
               // TemperatureBulb
               // 
               this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.polyline1,
            this.lineTempLevel,
            this.arc2,
            this.arc1});
               ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

          }

          private Prodige.Drawing.Arc arc1;
          private Prodige.Drawing.Polyline polyline1;
          private Prodige.Drawing.Polyline lineTempLevel;
          private Prodige.Drawing.Arc arc2;
     }
}
