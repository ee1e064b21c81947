/*
 * A drawn control that lets the user pick one of three power-rail sequencing patterns and run one
 * off-then-on power cycle. A click on a pattern group is mapped to its MenuButton and pattern. The
 * button is handed a delegate that stores the pattern in _sequencingPattern and calls
 * updateSequencingValues. That method orders the control action watchers by VoutValue, spreads on
 * and off delays across them and writes through the first watcher. A click on the cycle group
 * hands cycle1X to btnCycleOffOn. cycle1X shows the status group, soft-offs the system, waits
 * about three seconds, turns it on, and marks each step with updateSequencingState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;
using Rectangle = Prodige.Drawing.Rectangle;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class SimpleSequencingOptions : Picture
	{
		private bool _inOnClick;
		private bool _iInitiated;
		/// <summary>
		/// Starts as AllZero, the enum's first member, until a group is chosen.
		/// updateSequencingValues reads this field, not a parameter.
		/// </summary>
		private eSequencingPattern _sequencingPattern;
		private PointText pointText9;
		private MenuButton btnAlternate;
		private MenuButton btnClockwise;
		private Polyline polyline1;
		private Polyline polyline3;
		private MenuButton btnRadiateOut;
		private Group groupHiToLow;
		private MenuButton btnCycleOffOn;
		private Group g2;
		private PowerIndicator powerIndicator1;
		private PowerIndicator powerIndicator2;
		private Polyline polyline8;
		private Group groupCycleOffOn;
		private Rectangle rectangle9;
		private Rectangle rectangle1;
		private Rectangle rectSequencingStatus;
		private Rectangle rectSeqOff1;
		private Rectangle rectSequenceOn1;
		private Rectangle rectSequenceOff2;
		private Rectangle rectSequenceOn2;
		private PowerIndicator powerIndicator3;
		private PowerIndicator powerIndicator4;
		private PowerIndicator powerIndicator5;
		private PowerIndicator powerIndicator6;
		private Group groupSequencingStatus;
		private Polyline polyline11;
		private Polyline polyline2;
		private Polyline polyline10;
		private Polyline polyline9;
		private Group groupLowToHi;
		private Group groupSimultaneous;

		/// <summary>
		/// AllZero gives every rail zero on and off delays. LowThenHi orders rails by ascending
		/// VoutValue and HiThenLow by descending VoutValue.
		/// </summary>
		public enum eSequencingPattern
		{
			AllZero,
			LowThenHi,
			HiThenLow,
		};

		/// <summary>
		/// The ordinal of each state is used as an index into the indicator and rectangle arrays
		/// and in the &gt;= check, so keep the order and add array entries with any new state.
		/// </summary>
		private enum eSequencingState
		{
			SeqOff1,
			SeqOn1,
		};

		public SimpleSequencingOptions()
		{
			InitializeComponent();
		}

		protected bool IsDesignMode
		{
			// DesignMode alone can read false in constructors or nested controls, so the
			// LicenseManager check is added.
			get { return (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode); }
		}

		/// <summary>
		/// Set before any handler runs because cycle1X pumps messages with Application.DoEvents; a
		/// click that arrives during that wait re-enters here and is dropped.
		/// </summary>
		public override void OnClick(InputEventArgs args)
		{
			if (_inOnClick)
			{
				return;
			}

			_inOnClick = true;
			try
			{

			if (IsDesignMode)
			{
				return;
			}

			base.OnClick(args);

			// The tests run in order, so when several groups are affected only the first match is
			// handled.
			if (args.AffectedElements.Contains(groupHiToLow))
			{
				handleGroupSelect(groupHiToLow);
			}
			else if (args.AffectedElements.Contains(groupLowToHi))
			{
				handleGroupSelect(groupLowToHi);
			}
			else if (args.AffectedElements.Contains(groupSimultaneous))
			{
				handleGroupSelect(groupSimultaneous);
			}
			else if (args.AffectedElements.Contains(groupCycleOffOn))
			{
				// Action - Cycle sequences - only predefined command we have since 
				// the demo uses this group for both cycling and the go operation
				ApplicationShell.VoidDelegate appCycleOffOnWrapper = cycle1X;
				btnCycleOffOn.HandleSelectActionIfOnline(appCycleOffOnWrapper);
			}
			}
			finally
			{
			// Because this runs in finally, a handler that throws does not leave later clicks
			// ignored. The design-mode return also passes through here.
			_inOnClick = false;
			}
		}

		/// <summary>
		/// Throws for any group not listed; keep in step with OnClick and
		/// getSequencingPatternForGroup.
		/// </summary>
		private MenuButton getMenuButtonForGroup(Group g)
		{
			if (g == groupHiToLow)
			{
				return btnAlternate;
			}
			else if (g == groupLowToHi)
			{
				return btnClockwise;
			}
			else if (g == groupSimultaneous)
			{
				return btnRadiateOut;
			}
			else
			{
				throw new NotImplementedException();
			}
		}

		private void handleGroupSelect(Group group)
		{
			// We could use the MenuButton() Control to get us state animation
			// for free, but they won't have animation when the demo controller
			// is offline.  Thus, we need to write our own event handler.
			if (!IsDesignMode)
			{
				// This throws NotImplementedException for any group other than the three pattern
				// groups. OnClick passes only those three.
				MenuButton b = getMenuButtonForGroup(group);
				b.HandleSelectActionIfOnline(
					delegate()
					{
						// The anonymous delegate captures group, and the pattern is looked up only
						// when the button runs the delegate.
						eSequencingPattern sequencingPattern = getSequencingPatternForGroup(group);
						setSequencingPattern(sequencingPattern);
					}
					);
			}
		}

		/// <summary>
		/// groupSimultaneous maps to AllZero. InitializeComponent creates groupSimultaneous with
		/// Visible false.
		/// </summary>
		private eSequencingPattern getSequencingPatternForGroup(Group group)
		{
			if (group == groupHiToLow)
			{
				return eSequencingPattern.HiThenLow;
			}
			else if (group == groupLowToHi)
			{
				return eSequencingPattern.LowThenHi;
			}
			else if (group == groupSimultaneous)
			{
				return eSequencingPattern.AllZero;
			}
			else
			{
				throw new NotImplementedException();
			}
		}

		private void setSequencingPattern(eSequencingPattern sequencingPattern)
		{
			// The field is stored first because updateSequencingValues reads it rather than taking
			// the pattern as an argument.
			_sequencingPattern = sequencingPattern;
			updateSequencingValues();
		}

		private void updateSequencingValues()
		{
			if (IsDesignMode)
			{
				return;
			}

			// The watchers are fetched from the application controller on each call. The sort and
			// reverse below act on this list.
			List<IControlActionWatcher> ControlActionWatcherList = ObjectFactory.GetInstance<IApplicationController>().GetControlActionWatchers();
			// The early return also keeps the division below and the [0] access from running on an
			// empty list.
			if (ControlActionWatcherList.Count == 0)
				return;

			
			// Ascending by VoutValue sets LowThenHi order; List.Sort is unstable, so rails with
			// equal Vout may swap places between runs.
			ControlActionWatcherList.Sort(delegate(IControlActionWatcher w1, IControlActionWatcher w2) { return Comparer<float>.Default.Compare(w1.VoutValue, w2.VoutValue); });

			// Reversing the ascending list puts the highest Vout first, so that rail turns on at 0
			// and turns off last, at 655.
			if (_sequencingPattern == eSequencingPattern.HiThenLow)
			{
				ControlActionWatcherList.Reverse();
			}

			float forty_percent_of_total_time = 655f;
			// Rails split a 655 ms window evenly: rail i turns on at i * delay and off at 655 - i
			// * delay, so the first rail on is the last off. With 4 rails, delay is 163.75;
			// on-delays are 0, 163.75, 327.5, 491.25 and off-delays are 655, 491.25, 327.5,
			// 163.75.
			float delay = forty_percent_of_total_time / ControlActionWatcherList.Count;

			// Both values must be zeroed, or the off-delays would still be 655 minus zero.
			if (_sequencingPattern == eSequencingPattern.AllZero)
			{
				forty_percent_of_total_time = 0;
				delay = 0;
			}

			for (int i = 0; i < ControlActionWatcherList.Count; i++)
			{
				// With one rail, delay is 655 but i is 0, so that rail turns on at 0 and off at
				// 655.
				float the_delay = i * delay;

				ControlActionWatcherList[i].SetTOnDelay(the_delay);
				ControlActionWatcherList[i].SetTOffDelay(forty_percent_of_total_time - the_delay);
			}

			// getNiceName throws for an unlisted pattern, and that would happen after every delay
			// above has been set.
			string delayTimes = getNiceName(_sequencingPattern);
			ObjectFactory.GetInstance<IApplicationController>().SetDemoStatusOverlayText("Updating Timing to " + delayTimes);

			// Only the first watcher is called here, after every watcher has had its delays set.
			ControlActionWatcherList[0].ShowSequencingWaveforms();
			ControlActionWatcherList[0].WriteToHardware();

			ObjectFactory.GetInstance<IApplicationController>().SetDemoStatusOverlayText("Timing Updated to " + delayTimes);
		}

		private string getNiceName(eSequencingPattern sequencingPattern)
		{
			switch (sequencingPattern)
			{
				case eSequencingPattern.AllZero:
					return "ALL ZERO DELAYS!";

				case eSequencingPattern.HiThenLow:
					return "HI THEN LOW!";

				case eSequencingPattern.LowThenHi:
					return "LOW THEN HI!";

				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Outlines the rectangle for state in orange and the others in white. It shows the
		/// indicator for each state up to and including state and rewrites the status text. SeqOn1
		/// also plays a click sound.
		/// </summary>
		private void updateSequencingState(eSequencingState state)
		{
			if (IsDesignMode)
			{
				return;
			}

			string nextState = "State Status";
			PowerIndicator[] nextStateOnIndicator = { powerIndicator3, powerIndicator4 };
			Rectangle[] nextStateRect = { rectSeqOff1, rectSequenceOn1 };

			Rectangle selectedRect = rectSeqOff1; // It "feels" like rectSeqOff1 is the right, fall back.
			switch (state)
			{
				case eSequencingState.SeqOff1:
					selectedRect = rectSeqOff1;
					break;

				case eSequencingState.SeqOn1:
					selectedRect = rectSequenceOn1;
					ObjectFactory.GetInstance<IApplicationController>().PlaySound(eSoundEvent.Click);
					// This label is fixed text and is not taken from the stopwatch.
					nextState = "State: 3200ms";
					break;

				default:
					throw new NotImplementedException();
			}

			for (int i = 0; i < nextStateRect.Length; i++)
			{
				nextStateRect[i].Stroke.Color = (nextStateRect[i] == selectedRect) ? Color.FromArgb(255, 128, 0) : Color.White;
				// Policy: Turn on the little indicator for the text "State: ####ms" as the pattern advances to the next state
				bool isOn = (state >= (eSequencingState)i);
				nextStateOnIndicator[i].Visible = isOn;
			}
			// Policy: Update the text "State: ####ms" as the pattern advances to the next state
			rectSequencingStatus.Text = "Sequence Status " + nextState;
		}

		/// <summary>
		/// One cycle: show the SeqOff1 state, send SoftOff, wait about 3000 ms, show the SeqOn1
		/// state, then send On. Each system operation goes only through the first watcher, and the
		/// trace lines record the elapsed times.
		/// </summary>
		private void cycle1X()
		{
			// Disposed on every exit, including the design-mode return.
			using (ObjectFactory.GetInstance<IApplicationController>().SlowAnimationForBlock)
			{
				if (IsDesignMode)
				{
					return;
				}

				groupSequencingStatus.Visible = true;

				List<IControlActionWatcher> ControlActionWatcherList = ObjectFactory.GetInstance<IApplicationController>().GetControlActionWatchers();

				if (ControlActionWatcherList.Count > 0)
				{
					// The bound of 1 makes this a single pass. Raising it repeats the whole off,
					// wait and on sequence.
					for (int i = 0; i < 1; i++)
					{
						// A new stopwatch is created on each pass, so timings never carry over
						// from one pass to the next.
						Stopwatch stopwatch = new Stopwatch();


						updateSequencingState(eSequencingState.SeqOff1);
						Trace.WriteLine("Start Time");
						stopwatch.Start();
						// The stopwatch starts just before this call, so the next trace line gives
						// how long SoftOff took to return.
						ControlActionWatcherList[0].SetSystemOperation(eOperation.SoftOff);
						Trace.WriteLine(string.Format("SoftOff Operation Time: {0}", stopwatch.ElapsedMilliseconds));

						stopwatch.Reset();
						stopwatch.Start();
						Trace.WriteLine("Wait 3000");
						// Sleeping in 100 ms steps and pumping messages keeps the view responsive;
						// the wait can run up to about 100 ms past 3000.
						while (stopwatch.ElapsedMilliseconds < 3000)
						{
							Thread.Sleep(100);

							Application.DoEvents();
						}
						Trace.WriteLine(string.Format("Total Delay Time: {0}", stopwatch.ElapsedMilliseconds));

						updateSequencingState(eSequencingState.SeqOn1);
						Trace.WriteLine("Start On/Off Sequence");
						ControlActionWatcherList[0].SetSystemOperation(eOperation.On);
						// The stopwatch is not reset after the wait, so this figure includes the
						// 3000 ms delay.
						Trace.WriteLine(string.Format("ON Op Time: {0}", stopwatch.ElapsedMilliseconds));
					}
				}

				// The status group is visible only for the length of one cycle.
				groupSequencingStatus.Visible = false;
			}
		}

		private void cycleOffOn_Click(Object sender, InputEventArgs e)
		{
		}

		/// <summary>
		/// Builds the element tree. Properties are set between BeginInit and EndInit so that each
		/// ISupportInitialize element can defer its setup until all values are assigned.
		/// groupSequencingStatus starts with Visible false and is shown only while cycle1X runs.
		/// The rectangles passed to updateSequencingState get white 4-wide strokes here and are
		/// recoloured per state later.
		/// </summary>
		private void InitializeComponent()
		{
			TextAppearance textAppearance1 = new TextAppearance();
			Stroke stroke1 = new Stroke();
			Stroke stroke2 = new Stroke(Color.Blue);
			Stroke stroke3 = new Stroke(Color.Blue);
			Stroke stroke4 = new Stroke();
			Stroke stroke5 = new Stroke(Color.Blue);
			Stroke stroke6 = new Stroke();
			PathGradientFill pathGradientFill1 = new PathGradientFill(GradientType.Ellipse);
			Stroke stroke7 = new Stroke(Color.MidnightBlue);
			PathGradientFill pathGradientFill2 = new PathGradientFill(GradientType.Ellipse);
			Stroke stroke8 = new Stroke(Color.MidnightBlue);
			PathGradientFill pathGradientFill3 = new PathGradientFill(GradientType.Ellipse);
			TextAppearance textAppearance2 = new TextAppearance(Color.White);
			LinearGradientFill linearGradientFill1 = new LinearGradientFill();
			Stroke stroke9 = new Stroke(Color.FromArgb(176, 255, 255, 255));
			LinearGradientFill linearGradientFill2 = new LinearGradientFill();
			Stroke stroke10 = new Stroke(Color.FromArgb(176, 255, 255, 255));
			LinearGradientFill linearGradientFill3 = new LinearGradientFill();
			Stroke stroke11 = new Stroke(Color.FromArgb(176, 255, 255, 255));
			LinearGradientFill linearGradientFill4 = new LinearGradientFill();
			Stroke stroke12 = new Stroke(Color.FromArgb(176, 255, 255, 255));
			Stroke stroke13 = new Stroke();
			this.pointText9 = new PointText();
			this.polyline1 = new Polyline();
			this.polyline3 = new Polyline();
			this.groupHiToLow = new Group();
			this.btnAlternate = new MenuButton();
			this.btnClockwise = new MenuButton();
			this.polyline11 = new Polyline();
			this.btnRadiateOut = new MenuButton();
			this.polyline2 = new Polyline();
			this.polyline10 = new Polyline();
			this.g2 = new Group();
			this.btnCycleOffOn = new MenuButton();
			this.polyline8 = new Polyline();
			this.groupCycleOffOn = new Group();
			this.powerIndicator1 = new PowerIndicator();
			this.powerIndicator2 = new PowerIndicator();
			this.rectangle9 = new Rectangle();
			this.rectangle1 = new Rectangle();
			this.rectSequencingStatus = new Rectangle();
			this.rectSeqOff1 = new Rectangle();
			this.rectSequenceOn1 = new Rectangle();
			this.rectSequenceOff2 = new Rectangle();
			this.rectSequenceOn2 = new Rectangle();
			this.groupSequencingStatus = new Group();
			this.powerIndicator3 = new PowerIndicator();
			this.powerIndicator4 = new PowerIndicator();
			this.powerIndicator5 = new PowerIndicator();
			this.powerIndicator6 = new PowerIndicator();
			this.polyline9 = new Polyline();
			this.groupLowToHi = new Group();
			this.groupSimultaneous = new Group();
			((ISupportInitialize)(this.btnAlternate)).BeginInit();
			((ISupportInitialize)(this.btnClockwise)).BeginInit();
			((ISupportInitialize)(this.btnRadiateOut)).BeginInit();
			((ISupportInitialize)(this.btnCycleOffOn)).BeginInit();
			((ISupportInitialize)(this.powerIndicator1)).BeginInit();
			((ISupportInitialize)(this.powerIndicator2)).BeginInit();
			((ISupportInitialize)(this.powerIndicator3)).BeginInit();
			((ISupportInitialize)(this.powerIndicator4)).BeginInit();
			((ISupportInitialize)(this.powerIndicator5)).BeginInit();
			((ISupportInitialize)(this.powerIndicator6)).BeginInit();
			((ISupportInitialize)(this)).BeginInit();
			// 
			// pointText9
			// 
			this.pointText9.Location = new Vector(225f, 165f);
			this.pointText9.Text = "";
			textAppearance1.FontStyle = FontStyle.Bold;
			textAppearance1.HorizontalAlignment = StringAlignment.Center;
			this.pointText9.TextAppearance = textAppearance1;
			// 
			// polyline1
			// 
			this.polyline1.DrawAction = ShapeDrawAction.Edge;
			this.polyline1.Points.AddRange(new Vector[] {
				new Vector(116f, 227.5f),
				new Vector(134f, 227f),
				new Vector(146.5f, 205f),
				new Vector(179.5f, 205f),
				new Vector(192.5f, 228f),
				new Vector(213f, 228f)});
			stroke1.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
			stroke1.Width = 5f;
			this.polyline1.Stroke = stroke1;
			// 
			// polyline3
			// 
			this.polyline3.DrawAction = ShapeDrawAction.Edge;
			this.polyline3.Points.AddRange(new Vector[] {
				new Vector(120.5f, 227.5f),
				new Vector(145f, 227.5f),
				new Vector(153f, 213.5f),
				new Vector(174f, 213.5f),
				new Vector(181f, 228f),
				new Vector(205.5f, 228f)});
			stroke2.Width = 5f;
			this.polyline3.Stroke = stroke2;
			// 
			// groupHiToLow
			// 
			this.groupHiToLow.Elements.AddRange(new Element[] {
				this.btnAlternate,
				this.polyline1,
				this.polyline3});
			// 
			// btnAlternate
			// 
			this.btnAlternate.AnimateSelection = false;
			this.btnAlternate.DeSelectedColor = Color.White;
			this.btnAlternate.LabelText = "";
			this.btnAlternate.Location = new Vector(86f, 192f);
			this.btnAlternate.Selected = false;
			this.btnAlternate.SelectedColor = Color.FromArgb(255, 128, 0);
			this.btnAlternate.TextSize = 11f;
			// 
			// btnClockwise
			// 
			this.btnClockwise.AnimateSelection = false;
			this.btnClockwise.DeSelectedColor = Color.White;
			this.btnClockwise.LabelText = "";
			this.btnClockwise.Location = new Vector(86f, 262f);
			this.btnClockwise.Selected = false;
			this.btnClockwise.SelectedColor = Color.FromArgb(255, 128, 0);
			this.btnClockwise.TextSize = 11f;
			// 
			// polyline11
			// 
			this.polyline11.DrawAction = ShapeDrawAction.Edge;
			this.polyline11.Points.AddRange(new Vector[] {
				new Vector(121.5f, 301.5f),
				new Vector(135f, 301f),
				new Vector(142.5f, 289.5f),
				new Vector(187f, 289.5f),
				new Vector(194f, 302.5f),
				new Vector(206.5f, 302f)});
			stroke3.Width = 5f;
			this.polyline11.Stroke = stroke3;
			// 
			// btnRadiateOut
			// 
			this.btnRadiateOut.AnimateSelection = false;
			this.btnRadiateOut.DeSelectedColor = Color.White;
			this.btnRadiateOut.LabelText = "";
			this.btnRadiateOut.Location = new Vector(86f, 10f);
			this.btnRadiateOut.Selected = false;
			this.btnRadiateOut.SelectedColor = Color.FromArgb(255, 128, 0);
			this.btnRadiateOut.TextSize = 11f;
			// 
			// polyline2
			// 
			this.polyline2.DrawAction = ShapeDrawAction.Edge;
			this.polyline2.Points.AddRange(new Vector[] {
				new Vector(121f, 49.75f),
				new Vector(139f, 49.25f),
				new Vector(151.5f, 27.25f),
				new Vector(184.5f, 27.25f),
				new Vector(197.5f, 50.25f),
				new Vector(218f, 50.25f)});
			stroke4.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
			stroke4.Width = 5f;
			this.polyline2.Stroke = stroke4;
			// 
			// polyline10
			// 
			this.polyline10.DrawAction = ShapeDrawAction.Edge;
			this.polyline10.Points.AddRange(new Vector[] {
				new Vector(126f, 49.25f),
				new Vector(139.25f, 49.25f),
				new Vector(147.25f, 34.25f),
				new Vector(188.25f, 33.75f),
				new Vector(197.25f, 50.25f),
				new Vector(208.75f, 50.25f)});
			stroke5.Width = 5f;
			this.polyline10.Stroke = stroke5;
			// 
			// g2
			// 
			this.g2.Elements.AddRange(new Element[] {
				this.btnCycleOffOn});
			// 
			// btnCycleOffOn
			// 
			this.btnCycleOffOn.AnimateSelection = true;
			this.btnCycleOffOn.DeSelectedColor = Color.White;
			this.btnCycleOffOn.LabelText = "";
			this.btnCycleOffOn.Location = new Vector(86f, 47.875f);
			this.btnCycleOffOn.Selected = false;
			this.btnCycleOffOn.SelectedColor = Color.FromArgb(255, 128, 0);
			this.btnCycleOffOn.TextSize = 11f;
			// 
			// polyline8
			// 
			this.polyline8.DrawAction = ShapeDrawAction.Edge;
			this.polyline8.Points.AddRange(new Vector[] {
				new Vector(162.6667f, 76.54169f),
				new Vector(178.6667f, 76.54169f)});
			stroke6.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			stroke6.Width = 4f;
			this.polyline8.Stroke = stroke6;
			// 
			// groupCycleOffOn
			// 
			this.groupCycleOffOn.Elements.AddRange(new Element[] {
				this.g2,
				this.powerIndicator1,
				this.powerIndicator2,
				this.polyline8});
			// 
			// powerIndicator1
			// 
			this.powerIndicator1.IsInteractive = false;
			this.powerIndicator1.IsOn = true;
			this.powerIndicator1.Location = new Vector(192f, 61.9241f);
			this.powerIndicator1.OffColor = Color.DarkGray;
			this.powerIndicator1.OnColor = Color.Black;
			this.powerIndicator1.Size = new FSize(29.33333f, 29.33333f);
			// 
			// powerIndicator2
			// 
			this.powerIndicator2.IsInteractive = false;
			this.powerIndicator2.IsOn = false;
			this.powerIndicator2.Location = new Vector(121.3333f, 64.59079f);
			this.powerIndicator2.OffColor = Color.DimGray;
			this.powerIndicator2.OnColor = Color.White;
			this.powerIndicator2.Size = new FSize(29.33333f, 29.33333f);
			// 
			// rectangle9
			// 
			this.rectangle9.CornerRadii = new Radii(10f);
			pathGradientFill1.EndColor = Color.FromArgb(180, 192, 192, 192);
			pathGradientFill1.EndOpacity = 0.7058824f;
			pathGradientFill1.FocusScaling = new Scaling(0.92f, 0.92f);
			pathGradientFill1.StartColor = Color.Black;
			this.rectangle9.Fill = pathGradientFill1;
			this.rectangle9.Location = new Vector(72f, 142f);
			this.rectangle9.Size = new FSize(302.25f, 195f);
			stroke7.Width = 4f;
			this.rectangle9.Stroke = stroke7;
			// 
			// rectangle1
			// 
			this.rectangle1.CornerRadii = new Radii(10f);
			pathGradientFill2.EndColor = Color.FromArgb(180, 192, 192, 192);
			pathGradientFill2.EndOpacity = 0.7058824f;
			pathGradientFill2.FocusScaling = new Scaling(0.92f, 0.92f);
			pathGradientFill2.StartColor = Color.Black;
			this.rectangle1.Fill = pathGradientFill2;
			this.rectangle1.Location = new Vector(72f, 32f);
			this.rectangle1.Size = new FSize(302.25f, 90f);
			stroke8.Width = 4f;
			this.rectangle1.Stroke = stroke8;
			// 
			// rectSequencingStatus
			// 
			this.rectSequencingStatus.CornerRadii = new Radii(10f);
			pathGradientFill3.BlendFocus = 0.26f;
			pathGradientFill3.EndColor = Color.FromArgb(228, 128, 128, 255);
			pathGradientFill3.EndOpacity = 0.8941177f;
			pathGradientFill3.FocusScaling = new Scaling(0.82f, 0.82f);
			pathGradientFill3.StartColor = Color.FromArgb(218, 0, 0, 0);
			pathGradientFill3.StartOpacity = 0.854902f;
			this.rectSequencingStatus.Fill = pathGradientFill3;
			this.rectSequencingStatus.Location = new Vector(79f, 132f);
			this.rectSequencingStatus.Size = new FSize(280f, 148f);
			this.rectSequencingStatus.Text = "";
			textAppearance2.BottomPadding = 20f;
			textAppearance2.FaceName = "";
			textAppearance2.Size = 18f;
			textAppearance2.VerticalAlignment = StringAlignment.Far;
			this.rectSequencingStatus.TextAppearance = textAppearance2;
			// 
			// rectSeqOff1
			// 
			this.rectSeqOff1.CornerRadii = new Radii(4f);
			linearGradientFill1.EndColor = Color.FromArgb(130, 211, 211, 211);
			linearGradientFill1.EndOpacity = 0.509804f;
			linearGradientFill1.StartColor = Color.FromArgb(196, 64, 64, 64);
			linearGradientFill1.StartOpacity = 0.7686275f;
			this.rectSeqOff1.Fill = linearGradientFill1;
			this.rectSeqOff1.Location = new Vector(174.3333f, 154f);
			this.rectSeqOff1.Size = new FSize(34f, 34f);
			stroke9.Width = 4f;
			this.rectSeqOff1.Stroke = stroke9;
			// 
			// rectSequenceOn1
			// 
			this.rectSequenceOn1.CornerRadii = new Radii(4f);
			linearGradientFill2.EndColor = Color.FromArgb(130, 0, 255, 0);
			linearGradientFill2.EndOpacity = 0.509804f;
			linearGradientFill2.StartColor = Color.FromArgb(196, 64, 64, 64);
			linearGradientFill2.StartOpacity = 0.7686275f;
			this.rectSequenceOn1.Fill = linearGradientFill2;
			this.rectSequenceOn1.Location = new Vector(228.6667f, 154f);
			this.rectSequenceOn1.Size = new FSize(34f, 34f);
			stroke10.Width = 4f;
			this.rectSequenceOn1.Stroke = stroke10;
			// 
			// rectSequenceOff2
			// 
			this.rectSequenceOff2.CornerRadii = new Radii(4f);
			linearGradientFill3.EndColor = Color.FromArgb(130, 211, 211, 211);
			linearGradientFill3.EndOpacity = 0.509804f;
			linearGradientFill3.StartColor = Color.FromArgb(196, 64, 64, 64);
			linearGradientFill3.StartOpacity = 0.7686275f;
			this.rectSequenceOff2.Fill = linearGradientFill3;
			this.rectSequenceOff2.Location = new Vector(228.6667f, 154f);
			this.rectSequenceOff2.Size = new FSize(34f, 34f);
			stroke11.Width = 4f;
			this.rectSequenceOff2.Stroke = stroke11;
			// 
			// rectSequenceOn2
			// 
			this.rectSequenceOn2.CornerRadii = new Radii(4f);
			linearGradientFill4.EndColor = Color.FromArgb(130, 0, 255, 0);
			linearGradientFill4.EndOpacity = 0.509804f;
			linearGradientFill4.StartColor = Color.FromArgb(196, 64, 64, 64);
			linearGradientFill4.StartOpacity = 0.7686275f;
			this.rectSequenceOn2.Fill = linearGradientFill4;
			this.rectSequenceOn2.Location = new Vector(283f, 154f);
			this.rectSequenceOn2.Size = new FSize(34f, 34f);
			stroke12.Width = 4f;
			this.rectSequenceOn2.Stroke = stroke12;
			// 
			// groupSequencingStatus
			// 
			this.groupSequencingStatus.Elements.AddRange(new Element[] {
				this.rectSequencingStatus,
				this.rectSeqOff1,
				this.rectSequenceOn1,
				this.powerIndicator3,
				this.powerIndicator4});
			this.groupSequencingStatus.Visible = false;
			// 
			// powerIndicator3
			// 
			this.powerIndicator3.IsInteractive = false;
			this.powerIndicator3.IsOn = false;
			this.powerIndicator3.Location = new Vector(182.7046f, 161.1923f);
			this.powerIndicator3.OffColor = Color.DarkGray;
			this.powerIndicator3.OnColor = Color.Black;
			this.powerIndicator3.Size = new FSize(17.2574f, 19.98225f);
			this.powerIndicator3.Visible = false;
			// 
			// powerIndicator4
			// 
			this.powerIndicator4.IsInteractive = false;
			this.powerIndicator4.IsOn = true;
			this.powerIndicator4.Location = new Vector(237.038f, 163.0089f);
			this.powerIndicator4.OffColor = Color.DarkGray;
			this.powerIndicator4.OnColor = Color.Black;
			this.powerIndicator4.Size = new FSize(17.2574f, 17.2574f);
			this.powerIndicator4.Visible = false;
			// 
			// powerIndicator5
			// 
			this.powerIndicator5.IsInteractive = false;
			this.powerIndicator5.IsOn = false;
			this.powerIndicator5.Location = new Vector(237.038f, 163.0089f);
			this.powerIndicator5.OffColor = Color.DarkGray;
			this.powerIndicator5.OnColor = Color.Black;
			this.powerIndicator5.Size = new FSize(17.2574f, 19.98225f);
			this.powerIndicator5.Visible = false;
			// 
			// powerIndicator6
			// 
			this.powerIndicator6.IsInteractive = false;
			this.powerIndicator6.IsOn = true;
			this.powerIndicator6.Location = new Vector(291.3713f, 161.1923f);
			this.powerIndicator6.OffColor = Color.DarkGray;
			this.powerIndicator6.OnColor = Color.Black;
			this.powerIndicator6.Size = new FSize(17.2574f, 17.2574f);
			this.powerIndicator6.Visible = false;
			// 
			// polyline9
			// 
			this.polyline9.DrawAction = ShapeDrawAction.Edge;
			this.polyline9.Points.AddRange(new Vector[] {
				new Vector(117.5f, 301.5f),
				new Vector(150f, 301.5f),
				new Vector(156f, 280f),
				new Vector(172f, 280f),
				new Vector(180f, 302.5f),
				new Vector(214.5f, 302f)});
			stroke13.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
			stroke13.Width = 5f;
			this.polyline9.Stroke = stroke13;
			// 
			// groupLowToHi
			// 
			this.groupLowToHi.Elements.AddRange(new Element[] {
				this.btnClockwise,
				this.polyline11,
				this.polyline9});
			// 
			// groupSimultaneous
			// 
			this.groupSimultaneous.Elements.AddRange(new Element[] {
				this.btnRadiateOut,
				this.polyline2,
				this.polyline10});
			this.groupSimultaneous.Visible = false;
			// 
			// SimpleSequencingOptions
			// 
			this.Elements.AddRange(new Element[] {
				this.rectangle1,
				this.rectangle9,
				this.pointText9,
				this.groupHiToLow,
				this.groupCycleOffOn,
				this.groupLowToHi,
				this.groupSimultaneous,
				this.groupSequencingStatus});
			((ISupportInitialize)(this.btnAlternate)).EndInit();
			((ISupportInitialize)(this.btnClockwise)).EndInit();
			((ISupportInitialize)(this.btnRadiateOut)).EndInit();
			((ISupportInitialize)(this.btnCycleOffOn)).EndInit();
			((ISupportInitialize)(this.powerIndicator1)).EndInit();
			((ISupportInitialize)(this.powerIndicator2)).EndInit();
			((ISupportInitialize)(this.powerIndicator3)).EndInit();
			((ISupportInitialize)(this.powerIndicator4)).EndInit();
			((ISupportInitialize)(this.powerIndicator5)).EndInit();
			((ISupportInitialize)(this.powerIndicator6)).EndInit();
			((ISupportInitialize)(this)).EndInit();
		}
	}
}
