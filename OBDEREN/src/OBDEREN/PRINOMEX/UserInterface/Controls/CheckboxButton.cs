/*
 * A drawn checkbox button toggles its checked state on click, redraws itself and raises
 * CheckChanged. Every change to the state or the label goes through updateGui, which shows or
 * hides the check mark, recolours the outline and copies the label text into the drawn shape.
 * HandleCheckChangeAction runs a guard delegate, then either reverts the box and shows a message
 * or confirms the box, plays a sound and runs the action delegate.
 */
using System;
using System.Windows.Forms;

using Prodige;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.Domain;
using System.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class CheckboxButton : Picture
	{
		private bool _checked;
		/// <summary>
		/// True only inside OnClick, so SetCheckSilent ignores calls made while CheckChanged
		/// handlers run.
		/// </summary>
		private bool _localChange = false;
		private string _labelText;

		public event EventHandler CheckChanged = null;


		/// <summary>
		/// Starts checked; updateGui must run after InitializeComponent because it uses the shapes
		/// created there.
		/// </summary>
		public CheckboxButton()
		{
			_checked = true;
			_labelText = "";
			InitializeComponent();
			updateGui();
		}
		public bool Checked
		{
			get { return this._checked; }
			set
			{
				_checked = value;
				updateGui();
			}
		}
		public string LabelText
		{
			get { return this._labelText; }
			set
			{
				this._labelText = value;
				updateGui();
			}
		}

		public override void OnClick(InputEventArgs args)
		{
			// Keeps the flag set while handlers of CheckChanged run, so a SetCheckSilent call made
			// from inside those handlers cannot overwrite the toggle just made.
			_localChange = true;
			_checked = !_checked;
			updateGui();
			base.OnClick(args);
			SendCheckChanged();
			_localChange = false;
		}
		private void SendCheckChanged()
		{
			if (CheckChanged != null)
			{
				CheckChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Goes through the Checked property, so the drawing updates, but CheckChanged is not
		/// raised.
		/// </summary>
		public void SetCheckSilent(bool @checked)
		{
			if (_localChange)
				return;

			Checked = @checked;
		}

		public void HandleCheckChangeActionIfOnline(ApplicationShell.VoidDelegate voidDelegate, bool b1)
		{
			// The condition is true only when the system is online, at least one chip is found and
			// all are found.
			HandleCheckChangeAction(b1, voidDelegate, () => { return (ObjectFactory.GetInstance<IApplicationController>().SystemOnline && ObjectFactory.GetInstance<IProjectHierarchy>().NumChipsFound > 0 && ObjectFactory.GetInstance<IProjectHierarchy>().AllFound); },
				"System must be offline to change the operating mode");
		}
		/// <summary>
		/// When boolDelegate returns true, the box is set to shouldCheck, a click sound plays and
		/// voidDelegate runs. The finally block clears the wait cursor even if a delegate or the
		/// message box throws.
		/// </summary>
		public void HandleCheckChangeAction(bool shouldCheck, ApplicationShell.VoidDelegate voidDelegate,
			ApplicationShell.BoolDelegate boolDelegate, string msg)
		{
			try
			{
				Application.UseWaitCursor = true;
				bool onlineOrOffline = boolDelegate();
				if (!onlineOrOffline)
				{
					MessageBox.Show(msg);
					// On failure the box shows the opposite of shouldCheck, which undoes the
					// toggle made by the click.
					this.Checked = (!shouldCheck);
					return;
				}
				System.Diagnostics.Trace.WriteLine(String.Format("{0} {1}", this.Name, shouldCheck));
				this.Checked = (shouldCheck);
				ObjectFactory.GetInstance<IApplicationController>().PlaySound(eSoundEvent.Click);
				voidDelegate();
			}
			finally
			{
				Application.UseWaitCursor = false;
			}
		}

		void updateGui()
		{
			// The fill colour matches the checked state, and the constructor starts checked, so it
			// agrees with the designer fill.
			checkMark.Visible = _checked;
			((Prodige.Drawing.Styles.SolidFill)rectOutline.Fill).Color = _checked ? Color.FromArgb(192, 192, 255) : Color.White;
			// Because the constructor calls updateGui, the designer text "Pause" is replaced by
			// the LabelText value as soon as the control is built.
			this.labelText.Text = this._labelText;
		}

		#region Prodige code
		private Prodige.Drawing.Rectangle rectOutline;
		private Prodige.Drawing.PointText labelText;
		private Prodige.Drawing.Rectangle rectangle1;
		private Prodige.Drawing.Rectangle rectangle2;
		private Prodige.Drawing.Rectangle rectangle3;
		private Prodige.Drawing.Group group1;
		private Prodige.Drawing.Polyline polyline8;
		private Prodige.Drawing.Group groupMarginHigh;
		private Prodige.Drawing.Rectangle rectangle4;
		private Prodige.Drawing.Spline checkMark;
		/// <summary>
		/// updateGui casts rectOutline.Fill to SolidFill, so changing that fill to another type
		/// here would make the cast throw.
		/// </summary>
		private void InitializeComponent()
		{
			Prodige.Drawing.Styles.TextAppearance textAppearance2 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance3 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill2 = new Prodige.Drawing.Styles.PathGradientFill();
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill4 = new Prodige.Drawing.Styles.PathGradientFill();
			Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128))))));
			this.rectOutline = new Prodige.Drawing.Rectangle();
			this.labelText = new Prodige.Drawing.PointText();
			this.rectangle1 = new Prodige.Drawing.Rectangle();
			this.rectangle2 = new Prodige.Drawing.Rectangle();
			this.rectangle3 = new Prodige.Drawing.Rectangle();
			this.group1 = new Prodige.Drawing.Group();
			this.polyline8 = new Prodige.Drawing.Polyline();
			this.groupMarginHigh = new Prodige.Drawing.Group();
			this.rectangle4 = new Prodige.Drawing.Rectangle();
			this.checkMark = new Prodige.Drawing.Spline();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// rectOutline
			// 
			this.rectOutline.CornerRadii = new Prodige.Drawing.Radii(10f);
			this.rectOutline.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255))))));
			this.rectOutline.Location = new Prodige.Drawing.Vector(75F, 188F);
			this.rectOutline.Size = new Prodige.Drawing.FSize(276F, 59F);
			// 
			// labelText
			// 
			this.labelText.Location = new Prodige.Drawing.Vector(227F, 218F);
			this.labelText.Text = "Pause";
			textAppearance2.FontStyle = ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic));
			textAppearance2.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			textAppearance2.Size = 12F;
			this.labelText.TextAppearance = textAppearance2;
			// 
			// rectangle1
			// 
			this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle1.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			this.rectangle1.Location = new Prodige.Drawing.Vector(110.25F, 191F);
			this.rectangle1.Size = new Prodige.Drawing.FSize(114.75F, 54F);
			this.rectangle1.Style = null;
			textAppearance3.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance3.Trimming = System.Drawing.StringTrimming.None;
			textAppearance3.VerticalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance3.Wrap = false;
			this.rectangle1.TextAppearance = textAppearance3;
			// 
			// rectangle2
			// 
			this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle2.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathGradientFill2.Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F);
			pathGradientFill2.EndOpacity = 0F;
			pathGradientFill2.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F);
			pathGradientFill2.Quality = Prodige.Drawing.Styles.PathGradientQuality.Low;
			pathGradientFill2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			pathGradientFill2.StartOpacity = 0.7764706F;
			this.rectangle2.Fill = pathGradientFill2;
			this.rectangle2.Location = new Prodige.Drawing.Vector(110.25F, 191F);
			this.rectangle2.Size = new Prodige.Drawing.FSize(114.75F, 54F);
			// 
			// rectangle3
			// 
			this.rectangle3.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
			this.rectangle3.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathGradientFill4.BlendFocus = 0F;
			pathGradientFill4.EndOpacity = 0F;
			pathGradientFill4.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F);
			pathGradientFill4.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F);
			pathGradientFill4.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			pathGradientFill4.StartOpacity = 0.9411765F;
			pathGradientFill4.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
			this.rectangle3.Fill = pathGradientFill4;
			this.rectangle3.Location = new Prodige.Drawing.Vector(112.6408F, 193.6999F);
			this.rectangle3.Size = new Prodige.Drawing.FSize(109.9688F, 12.14999F);
			// 
			// group1
			// 
			this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle1,
            this.rectangle2,
            this.rectangle3});
			this.group1.WindowOperation = Prodige.Drawing.WindowOperation.Difference;
			// 
			// polyline8
			// 
			this.polyline8.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline8.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(108F, 232F),
            new Prodige.Drawing.Vector(142F, 232F),
            new Prodige.Drawing.Vector(170F, 204F),
            new Prodige.Drawing.Vector(208F, 204F)});
			stroke2.EndCap = System.Drawing.Drawing2D.LineCap.Round;
			stroke2.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			stroke2.Width = 6F;
			this.polyline8.Stroke = stroke2;
			this.polyline8.Visible = false;
			// 
			// groupMarginHigh
			// 
			this.groupMarginHigh.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectOutline,
            this.labelText,
            this.group1,
            this.polyline8});
			// 
			// rectangle4
			// 
			this.rectangle4.CornerRadii = new Prodige.Drawing.Radii(4F);
			this.rectangle4.Location = new Prodige.Drawing.Vector(84F, 209F);
			this.rectangle4.Size = new Prodige.Drawing.FSize(18F, 16F);
			// 
			// checkMark
			// 
			this.checkMark.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.checkMark.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(82.25F, 210.625F),
            new Prodige.Drawing.Vector(90.25F, 221.125F),
            new Prodige.Drawing.Vector(94.25F, 212.125F),
            new Prodige.Drawing.Vector(106.25F, 199.125F)});
			stroke3.EndCap = System.Drawing.Drawing2D.LineCap.Round;
			stroke3.StartCap = System.Drawing.Drawing2D.LineCap.Round;
			stroke3.Width = 6F;
			this.checkMark.Stroke = stroke3;
			// 
			// CheckboxButton
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.groupMarginHigh,
            this.rectangle4,
            this.checkMark});
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

	}
}
