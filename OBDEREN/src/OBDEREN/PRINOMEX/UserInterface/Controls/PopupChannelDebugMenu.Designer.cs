#pragma warning disable CS0108
#pragma warning disable CS1591

using System.Drawing;
using System.ComponentModel;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Drawing.Drawing2D;
using Linear.Common;
using Linear.Common.Widgets;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class PopupChannelDebugMenu : Picture
    {
        #region Private Fields

        private Prodige.Drawing.Rectangle rectangle9;
        private PointText pointText9;
        private Polyline polyline7;
        private Prodige.Drawing.Rectangle rectangle4;
        private Prodige.Drawing.Rectangle rectangle12;
        private Prodige.Drawing.Rectangle rectangle13;
        private Prodige.Drawing.Rectangle rectangle14;
        private Group group3;
        private Prodige.Drawing.Rectangle rectangle8;
        private Prodige.Drawing.Rectangle rectangle15;
        private Prodige.Drawing.Rectangle rectangle16;
        private Group group4;
        private Prodige.Drawing.Rectangle rectangle17;
        private Group group1;

        #endregion // Private fields

        #region Private Members

        private TranslucentForm _popupForm;
        private ChannelDebugOperationPopup _operationPopup;

        #endregion //Private Members

        #region Constructor

        public PopupChannelDebugMenu()
        {
            InitializeComponent();
        }

        #endregion // Constructors

        public override void  OnClick(Prodige.Drawing.InputEventArgs args)
        {
 	        base.OnClick(args);
            foreach (Element el in args.AffectedElements)
            {
                if (el == group1)
                {
                    if (_operationPopup == null)
                    {
                        _operationPopup = new ChannelDebugOperationPopup();
                    }
                    if (_popupForm == null)
                    {
                        _popupForm = _operationPopup.DisplayInTranslucentForm(); 
                        _popupForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    }

                    _popupForm.Location = System.Windows.Forms.Cursor.Position;
                    Linear.Common.Utilities.Utils.ShowInactiveTop(_popupForm);
                }
            }
        }


        #region Component Designer generated code

        private void InitializeComponent()
        {
#pragma warning disable CS1591
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill45 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
            Prodige.Drawing.Styles.Stroke stroke35 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Gray);
            Prodige.Drawing.Styles.TextAppearance textAppearance139 = new TextAppearance();
            Prodige.Drawing.Styles.Stroke stroke36 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance140 = new TextAppearance();
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill46 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill47 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
            Prodige.Drawing.Styles.TextAppearance textAppearance141 = new TextAppearance();
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill48 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill49 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
            this.rectangle9 = new Prodige.Drawing.Rectangle();
            this.pointText9 = new Prodige.Drawing.PointText();
            this.polyline7 = new Prodige.Drawing.Polyline();
            this.rectangle4 = new Prodige.Drawing.Rectangle();
            this.rectangle12 = new Prodige.Drawing.Rectangle();
            this.rectangle13 = new Prodige.Drawing.Rectangle();
            this.rectangle14 = new Prodige.Drawing.Rectangle();
            this.group3 = new Prodige.Drawing.Group();
            this.rectangle8 = new Prodige.Drawing.Rectangle();
            this.rectangle15 = new Prodige.Drawing.Rectangle();
            this.rectangle16 = new Prodige.Drawing.Rectangle();
            this.group4 = new Prodige.Drawing.Group();
            this.rectangle17 = new Prodige.Drawing.Rectangle();
            this.group1 = new Prodige.Drawing.Group();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.rectangle9.CornerRadii = new Prodige.Drawing.Radii(10F);
            pathGradientFill45.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(255)))));
            pathGradientFill45.EndOpacity = 0.7058824F;
            pathGradientFill45.FocusScaling = new Prodige.Drawing.Scaling(0.9200002F, 0.9200002F);
            pathGradientFill45.StartColor = System.Drawing.Color.Black;
            this.rectangle9.Fill = pathGradientFill45;
            this.rectangle9.Location = new Prodige.Drawing.Vector(64F, 19F);
            this.rectangle9.Size = new Prodige.Drawing.FSize(224F, 191F);
            stroke35.Width = 4F;
            this.rectangle9.Stroke = stroke35;
            this.pointText9.Location = new Prodige.Drawing.Vector(79F, 37F);
            this.pointText9.Text = "Channel Debug";
            textAppearance139.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance139.HorizontalAlignment = StringAlignment.Near;
            this.pointText9.TextAppearance = textAppearance139;
            this.polyline7.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline7.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(79F, 49F),
            new Prodige.Drawing.Vector(268F, 49F)});
            stroke36.Width = 0F;
            this.polyline7.Stroke = stroke36;
            this.rectangle4.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle4.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle4.Location = new Prodige.Drawing.Vector(111F, 71F);
            this.rectangle4.Size = new Prodige.Drawing.FSize(81F, 28F);
            this.rectangle4.Text = "Debug";
            this.rectangle12.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle12.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle12.Location = new Prodige.Drawing.Vector(85F, 57F);
            this.rectangle12.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle12.Style = "ReflectiveButtontStyle";
            textAppearance140.HorizontalAlignment = StringAlignment.Center;
            textAppearance140.Trimming = StringTrimming.None;
            textAppearance140.VerticalAlignment = StringAlignment.Center;
            textAppearance140.Wrap = false;
            this.rectangle12.TextAppearance = textAppearance140;
            this.rectangle13.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle13.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill46.Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F);
            pathGradientFill46.EndOpacity = 0F;
            pathGradientFill46.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F);
            pathGradientFill46.Quality = Prodige.Drawing.Styles.PathGradientQuality.Normal;
            pathGradientFill46.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            pathGradientFill46.StartOpacity = 0.7764706F;
            this.rectangle13.Fill = pathGradientFill46;
            this.rectangle13.Location = new Prodige.Drawing.Vector(85F, 57F);
            this.rectangle13.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle14.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
            this.rectangle14.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill47.BlendFocus = 0F;
            pathGradientFill47.EndOpacity = 0F;
            pathGradientFill47.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F);
            pathGradientFill47.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F);
            pathGradientFill47.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill47.StartOpacity = 0.9411765F;
            pathGradientFill47.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
            this.rectangle14.Fill = pathGradientFill47;
            this.rectangle14.Location = new Prodige.Drawing.Vector(87.75012F, 59.69992F);
            this.rectangle14.Size = new Prodige.Drawing.FSize(126.5001F, 12.14999F);
            this.group3.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle12,
            this.rectangle13,
            this.rectangle14});
            this.group3.WindowOperation = Prodige.Drawing.WindowOperation.OnDown;
            this.rectangle8.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle8.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle8.Location = new Prodige.Drawing.Vector(84F, 121F);
            this.rectangle8.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle8.Style = "ReflectiveButtontStyle";
            textAppearance141.HorizontalAlignment = StringAlignment.Center;
            textAppearance141.Trimming = StringTrimming.None;
            textAppearance141.VerticalAlignment = StringAlignment.Center;
            textAppearance141.Wrap = false;
            this.rectangle8.TextAppearance = textAppearance141;
            this.rectangle15.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle15.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill48.Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F);
            pathGradientFill48.EndOpacity = 0F;
            pathGradientFill48.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F);
            pathGradientFill48.Quality = Prodige.Drawing.Styles.PathGradientQuality.Normal;
            pathGradientFill48.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            pathGradientFill48.StartOpacity = 0.7764706F;
            this.rectangle15.Fill = pathGradientFill48;
            this.rectangle15.Location = new Prodige.Drawing.Vector(84F, 121F);
            this.rectangle15.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle16.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
            this.rectangle16.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill49.BlendFocus = 0F;
            pathGradientFill49.EndOpacity = 0F;
            pathGradientFill49.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F);
            pathGradientFill49.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F);
            pathGradientFill49.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill49.StartOpacity = 0.9411765F;
            pathGradientFill49.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
            this.rectangle16.Fill = pathGradientFill49;
            this.rectangle16.Location = new Prodige.Drawing.Vector(86.75012F, 123.6999F);
            this.rectangle16.Size = new Prodige.Drawing.FSize(126.5001F, 12.14999F);
            this.group4.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle8,
            this.rectangle15,
            this.rectangle16});
            this.group4.WindowOperation = Prodige.Drawing.WindowOperation.OnDown;
            this.rectangle17.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle17.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle17.Location = new Prodige.Drawing.Vector(110F, 127F);
            this.rectangle17.Size = new Prodige.Drawing.FSize(81F, 45F);
            this.rectangle17.Text = "Operation";
            this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.group3,
            this.rectangle4});
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle9,
            this.pointText9,
            this.polyline7,
            this.group4,
            this.rectangle17,
            this.group1});
            this.Styles.Add(new Prodige.Drawing.Styles.Style("ReflectiveButtontStyle", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))))), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("Reflective Rectangle Style"));
            this.MouseHover += new Prodige.Drawing.InputEventHandler(this.PopupChannelDebugMenu_MouseHover);
#pragma warning restore CS1591
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        private void PopupChannelDebugMenu_MouseHover(object sender, InputEventArgs e)
        {

        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CS0108
