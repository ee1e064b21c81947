/*
 * Builds a fixed picture of five symbol elements and a dashed-outline ellipse, each placed at a
 * set location and size, then adds all six to Elements between BeginInit and EndInit calls.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Drawing;


namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
     public class Temp : Picture
     {
         public Temp()
         {
             InitializeComponent();
         }

          private void InitializeComponent()
          {
               Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
               this.linear_logo1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo();
               this.resistor1 = new Resistor();
               this.notGate1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.NotGate();
               this.warning1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Warning();
               this.switch_spdt1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.switch_spdt();
               this.ellipse1 = new Prodige.Drawing.Ellipse();
               ((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.resistor1)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.notGate1)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.warning1)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.switch_spdt1)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
               // 
               // linear_logo1
               // 
               this.linear_logo1.Location = new Prodige.Drawing.Vector(95F, 215F);
               this.linear_logo1.LogoFill = new SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))));
               this.linear_logo1.Size = new Prodige.Drawing.FSize(48.59943F, 23F);
               // 
               // resistor1
               // 
               this.resistor1.Location = new Prodige.Drawing.Vector(296F, 207F);
               this.resistor1.Size = new Prodige.Drawing.FSize(84.90875F, 13F);
               // 
               // notGate1
               // 
               this.notGate1.Location = new Prodige.Drawing.Vector(297.5154F, 227F);
               this.notGate1.Size = new Prodige.Drawing.FSize(49.47522F, 34F);
               // 
               // warning1
               // 
               this.warning1.Location = new Prodige.Drawing.Vector(372.2988F, 244F);
               this.warning1.Opacity = 0F;
               this.warning1.Size = new Prodige.Drawing.FSize(29.72913F, 25.97397F);
               // 
               // switch_spdt1
               // 
               this.switch_spdt1.IsInteractive = true;
               this.switch_spdt1.Location = new Prodige.Drawing.Vector(377.5F, 321F);
               this.switch_spdt1.Position1 = true;
               this.switch_spdt1.Size = new Prodige.Drawing.FSize(40.5F, 38F);
               // 
               // ellipse1
               // 
               this.ellipse1.DrawAction = ShapeDrawAction.Edge;
               this.ellipse1.Location = new Prodige.Drawing.Vector(280F, 213F);
               this.ellipse1.Size = new Prodige.Drawing.FSize(72F, 72F);
               stroke1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
               stroke1.Width = 4F;
               this.ellipse1.Stroke = stroke1;
               // 
               // Temp
               // 
               this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.linear_logo1,
            this.resistor1,
            this.notGate1,
            this.warning1,
            this.switch_spdt1,
            this.ellipse1});
               ((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.resistor1)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.notGate1)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.warning1)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.switch_spdt1)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

          }

          private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo linear_logo1;
          private Resistor resistor1;
          private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.NotGate notGate1;
          /// <summary>
          /// Set up with Opacity 0.
          /// </summary>
          private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Warning warning1;
          private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.switch_spdt switch_spdt1;
          private Prodige.Drawing.Ellipse ellipse1;
     }
}
