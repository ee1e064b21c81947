using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// A form that turns the Windows touch and gesture messages (WM_TOUCH, WM_GESTURE) into
    /// virtual calls: OnTouchDown/Move/Up per contact, OnGestureZoom and OnGesturePan. Where the
    /// system has no touch support the form behaves as a plain form.
    /// </summary>
    public class MultitouchForm : Form
    {
        /// <summary>
        /// One touch contact: its id (stable from down to up) and its location in client
        /// coordinates.
        /// </summary>
        public class WMTouchEventArgs : EventArgs
        {
            public int Id { get; set; }
            public int LocationX { get; set; }
            public int LocationY { get; set; }
            public int Flags { get; set; }
            public int Time { get; set; }
        }

        private Point _gestureLast;
        private int _gestureArgument;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Native.TryRegisterTouchWindow(this.Handle);
        }

        protected virtual void OnTouchDown(object sender, WMTouchEventArgs args)
        {
        }

        protected virtual void OnTouchMove(object sender, WMTouchEventArgs args)
        {
        }

        protected virtual void OnTouchUp(object sender, WMTouchEventArgs args)
        {
        }

        /// <summary>
        /// scaleFactor is the distance between the fingers now over the distance at the last call.
        /// </summary>
        public virtual void OnGestureZoom(Point ptCenter, float scaleFactor)
        {
        }

        public virtual void OnGesturePan(Point ptStart, Point ptEnd)
        {
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Native.WM_TOUCH)
            {
                foreach (Native.TOUCHINPUT ti in Native.ReadTouchInputs(m))
                {
                    Point p = PointToClient(new Point(ti.x / 100, ti.y / 100));
                    WMTouchEventArgs args = new WMTouchEventArgs { Id = ti.dwID, LocationX = p.X, LocationY = p.Y, Flags = ti.dwFlags, Time = ti.dwTime };
                    if ((ti.dwFlags & Native.TOUCHEVENTF_DOWN) != 0)
                    {
                        OnTouchDown(this, args);
                    }
                    else if ((ti.dwFlags & Native.TOUCHEVENTF_UP) != 0)
                    {
                        OnTouchUp(this, args);
                    }
                    else if ((ti.dwFlags & Native.TOUCHEVENTF_MOVE) != 0)
                    {
                        OnTouchMove(this, args);
                    }
                }
                Native.CloseTouchInputHandle(m.LParam);
                return;
            }

            if (m.Msg == Native.WM_GESTURE)
            {
                Native.GESTUREINFO gi;
                if (Native.ReadGestureInfo(m, out gi))
                {
                    Point p = PointToClient(new Point(gi.ptsLocation.x, gi.ptsLocation.y));
                    bool begin = (gi.dwFlags & Native.GF_BEGIN) != 0;
                    switch (gi.dwID)
                    {
                        case Native.GID_ZOOM:
                            int distance = (int)(gi.ullArguments & 0xFFFFFFFF);
                            if (!begin && _gestureArgument != 0)
                            {
                                OnGestureZoom(p, (float)distance / _gestureArgument);
                            }
                            _gestureArgument = distance;
                            break;
                        case Native.GID_PAN:
                            if (!begin)
                            {
                                OnGesturePan(_gestureLast, p);
                            }
                            _gestureLast = p;
                            break;
                    }
                    Native.CloseGestureInfoHandle(m.LParam);
                    return;
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// The user32 touch and gesture calls. Each call falls back quietly where user32 or the
        /// touch functions are missing.
        /// </summary>
        internal static class Native
        {
            public const int WM_TOUCH = 0x0240;
            public const int WM_GESTURE = 0x0119;
            public const int TOUCHEVENTF_MOVE = 0x0001;
            public const int TOUCHEVENTF_DOWN = 0x0002;
            public const int TOUCHEVENTF_UP = 0x0004;
            public const int GF_BEGIN = 0x0001;
            public const int GF_INERTIA = 0x0002;
            public const int GID_ZOOM = 3;
            public const int GID_PAN = 4;

            [StructLayout(LayoutKind.Sequential)]
            public struct TOUCHINPUT
            {
                public int x;
                public int y;
                public IntPtr hSource;
                public int dwID;
                public int dwFlags;
                public int dwMask;
                public int dwTime;
                public IntPtr dwExtraInfo;
                public int cxContact;
                public int cyContact;
            }

            [StructLayout(LayoutKind.Sequential)]
            public struct POINTS
            {
                public short x;
                public short y;
            }

            [StructLayout(LayoutKind.Sequential)]
            public struct GESTUREINFO
            {
                public int cbSize;
                public int dwFlags;
                public int dwID;
                public IntPtr hwndTarget;
                public POINTS ptsLocation;
                public int dwInstanceID;
                public int dwSequenceID;
                public ulong ullArguments;
                public int cbExtraArgs;
            }

            [DllImport("user32")]
            private static extern bool RegisterTouchWindow(IntPtr hWnd, uint ulFlags);

            [DllImport("user32")]
            private static extern bool GetTouchInputInfo(IntPtr hTouchInput, int cInputs, [In, Out] TOUCHINPUT[] pInputs, int cbSize);

            [DllImport("user32")]
            private static extern void CloseTouchInputHandle(IntPtr lParam, bool unused);

            [DllImport("user32")]
            private static extern bool GetGestureInfo(IntPtr hGestureInfo, ref GESTUREINFO pGestureInfo);

            [DllImport("user32")]
            private static extern bool CloseGestureInfoHandle(IntPtr hGestureInfo, bool unused);

            public static void TryRegisterTouchWindow(IntPtr hWnd)
            {
                try
                {
                    RegisterTouchWindow(hWnd, 0);
                }
                catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
                {
                }
            }

            public static TOUCHINPUT[] ReadTouchInputs(Message m)
            {
                int count = (int)(m.WParam.ToInt64() & 0xFFFF);
                TOUCHINPUT[] inputs = new TOUCHINPUT[count];
                if (count == 0 || !GetTouchInputInfo(m.LParam, count, inputs, Marshal.SizeOf(typeof(TOUCHINPUT))))
                {
                    return new TOUCHINPUT[0];
                }
                return inputs;
            }

            public static void CloseTouchInputHandle(IntPtr lParam)
            {
                CloseTouchInputHandle(lParam, false);
            }

            public static bool ReadGestureInfo(Message m, out GESTUREINFO gi)
            {
                gi = new GESTUREINFO();
                gi.cbSize = Marshal.SizeOf(typeof(GESTUREINFO));
                return GetGestureInfo(m.LParam, ref gi);
            }

            public static void CloseGestureInfoHandle(IntPtr lParam)
            {
                CloseGestureInfoHandle(lParam, false);
            }
        }
    }
}
