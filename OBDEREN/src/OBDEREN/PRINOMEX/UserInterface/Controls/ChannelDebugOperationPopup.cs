/*
 * Builds a rail-control pop-up as a vector picture and turns a click on one of its buttons into a
 * command on a page actor. The constructor builds the whole element tree and hooks the picture's
 * Click event. SetPageInfo then stores the actor and puts its rail name in the title. The click
 * handler walks the elements the click affected and calls the actor method tied to each outer
 * group it finds. The actor field is the only state shared by setup and clicks, so SetPageInfo has
 * to run before any click has an effect.
 */
using static OBDEREN.PRINOMEX.UserInterface.Controls.BoardBringUpTool;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Pop-up whose six button groups each send one command to the rail held in _pageActor. It does
    /// nothing until SetPageInfo supplies that actor.
    /// </summary>
    public class ChannelDebugOperationPopup : Picture
    {
        /// <summary>
        /// Stays null until SetPageInfo runs. The click handler checks for null and ignores clicks
        /// while it is.
        /// </summary>
        IPageActor _pageActor = null;

        public ChannelDebugOperationPopup()
            : base()
        {
            // Has to run before SetPageInfo, because that method writes into txtDialogTitle, which
            // is only created here.
            InitializeComponent();
        }

        /// <summary>
        /// Must be called for something to appear
        /// </summary>
        public void SetPageInfo(IPageActor pageActor)
        {
            // Stored before the title is read, because the title line goes through this field.
            // pageActor and its PageInfo must not be null, or this method throws.
            this._pageActor = pageActor;

            //Update dialog title
            this.txtDialogTitle.Text = string.Format("{0}", this._pageActor.PageInfo.RailName);
        }

        private void rectangle9_Click(object sender, InputEventArgs e)
        {

        }

        /// <summary>
        /// Hooked to the picture's own Click event at the end of InitializeComponent, so it
        /// receives clicks that land anywhere on the pop-up.
        /// </summary>
        private void ChannelDebugOperationPopup_Click(object sender, InputEventArgs e)
        {
            // Clicks that arrive before SetPageInfo are dropped instead of throwing.
            if (this._pageActor == null)
            {
                return;
            }

            // Only the six named outer groups are matched. Inner rectangles and the background in
            // the affected list fall through every branch. If several of these groups were
            // affected by one click, each would send its command, in list order.
            foreach (Prodige.Drawing.Element element in e.AffectedElements)
            {
                // Matching uses reference equality. If a group field is given a new object that is
                // not the one added to Elements, its button stops sending. For example, a list
                // holding groupMarginHigh triggers MarginHigh once and nothing else.
                if (element == groupToggleOffOn) { this._pageActor.CycleOffOn(); }
                else if (element == groupOn) { this._pageActor.On(); }
                else if (element == groupImmediateOff) { this._pageActor.ImmediateOff(); }
                else if (element == groupSequenceOff) { this._pageActor.SequenceOff(); }
                else if (element == groupMarginHigh) { this._pageActor.MarginHigh(); }
                else if (element == groupMarginLow) { this._pageActor.MarginLow(); }
            }
        }

        /// <summary>
        /// Each button is drawn from stacked shapes gathered into one outer group. The handler
        /// compares against that outer group, so the groupOn, groupImmediateOff and other outer
        /// group fields must keep the shapes of their own button.
        /// </summary>
        private void InitializeComponent()
        {
            this.rectangle9 = new Prodige.Drawing.Rectangle();
            this.txtDialogTitle = new Prodige.Drawing.PointText();
            this.polyline7 = new Prodige.Drawing.Polyline();
            this.rectangle4 = new Prodige.Drawing.Rectangle();
            this.rectangle8 = new Prodige.Drawing.Rectangle();
            this.rectangle15 = new Prodige.Drawing.Rectangle();
            this.rectangle16 = new Prodige.Drawing.Rectangle();
            this.group4 = new Prodige.Drawing.Group();
            this.rectangle17 = new Prodige.Drawing.Rectangle();
            this.group3 = new Prodige.Drawing.Group();
            this.rectangle12 = new Prodige.Drawing.Rectangle();
            this.rectangle13 = new Prodige.Drawing.Rectangle();
            this.rectangle14 = new Prodige.Drawing.Rectangle();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.rectangle3 = new Prodige.Drawing.Rectangle();
            this.group1 = new Prodige.Drawing.Group();
            this.rectangle5 = new Prodige.Drawing.Rectangle();
            this.rectangle6 = new Prodige.Drawing.Rectangle();
            this.rectangle7 = new Prodige.Drawing.Rectangle();
            this.rectangle10 = new Prodige.Drawing.Rectangle();
            this.group2 = new Prodige.Drawing.Group();
            this.rectangle11 = new Prodige.Drawing.Rectangle();
            this.rectangle18 = new Prodige.Drawing.Rectangle();
            this.rectangle19 = new Prodige.Drawing.Rectangle();
            this.rectangle20 = new Prodige.Drawing.Rectangle();
            this.group5 = new Prodige.Drawing.Group();
            this.rectangle21 = new Prodige.Drawing.Rectangle();
            this.rectangle22 = new Prodige.Drawing.Rectangle();
            this.rectangle23 = new Prodige.Drawing.Rectangle();
            this.rectangle24 = new Prodige.Drawing.Rectangle();
            this.group6 = new Prodige.Drawing.Group();
            this.rectangle25 = new Prodige.Drawing.Rectangle();
            this.rectangle26 = new Prodige.Drawing.Rectangle();
            this.rectangle27 = new Prodige.Drawing.Rectangle();
            this.rectangle28 = new Prodige.Drawing.Rectangle();
            this.group7 = new Prodige.Drawing.Group();
            this.rectangle29 = new Prodige.Drawing.Rectangle();
            this.rectangle30 = new Prodige.Drawing.Rectangle();
            this.rectangle31 = new Prodige.Drawing.Rectangle();
            this.rectangle32 = new Prodige.Drawing.Rectangle();
            this.group8 = new Prodige.Drawing.Group();
            this.rectangle33 = new Prodige.Drawing.Rectangle();
            this.groupToggleOffOn = new Prodige.Drawing.Group();
            this.groupImmediateOff = new Prodige.Drawing.Group();
            this.groupSequenceOff = new Prodige.Drawing.Group();
            this.groupMarginHigh = new Prodige.Drawing.Group();
            this.groupOn = new Prodige.Drawing.Group();
            this.groupMarginLow = new Prodige.Drawing.Group();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // rectangle9
            // 
            this.rectangle9.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle9.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(255))))), EndOpacity = 0.7058824F, FocusScaling = new Prodige.Drawing.Scaling(0.92F, 0.92F), StartColor = System.Drawing.Color.Black };
            this.rectangle9.Location = new Prodige.Drawing.Vector(61F, 19F);
            this.rectangle9.Size = new Prodige.Drawing.FSize(367F, 236F);
            this.rectangle9.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Gray) { Width = 4F };
            this.rectangle9.Click += new Prodige.Drawing.InputEventHandler(this.rectangle9_Click);
            // 
            // txtDialogTitle
            // 
            this.txtDialogTitle.Location = new Prodige.Drawing.Vector(79F, 37F);
            this.txtDialogTitle.Text = "ChannelDebugOperationPopupDialogTitle";
            this.txtDialogTitle.TextAppearance = new Prodige.Drawing.Styles.TextAppearance() { FontStyle = System.Drawing.FontStyle.Bold, HorizontalAlignment = System.Drawing.StringAlignment.Near };
            // 
            // polyline7
            // 
            this.polyline7.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline7.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(79F, 49F),
        new Prodige.Drawing.Vector(411F, 49F)});
            this.polyline7.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White) { Width = 0F };
            // 
            // rectangle4
            // 
            this.rectangle4.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle4.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle4.Location = new Prodige.Drawing.Vector(99F, 65F);
            this.rectangle4.Size = new Prodige.Drawing.FSize(104F, 35F);
            this.rectangle4.Text = "Off";
            // 
            // rectangle8
            // 
            this.rectangle8.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle8.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle8.Location = new Prodige.Drawing.Vector(84F, 117F);
            this.rectangle8.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle8.Style = "std";
            this.rectangle8.TextAppearance = new Prodige.Drawing.Styles.TextAppearance() { HorizontalAlignment = System.Drawing.StringAlignment.Center, Trimming = System.Drawing.StringTrimming.None, VerticalAlignment = System.Drawing.StringAlignment.Center, Wrap = false };
            // 
            // rectangle15
            // 
            this.rectangle15.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle15.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle15.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F), EndOpacity = 0F, StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64))))), StartOpacity = 0.7764706F, FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F), Quality = Prodige.Drawing.Styles.PathGradientQuality.Pixel };
            this.rectangle15.Location = new Prodige.Drawing.Vector(84F, 117F);
            this.rectangle15.Size = new Prodige.Drawing.FSize(132F, 54F);
            // 
            // rectangle16
            // 
            this.rectangle16.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
            this.rectangle16.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle16.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { BlendFocus = 0F, EndOpacity = 0F, FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F), FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F), StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), StartOpacity = 0.9411765F, WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp };
            this.rectangle16.Location = new Prodige.Drawing.Vector(86.75012F, 119.6999F);
            this.rectangle16.Size = new Prodige.Drawing.FSize(126.5001F, 12.14999F);
            // 
            // group4
            // 
            this.group4.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.rectangle8,
        this.rectangle15,
        this.rectangle16});
            this.group4.WindowOperation = Prodige.Drawing.WindowOperation.Xor;
            // 
            // rectangle17
            // 
            this.rectangle17.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle17.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle17.Location = new Prodige.Drawing.Vector(110F, 120F);
            this.rectangle17.Size = new Prodige.Drawing.FSize(81F, 45F);
            this.rectangle17.Text = "Channel In";
            // 
            // group3
            // 
            this.group3.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.rectangle12,
        this.rectangle13,
        this.rectangle14});
            this.group3.WindowOperation = Prodige.Drawing.WindowOperation.Xor;
            // 
            // rectangle12
            // 
            this.rectangle12.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle12.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle12.Location = new Prodige.Drawing.Vector(85F, 57F);
            this.rectangle12.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle12.Style = "std";
            this.rectangle12.TextAppearance = new Prodige.Drawing.Styles.TextAppearance() { HorizontalAlignment = System.Drawing.StringAlignment.Center, Trimming = System.Drawing.StringTrimming.None, VerticalAlignment = System.Drawing.StringAlignment.Center, Wrap = false };
            // 
            // rectangle13
            // 
            this.rectangle13.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle13.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle13.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F), EndOpacity = 0F, StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64))))), StartOpacity = 0.7764706F, FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F), Quality = Prodige.Drawing.Styles.PathGradientQuality.Pixel };
            this.rectangle13.Location = new Prodige.Drawing.Vector(85F, 57F);
            this.rectangle13.Size = new Prodige.Drawing.FSize(132F, 54F);
            // 
            // rectangle14
            // 
            this.rectangle14.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
            this.rectangle14.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle14.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { BlendFocus = 0F, EndOpacity = 0F, FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F), FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F), StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), StartOpacity = 0.9411765F, WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp };
            this.rectangle14.Location = new Prodige.Drawing.Vector(87.75012F, 59.69992F);
            this.rectangle14.Size = new Prodige.Drawing.FSize(126.5001F, 12.14999F);
            // 
            // rectangle1
            // 
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle1.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle1.Location = new Prodige.Drawing.Vector(84F, 117F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle1.Style = "std";
            this.rectangle1.TextAppearance = new Prodige.Drawing.Styles.TextAppearance() { HorizontalAlignment = System.Drawing.StringAlignment.Center, Trimming = System.Drawing.StringTrimming.None, VerticalAlignment = System.Drawing.StringAlignment.Center, Wrap = false };
            // 
            // rectangle2
            // 
            this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle2.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle2.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F), EndOpacity = 0F, StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64))))), StartOpacity = 0.7764706F, FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F), Quality = Prodige.Drawing.Styles.PathGradientQuality.Pixel };
            this.rectangle2.Location = new Prodige.Drawing.Vector(84F, 117F);
            this.rectangle2.Size = new Prodige.Drawing.FSize(132F, 54F);
            // 
            // rectangle3
            // 
            this.rectangle3.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
            this.rectangle3.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle3.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { BlendFocus = 0F, EndOpacity = 0F, FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F), FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F), StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), StartOpacity = 0.9411765F, WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp };
            this.rectangle3.Location = new Prodige.Drawing.Vector(86.75012F, 119.6999F);
            this.rectangle3.Size = new Prodige.Drawing.FSize(126.5001F, 12.14999F);
            // 
            // group1
            // 
            this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.rectangle1,
        this.rectangle2,
        this.rectangle3});
            this.group1.WindowOperation = Prodige.Drawing.WindowOperation.Xor;
            // 
            // rectangle5
            // 
            this.rectangle5.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle5.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle5.Location = new Prodige.Drawing.Vector(110F, 120F);
            this.rectangle5.Size = new Prodige.Drawing.FSize(81F, 45F);
            this.rectangle5.Text = "Channel In";
            // 
            // rectangle6
            // 
            this.rectangle6.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle6.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle6.Location = new Prodige.Drawing.Vector(83F, 176F);
            this.rectangle6.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle6.Style = "std";
            this.rectangle6.TextAppearance = new Prodige.Drawing.Styles.TextAppearance() { HorizontalAlignment = System.Drawing.StringAlignment.Center, Trimming = System.Drawing.StringTrimming.None, VerticalAlignment = System.Drawing.StringAlignment.Center, Wrap = false };
            // 
            // rectangle7
            // 
            this.rectangle7.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle7.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle7.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F), EndOpacity = 0F, StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64))))), StartOpacity = 0.7764706F, FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F), Quality = Prodige.Drawing.Styles.PathGradientQuality.Pixel };
            this.rectangle7.Location = new Prodige.Drawing.Vector(83F, 176F);
            this.rectangle7.Size = new Prodige.Drawing.FSize(132F, 54F);
            // 
            // rectangle10
            // 
            this.rectangle10.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
            this.rectangle10.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle10.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { BlendFocus = 0F, EndOpacity = 0F, FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F), FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F), StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), StartOpacity = 0.9411765F, WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp };
            this.rectangle10.Location = new Prodige.Drawing.Vector(85.75012F, 178.6999F);
            this.rectangle10.Size = new Prodige.Drawing.FSize(126.5001F, 12.14999F);
            // 
            // group2
            // 
            this.group2.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.rectangle6,
        this.rectangle7,
        this.rectangle10});
            this.group2.WindowOperation = Prodige.Drawing.WindowOperation.Xor;
            // 
            // rectangle11
            // 
            this.rectangle11.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle11.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle11.Location = new Prodige.Drawing.Vector(109F, 179F);
            this.rectangle11.Size = new Prodige.Drawing.FSize(81F, 45F);
            this.rectangle11.Text = "Channel In";
            // 
            // rectangle18
            // 
            this.rectangle18.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle18.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle18.Location = new Prodige.Drawing.Vector(83F, 176F);
            this.rectangle18.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle18.Style = "std";
            this.rectangle18.TextAppearance = new Prodige.Drawing.Styles.TextAppearance() { HorizontalAlignment = System.Drawing.StringAlignment.Center, Trimming = System.Drawing.StringTrimming.None, VerticalAlignment = System.Drawing.StringAlignment.Center, Wrap = false };
            // 
            // rectangle19
            // 
            this.rectangle19.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle19.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle19.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F), EndOpacity = 0F, StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64))))), StartOpacity = 0.7764706F, FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F), Quality = Prodige.Drawing.Styles.PathGradientQuality.Pixel };
            this.rectangle19.Location = new Prodige.Drawing.Vector(83F, 176F);
            this.rectangle19.Size = new Prodige.Drawing.FSize(132F, 54F);
            // 
            // rectangle20
            // 
            this.rectangle20.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
            this.rectangle20.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle20.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { BlendFocus = 0F, EndOpacity = 0F, FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F), FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F), StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), StartOpacity = 0.9411765F, WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp };
            this.rectangle20.Location = new Prodige.Drawing.Vector(85.75012F, 178.6999F);
            this.rectangle20.Size = new Prodige.Drawing.FSize(126.5001F, 12.14999F);
            // 
            // group5
            // 
            this.group5.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.rectangle18,
        this.rectangle19,
        this.rectangle20});
            this.group5.WindowOperation = Prodige.Drawing.WindowOperation.Xor;
            // 
            // rectangle21
            // 
            this.rectangle21.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle21.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle21.Location = new Prodige.Drawing.Vector(109F, 179F);
            this.rectangle21.Size = new Prodige.Drawing.FSize(81F, 45F);
            this.rectangle21.Text = "Channel Out";
            // 
            // rectangle22
            // 
            this.rectangle22.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle22.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle22.Location = new Prodige.Drawing.Vector(270F, 119F);
            this.rectangle22.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle22.Style = "std";
            this.rectangle22.TextAppearance = new Prodige.Drawing.Styles.TextAppearance() { HorizontalAlignment = System.Drawing.StringAlignment.Center, Trimming = System.Drawing.StringTrimming.None, VerticalAlignment = System.Drawing.StringAlignment.Center, Wrap = false };
            // 
            // rectangle23
            // 
            this.rectangle23.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle23.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle23.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F), EndOpacity = 0F, StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64))))), StartOpacity = 0.7764706F, FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F), Quality = Prodige.Drawing.Styles.PathGradientQuality.Pixel };
            this.rectangle23.Location = new Prodige.Drawing.Vector(270F, 119F);
            this.rectangle23.Size = new Prodige.Drawing.FSize(132F, 54F);
            // 
            // rectangle24
            // 
            this.rectangle24.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
            this.rectangle24.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle24.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { BlendFocus = 0F, EndOpacity = 0F, FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F), FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F), StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), StartOpacity = 0.9411765F, WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp };
            this.rectangle24.Location = new Prodige.Drawing.Vector(272.7501F, 121.6999F);
            this.rectangle24.Size = new Prodige.Drawing.FSize(126.5001F, 12.14999F);
            // 
            // group6
            // 
            this.group6.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.rectangle22,
        this.rectangle23,
        this.rectangle24});
            this.group6.WindowOperation = Prodige.Drawing.WindowOperation.Xor;
            // 
            // rectangle25
            // 
            this.rectangle25.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle25.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle25.Location = new Prodige.Drawing.Vector(284F, 127F);
            this.rectangle25.Size = new Prodige.Drawing.FSize(104F, 35F);
            this.rectangle25.Text = "Channel On";
            // 
            // rectangle26
            // 
            this.rectangle26.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle26.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle26.Location = new Prodige.Drawing.Vector(270F, 59F);
            this.rectangle26.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle26.Style = "std";
            this.rectangle26.TextAppearance = new Prodige.Drawing.Styles.TextAppearance() { HorizontalAlignment = System.Drawing.StringAlignment.Center, Trimming = System.Drawing.StringTrimming.None, VerticalAlignment = System.Drawing.StringAlignment.Center, Wrap = false };
            // 
            // rectangle27
            // 
            this.rectangle27.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle27.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle27.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F), EndOpacity = 0F, StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64))))), StartOpacity = 0.7764706F, FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F), Quality = Prodige.Drawing.Styles.PathGradientQuality.Pixel };
            this.rectangle27.Location = new Prodige.Drawing.Vector(270F, 59F);
            this.rectangle27.Size = new Prodige.Drawing.FSize(132F, 54F);
            // 
            // rectangle28
            // 
            this.rectangle28.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
            this.rectangle28.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle28.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { BlendFocus = 0F, EndOpacity = 0F, FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F), FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F), StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), StartOpacity = 0.9411765F, WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp };
            this.rectangle28.Location = new Prodige.Drawing.Vector(272.7501F, 61.69992F);
            this.rectangle28.Size = new Prodige.Drawing.FSize(126.5001F, 12.14999F);
            // 
            // group7
            // 
            this.group7.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.rectangle26,
        this.rectangle27,
        this.rectangle28});
            this.group7.WindowOperation = Prodige.Drawing.WindowOperation.Xor;
            // 
            // rectangle29
            // 
            this.rectangle29.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle29.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle29.Location = new Prodige.Drawing.Vector(284F, 67F);
            this.rectangle29.Size = new Prodige.Drawing.FSize(104F, 35F);
            this.rectangle29.Text = "Margin High";
            // 
            // rectangle30
            // 
            this.rectangle30.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle30.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle30.Location = new Prodige.Drawing.Vector(270F, 179F);
            this.rectangle30.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle30.Style = "std";
            this.rectangle30.TextAppearance = new Prodige.Drawing.Styles.TextAppearance() { HorizontalAlignment = System.Drawing.StringAlignment.Center, Trimming = System.Drawing.StringTrimming.None, VerticalAlignment = System.Drawing.StringAlignment.Center, Wrap = false };
            // 
            // rectangle31
            // 
            this.rectangle31.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle31.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle31.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F), EndOpacity = 0F, StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64))))), StartOpacity = 0.7764706F, FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F), Quality = Prodige.Drawing.Styles.PathGradientQuality.Pixel };
            this.rectangle31.Location = new Prodige.Drawing.Vector(270F, 179F);
            this.rectangle31.Size = new Prodige.Drawing.FSize(132F, 54F);
            // 
            // rectangle32
            // 
            this.rectangle32.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
            this.rectangle32.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle32.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular) { BlendFocus = 0F, EndOpacity = 0F, FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F), FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F), StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), StartOpacity = 0.9411765F, WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp };
            this.rectangle32.Location = new Prodige.Drawing.Vector(272.7501F, 181.6999F);
            this.rectangle32.Size = new Prodige.Drawing.FSize(126.5001F, 12.14999F);
            // 
            // group8
            // 
            this.group8.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.rectangle30,
        this.rectangle31,
        this.rectangle32});
            this.group8.WindowOperation = Prodige.Drawing.WindowOperation.Xor;
            // 
            // rectangle33
            // 
            this.rectangle33.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle33.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle33.Location = new Prodige.Drawing.Vector(284F, 187F);
            this.rectangle33.Size = new Prodige.Drawing.FSize(104F, 35F);
            this.rectangle33.Text = "Margin Low";
            // 
            // groupToggleOffOn
            // 
            this.groupToggleOffOn.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.group4,
        this.rectangle17,
        this.group1,
        this.rectangle5});
            // 
            // groupImmediateOff
            // 
            this.groupImmediateOff.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.group3,
        this.rectangle4});
            // 
            // groupSequenceOff
            // 
            this.groupSequenceOff.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.group2,
        this.rectangle11,
        this.group5,
        this.rectangle21});
            // 
            // groupMarginHigh
            // 
            this.groupMarginHigh.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.group7,
        this.rectangle29});
            // 
            // groupOn
            // 
            this.groupOn.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.group6,
        this.rectangle25});
            // 
            // groupMarginLow
            // 
            this.groupMarginLow.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.group8,
        this.rectangle33});
            // 
            // ChannelDebugOperationPopup
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.rectangle9,
        this.txtDialogTitle,
        this.polyline7,
        this.groupToggleOffOn,
        this.groupImmediateOff,
        this.groupSequenceOff,
        this.groupMarginHigh,
        this.groupOn,
        this.groupMarginLow});
            this.Click += new Prodige.Drawing.InputEventHandler(this.ChannelDebugOperationPopup_Click);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        /// <summary>
        /// Rounded background panel, 367 by 236 at (61, 19), drawn first so that every later
        /// element sits on top of it.
        /// </summary>
        private Prodige.Drawing.Rectangle rectangle9;
        /// <summary>
        /// Shows placeholder text until SetPageInfo replaces it with the rail name.
        /// </summary>
        private Prodige.Drawing.PointText txtDialogTitle;
        /// <summary>
        /// White rule under the title, running from x 79 to 411 at y 49.
        /// </summary>
        private Prodige.Drawing.Polyline polyline7;
        private Prodige.Drawing.Rectangle rectangle4;
        private Prodige.Drawing.Rectangle rectangle8;
        private Prodige.Drawing.Rectangle rectangle15;
        private Prodige.Drawing.Rectangle rectangle16;
        /// <summary>
        /// Each numbered group stacks a base rectangle, a gradient overlay with the same bounds,
        /// and a thin top highlight. For example, rectangle16 sits 2.75 right and 2.7 down from
        /// rectangle8 at (84, 117), with size 126.5 by 12.15.
        /// </summary>
        private Prodige.Drawing.Group group4;
        private Prodige.Drawing.Rectangle rectangle17;
        private Prodige.Drawing.Group group3;
        private Prodige.Drawing.Rectangle rectangle12;
        private Prodige.Drawing.Rectangle rectangle13;
        private Prodige.Drawing.Rectangle rectangle14;
        private Prodige.Drawing.Rectangle rectangle1;
        private Prodige.Drawing.Rectangle rectangle2;
        private Prodige.Drawing.Rectangle rectangle3;
        private Prodige.Drawing.Group group1;
        private Prodige.Drawing.Rectangle rectangle5;
        private Prodige.Drawing.Rectangle rectangle6;
        private Prodige.Drawing.Rectangle rectangle7;
        private Prodige.Drawing.Rectangle rectangle10;
        private Prodige.Drawing.Group group2;
        private Prodige.Drawing.Rectangle rectangle11;
        private Prodige.Drawing.Rectangle rectangle18;
        private Prodige.Drawing.Rectangle rectangle19;
        private Prodige.Drawing.Rectangle rectangle20;
        private Prodige.Drawing.Group group5;
        private Prodige.Drawing.Rectangle rectangle21;
        private Prodige.Drawing.Rectangle rectangle22;
        private Prodige.Drawing.Rectangle rectangle23;
        private Prodige.Drawing.Rectangle rectangle24;
        private Prodige.Drawing.Group group6;
        private Prodige.Drawing.Rectangle rectangle25;
        private Prodige.Drawing.Rectangle rectangle26;
        private Prodige.Drawing.Rectangle rectangle27;
        private Prodige.Drawing.Rectangle rectangle28;
        private Prodige.Drawing.Group group7;
        private Prodige.Drawing.Rectangle rectangle29;
        private Prodige.Drawing.Rectangle rectangle30;
        private Prodige.Drawing.Rectangle rectangle31;
        private Prodige.Drawing.Rectangle rectangle32;
        private Prodige.Drawing.Group group8;
        private Prodige.Drawing.Rectangle rectangle33;
        /// <summary>
        /// Each of these six outer groups holds the shape groups and label rectangles of one
        /// button, and these are the only elements the click handler compares against.
        /// </summary>
        private Prodige.Drawing.Group groupToggleOffOn;
        private Prodige.Drawing.Group groupImmediateOff;
        private Prodige.Drawing.Group groupSequenceOff;
        private Prodige.Drawing.Group groupMarginHigh;
        private Prodige.Drawing.Group groupOn;
        private Prodige.Drawing.Group groupMarginLow;
    }
}
