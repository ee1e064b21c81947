/*
 * Builds a module drawing out of Prodige.Drawing shapes, text and styles in InitializeComponent
 * and exposes one switch, OutputOn. Setting it shows or hides rectangle6 and moves rectangle5
 * between the "on" and "off" styles, which are registered on this picture.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Prodige.Drawing;
using Prodige.Drawing.Styles;

using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class DC1361ModulePicture : Prodige.Drawing.Picture
    {
        private bool _outputOn;

        private Prodige.Drawing.Rectangle rectangle1;
        private Ellipse ellipse1;
        private Ellipse ellipse2;
        private Ellipse ellipse3;
        private Ellipse ellipse4;
        private Linear_logo linear_logo1;
        private Prodige.Drawing.Rectangle rectangle2;
        private PointText pointText12;
        private PointText pointText1;
        private Prodige.Drawing.Rectangle rectangle3;
        private Prodige.Drawing.Rectangle rectangle4;
        private Prodige.Drawing.Rectangle rectangle5;
        private Prodige.Drawing.Rectangle rectangle6;

        public DC1361ModulePicture()
        {
            // Set before InitializeComponent because the designer defaults, visible rectangle6 and
            // rectangle5 in "on", already match true, so updateGui is not needed here.
            _outputOn = true;
            InitializeComponent();
        }

        public bool OutputOn
        {
            get { return _outputOn; }
            set 
            { 
                _outputOn = value;
                // Runs on every set, even an unchanged value.
                updateGui();
            }
        }

        private void updateGui()
        {
            rectangle6.Visible = _outputOn;

            // Both names must match styles added to Styles at the end of InitializeComponent.
            rectangle5.Style = _outputOn ? "on" : "off";
        }

        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill1 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill();
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill2 = new Prodige.Drawing.Styles.PathGradientFill();
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill3 = new Prodige.Drawing.Styles.PathGradientFill();
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill4 = new Prodige.Drawing.Styles.PathGradientFill();
            Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance2 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance1 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            Prodige.Drawing.Styles.Stroke stroke4 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Star);
            Prodige.Drawing.Styles.Stroke stroke5 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            Prodige.Drawing.Styles.PathGradientFill pathgradientfill2 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Star);
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.ellipse1 = new Prodige.Drawing.Ellipse();
            this.ellipse2 = new Prodige.Drawing.Ellipse();
            this.ellipse3 = new Prodige.Drawing.Ellipse();
            this.ellipse4 = new Prodige.Drawing.Ellipse();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.pointText12 = new Prodige.Drawing.PointText();
            this.pointText1 = new Prodige.Drawing.PointText();
            this.rectangle3 = new Prodige.Drawing.Rectangle();
            this.rectangle4 = new Prodige.Drawing.Rectangle();
            this.linear_logo1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo();
            this.rectangle5 = new Prodige.Drawing.Rectangle();
            this.rectangle6 = new Prodige.Drawing.Rectangle();
            
            ((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            linearGradientFill1.Angle = 47F;
            linearGradientFill1.EndColor = System.Drawing.Color.Gray;
            linearGradientFill1.StartColor = System.Drawing.Color.DimGray;
            this.rectangle1.Fill = linearGradientFill1;
            this.rectangle1.Location = new Prodige.Drawing.Vector(137, 104);
            this.rectangle1.Size = new Prodige.Drawing.FSize(100, 100);
            pathGradientFill1.EndColor = System.Drawing.Color.Gainsboro;
            pathGradientFill1.StartColor = System.Drawing.Color.Silver;
            this.ellipse1.Fill = pathGradientFill1;
            this.ellipse1.Location = new Prodige.Drawing.Vector(156, 226);
            this.ellipse1.Size = new Prodige.Drawing.FSize(21, 21);
            pathGradientFill2.EndColor = System.Drawing.Color.Gainsboro;
            pathGradientFill2.StartColor = System.Drawing.Color.Silver;
            this.ellipse2.Fill = pathGradientFill2;
            this.ellipse2.Location = new Prodige.Drawing.Vector(195, 226);
            this.ellipse2.Size = new Prodige.Drawing.FSize(21, 21);
            pathGradientFill3.EndColor = System.Drawing.Color.Gainsboro;
            pathGradientFill3.StartColor = System.Drawing.Color.Silver;
            this.ellipse3.Fill = pathGradientFill3;
            this.ellipse3.Location = new Prodige.Drawing.Vector(125, 230);
            this.ellipse3.Size = new Prodige.Drawing.FSize(13, 13);
            pathGradientFill4.EndColor = System.Drawing.Color.Gainsboro;
            pathGradientFill4.StartColor = System.Drawing.Color.Silver;
            this.ellipse4.Fill = pathGradientFill4;
            this.ellipse4.Location = new Prodige.Drawing.Vector(234, 230);
            this.ellipse4.Size = new Prodige.Drawing.FSize(13, 13);            
            this.rectangle2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rectangle2.Location = new Prodige.Drawing.Vector(117, 67);
            this.rectangle2.Size = new Prodige.Drawing.FSize(141, 196);
            stroke2.Width = 2;
            this.rectangle2.Stroke = stroke2;
            this.pointText12.Location = new Prodige.Drawing.Vector(166.25F, 255);
            this.pointText12.Text = "DOC-I2C";
            textAppearance2.Size = 8;
            this.pointText12.TextAppearance = textAppearance2;
            this.pointText1.Location = new Prodige.Drawing.Vector(205.25F, 255);
            this.pointText1.Text = "DOC-DBG";
            textAppearance1.Size = 8;
            this.pointText1.TextAppearance = textAppearance1;
            this.rectangle3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rectangle3.Location = new Prodige.Drawing.Vector(151, 221);
            this.rectangle3.Size = new Prodige.Drawing.FSize(34, 41);
            stroke3.Width = 2;
            this.rectangle3.Stroke = stroke3;
            this.rectangle4.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rectangle4.Location = new Prodige.Drawing.Vector(188, 221);
            this.rectangle4.Size = new Prodige.Drawing.FSize(34, 41);
            stroke4.Width = 2;
            this.rectangle4.Stroke = stroke4;
            this.linear_logo1.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(255, 192, 192));
            this.linear_logo1.Location = new Prodige.Drawing.Vector(139, 115);
            this.linear_logo1.LogoFill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.linear_logo1.Size = new Prodige.Drawing.FSize(44.37341F, 21.00002F);
            this.linear_logo1.Visible = false;
            this.rectangle5.Location = new Prodige.Drawing.Vector(158.2399F, 207.8F);
            this.rectangle5.Size = new Prodige.Drawing.FSize(17.63284F, 6.297445F);
            this.rectangle5.Style = "on";
            this.rectangle6.CornerRadii = new Prodige.Drawing.Radii(30F);
            this.rectangle6.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathgradientfill1.EndColor = System.Drawing.Color.FromArgb(201, 0, 255, 0);
            pathgradientfill1.EndOpacity = 0.7882353F;
            pathgradientfill1.PathType = Prodige.Drawing.Styles.PathType.InwardRect;
            pathgradientfill1.StartColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            pathgradientfill1.StartOpacity = 0F;
            this.rectangle6.Fill = pathgradientfill1;
            this.rectangle6.Location = new Prodige.Drawing.Vector(130.3125F, 196.8973F);
            this.rectangle6.Size = new Prodige.Drawing.FSize(67.48761F, 24.10269F);
            stroke5.Width = 2;
            this.rectangle6.Stroke = stroke5;
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            rectangle3, rectangle2, rectangle1, ellipse1, ellipse2, ellipse3, ellipse4, 
            linear_logo1, pointText12, pointText1, rectangle4, rectangle5, rectangle6});
            pathgradientfill2.EndColor = System.Drawing.Color.FromArgb(0, 64, 0);
            pathgradientfill2.StartColor = System.Drawing.Color.Black;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("off", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Green), pathgradientfill2, (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("on", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White), new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(163, 255, 255, 255)), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
            ((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
