using System;
using System.Linq;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class LTNumericUpDown : NumericUpDown
	{
		/// <summary>
		/// The multiplier applied to scroll values resulting from
		/// mouse wheel scrolling
		/// </summary>
		private double _mouseWheelScaleFactor;
		/// <summary>
		/// Did I already click on this thing? In which case I don't need to 
		/// select it again when I click!
		/// </summary>
		private bool _alreadyFocused;

		public LTNumericUpDown()
			: base() {
			// This reduces each wheel notch to one third of its normal delta, so one notch moves
			// the value by less.
			_mouseWheelScaleFactor = 1.0 / 3.0;
		}

		/// <summary>
		/// I had to override this because I need to limit the increment
		/// caused by scrolling the the mouse wheel
		/// </summary>
		/// <param name="e">event args</param>
		protected override void OnMouseWheel(MouseEventArgs e) {
			MouseEventArgs newArgs = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y,
				(int)(e.Delta * _mouseWheelScaleFactor));
			base.OnMouseWheel(newArgs);
		}

		protected override void OnGotFocus(EventArgs e) {

			base.OnGotFocus(e);
			// If not using the mouse
			if ((Control.MouseButtons == MouseButtons.None)) {
				selectAll();
			}
		}

		/// <summary>
		/// This is pretty self explanatory.  Basically do the whole "select everything on focus" business.
		/// </summary>
		/// <remarks>I put this into its own method to avoid code duplication</remarks>
		protected void selectAll() {
			this.Select(0, this.Text.Length);
			_alreadyFocused = true;
		}

		/// <summary>
		/// Called after the focus event.  Because focus happens in both kbd and mouse cases and THIS only
		/// occurs on a mouse click, we use it to deal exclusively with mouse nav, as our focus handler handles the kbd nav situation
		/// </summary>
		/// <param name="mevent"></param>
		protected override void OnMouseUp(MouseEventArgs mevent) {
			
			base.OnMouseUp(mevent);
			// We only want to use the selectAll() on the event where we initially get focus that
			// is NOT the same control we otherwise handle focus events for that don't have mouse stuff going on.
			if (_alreadyFocused == false) {
				selectAll();
			}
		}

		/// <summary>
		/// Used to deal with 2nd and later focus scenario for this control as op to the initial focus scenario.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLeave(EventArgs e) {
			base.OnLeave(e);
			// Clearing the flag on leave lets the next click-to-focus select everything again.
			_alreadyFocused = false;
		}
	}
}
