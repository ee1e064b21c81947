/*
 * Shows a popup with an element's tooltip text, kept in that element's Tag, after the mouse hovers
 * over it. All instances share one static timer, hovered element and active tip owner. A hover
 * starts the timer at 200 ms, and its tick asks the picture that owns the element to show the tip.
 * ShowTip then re-arms the timer at 3500 ms for a later tick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorveRia;
using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{

	[ProvideProperty("ToolTip", typeof(Element))]
	public class ToolTipPicture : Picture, IExtenderProvider {

		/// <summary>
		/// Static, so only one tip can be pending or visible across all ToolTipPicture instances.
		/// </summary>
		static Timer tipTimer;
		static Element currentHoverElement;
		static ToolTipPicture tipPicture;
		static Shape tipBox;
		static Element lastHoverElement = null;

		int toolTipMaximumWidth;
		TransucentPopupForm _popupForm;

		static ToolTipPicture() {
			tipTimer = CreateTimer();
			tipBox = CreateTipBox();
		}

		public ToolTipPicture() {
			_popupForm = new TransucentPopupForm();
		}

		[Category("ToolTip"), Description("The maximum width of the ToolTip box."), DefaultValue(400)]
		public int ToolTipMaximumWidth {
			get { return toolTipMaximumWidth; }
			set {toolTipMaximumWidth = value;}
		}

		/// <summary>
		/// Overwrites the element's Tag, replacing any other value stored there.
		/// </summary>
		public void SetToolTip(Element element, string tipText) {
			element.Tag = tipText;
		}
		[Category("ToolTip"), Description("A string displayed temporarily when the mouse hovers over this UIElement."), DefaultValue("")]
		public string GetToolTip(Element element) {
			// A null or non-string Tag yields "", which OnMouseHover treats as having no tooltip.
			if(element.Tag as string == null) {
				return "";
			}
			return (string)element.Tag;
		}

		public override void OnMouseHover(InputEventArgs args) {
			base.OnMouseHover(args);
			// Only the first affected element with tooltip text is used, because of the break.
			foreach(Element element in args.AffectedElements) {
				if(GetToolTip(element) != "") {
					if(tipPicture!=null && lastHoverElement != currentHoverElement) {
						tipPicture.HideTip();
					}
					lastHoverElement = currentHoverElement;
					currentHoverElement = element;
					tipTimer.Interval = 200;
					tipTimer.Start();
					break;
				}
			}
		}
		public override void OnMouseLeave(InputEventArgs args) {
			base.OnMouseLeave (args);
		}

		static Timer CreateTimer() {
			Timer t =new Timer();
			t.Interval = 200;
			t.Tick+= new EventHandler(tipTimerTick);
			return t;
		}
		static Shape CreateTipBox() {
			Prodige.Drawing.Rectangle box = new Prodige.Drawing.Rectangle(new FRectangle(0,0,120,50));
			box.DrawAction = ShapeDrawAction.Fill;
			box.Rounded = true;
			box.Style = "tipStyle";
			box.Name = "tipBox";
			box.Enabled = false;
			return box;
		}

		/// <summary>
		/// Stopping first makes each Start produce a single tick.
		/// </summary>
		static void tipTimerTick(object sender, EventArgs e) {
			tipTimer.Stop();
			if((currentHoverElement != lastHoverElement) && tipPicture != null) {
				tipPicture.HideTip();
			}
			if(currentHoverElement == null) {
				return;
			}
			// The picture that owns the element shows the tip, not necessarily the one that got
			// the hover.
			ToolTipPicture picture = currentHoverElement.PictureParent as ToolTipPicture;
			if(picture != null) {
				picture.ShowTip();
			}
		}

		#region IExtenderProvider Members

		bool IExtenderProvider.CanExtend(object extendee) {
			return !object.ReferenceEquals(extendee, this);
		}

		#endregion

		/// <summary>
		/// Takes ownership of the shared tip, hiding another picture's tip if the hovered element
		/// changed.
		/// </summary>
		void ShowTip() {

			if(tipPicture != null && lastHoverElement != currentHoverElement) {
				tipPicture.HideTip();
			}
			tipPicture = this;

			tipBox.Text = GetToolTip(currentHoverElement);

			Vector point = PointDeviceToChild((Vector)GetTopPicture().Control.PointToClient(Control.MousePosition));
			// Centers the box above the cursor; a 120x50 box is shifted by (60, 50).
			tipBox.Location = point - new Vector(tipBox.Width /2 , tipBox.Height );

			MultiLineTextBox textBox = new MultiLineTextBox();
			_popupForm.Picture = textBox;
			_popupForm.AutoSize = true;
			textBox.Text = tipBox.Text ;
			Size size = new Size(600, 300);
			_popupForm.Size = size;

			Point p = Control.MousePosition;
			// Shifting left by half the 600-pixel width, 300, centers the popup horizontally on
			// the cursor.
			p.Offset(-size.Width/2, 0);
			_popupForm.Location = p;

			_popupForm.Translucent = false;
			_popupForm.Show();

			tipTimer.Interval = 3500;
			tipTimer.Start();
		}
		void HideTip() {
			tipTimer.Stop(); //just in case...

			// Only the current owner hides its popup and clears the hovered element; other
			// instances only stop the shared timer.
			if(tipPicture != this) return;
			_popupForm.Hide();
			tipPicture = null;
			currentHoverElement = null;
		}

		void InitializeComponent() {

		}

	}
}
