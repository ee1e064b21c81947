using System;
using System.Drawing;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// A user control that turns WM_GESTURE pan messages into OnGesturePan calls, with inertia set
    /// for the pans the system sends after the finger has left the screen.
    /// </summary>
    public class MultitouchEnabledControl : UserControl
    {
        private Point _gestureLast;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        public virtual void OnGesturePan(Point ptFirst, Point ptSecond, bool inertia)
        {
        }

        /// <summary>
        /// The move from the first point to the second.
        /// </summary>
        protected Prodige.Drawing.Vector delta(Point ptFirst, Point ptSecond)
        {
            return new Prodige.Drawing.Vector(ptSecond.X - ptFirst.X, ptSecond.Y - ptFirst.Y);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == MultitouchForm.WM_GESTURE)
            {
                MultitouchForm.GESTUREINFO gi = new MultitouchForm.GESTUREINFO();
                gi.cbSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(MultitouchForm.GESTUREINFO));
                if (MultitouchForm.GetGestureInfo(m.LParam, ref gi))
                {
                    if (gi.dwID == MultitouchForm.GID_PAN)
                    {
                        Point p = PointToClient(new Point(gi.x, gi.y));
                        if ((gi.dwFlags & MultitouchForm.GF_BEGIN) == 0)
                        {
                            OnGesturePan(_gestureLast, p, (gi.dwFlags & MultitouchForm.GF_INERTIA) != 0);
                        }
                        _gestureLast = p;
                    }
                    MultitouchForm.CloseGestureInfoHandle(m.LParam);
                    return;
                }
            }

            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
