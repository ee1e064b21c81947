using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// A tool panel that registers for Windows touch input (WM_TOUCH) and hands each touch point
	/// to OnTouchDown, OnTouchMove and OnTouchUp. Where touch input is not available the panel
	/// behaves like any other tool panel.
	/// </summary>
	public class MultitouchForm : AdjustableToolPanel
	{
		/// <summary>
		/// One touch point: the contact id and its screen position in pixels.
		/// </summary>
		public class WMTouchEventArgs : EventArgs
		{
			public int Id { get; set; }
			public int LocationX { get; set; }
			public int LocationY { get; set; }
		}

		private const int WM_TOUCH = 0x0240;
		private const int TOUCHEVENTF_MOVE = 0x0001;
		private const int TOUCHEVENTF_DOWN = 0x0002;
		private const int TOUCHEVENTF_UP = 0x0004;
		internal const int WM_GESTURE = 0x0119;
		internal const int GF_BEGIN = 0x0001;
		internal const int GF_INERTIA = 0x0002;
		internal const int GID_ZOOM = 3;
		internal const int GID_PAN = 4;

		private Point _gestureLast;
		private int _gestureDistance;

		[StructLayout(LayoutKind.Sequential)]
		private struct TOUCHINPUT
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
		internal struct GESTUREINFO
		{
			public int cbSize;
			public int dwFlags;
			public int dwID;
			public IntPtr hwndTarget;
			public short x;
			public short y;
			public int dwInstanceID;
			public int dwSequenceID;
			public ulong ullArguments;
			public int cbExtraArgs;
		}

		[DllImport("user32")]
		internal static extern bool GetGestureInfo(IntPtr hGestureInfo, ref GESTUREINFO pGestureInfo);

		[DllImport("user32")]
		internal static extern bool CloseGestureInfoHandle(IntPtr hGestureInfo);

		[DllImport("user32")]
		private static extern bool RegisterTouchWindow(IntPtr hWnd, uint ulFlags);

		[DllImport("user32")]
		private static extern bool GetTouchInputInfo(IntPtr hTouchInput, int cInputs, [In, Out] TOUCHINPUT[] pInputs, int cbSize);

		[DllImport("user32")]
		private static extern void CloseTouchInputHandle(IntPtr lParam);

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			try
			{
				RegisterTouchWindow(Handle, 0);
			}
			catch (Exception)
			{
				// No touch support on this system: mouse input only.
			}
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_TOUCH && decodeTouch(ref m))
			{
				return;
			}
			if (m.Msg == WM_GESTURE && decodeGesture(ref m))
			{
				return;
			}
			base.WndProc(ref m);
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
		/// scaleFactor is the finger distance now over the distance at the previous zoom message.
		/// </summary>
		public virtual void OnGestureZoom(Point ptCenter, float scaleFactor)
		{
		}

		public virtual void OnGesturePan(Point ptStart, Point ptEnd)
		{
		}

		private bool decodeGesture(ref Message m)
		{
			GESTUREINFO gi = new GESTUREINFO();
			gi.cbSize = Marshal.SizeOf(typeof(GESTUREINFO));
			if (!GetGestureInfo(m.LParam, ref gi))
			{
				return false;
			}
			Point p = PointToClient(new Point(gi.x, gi.y));
			bool begin = (gi.dwFlags & GF_BEGIN) != 0;
			if (gi.dwID == GID_ZOOM)
			{
				// The low four bytes of the arguments hold the distance between the two fingers.
				int distance = (int)(gi.ullArguments & 0xffffffff);
				if (!begin && _gestureDistance != 0)
				{
					OnGestureZoom(p, (float)distance / _gestureDistance);
				}
				_gestureDistance = distance;
			}
			else if (gi.dwID == GID_PAN)
			{
				if (!begin)
				{
					OnGesturePan(_gestureLast, p);
				}
				_gestureLast = p;
			}
			CloseGestureInfoHandle(m.LParam);
			return true;
		}

		private bool decodeTouch(ref Message m)
		{
			// The low word of wParam holds the number of touch points in this message.
			int count = (int)(m.WParam.ToInt64() & 0xffff);
			TOUCHINPUT[] inputs = new TOUCHINPUT[count];
			if (!GetTouchInputInfo(m.LParam, count, inputs, Marshal.SizeOf(typeof(TOUCHINPUT))))
			{
				return false;
			}
			foreach (TOUCHINPUT input in inputs)
			{
				// Positions come in hundredths of a pixel.
				WMTouchEventArgs args = new WMTouchEventArgs { Id = input.dwID, LocationX = input.x / 100, LocationY = input.y / 100 };
				if ((input.dwFlags & TOUCHEVENTF_DOWN) != 0)
				{
					OnTouchDown(this, args);
				}
				else if ((input.dwFlags & TOUCHEVENTF_UP) != 0)
				{
					OnTouchUp(this, args);
				}
				else if ((input.dwFlags & TOUCHEVENTF_MOVE) != 0)
				{
					OnTouchMove(this, args);
				}
			}
			CloseTouchInputHandle(m.LParam);
			return true;
		}
	}
}
