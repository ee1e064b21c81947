/*
 * Holds nested helpers for a board bring-up panel that controls PMBus power rails. The page actor
 * takes the hierarchy's comms lock and sends a PMBus PAGE write followed by an OPERATION write,
 * which turns a rail on, off, or into margin. After its writes it closes the popup form.
 * CheckStatus turns a checklist result into a list view row, while RippleInfo and RampDebugInfo
 * hold state for output-limit and turn-on timing tests; RampDebugInfo snapshots the page's
 * existing settings when it is built. A flicker-reduced list view selects every row on Ctrl+A by
 * sending a native ListView message.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using BrightIdeasSoftware;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using Prodige.Drawing;
using Linear;
using System.Runtime.InteropServices;
using NPOI.SS.Formula.Functions;
using System.Data.SqlServerCe;
using System.Net.Http;
using System.Runtime.CompilerServices;

using Linear.Common.PmbusNumLib;

using System.Diagnostics.Eventing.Reader;
using System.Runtime.InteropServices.ComTypes;


using System.Linq.Expressions;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public partial class BoardBringUpTool : AdjustableToolPanel, IListener<HierarchyChanged>, ISystemObserver
	{
		#region Margin test stuff

		private partial class PageActor : IPageActor
		{
			/// <summary>
			/// Turns the rail off with OPERATION 0x40, waits DelayBetweenOffAndOn milliseconds,
			/// then turns it back on with 0x80. The comms lock is taken separately for each write
			/// block, so it is not held during the wait.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CycleOffOn()
			{
				using (_pageInfo.Page1.Hierarchy.DisposableLockWithComms)
				{
					// Connect and Disconnect bracket each command group inside the lock, so every
					// action leaves the transport closed.
					_pageInfo.Page1.Transport.Connect();

					// Select the page.
					_pageInfo.Page1.Transport.SmBusTransport.WriteByte(_pageInfo.Page1.Address, CltPmbusCommand.PAGE, _pageInfo.Page1.Address.Page);

					// Under PMBus, 0x40 in OPERATION is the soft (sequenced) off, the same value
					// SequenceOff sends.
					_pageInfo.Page1.Transport.SmBusTransport.WriteByte(_pageInfo.Page1.Address, CltPmbusCommand.OPERATION, 0x40);
					_pageInfo.Page1.Transport.Disconnect();
				}


				// The delay is measured against ElapsedMilliseconds, so
				// AppPreferences.DelayBetweenOffAndOn is in milliseconds.
				Stopwatch st = new Stopwatch();
				st.Start();
				while (st.ElapsedMilliseconds < AppPreferences.Instance.DelayBetweenOffAndOn)
				{
					// Pumps the UI message queue so the window keeps repainting during the off
					// period. This also means other UI events can run before the rail is turned
					// back on.
					Application.DoEvents();
					// Sleeps for the whole remaining time, so the loop usually runs once. For
					// example, with a 500 ms delay and 3 ms already elapsed, wait is 497. The
					// check against zero covers the case where the time has already run out
					// between the test and this line.
					var wait = (int)(AppPreferences.Instance.DelayBetweenOffAndOn - st.ElapsedMilliseconds);
					if (wait > 0)
						Thread.Sleep(wait);
				}

				// The lock is taken again for the turn-on, because it was released after the off
				// command.
				using (_pageInfo.Page1.Hierarchy.DisposableLockWithComms)
				{
					_pageInfo.Page1.Transport.Connect();

					// Select the page.
					_pageInfo.Page1.Transport.SmBusTransport.WriteByte(_pageInfo.Page1.Address, CltPmbusCommand.PAGE, _pageInfo.Page1.Address.Page);

					// 0x80 is the PMBus OPERATION value for "on" at nominal output, the same value
					// On sends.
					_pageInfo.Page1.Transport.SmBusTransport.WriteByte(_pageInfo.Page1.Address, CltPmbusCommand.OPERATION, 0x80);
					_pageInfo.Page1.Transport.Disconnect();
				}

				// Closes the popup only after both writes and the wait have finished.
				popupDone();



			}

			/// <summary>
			/// Puts the rail into margin low by writing 0x98 to OPERATION. Under the PMBus
			/// encoding, that value means on, margin low, and act on faults.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void MarginLow()
			{
				using (_pageInfo.Page1.Hierarchy.DisposableLockWithComms)
				{
					_pageInfo.Page1.Transport.Connect();

					// Select the page.
					_pageInfo.Page1.Transport.SmBusTransport.WriteByte(_pageInfo.Page1.Address, CltPmbusCommand.PAGE, _pageInfo.Page1.Address.Page);

					// PAGE must be written before OPERATION because paged PMBus commands act on
					// the page selected last; without it the margin would go to whichever page was
					// selected before.
					_pageInfo.Page1.Transport.SmBusTransport.WriteByte(_pageInfo.Page1.Address, CltPmbusCommand.OPERATION, 0x98);
					_pageInfo.Page1.Transport.Disconnect();
				}

				popupDone();



			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void On()
			{
				// Uses the same lock, connect, PAGE, OPERATION and disconnect sequence as the
				// other actions, with 0x80 for plain on.
				using (_pageInfo.Page1.Hierarchy.DisposableLockWithComms)
				{
					_pageInfo.Page1.Transport.Connect();

					// Select the page.
					_pageInfo.Page1.Transport.SmBusTransport.WriteByte(_pageInfo.Page1.Address, CltPmbusCommand.PAGE, _pageInfo.Page1.Address.Page);

					_pageInfo.Page1.Transport.SmBusTransport.WriteByte(_pageInfo.Page1.Address, CltPmbusCommand.OPERATION, 0x80);
					_pageInfo.Page1.Transport.Disconnect();
				}
				popupDone();



			}


			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ImmediateOff()
			{
				// 0x00 in OPERATION is the PMBus immediate off, unlike the sequenced 0x40 used by
				// SequenceOff.
				using (_pageInfo.Page1.Hierarchy.DisposableLockWithComms)
				{
					_pageInfo.Page1.Transport.Connect();

					// Select the page.
					_pageInfo.Page1.Transport.SmBusTransport.WriteByte(_pageInfo.Page1.Address, CltPmbusCommand.PAGE, _pageInfo.Page1.Address.Page);

					_pageInfo.Page1.Transport.SmBusTransport.WriteByte(_pageInfo.Page1.Address, CltPmbusCommand.OPERATION, 0x00);
					_pageInfo.Page1.Transport.Disconnect();



				}

				popupDone();

			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SequenceOff()
			{
				// Sends the sequenced off, 0x40, which is the first half of CycleOffOn without the
				// wait and turn-on.
				using (_pageInfo.Page1.Hierarchy.DisposableLockWithComms)
				{
					_pageInfo.Page1.Transport.Connect();


					// Select the page.
					_pageInfo.Page1.Transport.SmBusTransport.WriteByte(_pageInfo.Page1.Address, CltPmbusCommand.PAGE, _pageInfo.Page1.Address.Page);

					_pageInfo.Page1.Transport.SmBusTransport.WriteByte(_pageInfo.Page1.Address, CltPmbusCommand.OPERATION, 0x40);


					_pageInfo.Page1.Transport.Disconnect();
				}
				popupDone();



			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void MarginHigh()
			{
				// Puts the rail into margin high by writing 0xA8 to OPERATION. Under the PMBus
				// encoding, that value means on, margin high, and act on faults.
				using (_pageInfo.Page1.Hierarchy.DisposableLockWithComms)
				{
					_pageInfo.Page1.Transport.Connect();

					// Select the page.
					_pageInfo.Page1.Transport.SmBusTransport.WriteByte(_pageInfo.Page1.Address, CltPmbusCommand.PAGE, _pageInfo.Page1.Address.Page);

					_pageInfo.Page1.Transport.SmBusTransport.WriteByte(_pageInfo.Page1.Address, CltPmbusCommand.OPERATION, 0xA8);
					_pageInfo.Page1.Transport.Disconnect();
				}
				popupDone();

			}


			/// <summary>
			/// Every action in this class ends here, so the popup closes once the command has been
			/// sent.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void popupDone()
			{
				_popupForm.Close();

			}
		}

		#endregion

		#region Status Checklist

		/// <summary>
		/// Result of a single check, shown as a list view item with a pass or warn image.
		/// </summary>
		public class CheckStatus
		{
			#region Fields (4) 

			/// <summary>
			/// Chooses the row image in GetLVItem: true gives image 0 (pass) and false gives image
			/// 1 (warn).
			/// </summary>
			private bool _ok;

			private string _item;
			private string _message;
			private string _detail;

			#endregion Fields 

			#region Constructors (2) 

			/// <summary>
			/// Any good? Pass or warn
			/// </summary>
			/// <param name="ok"></param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public CheckStatus(bool ok, string item, string message, string detail)
			{
				_ok = ok;
				_item = item;
				_message = message;
				_detail = detail;
			}

			/// <summary>
			/// Any good? Pass or warn
			/// </summary>
			/// <param name="ok"></param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private CheckStatus(bool ok, string item, string message)
				: this(ok, item, message, null)
			{
			}

			#endregion Constructors 

			#region Properties (4)  

			/// <summary>
			/// Any good? Pass or warn
			/// </summary>
			public bool OK { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _ok; } 
			}

			public string Detail { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _detail; } 
			}

			public string Item { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _item; } 
			}
			public string Message { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _message; } 
			}

			#endregion Properties 

			#region Methods (3) 

			// Public Methods (3) 

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static CheckStatus Create(bool ok, string item, string message)
			{
				// The three-argument constructor is private, so Create is the only way to build a
				// status without detail. Detail is then null, and so is the row tooltip.
				return new CheckStatus(ok, item, message);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static CheckStatus Create(bool ok, string item, string message, string detail)
			{
				return new CheckStatus(ok, item, message, detail);
			}

			/// <summary>
			/// Get list view item that goes with this status
			/// </summary>
			/// <returns></returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ListViewItem GetLVItem()
			{
				// The first column shows Item and the second shows Message. The image index
				// expects the owning list view's image list to hold the pass image first and the
				// warn image second.
				var lvItem = new ListViewItem(new[] {Item, Message},OK ? 0 : 1);
				lvItem.ToolTipText = Detail;
				// Storing the status in Tag lets selection or tooltip handlers recover the full
				// CheckStatus from a row.
				lvItem.Tag = this;
				return lvItem;
			}

			#endregion Methods 
		}

		#endregion

		#region Clever voltages

		/// <summary>
		/// Holds the working state for one page's over- and under-voltage limit tests. It keeps the
		/// original limits and fault responses, the current test limits, the bounds for each side,
		/// and whether each measurement has finished.
		/// </summary>
		public class RippleInfo
		{
			#region Fields (21) 

			/// <summary>
			/// A single static instance is shared by all RippleInfo objects and is used only by the
			/// PresentUvTestLimit setter.
			/// </summary>
			static PmbusNumlib _numLib = new PmbusNumlib();

			private IDevicePage _page;

			private float _nomVout;
			private float _originalOVLimit;
			private float _originalUVLimit;

			private bool _faultedOVTest;
			private bool _faultedUVTest;
			private float _presentOvHi;
			private float _presentOvLo;
			private float _presentUvHi;
			private float _presentUvLo;
			private bool _midOVTripped;
			private bool _midUVTripped;
			private bool _gotOvMeasurement;
			private bool _gotUvMeasurement;
			private float _rippleEstimate;
			private float _presentOvTestLimit;
			private float _presentUvTestLimit;
			private float _readVout;

			/// <summary>
			/// Both fault responses start at 80 until a caller stores the device's values.
			/// </summary>
			private byte _origOVFaultResponse = 80;
			private byte _origUVFaultResponse = 80;

			#endregion Fields 

			#region Constructors (1) 

			/// <summary>
			/// Only the page and the original OV limit are set here; every other field starts at
			/// zero or false until callers assign it.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RippleInfo(IDevicePage page, float originalOvLimit)
			{
				_originalOVLimit = originalOvLimit;
				_page = page;
			}

			#endregion Constructors 

			#region Properties (21) 

			public float NomVout { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _nomVout; } 
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _nomVout = value; }
			}

			public IDevicePage Page1
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _page; }
			}

			public float OriginalOvLimit { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _originalOVLimit; } 
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _originalOVLimit = value; }
			}
			public float OriginalUvLimit { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _originalUVLimit; } 
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _originalUVLimit = value; }
			}

			public bool GotOvMeasurement
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _gotOvMeasurement; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _gotOvMeasurement = value; }
			}

			public bool FaultedOvTest 
			{ 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _faultedOVTest; } 
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _faultedOVTest = value; }
			}

			public bool FaultedUvTest
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _faultedUVTest; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _faultedUVTest = value; }
			}

			public bool GotUvMeasurement
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _gotUvMeasurement; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _gotUvMeasurement = value; }
			}

			public float RippleEstimate
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _rippleEstimate; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _rippleEstimate = value; }
			}

			public float PresentOvTestLimit
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _presentOvTestLimit; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _presentOvTestLimit = value; }
			}
			public float PresentOvHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _presentOvHi; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _presentOvHi = value; }
			}
			public float PresentOvLo
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _presentOvLo; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _presentOvLo = value; }
			}
			public float PresentUvHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _presentUvHi; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _presentUvHi = value; }
			}
			public float PresentUvLo
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _presentUvLo; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _presentUvLo = value; }
			}

			public bool MidOvTripped
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _midOVTripped; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _midOVTripped = value; }
			}
			public bool MidUvTripped
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _midUVTripped; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _midUVTripped = value; }
			}


			/// <summary>
			/// Unlike the OV test limit, this value is quantized to the device's Linear16 VOUT
			/// resolution.
			/// </summary>
			public float PresentUvTestLimit { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _presentUvTestLimit; } 
				[MethodImpl(MethodImplOptions.NoInlining)]
				set {
					// This raw value is overwritten two lines below, so the stored value is always
					// the rounded one.
					_presentUvTestLimit = value;
					// Encodes the requested voltage as a Linear16 mantissa using the page's VOUT
					// exponent. Decoding it again below gives the value the device can actually
					// hold. With an exponent of -12, for example, the result lands on a multiple
					// of 1/4096 V.
					var lin16 = CltNumberTransforms.FloatingPointToLinearWord16(value, 1, 0, _page.WorkingModes.VoutExponentValue);
					_presentUvTestLimit =  _numLib.Linear16ToFloat(lin16, _page.WorkingModes.VoutModeExponent);
				 }
			}

			public byte OrigOvFaultResponse { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _origOVFaultResponse; } 
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _origOVFaultResponse = value; }
			}
			public byte OrigUvFaultResponse { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _origUVFaultResponse; } 
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _origUVFaultResponse = value; }
			}

			/// <summary>
			/// True only after both the OV and UV measurements have been recorded.
			/// </summary>
			public bool GotAllMeasurements
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return GotOvMeasurement && GotUvMeasurement; }
			}

			public float ReadVout { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _readVout; } 
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _readVout = value; }
			}

			#endregion Properties 
		}


		#endregion

		#region Ton Max/Rise Direct Commnad

		/// <summary>
		/// Holds the state for a turn-on timing test on one page: the settings read at
		/// construction, plus the measured rise time and recommended values that callers fill in
		/// later.
		/// </summary>
		public class RampDebugInfo
		{
			#region Fields (15) 

			private IDevicePage _page;
			private PagePropertyBag _pageBag;

			private float _oldTonDelay;
			private float _oldTonRise;
			private float _oldTonMax;

			private float _measuredRiseTime;
			private float _recommendedTonMaxValue;
			private float _recommendedTonRiseValue;
			private bool _noGoodValue;
			private float _peakVoutValue;
			private float _voutCommandValue;
			private float _oldOV;
			private float _oldUV;
			private ushort _oldMfrConfig;
			private ushort _oldOnOffConfig;

			#endregion Fields 

			#region Constructors (1) 

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RampDebugInfo(IDevicePage page, PagePropertyBag pageBag)
			{
				_page = page;
				_pageBag = pageBag;

				// MFR_CONFIG is read only on chips reporting Is297x; on any other chip
				// OldMfrConfig stays 0. This field is looked up by the command's Command key,
				// while the fields below use Name.
				if (page.Chip.GetChipInfo.Is297x)
				{
					_oldMfrConfig =
						pageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command).CurrentValue.WordValue.
							EntireWord;
				}

				// Snapshots the turn-on delay, maximum fault limit, rise time and VOUT_COMMAND
				// from the property bag. These values are taken once, so changes made to the bag
				// later are not reflected in the Old* properties.
				_oldTonDelay = pageBag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).FloatVal;
				_oldTonMax = pageBag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_LIMIT.Name).FloatVal;
				_oldTonRise = pageBag.GetFieldValue(CltPmbusCommand.TON_RISE.Name).FloatVal;

                _voutCommandValue = pageBag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).FloatVal;
            }

			#endregion Constructors 

			#region Properties (15) 

			public float RecommendedTonRiseValue { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _recommendedTonRiseValue; } 
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _recommendedTonRiseValue = value; }
			}

			public float RecommendedTonMaxValue { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _recommendedTonMaxValue; } 
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _recommendedTonMaxValue = value; }
			}
			public float MeasuredRiseTime
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _measuredRiseTime; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _measuredRiseTime = value; }
			}
			public IDevicePage Page1
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _page; }
			}
			public PagePropertyBag PageBag
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _pageBag; }
			}
			public float OldTonDelay 
			{ 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _oldTonDelay; } 
			}
			public float OldTonRise { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _oldTonRise; } 
			}
			public float OldTonMax { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _oldTonMax; } 
			}
			public float OldOv { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _oldOV; } 
			}
			public float OldUv { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _oldUV; } 
			}
			public ushort OldMfrConfig { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _oldMfrConfig; } 
			}
			public ushort OldOnOffConfig { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _oldOnOffConfig; } 
			}

			public bool NoGoodValue { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _noGoodValue; } 
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _noGoodValue = value; }
			}
			public float PeakVoutValue { 
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _peakVoutValue; } 
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _peakVoutValue = value; }
			}

            public float VoutCommandValue
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _voutCommandValue; }
            }

            #endregion Properties 

        }



		#endregion

        #region ReadFullListView
        
    
    /// <summary>
    /// A ListView with double buffering and background-erase filtering to reduce flicker when many
    /// rows are redrawn.
    /// </summary>
    public class ListViewNF : System.Windows.Forms.ListView
    {
        public ListViewNF()
        {
          // Activate double buffering
          this.SetStyle(ControlStyles.AllPaintingInWmPaint | 
                        ControlStyles.OptimizedDoubleBuffer, true);

          // Enable the OnNotifyMessage event so we get a chance to filter out 
          // Windows messages before they get to the form's WndProc
          this.SetStyle(ControlStyles.EnableNotifyMessage, true);
        }

        /// <summary>
        /// OnNotifyMessage only runs because the constructor turned on EnableNotifyMessage.
        /// </summary>
        protected override void OnNotifyMessage(Message m)
        {
          //Filter out the WM_ERASEBKGND message
          if(m.Msg != 0x14)
          {
            base.OnNotifyMessage(m);
          }
        }

        protected void selectAllItems()
        {
            NativeMethods.SelectAllItems(this);
        }

        protected override void OnKeyDown(
                      System.Windows.Forms.KeyEventArgs e)
        {
          // Ctrl+A is consumed here and does not reach the base handler. Other keys pass through
          // unchanged.
          if (e.KeyCode == System.Windows.Forms.Keys.A && e.Control)
          {
              selectAllItems();
              return;
          }

          base.OnKeyDown(e);

        }
    }

    /// <summary>
    /// Native methods for selecting and deselecting a ListView's items.
    /// </summary>
    /// 
    private class NativeMethods
    {
        /// <summary>
        /// LVM_SETITEMSTATE changes the state bits of one list view item, or of every item when
        /// wParam is -1.
        /// </summary>
        private const int LVM_SETITEMSTATE = 0x102B;

        #region Structures

        /// <summary>
        /// The sequential layout with CharSet.Auto mirrors the Win32 LVITEM structure, so
        /// SendMessage can read the fields at the offsets it expects. Only stateMask and state are
        /// used by LVM_SETITEMSTATE.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct LVITEM
        {
            public int mask;
            public int iItem;
            public int iSubItem;
            public int state;
            public int stateMask;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pszText;
            public int cchTextMax;
            public int iImage;
            public IntPtr lParam;
            public int iIndent;
            public int iGroupId;
            public int cColumns;
            public IntPtr puColumns;
        };

        #endregion

        #region Imports

        /// <summary>
        /// Binds SendMessage with a ref LVITEM parameter, so the structure is marshalled to native
        /// memory for the duration of the call.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessageLVItem(IntPtr hWnd, int msg,
            int wParam, ref LVITEM lvi);

        #endregion Imports

        #region Methods

        public static void SelectAllItems(ListView list)
        {
            // Both mask and state are 2, which is LVIS_SELECTED, so every item gets its selected
            // bit set.
            SetItemState(list, -1, 2, 2);
        }

        public static void DeselectAllItems(ListView list)
        {
            // Uses the same mask as SelectAllItems with a state of 0, which clears the selected
            // bit on every item.
            SetItemState(list, -1, 2, 0);
        }

        /// <summary>
        /// Bits of the item state outside mask are left unchanged, so only the requested state bits
        /// are touched.
        /// </summary>
        public static void SetItemState(ListView list, int itemIndex, int mask, int value)
        {
            // The rest of the structure stays zeroed because this message reads only the state
            // fields.
            LVITEM lvItem = new LVITEM();
            lvItem.stateMask = mask;
            lvItem.state = value;

            // Apply the state to the item, or to all items when the index is -1
            SendMessageLVItem(list.Handle, LVM_SETITEMSTATE, itemIndex, ref lvItem);
        }

        #endregion
    }

    #endregion
    }
}
