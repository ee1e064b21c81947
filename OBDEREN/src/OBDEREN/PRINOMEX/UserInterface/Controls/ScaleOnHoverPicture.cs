/*
 * Drawing picture that enlarges by ScalingFactor (2 by default) when the pointer rests on it and
 * returns to its captured scale after the pointer leaves. Mouse events feed checkMousePosition and
 * OnMouseLeave, which drive an eHoverState machine; a single hover timer confirms a rest (300 ms)
 * or an exit (800 ms) and then calls doChangeSize. changeSize sets the source and target scaling,
 * and Display_Updating, with the display's animation interval set to 10 ms, interpolates between
 * them through doNewScale. After each grow, a second timer holds off shrinking for 2 seconds.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using PRINOMEX.PropertyStuff;
using Prodige.Drawing;
using Bitmap = System.Drawing.Bitmap;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class ScaleOnHoverPicture : Picture
    {
        /// <summary>
        /// Idle means normal size with no timer; WaitingForHover means the pointer is inside and
        /// the 300 ms grow delay is running; WaitingForExit means the picture has grown and the
        /// pointer is inside; WaitingForHoverPop means the pointer is outside and the 800 ms shrink
        /// delay is running.
        /// </summary>
        private enum eHoverState
        {
            Idle,
            WaitingForHover,
            WaitingForExit,
            WaitingForHoverPop
        }

        private bool _waitingForHover;

        private bool _nextHoverSizeIsLarge;
        private bool _waitingForHoverPop;

        /// <summary>
        /// Scaling captured once before the first resize; both animation directions are computed
        /// from it.
        /// </summary>
        private Scaling origScale;

        private bool _haveSetOrigScale;
        /// <summary>
        /// Animation clock; changeSize stops it so that the next display update restarts it from
        /// zero.
        /// </summary>
        private Stopwatch sw;
        /// <summary>
        /// Guard started after each grow; any shrink requested while it runs is put off until it
        /// fires.
        /// </summary>
        private Timer _changeDeferrer;
        private Timer _hoverTimer;

        /// <summary>
        /// Defaults to false, and doChangeSize grows only when it is true, so the picture never
        /// enlarges until a caller sets ExpandWhenAround.
        /// </summary>
        private bool _expandWhenAround;
        /// <summary>
        /// Direction of the current or last animation: true while growing or grown.
        /// </summary>
        protected bool _goingToLargeSize;
        /// <summary>
        /// True while Display_Updating is still interpolating toward targetScale.
        /// </summary>
        protected bool _changingSize;
        private eHoverState _hoverState;
        private float _scalingFactor;
        /// <summary>
        /// Last size requested through changeSize; it can differ from _goingToLargeSize while a
        /// shrink waits on _changeDeferrer.
        /// </summary>
        private bool _nextSizeIsLarge;

        private double _maxDeflateRateSeconds;
        private Scaling sourceScale;
        private Scaling targetScale;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScaleOnHoverPicture()
        {
	      sw = new Stopwatch();
	      _changeDeferrer = new Timer();
	      _hoverTimer = new Timer();
	      _scalingFactor = 2.0f;
	      _maxDeflateRateSeconds = 2.0;
	      sourceScale = Scaling.Identity;
	      targetScale = Scaling.Identity;
            InitializeComponent();
            // We need a even timing in the real world, so we
            // ignore the graphics timing and force our own.
            Display.Updating += Display_Updating;
            Display.AnimationInterval = 10;
            _changeDeferrer.Tick += _changeDeferrer_Tick;
            // Both timers start disabled; the start methods set the hover interval to 300 or 800
            // ms each time they arm it.
            _changeDeferrer.Enabled = false;
            _hoverTimer.Interval = 300;
            _hoverTimer.Tick += _hoverTick;
            _hoverTimer.Enabled = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~ScaleOnHoverPicture()
        {
            Display.Updating -= Display_Updating;
            _changeDeferrer.Tick -= _changeDeferrer_Tick;
            _hoverTimer.Tick -= _hoverTick;
        }


        public bool ExpandWhenAround
        {
	      [MethodImpl(MethodImplOptions.NoInlining)]
	      get { return _expandWhenAround; }
	      [MethodImpl(MethodImplOptions.NoInlining)]
	      set { _expandWhenAround = value; }
        }

        public float ScalingFactor
        {
	      [MethodImpl(MethodImplOptions.NoInlining)]
	      get { return _scalingFactor; }
	      [MethodImpl(MethodImplOptions.NoInlining)]
	      set { _scalingFactor = value; }
        }

        /// <summary>
        /// When null, a hit on any element of the picture counts as inside; an override limits the
        /// hover area to the returned element.
        /// </summary>
        protected virtual Element hoverBoundsElement
        {
	      [MethodImpl(MethodImplOptions.NoInlining)]
	      get { return null; }
        }

        /// <summary>
        /// Reports the requested size, so it turns false as soon as a shrink is asked for, even
        /// while that shrink is deferred or still animating.
        /// </summary>
        protected bool isLargeSize
        {
	      [MethodImpl(MethodImplOptions.NoInlining)]
	      get { return _nextSizeIsLarge; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnMouseEnter(InputEventArgs args)
        {
	      OnMouseHover(args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnMouseMove(ElementMouseEventArgs args)
        {
	      base.OnMouseMove (args);
	      checkMousePosition(args.DevicePoint);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnMouseLeave(InputEventArgs args)
        {
	      base.OnMouseLeave (args);
	      if(_hoverState == eHoverState.WaitingForHover) {
              // we were waiting for a hover so we entered and left fast
	        cancelHoverTimer();
		      _hoverState = eHoverState.Idle;
	      } else if(_hoverState == eHoverState.WaitingForExit) {
              // we are at large size and waiting for exit
              _hoverState = eHoverState.WaitingForHoverPop;
              startHoverPopTimer();
	      }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void EndInit()
        {
	      base.EndInit ();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes)
        {
	      return base.SetBoundsCore(newBounds, changes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void doNewScale(Scaling scaling, double percentBig)
        {
	      this.Scaling = scaling;
        }

        // Mouse hovering stuff
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void checkMousePosition(Vector devicePoint)
        {
	      ElementCollection hits = new ElementCollection();
	      this.HitTest(devicePoint, hits);
	      // Inside means any hit at all, or a hit on hoverBoundsElement when that is set.
	      bool inside = hits.Count > 0 && (hoverBoundsElement == null || hits.Contains(hoverBoundsElement));
	      eHoverState origState = _hoverState;
	      if(inside) {
	        switch(_hoverState) {
		case eHoverState.WaitingForHover:
		case eHoverState.WaitingForExit:
		  break;	// just wait to pass out of the nothing zone.
		case eHoverState.Idle:
		  _hoverState = eHoverState.WaitingForHover;
		  startHoverTimer();
		  break;
		case eHoverState.WaitingForHoverPop:
		  // Re-entering during the shrink delay cancels it and starts the 300 ms grow delay; when
		  // that fires, doChangeSize sees the picture already large and changes nothing.
		  _hoverState = eHoverState.WaitingForHover;
		  startHoverTimer();
		  break;
		default:
		  throw new ArgumentOutOfRangeException();
	        }
	      } else {
	        switch(_hoverState) {
		case eHoverState.WaitingForHover:
		case eHoverState.WaitingForExit:
		  // WaitingForHover with _goingToLargeSize set means the pointer came back to a grown
		  // picture and left again within 300 ms, so it still goes through the shrink delay.
		  if(_hoverState == eHoverState.WaitingForHover && ! _goingToLargeSize) {
		    // never grew, so there is nothing to shrink
		    cancelHoverTimer();
		    _hoverState = eHoverState.Idle;
		    break;
		  }
		  _hoverState = eHoverState.WaitingForHoverPop;
		  startHoverPopTimer();
		  break;
		case eHoverState.Idle:
		case eHoverState.WaitingForHoverPop:
		  break;	// no change necessary
		default:
		  throw new ArgumentOutOfRangeException();
	        }
	      }
	      if(_hoverState != origState) {
	        Trace.WriteLine(string.Format("{0} -> {1} from [{2}, {3}] for {4} (inside: {5})", origState, _hoverState, devicePoint.X, devicePoint.Y, Name, inside));
	      }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _hoverTick(object sender, EventArgs eventArgs)
        {
	      bool willExpand = _waitingForHover;
	      bool willDecay = _waitingForHoverPop;
	      // Each active branch cancels the timer, so one arming produces at most one size change.
	      switch(_hoverState) {
	        case eHoverState.WaitingForHover:
		      _hoverState = eHoverState.WaitingForExit;
		      cancelHoverTimer();
		      doChangeSize(true);
		      break;
	        case eHoverState.WaitingForHoverPop:
		      _hoverState = eHoverState.Idle;
		      cancelHoverTimer();
		      doChangeSize(false);
		      break;
	        case eHoverState.Idle:
	        case eHoverState.WaitingForExit:
		      break;
	        default:
		      throw new ArgumentOutOfRangeException();
	      }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _changeDeferrer_Tick(object sender, EventArgs e)
        {
	      // Runs once per arming; because the deferrer is now disabled, changeSize below applies
	      // the shrink at once.
	      _changeDeferrer.Enabled = false;
	      // Acts only when a shrink was requested while the guard was running.
	      if(_nextSizeIsLarge != _goingToLargeSize) {
	        if(_hoverState == eHoverState.WaitingForHover || _hoverState == eHoverState.WaitingForExit) {
		  // The pointer is back inside, so the put-off shrink no longer applies.
		  _nextSizeIsLarge = _goingToLargeSize;
	        } else {
		  changeSize(_nextSizeIsLarge);
	        }
	      }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Display_Updating(object sender, EventArgs e)
        {
	      // Skips work while hidden or, after startup, while the application is busy; the
	      // stopwatch still advances, so the scale jumps ahead when updates resume.
	      if(!Visible || (AppPreferences.Instance.StartupComplete && !ObjectFactory.GetInstance<IApplicationController>().GUIIdle))
	        return; // Do not do calculations unless we are going to render.
	      setOrigScale();
	      if(! _changingSize)
	        return;
	      if(! sw.IsRunning) {
	        sw.Reset();
	        sw.Start();
	      }
	      // alpha stays at 0 for the first 100 ms and then rises linearly to 1 over 600 ms. At 400
	      // ms elapsed it is (400-100)/600 = 0.5, so growing from 1 by a factor of 2 gives a scale
	      // of 1.5.
	      double alpha = Math.Min(1.0, Math.Max(0.0, sw.ElapsedMilliseconds - 100.0) / (600.0));
	      double x = alpha * targetScale.X + (1.0 - alpha) * sourceScale.X;
	      double y = alpha * targetScale.Y + (1.0 - alpha) * sourceScale.Y;
	      // The second argument is the fraction toward the enlarged size: alpha when growing and 1
	      // - alpha when shrinking.
	      doNewScale(new Scaling(x, y), _goingToLargeSize ? alpha : 1.0 - alpha);
	      if(_goingToLargeSize) {
	        // While growing, the picture is moved to the end of its parent's element list on every
	        // update.
	        this.Parent.Elements.MoveToTail(this);
	      }
	      if(alpha >= 1.0) {
	        // Finishing stops further interpolation; the stopwatch keeps running until the next
	        // changeSize stops it.
	        _changingSize = false;
	      }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setOrigScale()
        {
	      // Captured only once, from the first display update or the first grow request, so the
	      // animation's own scaling never becomes the base.
	      if(_haveSetOrigScale) return;
	      Trace.WriteLine("Setting origScale for label override");
	      origScale = this.Scaling;
	      _haveSetOrigScale = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void changeSize(bool largeSize)
        {
	      // A shrink requested during the guard is stored and restarts the 2 s countdown, so it
	      // waits 2 s from the latest request; a grow request falls through and proceeds.
	      if(_changeDeferrer.Enabled) {
	        _nextSizeIsLarge = largeSize;
	        if(largeSize == false) {
		  _changeDeferrer.Stop();
		  _changeDeferrer.Start();
		  return;
	        }
	      }
	      _goingToLargeSize = largeSize;
	      _changingSize = true;
	      // Both ends come from origScale rather than the current scaling, so a shrink that
	      // interrupts an unfinished grow starts from the full enlarged size.
	      if(_goingToLargeSize) {
	        sourceScale = origScale;
	        targetScale = Scaling.Multiply(origScale, _scalingFactor);
	      } else {
	        sourceScale = Scaling.Multiply(origScale, _scalingFactor);
	        targetScale = origScale;
	      }
	      // Stopping the clock makes the next Display_Updating reset and restart it.
	      sw.Stop();
	      // Each grow arms the guard for _maxDeflateRateSeconds, 2 s by default, which gives an
	      // interval of 2000 ms.
	      if(largeSize) {
	        _changeDeferrer.Enabled = false;
	        _nextSizeIsLarge = largeSize;
	        _changeDeferrer.Interval = (int) (_maxDeflateRateSeconds * 1000.0);
	        _changeDeferrer.Enabled = true;
	      }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void startHoverPopTimer()
        {
	      // Shrink delay: the pointer must stay outside for 800 ms before doChangeSize(false)
	      // runs.
	      cancelHoverTimer();
	      _hoverTimer.Interval = (800);
	      _waitingForHoverPop = true;
	      _hoverTimer.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void startHoverTimer()
        {
	      // Grow delay: the pointer must stay inside for 300 ms.
	      cancelHoverTimer();
	      _hoverTimer.Interval = (300);
	      _waitingForHover = true;
	      _hoverTimer.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cancelHoverTimer()
        {
	      _hoverTimer.Enabled = false;
	      _waitingForHover = false;
	      _waitingForHoverPop = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void doChangeSize(bool largeSize)
        {
	      Trace.WriteLine(string.Format("Time to change size to {0}", largeSize ? "large" : "small"));
	      if(largeSize) {
	        // origScale must be known before changeSize multiplies it, even if no display update
	        // has run yet.
	        setOrigScale();
	        // A grow is ignored when the picture is already grown or growing, or when
	        // ExpandWhenAround is false.
	        if(ExpandWhenAround && (! _goingToLargeSize)) {
		  changeSize(true);
	        }
	      } else {
	        // Shrinks are always passed on; changeSize decides whether to defer them.
	        changeSize(false);
	      }
        }

        // Mouse hovering / back away close box
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void closeButton_MouseLeave(object sender, InputEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void closeButton_MouseEnter(object sender, InputEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
    }
}
