using System.Collections.Generic;
using Prodige.Drawing;
using System.Drawing;
using Prodige.Drawing.Styles;
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class FaultCrosshair : Prodige.Drawing.Picture
    {
        Color _crosshairColor;
        bool _showCrossHairs;
        private Prodige.Drawing.Ellipse ellipse1;
        #region Designer Code
        public FaultCrosshair()
        {
            _crosshairColor = Color.Red;
            InitializeComponent();
            this.Enabled = false;
            update();
        }
        public Color CrosshairColor
        {
            get{return _crosshairColor;}
            set
            {
                _crosshairColor = value;
                update();
            }
        }
        public bool ShowCrossHairs
        {
            get { return _showCrossHairs; }
            set
            {
                _showCrossHairs = value;
                update();
            }
        }
        void update()
        {
            this.Elements.Clear();
            this.Elements.Add(ellipse1);
            float newOpacity = .3f;
            ellipse1.Fill.Opacity = newOpacity;
            ellipse1.Stroke.Opacity = newOpacity;
            if(_showCrossHairs)
            {
                List<Polyline> crossHairList = new List<Polyline>();
                Vector[] segment = { new Vector(ellipse1.Left, ellipse1.CenterY), new Vector(ellipse1.CenterX * .75f + ellipse1.Left * .25f, ellipse1.CenterY) };
                Polyline segmentPolyline = new Polyline(segment, false);
                crossHairList.Add(segmentPolyline);
                segment = new Vector[] { new Vector(ellipse1.Right, ellipse1.CenterY), new Vector(ellipse1.CenterX * .75f + ellipse1.Right * .25f, ellipse1.CenterY) };
                segmentPolyline = new Polyline(segment, false);
                crossHairList.Add(segmentPolyline);
                segment = new Vector[] { new Vector(ellipse1.CenterX, ellipse1.Top), new Vector(ellipse1.CenterX, ellipse1.CenterY * .75f + ellipse1.Top * .25f) };
                segmentPolyline = new Polyline(segment, false);
                crossHairList.Add(segmentPolyline);
                segment = new Vector[] { new Vector(ellipse1.CenterX, ellipse1.Bottom), new Vector(ellipse1.CenterX, ellipse1.CenterY * .75f + ellipse1.Bottom * .25f) };
                segmentPolyline = new Polyline(segment, false);
                crossHairList.Add(segmentPolyline);
                foreach (var crossHairs in crossHairList)
                {
                    if (crossHairs.Stroke != null)
                    {
                        crossHairs.Stroke.Dispose();
                    }
                    crossHairs.Stroke = new Stroke(_crosshairColor);
                    crossHairs.Stroke.Width = 5;
                    crossHairs.Stroke.Opacity = newOpacity;
                    this.Elements.Add(crossHairs);
                }
            }
        }
        private void InitializeComponent()
        {
            this.ellipse1 = new Prodige.Drawing.Ellipse();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // ellipse1
            // 
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Radial);
            pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill1.EndOpacity = 0.06274509F;
            pathGradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.42F, 0.42F);
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill1.StartOpacity = 0.6431373F;
            this.ellipse1.Fill = pathGradientFill1;
            this.ellipse1.Location = new Prodige.Drawing.Vector(50F, 66F);
            this.ellipse1.Size = new Prodige.Drawing.FSize(188F, 188F);
            Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            stroke1.Width = 6F;
            this.ellipse1.Stroke = stroke1;
            // 
            // FaultCrosshair
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.ellipse1});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
