/*
 * Explains, for one selected device page, why its output is off, and renders that explanation into
 * an embedded browser control. SetSelectedPage rebuilds the view at once.
 * RefreshTelemetryStatusInfo only flags a request, which a half-second WinForms timer carries out
 * once the application controller reports idle, fully online and not loading a project. Each
 * rebuild asks the WhyAmIOffAnalysisBase.Create factory for an analysis chosen by chip type, then
 * formats its summary and detail into the document. The nested composite analyses test possible
 * causes in a fixed priority order, re-reading register values from the page and chip property
 * bags on every access, while _locker and _closing stop refreshes once the window closes.
 */
#define TRACE
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using Linear.Common;
using Linear.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface.Controls;
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Tool window whose state is the selected page plus the property bag last fetched for it. The
	/// nested classes below are the analyses it renders; several are public and implement
	/// PagePropertyBag analysis interfaces.
	/// </summary>
	public class WhyAmIOff : AdjustableToolPanel
	{
		/// <summary>
		/// Null means no page is selected; hasRail, updateGUI and updateAnalysis all branch on
		/// this.
		/// </summary>
		private IDevicePage _selectedPage;

		/// <summary>
		/// A WinForms timer, so Tick runs on the UI thread; it is created stopped and only enabled
		/// in OnLoad.
		/// </summary>
		private System.Windows.Forms.Timer _updateTimer = new System.Windows.Forms.Timer();

		/// <summary>
		/// Replaced by refreshPropBag on every analysis of a selected page, so it always belongs to
		/// the page analysed most recently.
		/// </summary>
		protected PagePropertyBag _pageBag;

		private bool _updatingAnalysis;

		/// <summary>
		/// Re-entry guard for DoRefreshTelemetryStatusDisplay. Application.DoEvents in its wait
		/// loop can run another Tick on the same thread, and Monitor is reentrant for the owning
		/// thread, so the lock alone would not stop a nested refresh.
		/// </summary>
		private bool _inRefreshTelem;

		/// <summary>
		/// Set once, under _locker, in OnClosing; after that updateAnalysis returns before touching
		/// the browser.
		/// </summary>
		private bool _closing;

		/// <summary>
		/// Held by the timer-driven refresh for the whole of updateAnalysis and by OnClosing while
		/// it sets _closing.
		/// </summary>
		private object _locker = new object();

		/// <summary>
		/// Set by RefreshTelemetryStatusInfo and cleared only by a tick that actually starts a
		/// refresh, so several requests between ticks collapse into one refresh.
		/// </summary>
		private bool _pendingUpdate;

		private IContainer components;

		private Panel panelLeft;

		private Panel panelSelectRail;

		private ComboBox comboBox1;

		private ListBox listBox1;

		private Label label3;

		private Label label2;

		private System.Windows.Forms.Button btnReanalyze;

		private Label label4;

		private LTWebBrowser webBrowser1;

		private Panel panelReAnalyze;

		private CheckBox checkBox1;

		private CheckBox checkBox2;

		private Panel panelTopic;

		private Panel panelAnalysis;

		private Panel panel1;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public WhyAmIOff()
		{
			InitializeComponent();
			// The designer adds exactly one item to listBox1, so index 0 exists; on an empty list
			// this assignment would throw ArgumentOutOfRangeException.
			listBox1.SelectedIndex = 0;
			// With 500 ms ticks, a flagged request is picked up within about half a second of the
			// idle conditions becoming true. The timer is not started here; OnLoad enables it.
			_updateTimer.Interval = 500;
			_updateTimer.Tick += _updateTimer_Tick;
		}

		/// <summary>
		/// True once SetSelectedPage has received a non-null page; updateGUI uses it to enable the
		/// topic and re-analyze panels.
		/// </summary>
		private bool hasRail
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _selectedPage != null;
			}
		}

		/// <summary>
		/// Looked up from the string store on each read; the designer uses the same resource for
		/// the initial tab text, title and the single list entry.
		/// </summary>
		private string tabText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ProtectedStrings.Get(516746);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedPage(IDevicePage page)
		{
			// A null page is accepted and produces the no-selection text. This path refreshes
			// immediately, without the pending flag, the idle checks or the lock that the timer
			// path uses.
			_selectedPage = page;
			// Runs before updateAnalysis so the enabled state and combo text already match the new
			// page when the document is rebuilt.
			updateGUI();
			updateAnalysis();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshTelemetryStatusInfo()
		{
			// Only raises the flag; the work happens on a later timer tick, which lets callers
			// request refreshes as often as they like.
			_pendingUpdate = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnLoad(EventArgs e)
		{
			// base.OnLoad raises the Load event, so WhyAmIOff_Load sets the title before the timer
			// starts ticking.
			base.OnLoad(e);
			_updateTimer.Enabled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			// Acquires _locker, retrying every 100 ms and pumping messages between tries, so
			// _closing is only set while no other holder is inside a refresh.
			while (!Monitor.TryEnter(_locker, 100))
			{
				Application.DoEvents();
			}
			while (_updatingAnalysis)
			{
				Application.DoEvents();
			}
			// From here on every updateAnalysis call, including those from SetSelectedPage, stops
			// at its _closing check.
			_closing = true;
			Monitor.Exit(_locker);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void _updateTimer_Tick(object sender, EventArgs e)
		{
			// All four conditions must hold in the same tick. If any fails, _pendingUpdate stays
			// set and the next tick tries again, so a request made while offline or during a
			// project load is not lost.
			if (ObjectFactory.GetInstance<IApplicationController>().GUIIdle && _pendingUpdate && ObjectFactory.GetInstance<IApplicationController>().IsFullyOnline && !ObjectFactory.GetInstance<IApplicationController>().LoadingNewProject)
			{
				// Cleared before the refresh starts, so a request raised while it runs sets the
				// flag again and is handled on a later tick.
				_pendingUpdate = false;
				DoRefreshTelemetryStatusDisplay();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DoRefreshTelemetryStatusDisplay()
		{
			try
			{
				// A nested call from a message pumped inside the wait loop below returns here
				// instead of re-entering updateAnalysis.
				if (_inRefreshTelem)
				{
					return;
				}
				try
				{
					_inRefreshTelem = true;
					// Waits in 100 ms slices, pumping messages between tries, so the UI keeps
					// responding while the lock is busy.
					while (!Monitor.TryEnter(_locker, 100))
					{
						Application.DoEvents();
					}
					// Exceptions from building the analysis, such as the
					// ArgumentOutOfRangeException from fenvanixPads for an unlisted chip type, are
					// caught below and only traced; the document then keeps its previous text.
					updateAnalysis();
				}
				catch (Exception ex)
				{
					// Trace.WriteLine is conditional on the TRACE symbol, which the #define at the
					// top of the file keeps defined.
					Trace.WriteLine(ex.Message);
				}
				finally
				{
					// Releases the lock and clears the re-entry guard even when the analysis
					// threw.
					Monitor.Exit(_locker);
					_inRefreshTelem = false;
				}
			}
			catch (Exception ex)
			{
				// Outer catch: anything thrown outside the inner try, including from the finally
				// block, is written to the console rather than reaching the timer.
				Console.WriteLine(ex.Message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateGUI()
		{
			// Both panels are enabled only while a page is selected; the designer leaves them
			// hidden, so this affects their enabled state only.
			panelTopic.Enabled = panelReAnalyze.Enabled = hasRail;
			// With no page the combo box shows a fixed placeholder string instead of a page name.
			comboBox1.Text = hasRail ? _selectedPage.Name : ProtectedStrings.Get(516776);
			// Resets both the window text and the tab text to tabText, replacing the title the
			// Load handler set.
			Text = TabText = tabText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void refreshPropBag()
		{
			// Precondition: _selectedPage is non-null; updateAnalysis only calls this in its page
			// branch.
			global::PRINOMEX.PropertyStuff.IPagePropertyRegistry instance = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
			// The bag is fetched again from the registry each time rather than kept, so the
			// analysis reads the registry's current bag for this page.
			_pageBag = instance.GetPageBag(_selectedPage.PageRef);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateAnalysis()
		{
			// A hidden window with a page skips the work and leaves the old text. With no page
			// selected, the placeholder text is written even while hidden.
			bool hasPage = _selectedPage != null;
			if (hasPage && !Visible)
			{
				return;
			}
			if (_closing)
			{
				return;
			}
			string text = string.Empty;
			if (!hasPage)
			{
				// No page: the whole document is a single fixed string, and no analysis is built.
				text = ProtectedStrings.Get(516884);
			}
			else
			{
				refreshPropBag();
				// The factory runs first and builds the full analysis for the chip type even when
				// the chip turns out not to be found; that object is then dropped.
				AnalysisBase analysis = WhyAmIOffAnalysisBase.Create(_selectedPage, _pageBag);
				if (!_selectedPage.Chip.Found)
				{
					// A chip that was not found replaces the type-specific analysis with the fixed
					// not-found texts.
					analysis = WhyAmIOffAnalysisBase.CreateNotFound(_selectedPage, _pageBag);
				}
				// The format string receives three arguments in this order: window title, summary,
				// detail; its placeholders must follow that order.
				text = string.Format(ProtectedStrings.Get(517044), tabText, analysis.SummaryString, analysis.DetailedString);
			}
			webBrowser1.NiceDocumentText = text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WhyAmIOff_Load(object sender, EventArgs e)
		{
			// Raised from base.OnLoad; updateGUI later overwrites this title with tabText.
			Text = MainResources.PowerAnalyzerName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Disposes only the designer component container; the base class then releases the
			// form itself.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-style layout. Docking is applied from the last-added control backwards, so
		/// panelLeft (added last) takes the top strip and panelAnalysis fills the rest; inside
		/// panelAnalysis, panelReAnalyze sits at the top, label4 below it, and webBrowser1 fills
		/// what remains. panelLeft and panelReAnalyze start hidden and their inner controls start
		/// disabled, and nothing in this class makes them visible, so at run time only the browser
		/// text changes. listBox1 gets the single item that the constructor selects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(WhyAmIOff));
			panelLeft = new Panel();
			panelSelectRail = new Panel();
			panelTopic = new Panel();
			listBox1 = new ListBox();
			label3 = new Label();
			panel1 = new Panel();
			label2 = new Label();
			comboBox1 = new ComboBox();
			checkBox2 = new CheckBox();
			btnReanalyze = new System.Windows.Forms.Button();
			label4 = new Label();
			webBrowser1 = new LTWebBrowser();
			panelReAnalyze = new Panel();
			checkBox1 = new CheckBox();
			panelAnalysis = new Panel();
			panelLeft.SuspendLayout();
			panelSelectRail.SuspendLayout();
			panelTopic.SuspendLayout();
			panel1.SuspendLayout();
			panelReAnalyze.SuspendLayout();
			panelAnalysis.SuspendLayout();
			SuspendLayout();
			panelLeft.Controls.Add(panelSelectRail);
			panelLeft.Dock = DockStyle.Top;
			panelLeft.Location = new Point(0, 0);
			panelLeft.Name = ProtectedStrings.Get(326704);
			panelLeft.Size = new Size(691, 78);
			panelLeft.TabIndex = 2;
			panelLeft.Visible = false;
			panelSelectRail.Controls.Add(panelTopic);
			panelSelectRail.Controls.Add(panel1);
			panelSelectRail.Dock = DockStyle.Top;
			panelSelectRail.Location = new Point(0, 0);
			panelSelectRail.Name = ProtectedStrings.Get(517342);
			panelSelectRail.Size = new Size(691, 75);
			panelSelectRail.TabIndex = 3;
			panelTopic.Controls.Add(listBox1);
			panelTopic.Controls.Add(label3);
			panelTopic.Dock = DockStyle.Fill;
			panelTopic.Location = new Point(200, 0);
			panelTopic.Name = ProtectedStrings.Get(517376);
			panelTopic.Size = new Size(491, 75);
			panelTopic.TabIndex = 7;
			listBox1.Dock = DockStyle.Fill;
			listBox1.FormattingEnabled = true;
			listBox1.Items.AddRange(new object[] { ProtectedStrings.Get(516746) });
			listBox1.Location = new Point(0, 13);
			listBox1.Name = ProtectedStrings.Get(517400);
			listBox1.Size = new Size(491, 62);
			listBox1.TabIndex = 4;
			label3.AutoSize = true;
			label3.Dock = DockStyle.Top;
			label3.Enabled = false;
			label3.Font = new Font(ProtectedStrings.Get(53124), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			label3.Location = new Point(0, 0);
			label3.Name = ProtectedStrings.Get(53266);
			label3.Size = new Size(173, 13);
			label3.TabIndex = 5;
			label3.Text = ProtectedStrings.Get(517420);
			panel1.Controls.Add(label2);
			panel1.Controls.Add(comboBox1);
			panel1.Controls.Add(checkBox2);
			panel1.Dock = DockStyle.Left;
			panel1.Location = new Point(0, 0);
			panel1.Name = ProtectedStrings.Get(15212);
			panel1.Size = new Size(200, 75);
			panel1.TabIndex = 8;
			label2.AutoSize = true;
			label2.Enabled = false;
			label2.Font = new Font(ProtectedStrings.Get(53124), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			label2.Location = new Point(3, 3);
			label2.Name = ProtectedStrings.Get(34948);
			label2.Size = new Size(167, 13);
			label2.TabIndex = 1;
			label2.Text = ProtectedStrings.Get(517482);
			comboBox1.Enabled = false;
			comboBox1.FormattingEnabled = true;
			comboBox1.Location = new Point(5, 19);
			comboBox1.Name = ProtectedStrings.Get(327552);
			comboBox1.Size = new Size(121, 21);
			comboBox1.TabIndex = 0;
			checkBox2.AutoSize = true;
			checkBox2.Checked = true;
			checkBox2.CheckState = CheckState.Checked;
			checkBox2.Enabled = false;
			checkBox2.Location = new Point(5, 46);
			checkBox2.Name = ProtectedStrings.Get(433004);
			checkBox2.Size = new Size(123, 17);
			checkBox2.TabIndex = 5;
			checkBox2.Text = ProtectedStrings.Get(517542);
			checkBox2.UseVisualStyleBackColor = true;
			btnReanalyze.Enabled = false;
			btnReanalyze.Location = new Point(0, 2);
			btnReanalyze.Name = ProtectedStrings.Get(517584);
			btnReanalyze.Size = new Size(80, 33);
			btnReanalyze.TabIndex = 3;
			btnReanalyze.Text = ProtectedStrings.Get(517612);
			btnReanalyze.UseVisualStyleBackColor = true;
			label4.AutoSize = true;
			label4.Dock = DockStyle.Top;
			label4.Font = new Font(ProtectedStrings.Get(53124), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			label4.Location = new Point(0, 35);
			label4.Name = ProtectedStrings.Get(53294);
			label4.Size = new Size(145, 13);
			label4.TabIndex = 4;
			label4.Text = ProtectedStrings.Get(517636);
			webBrowser1.CSSText = "";
			webBrowser1.Dock = DockStyle.Fill;
			webBrowser1.Location = new Point(0, 48);
			webBrowser1.MinimumSize = new Size(20, 20);
			webBrowser1.Name = ProtectedStrings.Get(52872);
			webBrowser1.NiceDocumentText = ProtectedStrings.Get(458430);
			webBrowser1.Size = new Size(691, 385);
			webBrowser1.TabIndex = 5;
			panelReAnalyze.Controls.Add(checkBox1);
			panelReAnalyze.Controls.Add(btnReanalyze);
			panelReAnalyze.Dock = DockStyle.Top;
			panelReAnalyze.Location = new Point(0, 0);
			panelReAnalyze.Name = ProtectedStrings.Get(517688);
			panelReAnalyze.Size = new Size(691, 35);
			panelReAnalyze.TabIndex = 6;
			panelReAnalyze.Visible = false;
			checkBox1.AutoSize = true;
			checkBox1.Checked = true;
			checkBox1.CheckState = CheckState.Checked;
			checkBox1.Enabled = false;
			checkBox1.Location = new Point(87, 7);
			checkBox1.Name = ProtectedStrings.Get(429636);
			checkBox1.Size = new Size(281, 17);
			checkBox1.TabIndex = 4;
			checkBox1.Text = ProtectedStrings.Get(517720);
			checkBox1.UseVisualStyleBackColor = true;
			panelAnalysis.Controls.Add(webBrowser1);
			panelAnalysis.Controls.Add(label4);
			panelAnalysis.Controls.Add(panelReAnalyze);
			panelAnalysis.Dock = DockStyle.Fill;
			panelAnalysis.Location = new Point(0, 78);
			panelAnalysis.Name = ProtectedStrings.Get(517832);
			panelAnalysis.Size = new Size(691, 433);
			panelAnalysis.TabIndex = 7;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(691, 511);
			Controls.Add(panelAnalysis);
			Controls.Add(panelLeft);
			Icon = (Icon)resources.GetObject(ProtectedStrings.Get(26012));
			Name = ProtectedStrings.Get(517862);
			TabText = ProtectedStrings.Get(516746);
			Text = ProtectedStrings.Get(516746);
			TitleText = ProtectedStrings.Get(516746);
			Load += WhyAmIOff_Load;
			panelLeft.ResumeLayout(false);
			panelSelectRail.ResumeLayout(false);
			panelTopic.ResumeLayout(false);
			panelTopic.PerformLayout();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panelReAnalyze.ResumeLayout(false);
			panelReAnalyze.PerformLayout();
			panelAnalysis.ResumeLayout(false);
			panelAnalysis.PerformLayout();
			ResumeLayout(false);
		}

		/// <summary>
		/// Abstract page analysis with no members beyond its constructor; it only passes the page
		/// and bag through to AnalysisBase.
		/// </summary>
		private abstract class PageAnalysisBase : AnalysisBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PageAnalysisBase(IDevicePage page, PagePropertyBag pagePropertyBag)
				: base(page, pagePropertyBag)
			{
				_page = page;
			}
		}

		/// <summary>
		/// Base of the per-chip composite analyses. It adds a share-clock check built over the same
		/// page bag and requires a SharedFaults view, which renderInterestingSystemFaults uses to
		/// list the fault pins a chip is driving.
		/// </summary>
		public abstract class LTPmBusAnalysisBase : AnalysisBase, PagePropertyBag.IWhyAmIOffAnalysis
		{
			protected ShareClockAnalysis _shareClock;

			public abstract PagePropertyBag.ISharedFaultAnalysis SharedFaults
			{
				get;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected LTPmBusAnalysisBase(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
				// The base constructor has already stored _pageBag when this runs, so the
				// share-clock analysis reads the same bag as its owner.
				_shareClock = new ShareClockAnalysis(page, _pageBag);
			}
		}

		/// <summary>
		/// Returned by the factory for chip types it does not map; it always gives the same fixed
		/// text.
		/// </summary>
		public class WhyAmIOffAnalysisNotSupported : AnalysisBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WhyAmIOffAnalysisNotSupported(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public override string SummaryString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return ProtectedStrings.Get(626532);
				}
			}

			public override string DetailedString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The detail is the summary text itself, so the document shows the same string
					// twice.
					return SummaryString;
				}
			}
		}

		/// <summary>
		/// Root of every analysis. It holds the page, its bag and the bag of the page's chip, and
		/// offers typed readers for PMBus command values; subclasses supply SummaryString and
		/// DetailedString. None of these readers caches anything, so each property access reads the
		/// bag again.
		/// </summary>
		public abstract class AnalysisBase
		{
			protected PagePropertyBag _pageBag;

			protected IDevicePage _page;

			/// <summary>
			/// Used only for commands flagged Global; see getCommandValue.
			/// </summary>
			private PagePropertyBag _chipBag;

			public abstract string SummaryString
			{
				get;
			}

			public abstract string DetailedString
			{
				get;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected AnalysisBase(IDevicePage page, PagePropertyBag pageBag)
			{
				_pageBag = pageBag;
				_page = page;
				// The chip bag is resolved once, at construction, from the page's chip; page must
				// therefore be non-null.
				_chipBag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(page.Chip);
			}

			public virtual List<AnalysisBase> RelatedAnalyses
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return new List<AnalysisBase>();
				}
			}

			protected bool operationIsCommandedOff
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					eOperation operation = getOperation();
					// Only the two off values count as commanded off; any other OPERATION byte,
					// including one with no enum name, counts as on.
					return operation == eOperation.ImmediateOff || operation == eOperation.SoftOff;
				}
			}

			protected bool outputIsOn
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Recomputed from STATUS_BYTE on every read; the Off flag of that byte is the
					// single test for whether the output counts as on.
					return !statusByte.Off;
				}
			}

			protected StatusByte statusByte
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return StatusByte.Create(getByteVal(CltPmbusCommand.STATUS_BYTE));
				}
			}

			protected MfrCommon mfrCommon
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return MfrCommon.Create(getByteVal(CltPmbusCommand.MFR_COMMON));
				}
			}

			protected CltOnOffConfigDataValue onOffConfig
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Each access builds a new decoder over the current ON_OFF_CONFIG value, so
					// the several reads in one IsCommandedOff call each go back to the bag.
					return new CltOnOffConfigDataValue(getCommandValue(CltPmbusCommand.ON_OFF_CONFIG).CurrentValue);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected eOperation getOperation()
			{
				return (eOperation)getByteVal(CltPmbusCommand.OPERATION);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected ushort getWordVal(CltPmbusCommand cmd)
			{
				return getWordVal(cmd, byName: true);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected ushort getWordVal(CltPmbusCommand cmd, bool byName)
			{
				// Returns the whole 16-bit word; used for the MFR_PADS and 16-bit config
				// registers.
				return getCommandValue(cmd, byName).CurrentValue.WordValue.EntireWord;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected byte getByteVal(CltPmbusCommand cmd)
			{
				return getByteVal(cmd, byName: true);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected byte getByteVal(CltPmbusCommand cmd, bool byName)
			{
				// Returns the byte value; used for the status, OPERATION and byte-wide config
				// registers.
				return getCommandValue(cmd, byName).CurrentValue.ByteValue;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected FieldValuePair getCommandValue(CltPmbusCommand cmd)
			{
				return getCommandValue(cmd, byName: true);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected FieldValuePair getCommandValue(CltPmbusCommand cmd, bool byName)
			{
				// Commands flagged Global are read from the chip bag, all others from the page
				// bag. byName chooses whether the bag is searched by command name or by command
				// code, and the one-argument overloads default to searching by name.
				if (cmd.Global)
				{
					return getChipVal(cmd, byName);
				}
				if (byName)
				{
					return _pageBag.GetFieldValue(cmd.Name);
				}
				return _pageBag.GetFieldValue(cmd.Command);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private FieldValuePair getChipVal(CltPmbusCommand cmd, bool byName)
			{
				if (byName)
				{
					return _chipBag.GetFieldValue(cmd.Name);
				}
				return _chipBag.GetFieldValue(cmd.Command);
			}
		}

		/// <summary>
		/// Checks whether the page is off because its input voltage is too low, using STATUS_INPUT,
		/// READ_VIN and VIN_OFF.
		/// </summary>
		private class Obderen297xVinOffAnalysis : Obderen2978AnalysisBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen297xVinOffAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public bool IsBelowVinOff
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Either the insufficient-input flag of STATUS_INPUT or a reading below
					// VIN_OFF makes this true, and every value is looked up by command code.
					// Example: READ_VIN 4.2 with VIN_OFF 4.5 gives true; equal values give false;
					// a NaN reading compares false.
					StatusInput statusInput = StatusInput.Create(getCommandValue(CltPmbusCommand.STATUS_INPUT, byName: false).CurrentValue.ByteValue);
					bool unitIsOfForInsufficientInputVoltage = statusInput.UnitIsOfForInsufficientInputVoltage;
					if (unitIsOfForInsufficientInputVoltage)
					{
						return true;
					}
					float readVin = getCommandValue(CltPmbusCommand.READ_VIN, byName: false).FloatVal;
					float vinOff = getCommandValue(CltPmbusCommand.VIN_OFF, byName: false).FloatVal;
					return readVin < vinOff;
				}
			}

			public override string DetailedString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (IsBelowVinOff)
					{
						StatusInput statusInput = StatusInput.Create(getCommandValue(CltPmbusCommand.STATUS_INPUT, byName: false).CurrentValue.ByteValue);
						float readVin = getCommandValue(CltPmbusCommand.READ_VIN, byName: false).FloatVal;
						float vinOff = getCommandValue(CltPmbusCommand.VIN_OFF, byName: false).FloatVal;
						float vinOn = getCommandValue(CltPmbusCommand.VIN_ON, byName: false).FloatVal;
						// Arguments in order READ_VIN, VIN_ON, VIN_OFF; the resource's
						// placeholders must follow that order.
						return string.Format(ProtectedStrings.Get(626836), readVin, vinOn, vinOff);
					}
					return ProtectedStrings.Get(627498);
				}
			}

			public override string SummaryString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Summary and detail each call IsBelowVinOff again, so each re-reads the bag.
					if (!IsBelowVinOff)
					{
						return ProtectedStrings.Get(627560);
					}
					return ProtectedStrings.Get(627632);
				}
			}
		}

		private class Obderen2978KVoutOffAnalysis : Obderen2978xKVoutOffAnalysis
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen2978KVoutOffAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			/// <summary>
			/// The 2978 variant takes the discharge flag from the 2978 manufacturer status
			/// register.
			/// </summary>
			public override bool DischargeFault
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					bool discharge = statusMfrSpecificObderen2978.Discharge;
					return discharge;
				}
			}
		}

		private class Obderen2974KVoutOffAnalysis : Obderen2978xKVoutOffAnalysis
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen2974KVoutOffAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public override bool DischargeFault
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The 2974 variant reads the discharge flag from the 2974 manufacturer status
					// register.
					bool discharge = statusMfrSpecificObderen2974.Discharge;
					return discharge;
				}
			}
		}

		/// <summary>
		/// Reports a page held off by an output discharge condition; subclasses only choose which
		/// status register supplies the DischargeFault flag.
		/// </summary>
		private abstract class Obderen2978xKVoutOffAnalysis : Obderen2978AnalysisBase
		{
			public abstract bool DischargeFault
			{
				get;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen2978xKVoutOffAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public override string DetailedString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (DischargeFault)
					{
						float dischargeThreshold = getCommandValue(CltPmbusCommand.MFR_VOUT_DISCHARGE_THRESHOLD_OBDEREN).FloatVal;
						float voutCommand = getCommandValue(CltPmbusCommand.VOUT_COMMAND).FloatVal;
						// The discharge voltage is the threshold multiplied by VOUT_COMMAND.
						// Example: threshold 2.0 and VOUT_COMMAND 1.2 V give 2.4 V.
						float dischargeVoltage = dischargeThreshold * voutCommand;
						float readVout = getCommandValue(CltPmbusCommand.READ_VOUT).FloatVal;
						// Arguments in order READ_VOUT, threshold, VOUT_COMMAND, computed voltage,
						// page name.
						return string.Format(ProtectedStrings.Get(627728), readVout, dischargeThreshold, voutCommand, dischargeVoltage, _page.Name);
					}
					return ProtectedStrings.Get(627498);
				}
			}

			public override string SummaryString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Without a discharge condition, summary and detail both return the shared
					// fallback string that other analyses also use when their condition does not
					// hold.
					if (!DischargeFault)
					{
						return ProtectedStrings.Get(627498);
					}
					return string.Format(ProtectedStrings.Get(628396), _page.Name);
				}
			}
		}

		/// <summary>
		/// Static helpers that turn fault masks into filtered lists and then into one joined
		/// string.
		/// </summary>
		private class FaultHelper
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static List<eChannelFaults> flagRootFaultsToList(eChannelFaults faults)
			{
				List<eChannelFaults> list = new List<eChannelFaults>();
				foreach (eChannelFaults allFault in FaultUtils.GetAllFaults())
				{
					// Keeps each enum value whose bits are all set in the mask, skipping None,
					// names with a fixed prefix, FAULT0_IN, FAULT1_IN and INPUT_OFF. Example: with
					// a mask of A|B, A and B are kept but a combined value A|C is not, because C
					// is missing. The output follows the order of GetAllFaults.
					if (allFault != eChannelFaults.None && !allFault.ToString().StartsWith(ProtectedStrings.Get(306942)) && allFault != eChannelFaults.FAULT0_IN && allFault != eChannelFaults.FAULT1_IN && allFault != eChannelFaults.INPUT_OFF && (allFault & faults) == allFault)
					{
						list.Add(allFault);
					}
				}
				return list;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static List<eChannelFaults> flagRootFaultsToList(ChannelFaults faults)
			{
				List<eChannelFaults> list = new List<eChannelFaults>();
				foreach (eChannelFaults allFault in FaultUtils.GetAllFaults())
				{
					// Same filter as the mask overload, but membership comes from the
					// ChannelFaults indexer instead of a bitmask test.
					if (allFault != eChannelFaults.None && !allFault.ToString().StartsWith(ProtectedStrings.Get(306942)) && allFault != eChannelFaults.FAULT0_IN && allFault != eChannelFaults.FAULT1_IN && allFault != eChannelFaults.INPUT_OFF && faults[allFault])
					{
						list.Add(allFault);
					}
				}
				return list;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static string commaSepFaultList(List<eChannelFaults> list)
			{
				List<string> faultNames = new List<string>();
				foreach (eChannelFaults item in list)
				{
					faultNames.Add(item.ToString());
				}
				// Joins the enum names with a fixed separator; an empty list yields an empty
				// string.
				return string.Join(ProtectedStrings.Get(73142), faultNames.ToArray());
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public FaultHelper()
			{
			}
		}

		/// <summary>
		/// Reports latched faults at chip level for this page's chip and at page level for this
		/// page.
		/// </summary>
		private class BasicFaultAnalysisObderen297x : Obderen2978AnalysisBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BasicFaultAnalysisObderen297x(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public bool AnyFaults
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					global::PRINOMEX.PropertyStuff.IPagePropertyRegistry instance = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
					// Both counts use the FaultHelper filter, so the excluded entries never make
					// this true.
					List<eChannelFaults> chipFaults = FaultHelper.flagRootFaultsToList(instance.GetChipBag(_page.Chip).AllChipLevelFaults);
					List<eChannelFaults> pageFaults = FaultHelper.flagRootFaultsToList(_pageBag.AllPageLevelFaults);
					bool result = chipFaults.Count > 0 || pageFaults.Count > 0;
					return result;
				}
			}

			public override string DetailedString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (AnyFaults)
					{
						// The page name and the rendered chip block fill the format's two
						// placeholders.
						return string.Format(ProtectedStrings.Get(628608), _page.Name, renderInterestingChipFaults());
					}
					return ProtectedStrings.Get(627498);
				}
			}

			public override string SummaryString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (AnyFaults)
					{
						return string.Format(ProtectedStrings.Get(628936), _page.Name, _page.Chip.Name);
					}
					// An empty summary means no faults; the composites only ask for it after
					// AnyFaults is true.
					return string.Empty;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string renderInterestingChipFaults()
			{
				// Writes a block only when the chip has filtered root faults or reports AnyFaults.
				// If only page-level faults exist and the chip's AnyFaults is false, this returns
				// an empty string even though the AnyFaults property above is true.
				StringBuilder stringBuilder = new StringBuilder();
				global::PRINOMEX.PropertyStuff.IPagePropertyRegistry instance = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
				IChip chip = _page.Chip;
				List<eChannelFaults> chipFaults = FaultHelper.flagRootFaultsToList(instance.GetChipBag(chip).AllChipLevelFaults);
				if (chipFaults.Count > 0 || chip.AnyFaults)
				{
					stringBuilder.AppendFormat(ProtectedStrings.Get(629136), chip.Name);
					if (chipFaults.Count > 0)
					{
						stringBuilder.AppendFormat(ProtectedStrings.Get(629184), FaultHelper.commaSepFaultList(chipFaults));
					}
					IDevicePage page = _page;
					// The page bag is fetched again from the registry by PageRef rather than taken
					// from _pageBag.
					List<eChannelFaults> pageFaults = FaultHelper.flagRootFaultsToList(instance.GetPageBag(page.PageRef).AllPageLevelFaults);
					if (pageFaults.Count > 0)
					{
						stringBuilder.AppendFormat(ProtectedStrings.Get(629228), page.Name, FaultHelper.commaSepFaultList(pageFaults));
					}
					stringBuilder.Append(ProtectedStrings.Get(629280));
				}
				return stringBuilder.ToString();
			}
		}

		/// <summary>
		/// Shared-fault response for chips with two fault pins, read from the 2974 status and pad
		/// registers.
		/// </summary>
		private class Obderen2974SharedFaultResponseAnalysis : Obderen297xSharedFaultResponseAnalysis
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen2974SharedFaultResponseAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public override bool HasResponded
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// True when either fault pin 0 or pin 1 reports a response.
					return respondedToFaultb(0) || respondedToFaultb(1);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override List<string> drivingFaultPins(PagePropertyBag chipBag)
			{
				List<string> list = new List<string>();
				// The register is looked up by name in whichever bag is passed. A pin is listed
				// when its SET_FAULTBn_DG bit reads false, so both bits clear lists both pins.
				Obderen2974MfrStatusPads obderen2974MfrStatusPads = Obderen2974MfrStatusPads.Create(chipBag.GetFieldValue(CltPmbusCommand.MFR_PADS_OBDEREN2974.Name).CurrentValue.WordValue.EntireWord);
				if (!obderen2974MfrStatusPads.SET_FAULTB0_DG)
				{
					list.Add(ProtectedStrings.Get(171222));
				}
				if (!obderen2974MfrStatusPads.SET_FAULTB1_DG)
				{
					list.Add(ProtectedStrings.Get(171240));
				}
				return list;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override bool respondedToFaultb(int faultbNumber)
			{
				// Pins 0 and 1 map to the two Fault_In flags; any other number gives false.
				switch (faultbNumber)
				{
				case 0:
					return obderen2974RespondedToFaultB0;
				case 1:
					return obderen2974RespondedToFaultB1;
				default:
					return false;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override bool drivingFaultb(int faultbNumber)
			{
				// Reports no pin as driven; callers get the pin list from drivingFaultPins
				// instead.
				return false;
			}
		}

		/// <summary>
		/// Shared-fault response for chips with four fault pins, read from the 2978 status and pad
		/// registers.
		/// </summary>
		private class Obderen2978SharedFaultResponseAnalysis : Obderen297xSharedFaultResponseAnalysis
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen2978SharedFaultResponseAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public override bool HasResponded
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// True when either FAULTBZ flag of the 2978 status register is set.
					return obderen2978RespondedToAFaultBPin;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override List<string> drivingFaultPins(PagePropertyBag chipBag)
			{
				List<string> list = new List<string>();
				// Lists each of the four pins whose SET_FAULTBnn_DG bit reads false, in the order
				// 00, 01, 10, 11.
				Obderen2978MfrStatusPads obderen2978MfrStatusPads = Obderen2978MfrStatusPads.Create(chipBag.GetFieldValue(CltPmbusCommand.MFR_PADS_OBDEREN2978.Name).CurrentValue.WordValue.EntireWord);
				if (!obderen2978MfrStatusPads.SET_FAULTB00_DG)
				{
					list.Add(ProtectedStrings.Get(171056));
				}
				if (!obderen2978MfrStatusPads.SET_FAULTB01_DG)
				{
					list.Add(ProtectedStrings.Get(171076));
				}
				if (!obderen2978MfrStatusPads.SET_FAULTB10_DG)
				{
					list.Add(ProtectedStrings.Get(171096));
				}
				if (!obderen2978MfrStatusPads.SET_FAULTB11_DG)
				{
					list.Add(ProtectedStrings.Get(171116));
				}
				return list;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override bool respondedToFaultb(int faultbNumber)
			{
				// Numbers 0 and 2 read BZ0, numbers 1 and 3 read BZ1; 4, negative numbers and
				// anything above 4 give false.
				if (faultbNumber < 2)
				{
					switch (faultbNumber)
					{
					case 0:
						return obderen2978RespondedToFaultBZ0;
					case 1:
						return obderen2978RespondedToFaultBZ1;
					}
				}
				else if (faultbNumber <= 4)
				{
					switch (faultbNumber)
					{
					case 2:
						return obderen2978RespondedToFaultBZ0;
					case 3:
						return obderen2978RespondedToFaultBZ1;
					}
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override bool drivingFaultb(int faultbNumber)
			{
				return false;
			}
		}

		/// <summary>
		/// Shared-fault analysis for the 388x-style chips, where each page is tied to the GPIO pin
		/// with its own page number.
		/// </summary>
		public class Obderen388xSharedFaultAnalysis : Obderen297xSharedFaultResponseAnalysis
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen388xSharedFaultAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public override bool HasResponded
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The page's own number picks the pin, so page 0 checks pin 0 and page 1
					// checks pin 1; pages 2 and above are always false.
					return respondedToFaultb(_page.PageRef.PageNum);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override List<string> drivingFaultPins(PagePropertyBag chipBag)
			{
				List<string> list = new List<string>();
				// Only pins 0 and 1 are checked, and the chipBag argument is not used because
				// drivingFaultb reads this page's pads. A pin is listed when its SET_GPIOnB_NG bit
				// is true, the opposite sense from the 297x classes, which list a pin when its bit
				// is false.
				for (int i = 0; i < 2; i++)
				{
					if (drivingFaultb(i))
					{
						list.Add(string.Format(ProtectedStrings.Get(629314), i));
					}
				}
				return list;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override bool respondedToFaultb(int faultbNumber)
			{
				// Pins 2 and above return before any register is read.
				if (faultbNumber >= 2)
				{
					return false;
				}
				StatusMfrSpecificFenvanix statusMfrSpecificObderen = StatusMfrSpecificFenvanix.Create(getByteVal(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X));
				// A pin other than this page's own number gives false. Example: page 1, pin 0
				// gives false; page 1, pin 1 returns GPIOB_ASSERTED_LO.
				if (_page.PageRef.PageNum != faultbNumber)
				{
					return false;
				}
				return statusMfrSpecificObderen.GPIOB_ASSERTED_LO;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override bool drivingFaultb(int faultbNumber)
			{
				if (faultbNumber >= 2)
				{
					return false;
				}
				switch (faultbNumber)
				{
				case 0:
					// The pads word is looked up by command code and decoded afresh for each pin.
					return MfrPadsFenvanix.Create(getWordVal(CltPmbusCommand.MFR_PADS_FENVANIX, byName: false)).SET_GPIO0B_NG;
				case 1:
					return MfrPadsFenvanix.Create(getWordVal(CltPmbusCommand.MFR_PADS_FENVANIX, byName: false)).SET_GPIO1B_NG;
				default:
					return false;
				}
			}
		}

		/// <summary>
		/// Base for the shared-fault analyses. Subclasses define per-pin response and drive checks,
		/// while this class builds the texts and a report of faults across every chip in the
		/// project.
		/// </summary>
		public abstract class Obderen297xSharedFaultResponseAnalysis : Obderen2978AnalysisBase, PagePropertyBag.ISharedFaultAnalysis
		{
			public abstract bool HasResponded
			{
				get;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected abstract List<string> drivingFaultPins(PagePropertyBag chipBag);

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected abstract bool respondedToFaultb(int faultbNumber);

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected abstract bool drivingFaultb(int faultbNumber);

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen297xSharedFaultResponseAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public override string DetailedString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The detail names the page and appends the project-wide fault report, which
					// is only rendered when a response was seen.
					if (HasResponded)
					{
						return string.Format(ProtectedStrings.Get(629334), _page.Name, renderInterestingSystemFaults());
					}
					return ProtectedStrings.Get(627498);
				}
			}

			public override string SummaryString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (HasResponded)
					{
						return string.Format(ProtectedStrings.Get(629566), _page.Name);
					}
					// An empty summary means no response; the composites only use it after
					// HasResponded is true.
					return string.Empty;
				}
			}

			public bool IsDrivingFaultAnyFaultPin
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Both properties pass the page bag as the chipBag argument, so the pad
					// register is read from the page bag.
					return drivingFaultPins(_pageBag).Count > 0;
				}
			}

			public List<string> ListDrivingFaultFaultPins
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return drivingFaultPins(_pageBag);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool RespondedToFaultb(int i)
			{
				// Public wrapper so code holding the ISharedFaultAnalysis can ask about one pin;
				// the 3880 composite asks about pins 0 and 1.
				return respondedToFaultb(i);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string renderInterestingSystemFaults()
			{
				StringBuilder stringBuilder = new StringBuilder();
				global::PRINOMEX.PropertyStuff.IPagePropertyRegistry instance = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
				bool anyFaultWritten = false;
				// Walks every user-visible chip in the project, not only this page's chip, and
				// writes a block for each chip that has filtered root faults or reports AnyFaults.
				foreach (IChip allUserVisibleChip in ObjectFactory.GetInstance<IProjectHierarchy>().AllUserVisibleChips)
				{
					PagePropertyBag chipBag = instance.GetChipBag(allUserVisibleChip);
					List<eChannelFaults> chipFaults = FaultHelper.flagRootFaultsToList(chipBag.AllChipLevelFaults);
					if (chipFaults.Count > 0 || allUserVisibleChip.AnyFaults)
					{
						List<string> drivingFaultPins = new List<string>();
						// The driving pins come from an analysis of the first page of the chip
						// being iterated.
						foreach (IDevicePage firstPage in allUserVisibleChip.DevicePages)
						{
							// Create builds the whole composite for that page. A result not
							// derived from LTPmBusAnalysisBase, such as the not-supported
							// analysis, leaves the pin list empty.
							AnalysisBase analysisBase = WhyAmIOffAnalysisBase.Create(firstPage, instance.GetPageBag(firstPage.PageRef));
							if (analysisBase is LTPmBusAnalysisBase)
							{
								drivingFaultPins = (analysisBase as LTPmBusAnalysisBase).SharedFaults.ListDrivingFaultFaultPins;
							}
							break;
						}
						// The heading form depends on whether any pins were found; both forms
						// carry the chip name, and the pin form joins the pin names with the same
						// separator as the fault lists.
						if (drivingFaultPins.Count > 0)
						{
							stringBuilder.AppendFormat(ProtectedStrings.Get(629822), allUserVisibleChip.Name, string.Join(ProtectedStrings.Get(73142), drivingFaultPins.ToArray()));
							anyFaultWritten = true;
						}
						else
						{
							stringBuilder.AppendFormat(ProtectedStrings.Get(629136), allUserVisibleChip.Name);
						}
						if (chipFaults.Count > 0)
						{
							string value = FaultHelper.commaSepFaultList(chipFaults);
							// The flag is overwritten here rather than OR-ed. A non-empty list
							// sets it, but it can never be cleared, since chipFaults.Count is above 0 so
							// the joined text is not empty.
							anyFaultWritten = !string.IsNullOrEmpty(value);
							stringBuilder.AppendFormat(ProtectedStrings.Get(629184), value);
						}
						// Every page of the chip is listed when it has filtered page-level faults,
						// not only the page whose analysis started this report.
						foreach (IDevicePage devicePage in allUserVisibleChip.DevicePages)
						{
							List<eChannelFaults> pageFaults = FaultHelper.flagRootFaultsToList(instance.GetPageBag(devicePage.PageRef).AllPageLevelFaults);
							if (pageFaults.Count > 0)
							{
								stringBuilder.AppendFormat(ProtectedStrings.Get(629228), devicePage.Name, FaultHelper.commaSepFaultList(pageFaults));
								anyFaultWritten = true;
							}
						}
						stringBuilder.Append(ProtectedStrings.Get(629280));
						// An extra note follows the block's closing string only when driving pins
						// were found.
						if (drivingFaultPins.Count > 0)
						{
							stringBuilder.Append(ProtectedStrings.Get(630102));
						}
					}
				}
				// If no chip produced fault text or pins, a fallback message is appended. A chip
				// with AnyFaults but no listed faults or pins still writes its heading and closing
				// string before this fallback.
				if (!anyFaultWritten)
				{
					stringBuilder.AppendFormat(ProtectedStrings.Get(630118));
				}
				return stringBuilder.ToString();
			}
		}

		/// <summary>
		/// Commanded-off analysis for chips with four CONTROL pins, chosen by two select bits and
		/// read from the 2974 pads and all-config registers.
		/// </summary>
		private class Obderen2974UserCommandedOffAnalysis : Obderen297xUserCommandedOffAnalysis
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen2974UserCommandedOffAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public override bool IsCommandedOff
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The checks run in a fixed order and the first true one wins; with
					// RespectControlAndOperation clear, all three flags are false and this returns
					// false. Example: RespectControlAndOperation and RespectControlPin set, pin 1
					// selected, active-low polarity, CONTROL1 pad high: the pin is inactive, so
					// this returns true.
					bool controlPinActive = controlIsActive(obderen297XSelectedControlPin);
					bool operationOn = !operationIsCommandedOff;
					bool respectControlPin = onOffConfig.RespectControlAndOperation && onOffConfig.RespectControlPin;
					bool respectOperation = onOffConfig.RespectControlAndOperation && onOffConfig.RespectOperationCommand;
					bool ignoresPinAndOperation = onOffConfig.RespectControlAndOperation && !onOffConfig.RespectOperationCommand && !onOffConfig.RespectControlPin;
					if (ignoresPinAndOperation)
					{
						return true;
					}
					if (respectControlPin && !controlPinActive)
					{
						return true;
					}
					if (respectOperation && !operationOn)
					{
						return true;
					}
					return false;
				}
			}

			public override string DetailedString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					bool controlPinHigh = obderen297xControlHi;
					bool controlPinActiveHigh = obderen297xControlActiveHi;
					bool operationOn = !operationIsCommandedOff;
					bool respectControlPin = onOffConfig.RespectControlAndOperation && onOffConfig.RespectControlPin;
					bool respectOperation = onOffConfig.RespectControlAndOperation && onOffConfig.RespectOperationCommand;
					bool ignoresPinAndOperation = onOffConfig.RespectControlAndOperation && !onOffConfig.RespectOperationCommand && !onOffConfig.RespectControlPin;
					List<string> list = new List<string>();
					string text = string.Empty;
					// Branches follow IsCommandedOff in the same order, so the text names the
					// cause that made the owner call it. If none holds, the shared fallback string
					// is returned without the list wrapper.
					if (ignoresPinAndOperation)
					{
						text = string.Format(ProtectedStrings.Get(630364), _page.Name);
					}
					else if (respectControlPin && !obderen297xControlPinIsActive)
					{
						string controlPinName = string.Format(ProtectedStrings.Get(630510), obderen297XSelectedControlPin);
						text = string.Format(ProtectedStrings.Get(630534), _page.Name, controlPinName);
						// Each line picks one of two fixed strings from a boolean: first the pin's
						// pad level, then its active polarity.
						list.Add(string.Format(ProtectedStrings.Get(630640), controlPinName, controlPinHigh ? ProtectedStrings.Get(630736) : ProtectedStrings.Get(630726)));
						list.Add(string.Format(ProtectedStrings.Get(630748), controlPinName, controlPinActiveHigh ? ProtectedStrings.Get(630736) : ProtectedStrings.Get(630726)));
						list.Add(string.Format(ProtectedStrings.Get(630838), _page.Name));
					}
					else if (respectOperation && !operationOn)
					{
						text = string.Format(ProtectedStrings.Get(630982), _page.Name);
						// OPERATION is shown both as the enum name and as its raw byte; for a
						// value with no enum name, ToString prints the number itself.
						list.Add(string.Format(ProtectedStrings.Get(631108), getOperation(), (byte)getOperation()));
						list.Add(string.Format(ProtectedStrings.Get(631226), _page.Name));
					}
					else
					{
						return ProtectedStrings.Get(627498);
					}
					// The wrapper is built even when the list is empty, as in the ignores-both
					// branch, so the output then has only its opening and closing strings.
					StringBuilder stringBuilder = new StringBuilder();
					stringBuilder.Append(ProtectedStrings.Get(631382));
					foreach (string item in list)
					{
						stringBuilder.AppendFormat(ProtectedStrings.Get(631394), item);
					}
					stringBuilder.Append(ProtectedStrings.Get(631422));
					stringBuilder.Append(ProtectedStrings.Get(631436));
					return string.Format(ProtectedStrings.Get(631630), text, stringBuilder.ToString());
				}
			}

			public override string SummaryString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The same text whatever the cause; the composites only return it after
					// IsCommandedOff is true.
					return string.Format(ProtectedStrings.Get(631666), _page.Name);
				}
			}

			protected bool obderen297xControlPinIsActive
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return controlIsActive(obderen297XSelectedControlPin);
				}
			}

			protected bool control2Active
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Active-high polarity makes a high pad active; active-low polarity makes a
					// low pad active.
					if (control2ActiveHi)
					{
						return control2Hi;
					}
					return !control2Hi;
				}
			}

			protected bool control3Active
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (control3ActiveHi)
					{
						return control3Hi;
					}
					return !control3Hi;
				}
			}

			protected bool obderen297xControlActiveHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return controlActiveHi(obderen297XSelectedControlPin);
				}
			}

			protected bool obderen297xControlHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return controlHi(obderen297XSelectedControlPin);
				}
			}

			protected int obderen297XSelectedControlPin
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Two select bits form the pin number: sel0 adds 1 and sel1 adds 2, so both
					// set give 3 and neither gives 0.
					int controlPin = 0;
					if (obderen2974MfrConfig.controln_sel0)
					{
						controlPin |= 1;
					}
					if (obderen2974MfrConfig.controln_sel1)
					{
						controlPin += 2;
					}
					return controlPin;
				}
			}

			private bool control1Active
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (control1ActiveHi)
					{
						return control1Hi;
					}
					return !control1Hi;
				}
			}

			private bool control0Hi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Pad levels come from the 2974 pads register, whose CONTROLn_PR bits are read
					// as the pin level.
					return obderen2974Pads.CONTROL0_PR;
				}
			}

			private bool control1Hi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return obderen2974Pads.CONTROL1_PR;
				}
			}

			private bool control2Hi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return obderen2974Pads.CONTROL2_PR;
				}
			}

			private bool control3Hi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return obderen2974Pads.CONTROL3_PR;
				}
			}

			private bool control0Active
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (control0ActiveHi)
					{
						return control0Hi;
					}
					return !control0Hi;
				}
			}

			private bool control3ActiveHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Polarity for every pin comes from the 2974 all-config word.
					return obderen2974MfrConfigAll.Control3IsActiveHi;
				}
			}

			private bool control2ActiveHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return obderen2974MfrConfigAll.Control2IsActiveHi;
				}
			}

			private bool control1ActiveHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return obderen2974MfrConfigAll.Control1IsActiveHi;
				}
			}

			private bool control0ActiveHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return obderen2974MfrConfigAll.Control0IsActiveHi;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool controlIsActive(int controlPinNum)
			{
				// Pins 0 to 3 map to their active states; any other number counts as inactive.
				switch (controlPinNum)
				{
				case 0:
					return control0Active;
				case 1:
					return control1Active;
				case 2:
					return control2Active;
				case 3:
					return control3Active;
				default:
					return false;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool controlActiveHi(int controlPinNum)
			{
				switch (controlPinNum)
				{
				case 0:
					return control0ActiveHi;
				case 1:
					return control1ActiveHi;
				case 2:
					return control2ActiveHi;
				case 3:
					return control3ActiveHi;
				default:
					return false;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool controlHi(int controlPinNum)
			{
				switch (controlPinNum)
				{
				case 0:
					return control0Hi;
				case 1:
					return control1Hi;
				case 2:
					return control2Hi;
				case 3:
					return control3Hi;
				default:
					return false;
				}
			}
		}

		/// <summary>
		/// Differs from the 2978 version only in where polarity is read from; pad levels and pin
		/// selection stay the 2978 ones.
		/// </summary>
		public class Obderen2977UserCommandedOffAnalysis : Obderen2978UserCommandedOffAnalysis
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen2977UserCommandedOffAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			protected override bool control1ActiveHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Decoded from a 16-bit word, where the 2978 all-config register is a single
					// byte.
					return Obderen2977MfrConfigAll.Control1IsActiveHi;
				}
			}

			protected override bool control0ActiveHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return Obderen2977MfrConfigAll.Control0IsActiveHi;
				}
			}
		}

		/// <summary>
		/// Commanded-off analysis for chips with two CONTROL pins, selected by the single
		/// controln_sel bit of the 2978 config.
		/// </summary>
		public class Obderen2978UserCommandedOffAnalysis : Obderen297xUserCommandedOffAnalysis
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen2978UserCommandedOffAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public override bool IsCommandedOff
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Same decision order as the four-pin version; only CONTROL0 or CONTROL1 can
					// be the selected pin.
					bool usingControl0 = obderen2978UsingControl0;
					bool operationOn = !operationIsCommandedOff;
					bool controlPinActive = usingControl0 ? control0Active : control1Active;
					bool respectControlPin = onOffConfig.RespectControlAndOperation && onOffConfig.RespectControlPin;
					bool respectOperation = onOffConfig.RespectControlAndOperation && onOffConfig.RespectOperationCommand;
					bool ignoresPinAndOperation = onOffConfig.RespectControlAndOperation && !onOffConfig.RespectOperationCommand && !onOffConfig.RespectControlPin;
					if (ignoresPinAndOperation)
					{
						return true;
					}
					if (respectControlPin && !controlPinActive)
					{
						return true;
					}
					if (respectOperation && !operationOn)
					{
						return true;
					}
					return false;
				}
			}

			public override string DetailedString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					bool usingControl0 = obderen2978UsingControl0;
					bool controlPinHigh = usingControl0 ? control0Hi : control1Hi;
					bool controlPinActiveHigh = usingControl0 ? control0ActiveHi : control1ActiveHi;
					bool operationOn = !operationIsCommandedOff;
					bool controlPinActive = usingControl0 ? control0Active : control1Active;
					bool respectControlPin = onOffConfig.RespectControlAndOperation && onOffConfig.RespectControlPin;
					bool respectOperation = onOffConfig.RespectControlAndOperation && onOffConfig.RespectOperationCommand;
					bool ignoresPinAndOperation = onOffConfig.RespectControlAndOperation && !onOffConfig.RespectOperationCommand && !onOffConfig.RespectControlPin;
					List<string> list = new List<string>();
					string text = string.Empty;
					if (ignoresPinAndOperation)
					{
						text = string.Format(ProtectedStrings.Get(630364), _page.Name);
					}
					else if (respectControlPin && !controlPinActive)
					{
						// The pin name is one of two fixed strings rather than a name formatted
						// from a number.
						string controlPinName = usingControl0 ? ProtectedStrings.Get(356054) : ProtectedStrings.Get(355998);
						text = string.Format(ProtectedStrings.Get(630534), _page.Name, controlPinName);
						list.Add(string.Format(ProtectedStrings.Get(630640), controlPinName, controlPinHigh ? ProtectedStrings.Get(630736) : ProtectedStrings.Get(630726)));
						list.Add(string.Format(ProtectedStrings.Get(630748), controlPinName, controlPinActiveHigh ? ProtectedStrings.Get(630736) : ProtectedStrings.Get(630726)));
						list.Add(string.Format(ProtectedStrings.Get(630838), _page.Name));
					}
					else if (respectOperation && !operationOn)
					{
						text = string.Format(ProtectedStrings.Get(630982), _page.Name);
						list.Add(string.Format(ProtectedStrings.Get(631108), getOperation(), (byte)getOperation()));
						list.Add(string.Format(ProtectedStrings.Get(631226), _page.Name));
					}
					else
					{
						return ProtectedStrings.Get(627498);
					}
					StringBuilder stringBuilder = new StringBuilder();
					stringBuilder.Append(ProtectedStrings.Get(631382));
					foreach (string item in list)
					{
						stringBuilder.AppendFormat(ProtectedStrings.Get(631394), item);
					}
					stringBuilder.Append(ProtectedStrings.Get(631422));
					stringBuilder.Append(ProtectedStrings.Get(631436));
					return string.Format(ProtectedStrings.Get(631630), text, stringBuilder.ToString());
				}
			}

			public override string SummaryString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return string.Format(ProtectedStrings.Get(631666), _page.Name);
				}
			}

			/// <summary>
			/// Virtual so the 2977 subclass can read polarity from its own register;
			/// control0Active, control1Active and DetailedString all go through these two
			/// properties.
			/// </summary>
			protected virtual bool control1ActiveHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return obderen2978MfrConfigAll.Control1IsActiveHi;
				}
			}

			protected virtual bool control0ActiveHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return obderen2978MfrConfigAll.Control0IsActiveHi;
				}
			}

			private bool control1Active
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Reads the CONTROL1 pad directly, which gives the same value as control1Hi.
					if (control1ActiveHi)
					{
						return obderen2978Pads.CONTROL1_PR;
					}
					return !obderen2978Pads.CONTROL1_PR;
				}
			}

			private bool control0Hi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return obderen2978Pads.CONTROL0_PR;
				}
			}

			private bool control1Hi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return obderen2978Pads.CONTROL1_PR;
				}
			}

			private bool control0Active
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (control0ActiveHi)
					{
						return control0Hi;
					}
					return !control0Hi;
				}
			}
		}

		/// <summary>
		/// Base for the commanded-off analyses held by the 297x composites; a composite only uses
		/// its texts when IsCommandedOff is true.
		/// </summary>
		public abstract class Obderen297xUserCommandedOffAnalysis : Obderen2978AnalysisBase
		{
			public abstract bool IsCommandedOff
			{
				get;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen297xUserCommandedOffAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}
		}

		/// <summary>
		/// Commanded-off analysis for the 388x-style and module chip types, based on RUN pin pad
		/// bits rather than on control-pin select and polarity settings.
		/// </summary>
		private class FenvanixUserCommandedOffAnalysis : Obderen2978AnalysisBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public FenvanixUserCommandedOffAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public bool IsCommandedOff
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The pin check ignores ON_OFF_CONFIG: the selected RUN pin reading inactive
					// while the chip is not pulling it low counts as off. Example: page 1, RUN1
					// false and SET_RUN1_NG false give true. With SET_RUN1_NG set, only a
					// respected OPERATION off can give true.
					bool operationOn = !operationIsCommandedOff;
					bool controlPinActive = usingControl0 ? control0Active : control1Active;
					bool chipPullingControlLow = usingControl0 ? chipPullingControl0Lo : ChipPullingControl1Lo;
					bool respectOperation = onOffConfig.RespectControlAndOperation && onOffConfig.RespectOperationCommand;
					if (!controlPinActive && !chipPullingControlLow)
					{
						return true;
					}
					if (respectOperation && !operationOn)
					{
						return true;
					}
					return false;
				}
			}

			public override string DetailedString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					bool control0Selected = usingControl0;
					bool operationOn = !operationIsCommandedOff;
					bool controlPinActive = control0Selected ? control0Active : control1Active;
					bool chipPullingControlLow = control0Selected ? chipPullingControl0Lo : ChipPullingControl1Lo;
					bool pinHeldOffByUser = !controlPinActive && !chipPullingControlLow;
					bool respectOperation = onOffConfig.RespectControlAndOperation && onOffConfig.RespectOperationCommand;
					List<string> list = new List<string>();
					string text = string.Empty;
					if (pinHeldOffByUser)
					{
						// The pin name is one of two fixed strings, picked by the same page-number
						// rule as usingControl0.
						string controlPinName = control0Selected ? ProtectedStrings.Get(631776) : ProtectedStrings.Get(631764);
						text = string.Format(ProtectedStrings.Get(631788), _page.Name, controlPinName);
					}
					else if (respectOperation && !operationOn)
					{
						text = string.Format(ProtectedStrings.Get(630982), _page.Name);
						list.Add(string.Format(ProtectedStrings.Get(631108), getOperation(), (byte)getOperation()));
						list.Add(string.Format(ProtectedStrings.Get(631226), _page.Name));
					}
					else
					{
						return ProtectedStrings.Get(627498);
					}
					// Unlike the 297x commanded-off texts, no extra string follows the list's
					// closing string.
					StringBuilder stringBuilder = new StringBuilder();
					stringBuilder.Append(ProtectedStrings.Get(631382));
					foreach (string item in list)
					{
						stringBuilder.AppendFormat(ProtectedStrings.Get(631394), item);
					}
					stringBuilder.Append(ProtectedStrings.Get(631422));
					return string.Format(ProtectedStrings.Get(631630), text, stringBuilder.ToString());
				}
			}

			public override string SummaryString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					bool control0Selected = usingControl0;
					bool operationOn = !operationIsCommandedOff;
					bool controlPinActive = control0Selected ? control0Active : control1Active;
					bool chipPullingControlLow = control0Selected ? chipPullingControl0Lo : ChipPullingControl1Lo;
					bool pinHeldOffByUser = !controlPinActive && !chipPullingControlLow;
					bool respectOperation = onOffConfig.RespectControlAndOperation && onOffConfig.RespectOperationCommand;
					string result = string.Empty;
					if (pinHeldOffByUser)
					{
						string controlPinName = control0Selected ? ProtectedStrings.Get(631776) : ProtectedStrings.Get(631764);
						result = string.Format(ProtectedStrings.Get(630534), _page.Name, controlPinName);
					}
					else if (respectOperation && !operationOn)
					{
						result = string.Format(ProtectedStrings.Get(630982), _page.Name);
					}
					else
					{
						// Never returns empty: when neither cause holds it falls back to the
						// generic commanded-off text that the 297x versions always return.
						result = string.Format(ProtectedStrings.Get(631666), _page.Name);
					}
					return result;
				}
			}

			private bool control1Active
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The RUN pad bit is taken as the active state directly, with no polarity
					// setting involved.
					return fenvanixPads.RUN1;
				}
			}

			private bool control0Active
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return fenvanixPads.RUN0;
				}
			}

			private bool chipPullingControl0Lo
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Set when the chip itself pulls the RUN pin low, which keeps the pin check
					// from blaming an external source.
					return fenvanixPads.SET_RUN0_NG;
				}
			}

			private bool ChipPullingControl1Lo
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return fenvanixPads.SET_RUN1_NG;
				}
			}

			private bool usingControl0
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Page 0 uses RUN0 and every other page number uses RUN1, so pages 2 and above
					// also map to RUN1.
					return _pageBag.PageRef.PageNum == 0;
				}
			}
		}

		/// <summary>
		/// Composite for the 2977 group, which includes the other types the factory lists with it:
		/// the 2978 composite with a different commanded-off analysis.
		/// </summary>
		private class WhyAmIOffAnalysisOBDEREN2977 : WhyAmIOffAnalysisObderen2978
		{
			private Obderen2977UserCommandedOffAnalysis _77UserCommandedOffAnalysis;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public WhyAmIOffAnalysisOBDEREN2977(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
				// The 2978 constructor has already built its own commanded-off analysis; this one
				// replaces it only through the userCommandedOff override, while the discharge and
				// shared-fault parts stay the 2978 versions.
				_77UserCommandedOffAnalysis = new Obderen2977UserCommandedOffAnalysis(page, pageBag);
			}

			protected override Obderen297xUserCommandedOffAnalysis userCommandedOff
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _77UserCommandedOffAnalysis;
				}
			}
		}

		/// <summary>
		/// Composite for 2978-equivalent chips; it plugs the 2978 versions of the commanded-off,
		/// discharge and shared-fault analyses into the 297x priority chain.
		/// </summary>
		private class WhyAmIOffAnalysisObderen2978 : WhyAmIOffAnalysisObderen297xBase
		{
			private Obderen2978UserCommandedOffAnalysis _userCommandedOffAnalysis;

			private Obderen2978KVoutOffAnalysis _kVoutOffAnalysis;

			private Obderen2978SharedFaultResponseAnalysis _sharedFaultAnalysis;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public WhyAmIOffAnalysisObderen2978(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
				// Assigned only after the base constructor has run, which is why that constructor
				// must not use these parts.
				_userCommandedOffAnalysis = new Obderen2978UserCommandedOffAnalysis(page, pageBag);
				_kVoutOffAnalysis = new Obderen2978KVoutOffAnalysis(page, pageBag);
				_sharedFaultAnalysis = new Obderen2978SharedFaultResponseAnalysis(page, pageBag);
			}

			protected override Obderen297xUserCommandedOffAnalysis obderen297xUserCommandedOffAnalysis
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _userCommandedOffAnalysis;
				}
			}

			protected override Obderen2978xKVoutOffAnalysis kVoutOffAnalysis
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _kVoutOffAnalysis;
				}
			}

			protected override Obderen297xSharedFaultResponseAnalysis sharedFaultAnalysis
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _sharedFaultAnalysis;
				}
			}
		}

		/// <summary>
		/// Composite for the 2974: the same priority chain, with the four-pin commanded-off
		/// analysis and the 2974 discharge and shared-fault analyses.
		/// </summary>
		private class WhyAmIOffAnalysisObderen2974 : WhyAmIOffAnalysisObderen297xBase
		{
			private Obderen2974UserCommandedOffAnalysis _userCommandedOffAnalysis;

			private Obderen2974KVoutOffAnalysis _kVoutOffAnalysis;

			private Obderen2974SharedFaultResponseAnalysis _sharedFaultAnalysis;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public WhyAmIOffAnalysisObderen2974(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
				_userCommandedOffAnalysis = new Obderen2974UserCommandedOffAnalysis(page, pageBag);
				_kVoutOffAnalysis = new Obderen2974KVoutOffAnalysis(page, pageBag);
				_sharedFaultAnalysis = new Obderen2974SharedFaultResponseAnalysis(page, pageBag);
			}

			protected override Obderen2978xKVoutOffAnalysis kVoutOffAnalysis
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _kVoutOffAnalysis;
				}
			}

			protected override Obderen297xUserCommandedOffAnalysis obderen297xUserCommandedOffAnalysis
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _userCommandedOffAnalysis;
				}
			}

			protected override Obderen297xSharedFaultResponseAnalysis sharedFaultAnalysis
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _sharedFaultAnalysis;
				}
			}
		}

		/// <summary>
		/// Priority chain shared by the 297x-family composites; subclasses only supply the three
		/// chip-specific parts.
		/// </summary>
		private abstract class WhyAmIOffAnalysisObderen297xBase : LTPmBusAnalysisBase
		{
			private Obderen297xVinOffAnalysis _vinOff;

			private BasicFaultAnalysisObderen297x _basicFaultAnalalysis;

			protected abstract Obderen2978xKVoutOffAnalysis kVoutOffAnalysis
			{
				get;
			}

			protected abstract Obderen297xSharedFaultResponseAnalysis sharedFaultAnalysis
			{
				get;
			}

			protected abstract Obderen297xUserCommandedOffAnalysis obderen297xUserCommandedOffAnalysis
			{
				get;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public WhyAmIOffAnalysisObderen297xBase(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
				_page = page;
				_vinOff = new Obderen297xVinOffAnalysis(page, _pageBag);
				_basicFaultAnalalysis = new BasicFaultAnalysisObderen297x(page, _pageBag);
				// Runs inside the base constructor, before the derived constructor assigns its
				// parts, so nothing called from here may use kVoutOffAnalysis, sharedFaultAnalysis
				// or obderen297xUserCommandedOffAnalysis, which are still null at this point.
				doAnalysis();
			}

			public override PagePropertyBag.ISharedFaultAnalysis SharedFaults
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The shared-fault part doubles as this composite's SharedFaults view, so the
					// project-wide report reads pins through the same object.
					return sharedFaultAnalysis;
				}
			}

			public override string SummaryString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Priority order: output on, commanded off, input below VIN_OFF, output
					// discharge, share clock low, latched faults, a response to a shared fault
					// pin, then a generic text naming the tool and page. Only the first cause that
					// holds is reported, so a page both commanded off and below VIN_OFF shows only
					// the commanded-off text.
					if (outputIsOn)
					{
						return string.Format(ProtectedStrings.Get(631946), _page.Name);
					}
					if (userCommandedOff.IsCommandedOff)
					{
						return userCommandedOff.SummaryString;
					}
					if (_vinOff.IsBelowVinOff)
					{
						return _vinOff.SummaryString;
					}
					if (kVoutOffAnalysis.DischargeFault)
					{
						return kVoutOffAnalysis.SummaryString;
					}
					if (_shareClock.OffBecauseShareClockIsLow)
					{
						return _shareClock.SummaryString;
					}
					if (_basicFaultAnalalysis.AnyFaults)
					{
						return _basicFaultAnalalysis.SummaryString;
					}
					if (sharedFaultAnalysis.HasResponded)
					{
						return sharedFaultAnalysis.SummaryString;
					}
					return string.Format(ProtectedStrings.Get(632018), MainResources.PowerAnalyzerName, _page.Name);
				}
			}

			public override string DetailedString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Same order as SummaryString, but each test re-reads the bags, so summary and
					// detail are worked out separately.
					if (outputIsOn)
					{
						return string.Format(ProtectedStrings.Get(632168), _page.Name);
					}
					string trailerStart = ProtectedStrings.Get(632358);
					string trailerEnd = ProtectedStrings.Get(632884);
					string detail = ProtectedStrings.Get(627498);
					if (userCommandedOff.IsCommandedOff)
					{
						detail = userCommandedOff.DetailedString;
					}
					else if (_vinOff.IsBelowVinOff)
					{
						detail = _vinOff.DetailedString;
					}
					else if (kVoutOffAnalysis.DischargeFault)
					{
						detail = kVoutOffAnalysis.DetailedString;
					}
					else
					{
						if (_shareClock.OffBecauseShareClockIsLow)
						{
							// The share-clock detail is returned alone, without the trailer
							// strings.
							return _shareClock.DetailedString;
						}
						if (_basicFaultAnalalysis.AnyFaults)
						{
							detail = _basicFaultAnalalysis.DetailedString;
						}
						else if (sharedFaultAnalysis.HasResponded)
						{
							detail = sharedFaultAnalysis.DetailedString;
						}
					}
					// Every branch except output on and share clock ends with the two trailer
					// strings, including the fallback when no cause matched.
					return detail + trailerStart + trailerEnd;
				}
			}

			/// <summary>
			/// Virtual so a composite can give the summary and detail a different commanded-off
			/// analysis than obderen297xUserCommandedOffAnalysis, as the 2977 composite does.
			/// </summary>
			protected virtual Obderen297xUserCommandedOffAnalysis userCommandedOff
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return obderen297xUserCommandedOffAnalysis;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void doAnalysis()
			{
			}
		}

		/// <summary>
		/// Used by updateAnalysis when the page's chip was not found; it gives only fixed texts.
		/// </summary>
		public class WhyAmIOffAnalysisNotFound : AnalysisBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WhyAmIOffAnalysisNotFound(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public override string DetailedString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// string.Format with no arguments still parses the text, so any literal brace
					// in the resource must be doubled or this throws FormatException.
					return string.Format(ProtectedStrings.Get(633704));
				}
			}

			public override string SummaryString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return ProtectedStrings.Get(634056);
				}
			}
		}

		/// <summary>
		/// Static factory that maps a chip type to its analysis class; the protected constructor
		/// means only subclasses could create instances.
		/// </summary>
		public abstract class WhyAmIOffAnalysisBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static AnalysisBase CreateNotFound(IDevicePage page, PagePropertyBag pageBag)
			{
				return new WhyAmIOffAnalysisNotFound(page, pageBag);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static AnalysisBase Create(IDevicePage page, PagePropertyBag pageBag)
			{
				// Tests run from top to bottom and the first match wins, so order matters when a
				// chip type satisfies more than one test; a 2978-equivalent chip never reaches the
				// later type lists.
				if (pageBag.ChipInfo.Is2978Equivalent)
				{
					return new WhyAmIOffAnalysisObderen2978(page, pageBag);
				}
				// These five types use the 2978 composite with the 2977 polarity reader.
				if (pageBag.ChipInfo.MfrType == eMfrType.Obderen2977 || pageBag.ChipInfo.MfrType == eMfrType.Ltm2987 || pageBag.ChipInfo.MfrType == eMfrType.Obderen2980 || pageBag.ChipInfo.MfrType == eMfrType.Obderen2980_24 || pageBag.ChipInfo.MfrType == eMfrType.Obderen2979)
				{
					return new WhyAmIOffAnalysisOBDEREN2977(page, pageBag);
				}
				if (pageBag.ChipInfo.MfrType == eMfrType.Obderen2974)
				{
					return new WhyAmIOffAnalysisObderen2974(page, pageBag);
				}
				// The 2975 and Ltm4673 get a composite built from the 2974 parts.
				if (pageBag.ChipInfo.MfrType == eMfrType.Obderen2975 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4673)
				{
					return new WhyAmIOffAnalysisObderen2975(page, pageBag);
				}
				// Tested after the explicit 2977, 2974 and 2975 lists, so those types keep their
				// own composites.
				if (pageBag.ChipInfo.IsDerivedFrom2972)
				{
					return new WhyAmIOffAnalysisObderen2972(page, pageBag);
				}
				if (pageBag.ChipInfo.MfrType == eMfrType.Fenvanix || pageBag.ChipInfo.MfrType == eMfrType.Ltm4676 || pageBag.ChipInfo.MfrType == eMfrType.Obderen3883)
				{
					return new WhyAmIOffAnalysis3880(page, pageBag);
				}
				// This long list all maps to WhyAmIOffAnalysis3887, which behaves as
				// WhyAmIOffAnalysis3880. Any type added here must also appear in a
				// fenvanixPads case, or reading the pads throws ArgumentOutOfRangeException.
				if (pageBag.ChipInfo.MfrType == eMfrType.Ltm4675 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4686 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4686B || pageBag.ChipInfo.MfrType == eMfrType.Ltm4685 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4677 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4676A || pageBag.ChipInfo.MfrType == eMfrType.Obderen3887 || pageBag.ChipInfo.MfrType == eMfrType.Obderen3886 || pageBag.ChipInfo.MfrType == eMfrType.Obderen3886_1 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4766 || pageBag.ChipInfo.MfrType == eMfrType.Obderen3889 || pageBag.ChipInfo.MfrType == eMfrType.Obderen7880 || pageBag.ChipInfo.MfrType == eMfrType.Obderen3884 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4699 || pageBag.ChipInfo.MfrType == eMfrType.Obderen7132 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4678 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4678A || pageBag.ChipInfo.MfrType == eMfrType.Ltm4683 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4682 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4681 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4680 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4664 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4700 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4706 || pageBag.ChipInfo.MfrType == eMfrType.Obderen7132 || pageBag.ChipInfo.MfrType == eMfrType.Obderen3888 || pageBag.ChipInfo.MfrType == eMfrType.Obderen3888_1 || pageBag.ChipInfo.MfrType == eMfrType.Obderen3888_9)
				{
					return new WhyAmIOffAnalysis3887(page, pageBag);
				}
				// Types that match no earlier list but report IsLT718x get the 3880 logic through
				// WhyAmIOffAnalysis7182.
				if (pageBag.ChipInfo.IsLT718x)
				{
					return new WhyAmIOffAnalysis7182(page, pageBag);
				}
				if (pageBag.ChipInfo.MfrType == eMfrType.Obderen3883 || pageBag.ChipInfo.MfrType == eMfrType.Ltm4676)
				{
					return new WhyAmIOffAnalysis3880(page, pageBag);
				}
				// The 3882 family uses the 3880 logic; fenvanixPads reads MFR_PADS_OBDEREN3882 for
				// these types.
				if (pageBag.ChipInfo.MfrType == eMfrType.Obderen3882Pre || pageBag.ChipInfo.MfrType == eMfrType.Obderen3882 || pageBag.ChipInfo.MfrType == eMfrType.Obderen3882_1 || pageBag.ChipInfo.MfrType == eMfrType.Obderen3882_2 || pageBag.ChipInfo.MfrType == eMfrType.Obderen7883)
				{
					return new WhyAmIOffAnalysis3882(page, pageBag);
				}
				// Any unmatched type gets the fixed not-supported text rather than an exception.
				return new WhyAmIOffAnalysisNotSupported(page, pageBag);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected WhyAmIOffAnalysisBase()
			{
			}
		}

		/// <summary>
		/// Adds nothing to WhyAmIOffAnalysis3880; only the factory's type list sets it apart.
		/// </summary>
		private class WhyAmIOffAnalysis3882 : WhyAmIOffAnalysis3880
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WhyAmIOffAnalysis3882(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}
		}

		/// <summary>
		/// Composite for the 388x-style and module types: pad-based commanded-off, the shared VIN
		/// and latched-fault analyses, and the 388x shared-fault analysis limited to pins 0 and 1;
		/// there is no discharge check.
		/// </summary>
		private class WhyAmIOffAnalysis3880 : LTPmBusAnalysisBase
		{
			private FenvanixUserCommandedOffAnalysis _userCommandedOff;

			private Obderen297xVinOffAnalysis _vinOff;

			private BasicFaultAnalysisObderen297x _basicFaultAnalalysis;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public WhyAmIOffAnalysis3880(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
				// _pageBag here is the bag the base constructor stored, the same object as
				// pageBag.
				_userCommandedOff = new FenvanixUserCommandedOffAnalysis(page, _pageBag);
				_vinOff = new Obderen297xVinOffAnalysis(page, _pageBag);
				_basicFaultAnalalysis = new BasicFaultAnalysisObderen297x(page, _pageBag);
				doAnalysis();
			}

			public override string SummaryString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Priority order: output on, commanded off, input below VIN_OFF, share clock
					// low, latched faults, a response on pin 0 or 1, then the generic text. As in
					// the 297x chain, only the first cause that holds is reported.
					if (outputIsOn)
					{
						return string.Format(ProtectedStrings.Get(631946), _page.Name);
					}
					if (_userCommandedOff.IsCommandedOff)
					{
						return _userCommandedOff.SummaryString;
					}
					if (_vinOff.IsBelowVinOff)
					{
						return _vinOff.SummaryString;
					}
					if (_shareClock.OffBecauseShareClockIsLow)
					{
						return _shareClock.SummaryString;
					}
					if (_basicFaultAnalalysis.AnyFaults)
					{
						return _basicFaultAnalalysis.SummaryString;
					}
					// Only fault pins 0 and 1 are asked about. Obderen388xSharedFaultAnalysis
					// returns false for any number of 2 or more, and false for any pin other than
					// this page's own number.
					if (SharedFaults.RespondedToFaultb(0) || SharedFaults.RespondedToFaultb(1))
					{
						return SharedFaults.SummaryString;
					}
					return string.Format(ProtectedStrings.Get(632018), MainResources.PowerAnalyzerName, _page.Name);
				}
			}

			public override string DetailedString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (outputIsOn)
					{
						// The output-on text and both trailer strings are different resources from
						// the 297x composite's.
						return string.Format(ProtectedStrings.Get(634132), _page.Name);
					}
					string trailerStart = ProtectedStrings.Get(634196);
					string trailerEnd = ProtectedStrings.Get(634900);
					string detail = ProtectedStrings.Get(627498);
					if (_userCommandedOff.IsCommandedOff)
					{
						detail = _userCommandedOff.DetailedString;
					}
					else if (_vinOff.IsBelowVinOff)
					{
						detail = _vinOff.DetailedString;
					}
					else
					{
						if (_shareClock.OffBecauseShareClockIsLow)
						{
							// The share-clock detail is returned alone, without the trailer
							// strings.
							return _shareClock.DetailedString;
						}
						if (_basicFaultAnalalysis.AnyFaults)
						{
							detail = _basicFaultAnalalysis.DetailedString;
						}
						else if (SharedFaults.RespondedToFaultb(0) || SharedFaults.RespondedToFaultb(1))
						{
							detail = SharedFaults.DetailedString;
						}
					}
					return detail + trailerStart + trailerEnd;
				}
			}

			public override PagePropertyBag.ISharedFaultAnalysis SharedFaults
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Builds a new analysis on each access, so SummaryString may build up to three
					// in one call, each resolving the chip bag and reading current values.
					return new Obderen388xSharedFaultAnalysis(_page, _pageBag);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void doAnalysis()
			{
			}
		}

		/// <summary>
		/// Register decoders shared by the 297x and 388x-style analyses. Each property reads the
		/// bag on access, decodes the current value and caches nothing.
		/// </summary>
		public abstract class Obderen2978AnalysisBase : AnalysisBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen2978AnalysisBase(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			protected bool obderen2978UsingControl0
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The single controln_sel bit picks the pin: clear means CONTROL0, set means
					// CONTROL1.
					return !obderen2978MfrConfig.controln_sel;
				}
			}

			protected bool obderen2978RespondedToFaultBZ0
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return statusMfrSpecificObderen2978.Fault0_In;
				}
			}

			protected bool obderen2978RespondedToFaultBZ1
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return statusMfrSpecificObderen2978.Fault1_In;
				}
			}

			protected bool obderen2978RespondedToAFaultBPin
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// True when either BZ1 or BZ0 is set.
					if (!obderen2978RespondedToFaultBZ1)
					{
						return obderen2978RespondedToFaultBZ0;
					}
					return true;
				}
			}

			protected bool obderen2974RespondedToAFaultBPin
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (!obderen2974RespondedToFaultB0)
					{
						return obderen2974RespondedToFaultB1;
					}
					return true;
				}
			}

			protected bool obderen2974RespondedToFaultB0
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return statusMfrSpecificObderen2974.Fault0_In;
				}
			}

			protected bool obderen2974RespondedToFaultB1
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return statusMfrSpecificObderen2974.Fault1_In;
				}
			}

			protected bool obderen2972RespondedToFaultB0
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The 2972 properties read the same 2974 status register and Fault_In flags as
					// the 2974 ones.
					return statusMfrSpecificObderen2974.Fault0_In;
				}
			}

			protected bool obderen2972RespondedToFaultB1
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return statusMfrSpecificObderen2974.Fault1_In;
				}
			}

			protected StatusMfrSpecificObderen2978 statusMfrSpecificObderen2978
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return StatusMfrSpecificObderen2978.Create(getByteVal(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978));
				}
			}

			protected StatusMfrSpecificObderen2974 statusMfrSpecificObderen2974
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return StatusMfrSpecificObderen2974.Create(getByteVal(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2974));
				}
			}

			protected bool selectedControlPinIsActive
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					bool usingControl0 = obderen2978UsingControl0;
					return true;
				}
			}

			protected CltObderen2978MfrConfigDataValue obderen2978MfrConfig
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The 2978 config is looked up by command code, while the 2974 and 2972
					// configs below are looked up by name.
					PmBusDataValue currentValue = getCommandValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978, byName: false).CurrentValue;
					CltObderen2978MfrConfigDataValue cltObderen2978MfrConfigDataValue = new CltObderen2978MfrConfigDataValue(null, currentValue);
					return cltObderen2978MfrConfigDataValue;
				}
			}

			protected CltObderen2974MfrConfigDataValue obderen2974MfrConfig
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					PmBusDataValue currentValue = getCommandValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2974).CurrentValue;
					CltObderen2974MfrConfigDataValue cltObderen2974MfrConfigDataValue = new CltObderen2974MfrConfigDataValue(null, currentValue);
					return cltObderen2974MfrConfigDataValue;
				}
			}

			protected CltObderen2972MfrConfigDataValue obderen2972MfrConfig
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					PmBusDataValue currentValue = getCommandValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2972).CurrentValue;
					CltObderen2972MfrConfigDataValue cltObderen2972MfrConfigDataValue = new CltObderen2972MfrConfigDataValue(null, currentValue);
					return cltObderen2972MfrConfigDataValue;
				}
			}

			protected CltObderen2978MfrConfigAllDataValue obderen2978MfrConfigAll
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The 2978 all-config is decoded from a byte; the 2977, 2974 and 2972 ones are
					// decoded from a 16-bit word.
					CltObderen2978MfrConfigAllDataValue result = CltObderen2978MfrConfigAllDataValue.Create(getByteVal(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978));
					return result;
				}
			}

			protected CltObderen2977MfrConfigAllDataValue Obderen2977MfrConfigAll
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					CltObderen2977MfrConfigAllDataValue result = CltObderen2977MfrConfigAllDataValue.Create(getWordVal(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2977));
					return result;
				}
			}

			protected CltObderen2974MfrConfigAllDataValue obderen2974MfrConfigAll
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					CltObderen2974MfrConfigAllDataValue result = CltObderen2974MfrConfigAllDataValue.Create(getWordVal(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2974));
					return result;
				}
			}

			protected CltObderen2972MfrConfigAllDataValue obderen2972MfrConfigAll
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					CltObderen2972MfrConfigAllDataValue result = CltObderen2972MfrConfigAllDataValue.Create(getWordVal(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2972));
					return result;
				}
			}

			protected MfrPadsFenvanix fenvanixPads
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					ushort mfrPads = 0;
					// Chooses which MFR_PADS register to read by chip type, then decodes every
					// variant with the same MfrPadsFenvanix layout. Only the first case group
					// looks the register up by command code; the others look it up by name.
					switch (_pageBag.MfrType)
					{
					case eMfrType.Fenvanix:
					case eMfrType.Ltm4675:
					case eMfrType.Ltm4676:
					case eMfrType.Ltm4686:
					case eMfrType.Ltm4686B:
					case eMfrType.Ltm4685:
					case eMfrType.Ltm4676A:
					case eMfrType.Ltm4677:
					case eMfrType.Ltm4678:
					case eMfrType.Ltm4678A:
					case eMfrType.Ltm4681:
					case eMfrType.Ltm4682:
					case eMfrType.Ltm4683:
					case eMfrType.Ltm4680:
					case eMfrType.Ltm4700:
					case eMfrType.Ltm4664:
					case eMfrType.Obderen3884:
					case eMfrType.Ltm4699:
					case eMfrType.Obderen7132:
					case eMfrType.Obderen3887:
						mfrPads = getWordVal(CltPmbusCommand.MFR_PADS_FENVANIX, byName: false);
						break;
					case eMfrType.Obderen3882Pre:
					case eMfrType.Obderen3882:
					case eMfrType.Obderen3882_1:
					case eMfrType.Obderen3882_2:
					case eMfrType.Obderen7883:
						mfrPads = getWordVal(CltPmbusCommand.MFR_PADS_OBDEREN3882);
						break;
					case eMfrType.Ltm4706:
					case eMfrType.Obderen3886:
					case eMfrType.Obderen3886_1:
					case eMfrType.Ltm4766:
					case eMfrType.Obderen3889:
					case eMfrType.Obderen7880:
						mfrPads = getWordVal(CltPmbusCommand.MFR_PADS_OBDEREN3886);
						break;
					case eMfrType.Obderen3888:
					case eMfrType.Obderen3888_1:
					case eMfrType.Obderen3888_9:
						mfrPads = getWordVal(CltPmbusCommand.MFR_PADS_OBDEREN3888);
						break;
					case eMfrType.Obderen3883:
						mfrPads = getWordVal(CltPmbusCommand.MFR_PADS_OBDEREN3883);
						break;
					case eMfrType.Lt7182S:
					case eMfrType.Lt7184S:
					case eMfrType.Ltm4714:
						mfrPads = getWordVal(CltPmbusCommand.MFR_PADS_LT7182S);
						break;
					default:
						// Any other chip type throws ArgumentOutOfRangeException; on the timer
						// path DoRefreshTelemetryStatusDisplay catches and traces it.
						throw new ArgumentOutOfRangeException();
					}
					return MfrPadsFenvanix.Create(mfrPads);
				}
			}

			protected Obderen2978MfrStatusPads obderen2978Pads
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The 2978 pads word supplies CONTROL0 and CONTROL1 for the two-pin
					// commanded-off analysis and the ALERT bit below.
					return Obderen2978MfrStatusPads.Create(getWordVal(CltPmbusCommand.MFR_PADS_OBDEREN2978));
				}
			}

			protected Obderen2974MfrStatusPads obderen2974Pads
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return Obderen2974MfrStatusPads.Create(getWordVal(CltPmbusCommand.MFR_PADS_OBDEREN2974));
				}
			}

			protected Obderen2972MfrStatusPads obderen2972Pads
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return Obderen2972MfrStatusPads.Create(getWordVal(CltPmbusCommand.MFR_PADS_OBDEREN2972));
				}
			}

			protected bool chipIsDrivingAlert
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return obderen2978Pads.ALERT_DG;
				}
			}
		}

		/// <summary>
		/// The same parts as the 2974 composite; only the factory's type test sets it apart.
		/// </summary>
		private class WhyAmIOffAnalysisObderen2975 : WhyAmIOffAnalysisObderen297xBase
		{
			private Obderen2974UserCommandedOffAnalysis _userCommandedOffAnalysis;

			private Obderen2974KVoutOffAnalysis _kVoutOffAnalysis;

			private Obderen2974SharedFaultResponseAnalysis _sharedFaultAnalysis;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public WhyAmIOffAnalysisObderen2975(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
				_userCommandedOffAnalysis = new Obderen2974UserCommandedOffAnalysis(page, pageBag);
				_kVoutOffAnalysis = new Obderen2974KVoutOffAnalysis(page, pageBag);
				_sharedFaultAnalysis = new Obderen2974SharedFaultResponseAnalysis(page, pageBag);
			}

			protected override Obderen2978xKVoutOffAnalysis kVoutOffAnalysis
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _kVoutOffAnalysis;
				}
			}

			protected override Obderen297xUserCommandedOffAnalysis obderen297xUserCommandedOffAnalysis
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _userCommandedOffAnalysis;
				}
			}

			protected override Obderen297xSharedFaultResponseAnalysis sharedFaultAnalysis
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _sharedFaultAnalysis;
				}
			}
		}

		/// <summary>
		/// Reports a page as off because the shared clock line is low, when its chip is set to
		/// honour that line; the detail lists every chip whose STATUS_INPUT flags insufficient
		/// input.
		/// </summary>
		public class ShareClockAnalysis : AnalysisBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ShareClockAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public bool RespectingShareClk
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The field is checked by name but read by command code. A bag without
					// MFR_CHAN_CONFIG counts as honouring the share clock, so share_clk_low alone
					// decides for such chips.
					bool hasChanConfig = _pageBag.HasFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X.Name);
					if (!hasChanConfig)
					{
						return true;
					}
					eFenvanixChanConfig eFenvanixChanConfig = (eFenvanixChanConfig)_pageBag.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X.Command).CurrentValue.ByteValue;
					// Example: when the ShareClkControl bit is set in the byte, the masked value
					// is non-zero, so this is true.
					return (eFenvanixChanConfig & eFenvanixChanConfig.ShareClkControl) != 0;
				}
			}

			public bool OffBecauseShareClockIsLow
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// share_clk_low comes from the MFR_COMMON byte, re-read on each call.
					if (RespectingShareClk)
					{
						return mfrCommon.share_clk_low;
					}
					return false;
				}
			}

			public override string DetailedString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (OffBecauseShareClockIsLow)
					{
						// Scans every user-visible chip in the project, not just this page's chip.
						List<IChip> chipsBelowVinOff = getChipsBelowVinOff();
						if (chipsBelowVinOff.Count > 0)
						{
							StringBuilder stringBuilder = new StringBuilder();
							stringBuilder.AppendFormat(ProtectedStrings.Get(636338));
							foreach (IChip item in chipsBelowVinOff)
							{
								stringBuilder.AppendFormat(string.Format(ProtectedStrings.Get(631394), item.Name));
							}
							stringBuilder.AppendFormat(ProtectedStrings.Get(631422));
							return stringBuilder.ToString();
						}
						// When no chip reports low input, a fixed message is returned instead of
						// the list.
						return string.Format(ProtectedStrings.Get(636828));
					}
					return ProtectedStrings.Get(627498);
				}
			}

			public override string SummaryString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (!OffBecauseShareClockIsLow)
					{
						// Two fixed texts, chosen only by whether the share-clock condition holds.
						return ProtectedStrings.Get(637406);
					}
					return ProtectedStrings.Get(637450);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private List<IChip> getChipsBelowVinOff()
			{
				List<IChip> list = new List<IChip>();
				global::PRINOMEX.PropertyStuff.IPagePropertyRegistry instance = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
				foreach (IChip allUserVisibleChip in ObjectFactory.GetInstance<IProjectHierarchy>().AllUserVisibleChips)
				{
					PagePropertyBag chipBag = instance.GetChipBag(allUserVisibleChip);
					// Only chips reported as standard PMBus devices are read; others are skipped.
					if (allUserVisibleChip.GetChipInfo.IsStandardPmbusDevice)
					{
						// STATUS_INPUT is read from each chip's own bag by command code.
						StatusInput statusInput = StatusInput.Create(chipBag.GetFieldValue(CltPmbusCommand.STATUS_INPUT.Command).CurrentValue.ByteValue);
						if (statusInput.UnitIsOfForInsufficientInputVoltage)
						{
							list.Add(allUserVisibleChip);
						}
					}
				}
				return list;
			}
		}

		/// <summary>
		/// Composite for types derived from the 2972, using the 2972 commanded-off, discharge and
		/// shared-fault parts.
		/// </summary>
		private class WhyAmIOffAnalysisObderen2972 : WhyAmIOffAnalysisObderen297xBase
		{
			private Obderen2972UserCommandedOffAnalysis _userCommandedOffAnalysis;

			private Obderen2972KVoutOffAnalysis _kVoutOffAnalysis;

			private Obderen2972SharedFaultResponseAnalysis _sharedFaultAnalysis;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public WhyAmIOffAnalysisObderen2972(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
				_userCommandedOffAnalysis = new Obderen2972UserCommandedOffAnalysis(page, pageBag);
				_kVoutOffAnalysis = new Obderen2972KVoutOffAnalysis(page, pageBag);
				_sharedFaultAnalysis = new Obderen2972SharedFaultResponseAnalysis(page, pageBag);
			}

			protected override Obderen2978xKVoutOffAnalysis kVoutOffAnalysis
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _kVoutOffAnalysis;
				}
			}

			protected override Obderen297xUserCommandedOffAnalysis obderen297xUserCommandedOffAnalysis
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _userCommandedOffAnalysis;
				}
			}

			protected override Obderen297xSharedFaultResponseAnalysis sharedFaultAnalysis
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _sharedFaultAnalysis;
				}
			}
		}

		/// <summary>
		/// Adds nothing to WhyAmIOffAnalysis3880; the factory uses it for chips whose info reports
		/// IsLT718x.
		/// </summary>
		private class WhyAmIOffAnalysis7182 : WhyAmIOffAnalysis3880
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WhyAmIOffAnalysis7182(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}
		}

		/// <summary>
		/// Adds nothing to WhyAmIOffAnalysis3880; the factory maps its long type list here.
		/// </summary>
		private class WhyAmIOffAnalysis3887 : WhyAmIOffAnalysis3880
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WhyAmIOffAnalysis3887(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}
		}

		/// <summary>
		/// Commanded-off analysis for 2972-derived chips, reading the 2972 config, all-config and
		/// pads registers.
		/// </summary>
		private class Obderen2972UserCommandedOffAnalysis : Obderen297xUserCommandedOffAnalysis
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen2972UserCommandedOffAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public override bool IsCommandedOff
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Same order as the four-pin version, but controlIsActive only knows pins 0
					// and 1. Example: sel1 set and sel0 clear give pin 2, which reads as inactive,
					// so with the pin respected this returns true.
					bool controlPinActive = controlIsActive(obderen297XSelectedControlPin);
					bool operationOn = !operationIsCommandedOff;
					bool respectControlPin = onOffConfig.RespectControlAndOperation && onOffConfig.RespectControlPin;
					bool respectOperation = onOffConfig.RespectControlAndOperation && onOffConfig.RespectOperationCommand;
					bool ignoresPinAndOperation = onOffConfig.RespectControlAndOperation && !onOffConfig.RespectOperationCommand && !onOffConfig.RespectControlPin;
					if (ignoresPinAndOperation)
					{
						return true;
					}
					if (respectControlPin && !controlPinActive)
					{
						return true;
					}
					if (respectOperation && !operationOn)
					{
						return true;
					}
					return false;
				}
			}

			public override string DetailedString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					bool controlPinHigh = obderen297xControlHi;
					bool controlPinActiveHigh = obderen297xControlActiveHi;
					bool operationOn = !operationIsCommandedOff;
					bool respectControlPin = onOffConfig.RespectControlAndOperation && onOffConfig.RespectControlPin;
					bool respectOperation = onOffConfig.RespectControlAndOperation && onOffConfig.RespectOperationCommand;
					bool ignoresPinAndOperation = onOffConfig.RespectControlAndOperation && !onOffConfig.RespectOperationCommand && !onOffConfig.RespectControlPin;
					List<string> list = new List<string>();
					string text = string.Empty;
					if (ignoresPinAndOperation)
					{
						text = string.Format(ProtectedStrings.Get(630364), _page.Name);
					}
					else if (respectControlPin && !obderen297xControlPinIsActive)
					{
						// The pin name is formatted from the selected number, so pins 2 and 3 can
						// be named even though they always read inactive.
						string controlPinName = string.Format(ProtectedStrings.Get(630510), obderen297XSelectedControlPin);
						text = string.Format(ProtectedStrings.Get(630534), _page.Name, controlPinName);
						list.Add(string.Format(ProtectedStrings.Get(630640), controlPinName, controlPinHigh ? ProtectedStrings.Get(630736) : ProtectedStrings.Get(630726)));
						list.Add(string.Format(ProtectedStrings.Get(630748), controlPinName, controlPinActiveHigh ? ProtectedStrings.Get(630736) : ProtectedStrings.Get(630726)));
						list.Add(string.Format(ProtectedStrings.Get(630838), _page.Name));
					}
					else if (respectOperation && !operationOn)
					{
						text = string.Format(ProtectedStrings.Get(630982), _page.Name);
						list.Add(string.Format(ProtectedStrings.Get(631108), getOperation(), (byte)getOperation()));
						list.Add(string.Format(ProtectedStrings.Get(631226), _page.Name));
					}
					else
					{
						return ProtectedStrings.Get(627498);
					}
					StringBuilder stringBuilder = new StringBuilder();
					stringBuilder.Append(ProtectedStrings.Get(631382));
					foreach (string item in list)
					{
						stringBuilder.AppendFormat(ProtectedStrings.Get(631394), item);
					}
					stringBuilder.Append(ProtectedStrings.Get(631422));
					stringBuilder.Append(ProtectedStrings.Get(631436));
					return string.Format(ProtectedStrings.Get(631630), text, stringBuilder.ToString());
				}
			}

			public override string SummaryString
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return string.Format(ProtectedStrings.Get(631666), _page.Name);
				}
			}

			protected bool obderen297xControlPinIsActive
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return controlIsActive(obderen297XSelectedControlPin);
				}
			}

			protected bool obderen297xControlActiveHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return controlActiveHi(obderen297XSelectedControlPin);
				}
			}

			protected bool obderen297xControlHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return controlHi(obderen297XSelectedControlPin);
				}
			}

			protected int obderen297XSelectedControlPin
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// sel0 adds 1 and sel1 adds 2, giving 0 to 3 as in the 2974 version.
					int controlPin = 0;
					if (obderen2972MfrConfig.controln_sel0)
					{
						controlPin |= 1;
					}
					if (obderen2972MfrConfig.controln_sel1)
					{
						controlPin += 2;
					}
					return controlPin;
				}
			}

			private bool control1Active
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (control1ActiveHi)
					{
						return control1Hi;
					}
					return !control1Hi;
				}
			}

			private bool control0Hi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Pad levels come from the control0 and control1 bits of the 2972 pads word.
					return obderen2972Pads.control0;
				}
			}

			private bool control1Hi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return obderen2972Pads.control1;
				}
			}

			private bool control0Active
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (control0ActiveHi)
					{
						return control0Hi;
					}
					return !control0Hi;
				}
			}

			private bool control1ActiveHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return obderen2972MfrConfigAll.Control1IsActiveHi;
				}
			}

			private bool control0ActiveHi
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return obderen2972MfrConfigAll.Control0IsActiveHi;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool controlIsActive(int controlPinNum)
			{
				// Pins other than 0 and 1 count as inactive.
				switch (controlPinNum)
				{
				case 0:
					return control0Active;
				case 1:
					return control1Active;
				default:
					return false;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool controlActiveHi(int controlPinNum)
			{
				switch (controlPinNum)
				{
				case 0:
					return control0ActiveHi;
				case 1:
					return control1ActiveHi;
				default:
					return false;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool controlHi(int controlPinNum)
			{
				switch (controlPinNum)
				{
				case 0:
					return control0Hi;
				case 1:
					return control1Hi;
				default:
					return false;
				}
			}
		}

		/// <summary>
		/// Discharge analysis for 2972-derived chips.
		/// </summary>
		private class Obderen2972KVoutOffAnalysis : Obderen2978xKVoutOffAnalysis
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen2972KVoutOffAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public override bool DischargeFault
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Uses the discharge flag of the 2974 status register, as the 2974 variant
					// does.
					bool discharge = statusMfrSpecificObderen2974.Discharge;
					return discharge;
				}
			}
		}

		/// <summary>
		/// Shared-fault response for 2972-derived chips with two fault pins.
		/// </summary>
		private class Obderen2972SharedFaultResponseAnalysis : Obderen297xSharedFaultResponseAnalysis
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Obderen2972SharedFaultResponseAnalysis(IDevicePage page, PagePropertyBag pageBag)
				: base(page, pageBag)
			{
			}

			public override bool HasResponded
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return respondedToFaultb(0) || respondedToFaultb(1);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override List<string> drivingFaultPins(PagePropertyBag chipBag)
			{
				List<string> list = new List<string>();
				// Lists a pin when its faultbn_drive bit reads false; the pin names reuse the 2974
				// analysis strings.
				Obderen2972MfrStatusPads obderen2972MfrStatusPads = Obderen2972MfrStatusPads.Create(chipBag.GetFieldValue(CltPmbusCommand.MFR_PADS_OBDEREN2972.Name).CurrentValue.WordValue.EntireWord);
				if (!obderen2972MfrStatusPads.faultb0_drive)
				{
					list.Add(ProtectedStrings.Get(171222));
				}
				if (!obderen2972MfrStatusPads.faultb1_drive)
				{
					list.Add(ProtectedStrings.Get(171240));
				}
				return list;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override bool respondedToFaultb(int faultbNumber)
			{
				// Pins 0 and 1 map to the two Fault_In flags; any other number gives false.
				switch (faultbNumber)
				{
				case 0:
					return obderen2972RespondedToFaultB0;
				case 1:
					return obderen2972RespondedToFaultB1;
				default:
					return false;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override bool drivingFaultb(int faultbNumber)
			{
				// Reports no pin as driven; the pin list comes from drivingFaultPins instead.
				return false;
			}
		}
	}
}
