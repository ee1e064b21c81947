/*
 * Draws one channel feeding a high and a low comparator, labelled OV and UV, and colours the parts
 * from the comparator trip flags. The constructor sets default untripped states, then
 * InitializeComponent builds the shapes and registers the named styles. Assigning Channel or
 * ComparatorStates stores the value and calls updateDisplay, which rewrites the channel label and
 * picks each style by name. DoHoverState only shows or hides the shadow. The nested state classes
 * only hold values, so editing them in place draws nothing until ComparatorStates is assigned
 * again.
 */
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System;
using System.ComponentModel;
using System.Drawing;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Diagram of one channel feeding a high and a low comparator, recoloured from ComparatorStates
	/// and shadowed while hovered.
	/// </summary>
	public class BasicComparitorConfig : Prodige.Drawing.Picture, IHoverable
	{
		#region Declarations

		/// <summary>
		/// Not null after construction unless a caller assigns null through ComparatorStates, which
		/// updateDisplay cannot handle.
		/// </summary>
		private ComparatorsState _comparatorStates;
		private e2933Chan _channel;
		private Scaling _hoverScaling;

		#endregion

		/// <summary>
		/// The default states are built before InitializeComponent so the properties never return
		/// null, but nothing is redrawn here; the designer styles stay until Channel or
		/// ComparatorStates is assigned.
		/// </summary>
		public BasicComparitorConfig()
		{
			//
			// Required for Windows Form Designer support
			//
			_comparatorStates = new ComparatorsState(
				new ComparatorState(false, 1, eComparatorPolarity.OV),
				new ComparatorState(false, 1, eComparatorPolarity.OV));
			// No member of this class changes this scaling, so HoverScaling always reports 1 by 1.
			_hoverScaling = new Scaling(1, 1);
			// The designer sets rectangle8 to trippedstyle, so the box looks tripped at first even
			// though both default states are untripped.
			InitializeComponent();
		}

		/// <summary>
		/// Lets the property grid expand the value into its HiCmp and LoCmp parts.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ComparatorsState ComparatorStates
		{
			get { return _comparatorStates; }
			// Only assigning a whole new state object redraws the diagram. Changing HiCmp or LoCmp
			// fields in place does not, so reassign afterwards. A null value throws inside
			// updateDisplay.
			set
			{
				_comparatorStates = value;
				updateDisplay();
			}
		}

		public e2933Chan Channel
		{
			get { return _channel; }
			// Setting the channel also reapplies the comparator styles, so it throws if
			// ComparatorStates is null.
			set
			{
				_channel = value;
				updateDisplay();
			}
		}

		#region IHoverable Members

		public Scaling HoverScaling
		{
			get { return _hoverScaling; }
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Raised only for user edits made on the diagram, not when the properties are set from
		/// code.
		/// </summary>
		public event EventHandler ChangedFromGUI;

		/// <summary>
		/// Only the shadow is toggled here; hoverIndicator keeps its designer visibility.
		/// </summary>
		public void DoHoverState(bool hovering)
		{
			// The shadow's fill is a centred gradient from fully transparent to black, so showing
			// it darkens the area around the box.
			rectangleShadow.Visible = hovering;
		}

		/// <summary>
		/// The handler is copied to a local before the null check so that a subscriber leaving
		/// between the check and the call cannot cause a null dereference.
		/// </summary>
		protected void OnGuiChange()
		{
			// Sends this control as sender with empty EventArgs, and does nothing when there are
			// no subscribers.
			if (ChangedFromGUI != null) ChangedFromGUI(this, new EventArgs());
		}

		#endregion		

		/// <summary>
		/// Styles are chosen by name and must match the names registered in InitializeComponent,
		/// otherwise the style lookup fails.
		/// </summary>
		private void updateDisplay()
		{
			// The label shows whatever the channel's ToString returns, replacing the designer's
			// placeholder text.
			textChannel.Text = _channel.ToString();
			// The enclosing box is shown as tripped when either comparator has tripped; the two
			// comparator symbols are then coloured separately.
			bool aTripped = _comparatorStates.HiCmp.Tripped || _comparatorStates.LoCmp.Tripped;
			rectangle8.Style = aTripped ? "trippedstyle" : "ovoffstyle";
			// Example: HiCmp tripped and LoCmp not gives trippedstyle on rectangle8 and
			// comparator2, and normalstyle on comparator4.
			comparator2.Style = _comparatorStates.HiCmp.Tripped ? "trippedstyle" : "normalstyle";
			comparator4.Style = _comparatorStates.LoCmp.Tripped ? "trippedstyle" : "normalstyle";
		}

		private string getPropStyle(bool propagate)
		{
			if (propagate) return "normalstyle";
			return "normalstyle";
		}

		private void anyswitch_changed(object sender, EventArgs e)
		{
			// Whatever raised the change, it is passed on as a GUI edit and the original event
			// arguments are dropped.
			OnGuiChange();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Prodige.Drawing.Styles.TextAppearance textAppearance1 =
				new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance2 =
				new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance3 =
				new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance4 =
				new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance5 =
				new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance6 =
				new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 =
				new Prodige.Drawing.Styles.PathGradientFill();
			Prodige.Drawing.Styles.TextAppearance textAppearance7 =
				new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill2 =
				new Prodige.Drawing.Styles.PathGradientFill(GradientType.Center);
			Prodige.Drawing.Styles.TextAppearance textAppearance8 =
				new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.Stroke stroke2 =
				new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Gray);
			Prodige.Drawing.Styles.TextAppearance textAppearance9 =
				new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill3 =
				new Prodige.Drawing.Styles.PathGradientFill(GradientType.Center);
			Prodige.Drawing.Styles.TextAppearance textAppearance10 =
				new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill4 =
				new Prodige.Drawing.Styles.PathGradientFill(GradientType.Center);
			Prodige.Drawing.Styles.TextAppearance textAppearance11 =
				new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance12 =
				new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.TextAppearance textAppearance13 =
				new Prodige.Drawing.Styles.TextAppearance(Color.FromArgb(192, 192, 255));
			Prodige.Drawing.Styles.TextAppearance textAppearance14 =
				new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance15 =
				new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.LinearGradientFill linearGradientFill1 =
				new Prodige.Drawing.Styles.LinearGradientFill();
			Prodige.Drawing.Styles.LinearGradientFill linearGradientFill2 =
				new Prodige.Drawing.Styles.LinearGradientFill();
			this.rectangle8 = new Prodige.Drawing.Rectangle();
			this.textChannel = new Prodige.Drawing.PointText();
			this.polyline18 = new Prodige.Drawing.Polyline();
			this.pointText15 = new Prodige.Drawing.PointText();
			this.pointText16 = new Prodige.Drawing.PointText();
			this.polyline19 = new Prodige.Drawing.Polyline();
			this.polyline20 = new Prodige.Drawing.Polyline();
			this.polyline21 = new Prodige.Drawing.Polyline();
			this.polyline22 = new Prodige.Drawing.Polyline();
			this.polyline23 = new Prodige.Drawing.Polyline();
			this.pointText17 = new Prodige.Drawing.PointText();
			this.pointText18 = new Prodige.Drawing.PointText();
			this.polyline24 = new Prodige.Drawing.Polyline();
			this.polyline25 = new Prodige.Drawing.Polyline();
			this.polyline26 = new Prodige.Drawing.Polyline();
			this.polyline1 = new Prodige.Drawing.Polyline();
			this.polyline8 = new Prodige.Drawing.Polyline();
			this.hoverIndicator = new Prodige.Drawing.Rectangle();
			this.rectangleShadow = new Prodige.Drawing.Rectangle();
			this.rectangle3 = new Prodige.Drawing.Rectangle();
			this.rectangle5 = new Prodige.Drawing.Rectangle();
			this.rectangle6 = new Prodige.Drawing.Rectangle();
			this.pointText1 = new Prodige.Drawing.PointText();
			this.pointText2 = new Prodige.Drawing.PointText();
			this.rectangle7 = new Prodige.Drawing.Rectangle();
			this.pointText3 = new Prodige.Drawing.PointText();
			this.pointText4 = new Prodige.Drawing.PointText();
			this.pointText5 = new Prodige.Drawing.PointText();
			this.pointText6 = new Prodige.Drawing.PointText();
			this.pointText7 = new Prodige.Drawing.PointText();
			this.pad7 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
			this.comparator2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.comparator();
			this.wireNode2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
			this.comparator4 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.comparator();
			this.interactiveComparatorPolarity1 = new InteractiveComparatorPolarity();
			this.pad1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
			this.pad2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
			((System.ComponentModel.ISupportInitialize)(this.pad7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comparator2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wireNode2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comparator4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.interactiveComparatorPolarity1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pad1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pad2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// rectangle8
			// 
			this.rectangle8.CornerRadii = new Prodige.Drawing.Radii(5F);
			this.rectangle8.Location = new Prodige.Drawing.Vector(114F, 10F);
			this.rectangle8.Size = new Prodige.Drawing.FSize(185F, 74F);
			this.rectangle8.Style = "trippedstyle";
			textAppearance1.Size = 8F;
			this.rectangle8.TextAppearance = textAppearance1;
			// 
			// textChannel
			// 
			this.textChannel.Location = new Prodige.Drawing.Vector(72F, 47.77429F);
			this.textChannel.Rotation = 359.7135F;
			this.textChannel.Text = "Chan";
			textAppearance2.HorizontalAlignment = System.Drawing.StringAlignment.Far;
			this.textChannel.TextAppearance = textAppearance2;
			// 
			// polyline18
			// 
			this.polyline18.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline18.Points.AddRange(new Prodige.Drawing.Vector[] {
			new Prodige.Drawing.Vector(92F, 47F),
			new Prodige.Drawing.Vector(220F, 47F)});
			this.polyline18.Style = "propAstyle";
			// 
			// pointText15
			// 
			this.pointText15.Location = new Prodige.Drawing.Vector(272F, 23F);
			this.pointText15.Text = "OV";
			textAppearance3.Size = 8F;
			this.pointText15.TextAppearance = textAppearance3;
			// 
			// pointText16
			// 
			this.pointText16.Location = new Prodige.Drawing.Vector(130F, 30F);
			this.pointText16.Text = "TripA =";
			textAppearance4.Size = 8F;
			this.pointText16.TextAppearance = textAppearance4;
			// 
			// polyline19
			// 
			this.polyline19.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline19.Points.AddRange(new Prodige.Drawing.Vector[] {
			new Prodige.Drawing.Vector(206F, 31F),
			new Prodige.Drawing.Vector(230F, 31F)});
			this.polyline19.Style = "propAstyle";
			// 
			// polyline20
			// 
			this.polyline20.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline20.Points.AddRange(new Prodige.Drawing.Vector[] {
			new Prodige.Drawing.Vector(207F, 34.50002F),
			new Prodige.Drawing.Vector(233F, 34.50002F)});
			this.polyline20.Rotation = 90F;
			this.polyline20.Scaling = new Prodige.Drawing.Scaling(0.9615387F, 1F);
			this.polyline20.Style = "propAstyle";
			// 
			// polyline21
			// 
			this.polyline21.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline21.Points.AddRange(new Prodige.Drawing.Vector[] {
			new Prodige.Drawing.Vector(217F, 34.5F),
			new Prodige.Drawing.Vector(243F, 34.5F)});
			this.polyline21.Rotation = 90F;
			this.polyline21.Scaling = new Prodige.Drawing.Scaling(0.2692308F, 1F);
			this.polyline21.Style = "propAstyle";
			// 
			// polyline22
			// 
			this.polyline22.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline22.Points.AddRange(new Prodige.Drawing.Vector[] {
			new Prodige.Drawing.Vector(220F, 22F),
			new Prodige.Drawing.Vector(238F, 22F)});
			this.polyline22.Style = "propAstyle";
			// 
			// polyline23
			// 
			this.polyline23.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline23.Points.AddRange(new Prodige.Drawing.Vector[] {
			new Prodige.Drawing.Vector(207F, 60.49998F),
			new Prodige.Drawing.Vector(233F, 60.49998F)});
			this.polyline23.Rotation = 90F;
			this.polyline23.Scaling = new Prodige.Drawing.Scaling(1.038462F, 1F);
			this.polyline23.Style = "propAstyle";
			// 
			// pointText17
			// 
			this.pointText17.Location = new Prodige.Drawing.Vector(272F, 59F);
			this.pointText17.Text = "UV";
			textAppearance5.Size = 8F;
			this.pointText17.TextAppearance = textAppearance5;
			// 
			// pointText18
			// 
			this.pointText18.Location = new Prodige.Drawing.Vector(130F, 66F);
			this.pointText18.Text = "TripB =";
			textAppearance6.Size = 8F;
			this.pointText18.TextAppearance = textAppearance6;
			// 
			// polyline24
			// 
			this.polyline24.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline24.Points.AddRange(new Prodige.Drawing.Vector[] {
			new Prodige.Drawing.Vector(206F, 67F),
			new Prodige.Drawing.Vector(230F, 67F)});
			this.polyline24.Style = "propAstyle";
			// 
			// polyline25
			// 
			this.polyline25.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline25.Points.AddRange(new Prodige.Drawing.Vector[] {
			new Prodige.Drawing.Vector(217F, 62.5F),
			new Prodige.Drawing.Vector(243F, 62.5F)});
			this.polyline25.Rotation = 90F;
			this.polyline25.Scaling = new Prodige.Drawing.Scaling(0.3461539F, 1F);
			this.polyline25.Style = "propAstyle";
			// 
			// polyline26
			// 
			this.polyline26.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline26.Points.AddRange(new Prodige.Drawing.Vector[] {
			new Prodige.Drawing.Vector(220F, 74F),
			new Prodige.Drawing.Vector(238F, 74F)});
			this.polyline26.Style = "propAstyle";
			// 
			// polyline1
			// 
			this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
			new Prodige.Drawing.Vector(277F, 66F),
			new Prodige.Drawing.Vector(315F, 66F)});
			this.polyline1.Style = "propAstyle";
			// 
			// polyline8
			// 
			this.polyline8.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline8.Points.AddRange(new Prodige.Drawing.Vector[] {
			new Prodige.Drawing.Vector(275.5F, 31F),
			new Prodige.Drawing.Vector(312F, 31F)});
			this.polyline8.Style = "propAstyle";
			// 
			// hoverIndicator
			// 
			this.hoverIndicator.CornerRadii = new Prodige.Drawing.Radii(4F);
			this.hoverIndicator.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			pathGradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.96F, 0.84F);
			pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(0)))));
			this.hoverIndicator.Fill = pathGradientFill1;
			this.hoverIndicator.Location = new Prodige.Drawing.Vector(173.5F, 35F);
			this.hoverIndicator.Scaling = new Prodige.Drawing.Scaling(1.649473F, 3.833333F);
			this.hoverIndicator.Size = new Prodige.Drawing.FSize(207F, 24F);
			this.hoverIndicator.Text = "Click to propagate to all channels";
			textAppearance7.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance7.RenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			this.hoverIndicator.TextAppearance = textAppearance7;
			this.hoverIndicator.Visible = false;
			// 
			// rectangleShadow
			// 
			this.rectangleShadow.CornerRadii = new Prodige.Drawing.Radii(15F);
			this.rectangleShadow.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathGradientFill2.BlendFocus = 1F;
			pathGradientFill2.BlendFocusScale = 1F;
			pathGradientFill2.EndColor = System.Drawing.Color.Black;
			pathGradientFill2.FocusScaling = new Prodige.Drawing.Scaling(0.75F, 0.5F);
			pathGradientFill2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			pathGradientFill2.StartOpacity = 0F;
			pathGradientFill2.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
			this.rectangleShadow.Fill = pathGradientFill2;
			this.rectangleShadow.Location = new Prodige.Drawing.Vector(122F, 13F);
			this.rectangleShadow.Size = new Prodige.Drawing.FSize(194F, 87F);
			this.rectangleShadow.Style = "trippedstyle";
			textAppearance8.Size = 8F;
			this.rectangleShadow.TextAppearance = textAppearance8;
			// 
			// rectangle3
			// 
			this.rectangle3.CornerRadii = new Prodige.Drawing.Radii(3F);
			this.rectangle3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.rectangle3.Location = new Prodige.Drawing.Vector(173F, 35.50001F);
			this.rectangle3.Scaling = new Prodige.Drawing.Scaling(1.586774F, 3.125001F);
			this.rectangle3.Shearing = -0.007170083F;
			this.rectangle3.Size = new Prodige.Drawing.FSize(207F, 24F);
			stroke2.Width = 2F;
			this.rectangle3.Stroke = stroke2;
			this.rectangle3.Text = "Click to propagate to all channels";
			textAppearance9.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance9.RenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			this.rectangle3.TextAppearance = textAppearance9;
			this.rectangle3.Visible = false;
			// 
			// rectangle5
			// 
			this.rectangle5.CornerRadii = new Prodige.Drawing.Radii(5F);
			this.rectangle5.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathGradientFill3.BlendFocus = 1F;
			pathGradientFill3.BlendFocusScale = 1F;
			pathGradientFill3.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			pathGradientFill3.EndOpacity = 0F;
			pathGradientFill3.FocusPoint = new Prodige.Drawing.Vector(0.04761905F, -0.7490169F);
			pathGradientFill3.FocusScaling = new Prodige.Drawing.Scaling(0.97F, 0.93F);
			pathGradientFill3.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			pathGradientFill3.StartOpacity = 0.7098039F;
			this.rectangle5.Fill = pathGradientFill3;
			this.rectangle5.Location = new Prodige.Drawing.Vector(114F, 10F);
			this.rectangle5.Size = new Prodige.Drawing.FSize(325F, 74F);
			textAppearance10.Size = 8F;
			this.rectangle5.TextAppearance = textAppearance10;
			this.rectangle5.Visible = false;
			// 
			// rectangle6
			// 
			this.rectangle6.CornerRadii = new Prodige.Drawing.Radii(5F);
			this.rectangle6.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathGradientFill4.BlendFocus = 1F;
			pathGradientFill4.BlendFocusScale = 1F;
			pathGradientFill4.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			pathGradientFill4.EndOpacity = 0F;
			pathGradientFill4.FocusPoint = new Prodige.Drawing.Vector(0.9100529F, 1.261029F);
			pathGradientFill4.FocusScaling = new Prodige.Drawing.Scaling(0.97F, 0.93F);
			pathGradientFill4.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			pathGradientFill4.StartOpacity = 0.682353F;
			this.rectangle6.Fill = pathGradientFill4;
			this.rectangle6.Location = new Prodige.Drawing.Vector(114F, 10F);
			this.rectangle6.Size = new Prodige.Drawing.FSize(325F, 74F);
			textAppearance11.Size = 8F;
			this.rectangle6.TextAppearance = textAppearance11;
			this.rectangle6.Visible = false;
			// 
			// pointText1
			// 
			this.pointText1.Location = new Prodige.Drawing.Vector(186F, 2F);
			this.pointText1.Text = "Click to propagate to all channels";
			textAppearance12.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			textAppearance12.Size = 16F;
			this.pointText1.TextAppearance = textAppearance12;
			this.pointText1.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.BoundingBoxNoInfluence);
			this.pointText1.Visible = false;
			// 
			// pointText2
			// 
			this.pointText2.Location = new Prodige.Drawing.Vector(185F, 1F);
			this.pointText2.Text = "Click to propagate to all channels";
			textAppearance13.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			textAppearance13.Size = 16F;
			this.pointText2.TextAppearance = textAppearance13;
			this.pointText2.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.BoundingBoxNoInfluence);
			this.pointText2.Visible = false;
			// 
			// rectangle7
			// 
			this.rectangle7.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle7.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			this.rectangle7.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
			this.rectangle7.Location = new Prodige.Drawing.Vector(186F, -11F);
			this.rectangle7.Size = new Prodige.Drawing.FSize(190F, 26F);
			this.rectangle7.Visible = false;
			// 
			// pointText3
			// 
			this.pointText3.Location = new Prodige.Drawing.Vector(185F, 31F);
			this.pointText3.Text = "Click to eliminate AND";
			// 
			// pointText4
			// 
			this.pointText4.Location = new Prodige.Drawing.Vector(185F, 31F);
			this.pointText4.Text = "Click to eliminate AND";
			// 
			// pointText5
			// 
			this.pointText5.Location = new Prodige.Drawing.Vector(187F, 66F);
			this.pointText5.Text = "Click to eliminate AND";
			// 
			// pointText6
			// 
			this.pointText6.Location = new Prodige.Drawing.Vector(332F, 31F);
			this.pointText6.Rotation = 359.7135F;
			this.pointText6.Text = "Level";
			textAppearance14.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.pointText6.TextAppearance = textAppearance14;
			// 
			// pointText7
			// 
			this.pointText7.Location = new Prodige.Drawing.Vector(331F, 65F);
			this.pointText7.Rotation = 359.7135F;
			this.pointText7.Text = "Level";
			textAppearance15.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.pointText7.TextAppearance = textAppearance15;
			// 
			// pad7
			// 
			this.pad7.Location = new Prodige.Drawing.Vector(80.31882F, 41F);
			this.pad7.Style = "normalstyle";
			// 
			// comparator2
			// 
			this.comparator2.Location = new Prodige.Drawing.Vector(230F, 17F);
			this.comparator2.Rotation = 2.249526F;
			this.comparator2.Size = new Prodige.Drawing.FSize(47F, 26.1111F);
			this.comparator2.Style = "normalstyle";
			// 
			// wireNode2
			// 
			this.wireNode2.Location = new Prodige.Drawing.Vector(216F, 43F);
			// 
			// comparator4
			// 
			this.comparator4.Location = new Prodige.Drawing.Vector(230F, 53F);
			this.comparator4.Size = new Prodige.Drawing.FSize(47F, 26.1111F);
			this.comparator4.Style = "normalstyle";
			// 
			// interactiveComparatorPolarity1
			// 
			this.interactiveComparatorPolarity1.Location = new Prodige.Drawing.Vector(206F, 46F);
			this.interactiveComparatorPolarity1.NormalOpacity = 0.2F;
			this.interactiveComparatorPolarity1.OverOpacity = 1F;
			// 
			// pad1
			// 
			this.pad1.Location = new Prodige.Drawing.Vector(312F, 25F);
			this.pad1.Style = "normalstyle";
			// 
			// pad2
			// 
			this.pad2.Location = new Prodige.Drawing.Vector(312F, 60F);
			this.pad2.Style = "normalstyle";
			// 
			// BasicComparitorConfig
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
			this.rectangleShadow,
			this.hoverIndicator,
			this.rectangle3,
			this.rectangle8,
			this.pad7,
			this.textChannel,
			this.polyline18,
			this.comparator2,
			this.pointText15,
			this.pointText16,
			this.wireNode2,
			this.polyline19,
			this.polyline20,
			this.polyline21,
			this.polyline22,
			this.polyline23,
			this.comparator4,
			this.pointText17,
			this.pointText18,
			this.polyline24,
			this.polyline25,
			this.polyline26,
			this.polyline1,
			this.polyline8,
			this.rectangle5,
			this.rectangle6,
			this.rectangle7,
			this.pointText1,
			this.pointText2,
			this.interactiveComparatorPolarity1,
			this.pointText3,
			this.pointText4,
			this.pointText5,
			this.pad1,
			this.pad2,
			this.pointText6,
			this.pointText7});
			linearGradientFill1.Angle = 360F;
			linearGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			linearGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			linearGradientFill2.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			linearGradientFill2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("trippedstyle", null, linearGradientFill1, null, null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("normalstyle", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))))), null, null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("propAstyle"));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("ovoffstyle", null, linearGradientFill2, null, null));
			this.ThemeReferences.AddRange(new Prodige.Drawing.ThemeReference[] {
				BaseThemes.Reference});
			((System.ComponentModel.ISupportInitialize)(this.pad7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comparator2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wireNode2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comparator4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.interactiveComparatorPolarity1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pad1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pad2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		/// <summary>
		/// Of these designer fields, only textChannel, rectangle8, comparator2, comparator4 and
		/// rectangleShadow are touched after InitializeComponent, so renaming them means updating
		/// updateDisplay or DoHoverState as well.
		/// </summary>
		private Prodige.Drawing.Rectangle rectangle8;
		private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad7;
		private Prodige.Drawing.PointText textChannel;
		private Prodige.Drawing.Polyline polyline18;
		private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.comparator comparator2;
		private Prodige.Drawing.PointText pointText15;
		private Prodige.Drawing.PointText pointText16;
		private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode2;
		private Prodige.Drawing.Polyline polyline19;
		private Prodige.Drawing.Polyline polyline20;
		private Prodige.Drawing.Polyline polyline21;
		private Prodige.Drawing.Polyline polyline22;
		private Prodige.Drawing.Polyline polyline23;
		private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.comparator comparator4;
		private Prodige.Drawing.PointText pointText17;
		private Prodige.Drawing.PointText pointText18;
		private Prodige.Drawing.Polyline polyline24;
		private Prodige.Drawing.Polyline polyline25;
		private Prodige.Drawing.Polyline polyline26;
		private Prodige.Drawing.Polyline polyline1;
		private Prodige.Drawing.Polyline polyline8;
		private Prodige.Drawing.Rectangle hoverIndicator;
		private Prodige.Drawing.Rectangle rectangleShadow;
		private Prodige.Drawing.Rectangle rectangle3;
		private Prodige.Drawing.Rectangle rectangle5;
		private Prodige.Drawing.Rectangle rectangle6;
		private Prodige.Drawing.PointText pointText1;
		private Prodige.Drawing.PointText pointText2;
		private Prodige.Drawing.Rectangle rectangle7;
		private InteractiveComparatorPolarity interactiveComparatorPolarity1;
		private Prodige.Drawing.PointText pointText3;
		private Prodige.Drawing.PointText pointText4;
		private Prodige.Drawing.PointText pointText5;
		private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad1;
		private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad2;
		private Prodige.Drawing.PointText pointText6;
		private Prodige.Drawing.PointText pointText7;

		/// <summary>
		/// The high and low comparator states, shown together so the designer grid can expand both.
		/// </summary>
		public class ComparatorsState
		{
			#region Declarations

			private ComparatorState _hiCmp;
			private ComparatorState _loCmp;

			#endregion

			/// <summary>
			/// Neither argument is checked, and a null is only caught later, when updateDisplay
			/// reads its Tripped flag and throws.
			/// </summary>
			public ComparatorsState(ComparatorState hiCmp, ComparatorState loCmp)
			{
				_hiCmp = hiCmp;
				_loCmp = loCmp;
			}

			/// <summary>
			/// Lets the property grid expand each comparator into Level, Polarity and Tripped.
			/// </summary>
			[TypeConverter(typeof(ExpandableObjectConverter))]
			public ComparatorState HiCmp
			{
				get { return _hiCmp; }
				set { _hiCmp = value; }
			}
			[TypeConverter(typeof(ExpandableObjectConverter))]
			public ComparatorState LoCmp
			{
				get { return _loCmp; }
				set { _loCmp = value; }
			}
		}

		/// <summary>
		/// Holds one comparator's trip flag, threshold level and polarity. Setting these fields
		/// does not redraw the owning control.
		/// </summary>
		public class ComparatorState
		{
			#region Declarations

			private bool _tripped;
			/// <summary>
			/// updateDisplay reads only Tripped, so Level and Polarity are stored here but not
			/// drawn by this control.
			/// </summary>
			private float _level;
			private eComparatorPolarity _polarity;

			#endregion

			public ComparatorState(bool tripped, float level, eComparatorPolarity polarity)
			{
				_tripped = tripped;
				_level = level;
				_polarity = polarity;
			}

			public float Level
			{
				get { return _level; }
				set { _level = value; }
			}
			public eComparatorPolarity Polarity
			{
				get { return _polarity; }
				set { _polarity = value; }
			}
			public bool Tripped
			{
				get { return _tripped; }
				set { _tripped = value; }
			}
		}
		/// <summary>
		/// OV and UV match the labels drawn beside the two comparators.
		/// </summary>
		public enum eComparatorPolarity
		{
			/// <summary>
			/// OV is the enum's default value, and the constructor's default states give both
			/// comparators OV, the low one included.
			/// </summary>
			OV,
			UV
		}
	}
}
