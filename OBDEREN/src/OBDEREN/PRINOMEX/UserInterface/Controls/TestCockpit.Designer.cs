using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Prodige.Drawing;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using Prodige.Drawing.Styles;
using OBDEREN.PRINOMEX.UserInterface.Controls.Gauge;
using Rectangle = Prodige.Drawing.Rectangle;
using Image = System.Drawing.Image;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    partial class TestCockpit
    {
        private Pie pie1;
        private TestBoardMap testBoardMap1;
        private Rectangle rectangle1;
        private Rectangle rectangle2;
        private Rectangle rectangle3;
        private Rectangle rectangle4;
        private Rectangle rectangle5;
        private Rectangle rectangle6;
        private Rectangle rectangle7;
        private Rectangle rectangle8;
        private Polyline polyline1;
        private OBDEREN.PRINOMEX.UserInterface.Controls.Gauge.TestGauges testGauges1;
        private Rectangle rectangle9;
        private Rectangle rectangle10;
        private Rectangle rectangle11;
        private PowerIndicator powerIndicator1;
        private PointText pointText1;
        private Rectangle rectangle12;
        private Ellipse ellipse2;
        private OperatoinChoicePicture operatoinChoicePicture1;
        private Rectangle rectangle13;
        private Rectangle rectangle14;
        private Rectangle rectangle15;
        private Rectangle rectangle16;
        private Rectangle rectangle17;
        private Rectangle rectangle18;
        private Rectangle rectangle19;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCockpit));
            pie1 = new Pie();
            rectangle1 = new Rectangle();
            rectangle2 = new Rectangle();
            rectangle3 = new Rectangle();
            rectangle4 = new Rectangle();
            rectangle5 = new Rectangle();
            rectangle6 = new Rectangle();
            rectangle7 = new Rectangle();
            rectangle8 = new Rectangle();
            polyline1 = new Polyline();
            rectangle9 = new Rectangle();
            rectangle10 = new Rectangle();
            rectangle11 = new Rectangle();
            testBoardMap1 = new TestBoardMap();
            testGauges1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Gauge.TestGauges();
            powerIndicator1 = new PowerIndicator();
            pointText1 = new PointText();
            rectangle12 = new Rectangle();
            ellipse2 = new Ellipse();
            operatoinChoicePicture1 = new OperatoinChoicePicture();
            rectangle13 = new Rectangle();
            rectangle14 = new Rectangle();
            rectangle15 = new Rectangle();
            rectangle16 = new Rectangle();
            rectangle17 = new Rectangle();
            rectangle18 = new Rectangle();
            rectangle19 = new Rectangle();
            ((System.ComponentModel.ISupportInitialize)(testBoardMap1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(testGauges1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(powerIndicator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(operatoinChoicePicture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            PathGradientFill fill1 = new PathGradientFill(GradientType.TOP_BOTTOM);
            fill1.BlendFocus = 1F;
            fill1.BlendFocusScale = 0.89F;
            fill1.EndColor = Color.FromArgb(215, 0, 0, 64);
            fill1.EndOpacity = 0.8431373F;
            fill1.FocusScaling = new Scaling(0.41F, 0.41F);
            fill1.StartColor = Color.FromArgb((int)(((byte)(0))), (int)(((byte)(0))), (int)(((byte)(0))));
            pie1.Fill = fill1;
            pie1.Location = new Vector(-150F, 508F);
            pie1.Size = new Prodige.Drawing.FSize(1278F, 523F);
            Stroke stroke1 = new Stroke(Color.White);
            stroke1.Width = 2F;
            pie1.Stroke = stroke1;
            pie1.SweepAngle = 180F;
            rectangle1.DrawAction = ShapeDrawAction.Fill;
            rectangle1.Fill = new SolidFill(Color.Black);
            rectangle1.Location = new Vector(902F, 29F);
            rectangle1.Size = new Prodige.Drawing.FSize(562F, 688F);
            rectangle2.DrawAction = ShapeDrawAction.Fill;
            rectangle2.Fill = new SolidFill(Color.Black);
            rectangle2.Location = new Vector(44F, 779F);
            rectangle2.Size = new Prodige.Drawing.FSize(924F, 678F);
            rectangle3.DrawAction = ShapeDrawAction.Fill;
            rectangle3.Fill = new SolidFill(Color.Black);
            rectangle3.Location = new Vector(-484F, 209F);
            rectangle3.Size = new Prodige.Drawing.FSize(562F, 688F);
            rectangle4.DrawAction = ShapeDrawAction.Fill;
            rectangle4.Fill = new SolidFill(Color.Black);
            rectangle4.Location = new Vector(898F, 29F);
            rectangle4.Size = new Prodige.Drawing.FSize(566F, 919F);
            rectangle5.DrawAction = ShapeDrawAction.Fill;
            rectangle5.Fill = new SolidFill(Color.Black);
            rectangle5.Location = new Vector(2F, 773F);
            rectangle5.Size = new Prodige.Drawing.FSize(924F, 678F);
            rectangle6.DrawAction = ShapeDrawAction.Fill;
            rectangle6.Fill = new SolidFill(Color.Black);
            rectangle6.Location = new Vector(-484F, 209F);
            rectangle6.Size = new Prodige.Drawing.FSize(562F, 688F);
            rectangle7.DrawAction = ShapeDrawAction.Fill;
            rectangle7.Fill = new SolidFill(Color.Black);
            rectangle7.Location = new Vector(-247F, -138F);
            rectangle7.Size = new Prodige.Drawing.FSize(1564F, 374F);
            rectangle8.DrawAction = ShapeDrawAction.Edge;
            rectangle8.Location = new Vector(77F, 235F);
            rectangle8.Size = new Prodige.Drawing.FSize(826F, 541F);
            PathGradientFill fill2 = new PathGradientFill(GradientType.TOP_BOTTOM);
            fill2.BlendFocus = 1F;
            fill2.BlendFocusScale = 0.99F;
            fill2.EndColor = Color.Black;
            fill2.FocusScaling = new Scaling(0.94F, 0.87F);
            fill2.StartColor = Color.LightGray;
            Stroke stroke2 = new Stroke(fill2);
            stroke2.Width = 20F;
            rectangle8.Stroke = stroke2;
            polyline1.Closed = true;
            polyline1.Fill = new ImageFill("controlroom.PNG");
            polyline1.Points.AddRange(new Vector[] {
            new Vector(77.44739F, 409F),
            new Vector(241F, 233.4874F),
            new Vector(76F, 232F)});
            Stroke stroke3 = new Stroke(Color.White);
            stroke3.Width = 2F;
            polyline1.Stroke = stroke3;
            rectangle9.DrawAction = ShapeDrawAction.Edge;
            rectangle9.Location = new Vector(105F, 257F);
            rectangle9.Size = new Prodige.Drawing.FSize(39F, 30F);
            Stroke stroke4 = new Stroke(Color.GreenYellow);
            stroke4.Width = 1F;
            rectangle9.Stroke = stroke4;
            rectangle10.DrawAction = ShapeDrawAction.Edge;
            rectangle10.Location = new Vector(109F, 261F);
            rectangle10.Size = new Prodige.Drawing.FSize(39F, 30F);
            Stroke stroke5 = new Stroke(Color.GreenYellow);
            stroke5.Width = 1F;
            rectangle10.Stroke = stroke5;
            rectangle11.Fill = new SolidFill(Color.FromArgb(78, 255, 0, 0));
            rectangle11.Location = new Vector(814F, 429F);
            rectangle11.Size = new Prodige.Drawing.FSize(72F, 75F);
            Stroke stroke6 = new Stroke(Color.Red);
            stroke6.Width = 1F;
            rectangle11.Stroke = stroke6;
            testBoardMap1.Location = new Vector(-799F, -257.5934F);
            testBoardMap1.MaxZoomFactor = 10F;
            testBoardMap1.MinZoomFactor = 0.1F;
            testBoardMap1.Scaling = new Scaling(0.3F, 0.3F);
            testBoardMap1.Size = new Prodige.Drawing.FSize(2711F, 1440.593F);
            testBoardMap1.ViewSelector = null;
            testGauges1.Location = new Vector(301.3512F, 508F);
            testGauges1.Size = new Prodige.Drawing.FSize(403.1611F, 261.2808F);
            testGauges1.UseFastRendering = false;
            powerIndicator1.IsOn = true;
            powerIndicator1.Location = new Vector(771F, 702F);
            pointText1.Location = new Vector(506F, 534F);
            pointText1.Text = "Watchdog";
            TextAppearance appearance1 = new TextAppearance(Color.White);
            appearance1.Size = 14F;
            pointText1.TextAppearance = appearance1;
            rectangle12.CornerRadii = new Radii(10F);
            rectangle12.Fill = new SolidFill(Color.Black);
            rectangle12.Location = new Vector(454F, 518F);
            rectangle12.Size = new Prodige.Drawing.FSize(116F, 36F);
            rectangle12.Stroke = new Stroke(Color.LemonChiffon);
            PathGradientFill fill3 = new PathGradientFill(GradientType.TOP_BOTTOM);
            fill3.BlendFocus = 1F;
            fill3.EndColor = Color.FromArgb(221, 255, 0, 0);
            fill3.EndOpacity = 0.8666667F;
            fill3.FocusScaling = new Scaling(0.02F, 0.02F);
            fill3.StartColor = Color.FromArgb(99, 0, 0, 0);
            fill3.StartOpacity = 0.3882353F;
            ellipse2.Fill = fill3;
            ellipse2.Location = new Vector(880F, 414F);
            ellipse2.Size = new Prodige.Drawing.FSize(22F, 22F);
            Stroke stroke7 = new Stroke(Color.White);
            stroke7.Width = 2F;
            ellipse2.Stroke = stroke7;
            operatoinChoicePicture1.Location = new Vector(100F, 572F);
            operatoinChoicePicture1.Operation = OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eOperation.On;
            operatoinChoicePicture1.Size = new Prodige.Drawing.FSize(162F, 190.7826F);
            rectangle13.CornerRadii = new Radii(10F);
            PathGradientFill fill4 = new PathGradientFill(GradientType.TOP_BOTTOM);
            fill4.BlendFocus = 0.78F;
            fill4.EndColor = Color.Black;
            fill4.FocusScaling = new Scaling(0.82F, 0.82F);
            fill4.StartColor = Color.FromArgb(62, 255, 255, 255);
            fill4.StartOpacity = 0.2431373F;
            rectangle13.Fill = fill4;
            rectangle13.Location = new Vector(96F, 248F);
            rectangle13.Size = new Prodige.Drawing.FSize(60F, 54F);
            rectangle14.CornerRadii = new Radii(10F);
            PathGradientFill fill5 = new PathGradientFill(GradientType.TOP_BOTTOM);
            fill5.BlendFocus = 0.78F;
            fill5.EndColor = Color.FromArgb(225, 255, 255, 255);
            fill5.EndOpacity = 0.8823529F;
            fill5.FocusScaling = new Scaling(0.82F, 0.82F);
            fill5.StartColor = Color.FromArgb(180, 0, 0, 0);
            fill5.StartOpacity = 0.7058824F;
            rectangle14.Fill = fill5;
            rectangle14.Location = new Vector(472F, 242F);
            rectangle14.Size = new Prodige.Drawing.FSize(136F, 142F);
            rectangle14.Text = "main diagram data";
            TextAppearance appearance2 = new TextAppearance(Color.White);
            appearance2.FaceName = "Yu Gothic UI Semilight";
            rectangle14.TextAppearance = appearance2;
            rectangle15.CornerRadii = new Radii(10F);
            PathGradientFill fill6 = new PathGradientFill(GradientType.TOP_BOTTOM);
            fill6.BlendFocus = 0.78F;
            fill6.EndColor = Color.FromArgb(153, 255, 255, 255);
            fill6.EndOpacity = 0.6F;
            fill6.FocusScaling = new Scaling(0.82F, 0.82F);
            fill6.StartColor = Color.FromArgb(180, 0, 0, 0);
            fill6.StartOpacity = 0.7058824F;
            rectangle15.Fill = fill6;
            rectangle15.Location = new Vector(176F, 322F);
            rectangle15.Size = new Prodige.Drawing.FSize(136F, 42F);
            rectangle15.Text = "current data";
            TextAppearance appearance3 = new TextAppearance(Color.White);
            appearance3.FaceName = "Yu Gothic UI Semilight";
            rectangle15.TextAppearance = appearance3;
            rectangle16.CornerRadii = new Radii(10F);
            PathGradientFill fill7 = new PathGradientFill(GradientType.TOP_BOTTOM);
            fill7.BlendFocus = 0.78F;
            fill7.EndColor = Color.FromArgb(153, 255, 255, 255);
            fill7.EndOpacity = 0.6F;
            fill7.FocusScaling = new Scaling(0.82F, 0.82F);
            fill7.StartColor = Color.FromArgb(180, 0, 0, 128);
            fill7.StartOpacity = 0.7058824F;
            rectangle16.Fill = fill7;
            rectangle16.Location = new Vector(176F, 366F);
            rectangle16.Size = new Prodige.Drawing.FSize(136F, 42F);
            rectangle16.Text = "limit setup";
            TextAppearance appearance4 = new TextAppearance(Color.White);
            appearance4.FaceName = "Yu Gothic UI Semilight";
            rectangle16.TextAppearance = appearance4;
            rectangle17.CornerRadii = new Radii(10F);
            PathGradientFill fill8 = new PathGradientFill(GradientType.TOP_BOTTOM);
            fill8.BlendFocus = 0.78F;
            fill8.EndColor = Color.FromArgb(153, 255, 255, 255);
            fill8.EndOpacity = 0.6F;
            fill8.FocusScaling = new Scaling(0.82F, 0.82F);
            fill8.StartColor = Color.FromArgb(180, 0, 0, 0);
            fill8.StartOpacity = 0.7058824F;
            rectangle17.Fill = fill8;
            rectangle17.Location = new Vector(176F, 408F);
            rectangle17.Size = new Prodige.Drawing.FSize(136F, 42F);
            rectangle17.Text = "power chart";
            TextAppearance appearance5 = new TextAppearance(Color.White);
            appearance5.FaceName = "Yu Gothic UI Semilight";
            rectangle17.TextAppearance = appearance5;
            rectangle18.CornerRadii = new Radii(10F);
            PathGradientFill fill9 = new PathGradientFill(GradientType.TOP_BOTTOM);
            fill9.BlendFocus = 0.78F;
            fill9.EndColor = Color.FromArgb(153, 255, 255, 255);
            fill9.EndOpacity = 0.6F;
            fill9.FocusScaling = new Scaling(0.82F, 0.82F);
            fill9.StartColor = Color.FromArgb(180, 0, 0, 0);
            fill9.StartOpacity = 0.7058824F;
            rectangle18.Fill = fill9;
            rectangle18.Location = new Vector(176F, 280F);
            rectangle18.Size = new Prodige.Drawing.FSize(136F, 42F);
            rectangle18.Text = "graph navigator";
            TextAppearance appearance6 = new TextAppearance(Color.White);
            appearance6.FaceName = "Yu Gothic UI Semilight";
            rectangle18.TextAppearance = appearance6;
            rectangle19.CornerRadii = new Radii(10F);
            PathGradientFill fill10 = new PathGradientFill(GradientType.TOP_BOTTOM);
            fill10.BlendFocus = 0.78F;
            fill10.EndColor = Color.FromArgb(153, 255, 255, 255);
            fill10.EndOpacity = 0.6F;
            fill10.FocusScaling = new Scaling(0.82F, 0.82F);
            fill10.StartColor = Color.FromArgb(180, 0, 0, 0);
            fill10.StartOpacity = 0.7058824F;
            rectangle19.Fill = fill10;
            rectangle19.Location = new Vector(84F, 306F);
            rectangle19.Size = new Prodige.Drawing.FSize(136F, 42F);
            rectangle19.Text = "overview";
            TextAppearance appearance7 = new TextAppearance(Color.White);
            appearance7.FaceName = "Yu Gothic UI Semilight";
            rectangle19.TextAppearance = appearance7;
            Elements.AddRange(new Element[] {
            testBoardMap1,
            pie1,
            rectangle1,
            rectangle2,
            rectangle3,
            rectangle4,
            rectangle6,
            rectangle7,
            rectangle11,
            rectangle14,
            polyline1,
            testGauges1,
            rectangle13,
            rectangle9,
            rectangle10,
            powerIndicator1,
            rectangle5,
            rectangle8,
            rectangle12,
            pointText1,
            ellipse2,
            operatoinChoicePicture1,
            rectangle19,
            rectangle15,
            rectangle16,
            rectangle17,
            rectangle18});
            ImageDataObjects.Add(new Prodige.Drawing.ImageData("controlroom.PNG", ((Image)(resources.GetObject("controlroom.PNG")))));
            ImageDataObjects.Add(new Prodige.Drawing.ImageData("Watchdog.png", ((Image)(resources.GetObject("Watchdog.png")))));
            ImageDataObjects.Add(new Prodige.Drawing.ImageData("BGP-300.jpg", ((Image)(resources.GetObject("BGP-300.jpg")))));
            ImageDataObjects.Add(new Prodige.Drawing.ImageData("Linear.jpg", ((Image)(resources.GetObject("Linear.jpg")))));
            ImageDataObjects.Add(new Prodige.Drawing.ImageData("HVA-4X4.jpg", ((Image)(resources.GetObject("HVA-4X4.jpg")))));
            ((System.ComponentModel.ISupportInitialize)(testBoardMap1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(testGauges1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(powerIndicator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(operatoinChoicePicture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
