/*
 * Plots power-on and power-off sequencing timing for the device pages whose chips support PMBus
 * sequencing. Listener callbacks, system events, load, resize and relevant field changes all go
 * through scheduleUpdate, which restarts a 500 ms timer, so a burst of triggers collapses into one
 * redraw. When the timer fires, the GUI is idle and no project is loading, it stops and runs
 * updateBody. That builds one SequencingParameters per qualifying page under the project hierarchy
 * lock and hands the list to the plot picture on the canvas. The registrations made in the
 * constructor are undone by unregister, from OnClosed or the finalizer.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Prodige.Drawing;
	using Linear.Common;

	using OBDEREN.PRINOMEX.Domain;
	using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using OBDEREN.PRINOMEX.Engine;
    using OBDEREN.PRINOMEX.UserInterface.Commands;
	using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
	using global::PRINOMEX.PropertyStuff;

	public class SequencingOverview : AdjustableToolPanel, IListener<SelectedRegisterChanged>, IListener<FocusedSubjectChanged>, ISystemObserver
    {
		/// <summary>
		/// Set by unregister so its removals run once, even if both OnClosed and the finalizer call
		/// it.
		/// </summary>
		bool _unregistered = false;
		/// <summary>
		/// Command codes whose field changes trigger a redraw; null until the first iCareAboutYou
		/// call fills it.
		/// </summary>
		private List<int> _care;
		System.Windows.Forms.Timer _updateTimer;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelOverview;
		private Prodige.Drawing.Canvas canvas1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label1;
		private SystemSequencingPlotPicture systemSequencingPlotPicture1;

		public SequencingOverview()
		{
			InitializeComponent();

			ObjectFactory.GetInstance<IEventPublisher>().AddListener( this );
			BindingRuleManager.Instance.RegisterAnyFieldChangedListener(anyFvpChanged);
			ObjectFactory.GetInstance<IEventPublisher>().RegisterForSystemEvents(this);

			// Not started here; the first scheduleUpdate (at the latest from OnLoad) starts it.
			_updateTimer = new System.Windows.Forms.Timer();
			_updateTimer.Interval = 500;
			_updateTimer.Tick += new System.EventHandler(_updateTimer_Tick);

		}

		/// <summary>
		/// Lazy and re-evaluated on every enumeration: pages come from the altitude manager, minus
		/// chips without PMBus sequencing support.
		/// </summary>
		protected IEnumerable<IDevicePage> visibleDevicePages
		{
			get
			{
				foreach (IDevicePage page in ViewingAltitudeManager.Instance.GetAltitudeAppropriateAllPages())
				{
					if (!page.Chip.GetChipInfo.SupportsPmbusSequencing)
						continue;
					yield return page;
				}
			}
		}


		#region IListener implementation
		/// <summary>
		/// Public entry for other callers; it goes through the same debounce as the events.
		/// </summary>
		public void ScheduleUpdate()
		{
			scheduleUpdate();
		}
		public void HandleEvent(FocusedSubjectChanged subject)
		{
			scheduleUpdate();
		}
		public void HandleEvent(SelectedRegisterChanged reg)
		{
			scheduleUpdate();
		}
		#endregion


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			scheduleUpdate();
		}

		protected override void OnClosed(EventArgs e)
		{
			unregister();
			base.OnClosed(e);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Routing through OnSizeChanged schedules a redraw once the panel has its shown size.
			OnSizeChanged(e);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			scheduleUpdate();
		}

		void unregister()
		{
			if ( _unregistered )
				return;

			// A new delegate instance still removes the handler, because delegate equality
			// compares target and method.
			_updateTimer.Tick -= new System.EventHandler(_updateTimer_Tick);

			ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(this);
			BindingRuleManager.Instance.UnregisterAnyFieldChangedListener(anyFvpChanged);
			ObjectFactory.GetInstance<IEventPublisher>().UnRegister(this);
			_unregistered = true;
		}


		/// <summary>
		/// Returns false for a null pair or one without a PMBus command, otherwise whether its code
		/// is in the list.
		/// </summary>
		bool iCareAboutYou(FieldValuePair fvp)
		{
			if (fvp == null || fvp.PmbusCommand == null)
				return false;

			if (_care == null)
			{
				_care = new List<int>();
				_care.Add(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.TON_RISE.Command);
				_care.Add(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.TON_MAX_FAULT_LIMIT.Command);
				_care.Add(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.TOFF_MAX_WARN_LIMIT.Command);
				_care.Add(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.TON_DELAY.Command);
				_care.Add(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.TOFF_DELAY.Command);
				_care.Add(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.TOFF_FALL.Command);
				_care.Add(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.TOFF_FALL.Command);
				_care.Add(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_CONFIG_ALL_LT717X.Command);
				_care.Add(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_CONFIG_ALL_LT7182S.Command);
			}
			return _care.Contains(fvp.PmbusCommand.Command);
        }

        private void anyFvpChanged(FieldValuePair fvp)
        {
            if (iCareAboutYou(fvp))
            {
                scheduleUpdate();
            }
        }

        private void _updateTimer_Tick(object sender, EventArgs e)
        {
            // These early returns leave the timer running, so the tick retries every 500 ms until
            // the panel is shown, loading ends and the GUI is idle.
            if (!IsHandleCreated || !Visible)
                return;
            if (ObjectFactory.GetInstance<IApplicationController>().LoadingNewProject)
                return;

            if (ObjectFactory.GetInstance<IApplicationController>().GUIIdle)
            {
                // Stopped before drawing, so one trigger yields one redraw; the next trigger
                // restarts it.
                _updateTimer.Stop();
                this.Invoke(new VoidDelegate(updateBody));
            }
        }


        void scheduleUpdate() 
		{
			if (_updateTimer == null)
				return;
			// Stop then Start resets the countdown: triggers at 0 ms and 300 ms give a single tick
			// near 800 ms.
			_updateTimer.Stop();
			_updateTimer.Interval = _updateTimer.Interval; 
			_updateTimer.Start();
		}

		void updateSummarySection()
		{
			bool anyDevices = true;
			// The using block releases the hierarchy lock even if the update throws.
			using (ObjectFactory.GetInstance<IProjectHierarchy>().DisposableLock)
			{
				if (anyDevices)
				{
					updateSequencingSummary();
				}
			}
			// panelOverview starts hidden in InitializeComponent and is shown here after the first
			// update.
			panelOverview.Visible = anyDevices;
		}

		void updateSequencingSummary()
		{
			IPagePropertyRegistry state = ObjectFactory.GetInstance<IPagePropertyRegistry>();
			IScreenSubject focusedSubject = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject;

			List<SequencingParameters> sequencingParams = new List<SequencingParameters>();
			foreach (IDevicePage devicePage in visibleDevicePages)
			{
				OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag bag = state.GetPageBag(devicePage.PageRef);
				// Pages without a property bag are skipped, as are pages whose Vout is not shown
				// in volts.
				if(bag != null)
				if ( bag.ChipInfo.SupportsPmbusSequencing && devicePage.VoutDisplayUnit == "V" )
				{
					float tonDelay = bag.GetFieldValue( CltPmbusCommand.TON_DELAY.Command ).FloatVal;
					// -1 marks a missing value; the check below drops the page if TON_RISE stays
					// missing.
					float tonRise = -1.0f;
					if ( bag.HasFieldValue( CltPmbusCommand.TON_RISE.Command ) )
					{
						tonRise = bag.GetFieldValue( CltPmbusCommand.TON_RISE.Command ).FloatVal;
					}
					// Falls back to the rise time, e.g. TON_RISE 5 with no TON_MAX_FAULT_LIMIT
					// gives a limit of 5.
					float tonMaxFaultLimit = tonRise;
					if ( bag.HasFieldValue( CltPmbusCommand.TON_MAX_FAULT_LIMIT.Command ) )
					{
						tonMaxFaultLimit = bag.GetFieldValue( CltPmbusCommand.TON_MAX_FAULT_LIMIT.Command ).FloatVal;
					}
					float toffDelay = bag.GetFieldValue( CltPmbusCommand.TOFF_DELAY.Command ).FloatVal;
					float toffFall = -1.0f;
					bool selectedInGui = false;
					// Marks the rail whose page has the same PageRef as the focused subject's
					// device page.
					if (focusedSubject != null
						&& focusedSubject.HasAnyDevicePages 
						&& focusedSubject.DevicePage.PageRef.Equals(devicePage.PageRef))
                    {
						selectedInGui = true;
                    }
					if ( bag.HasFieldValue( CltPmbusCommand.TOFF_FALL.Command ) )
					{
						toffFall = bag.GetFieldValue( CltPmbusCommand.TOFF_FALL.Command ).FloatVal;
					}
					float toffMaxWarnLimit = -1.0f;
					if ( bag.HasFieldValue( CltPmbusCommand.TOFF_MAX_WARN_LIMIT.Command ) )
					{
						toffMaxWarnLimit = bag.GetFieldValue( CltPmbusCommand.TOFF_MAX_WARN_LIMIT.Command ).FloatVal;
					}

					// Only the four turn-on and turn-off values gate plotting; toffFall and
					// toffMaxWarnLimit may pass through as -1.
					if ( tonDelay >= 0 && tonRise >= 0 && tonMaxFaultLimit >= 0 && toffDelay >= 0)
					{
						SequencingParameters sp = new SequencingParameters( tonDelay, tonRise, tonMaxFaultLimit, toffDelay, toffFall, toffMaxWarnLimit, devicePage.Name, bag.VoutValue, selectedInGui );
						sequencingParams.Add( sp );
					}
				}
			}
			systemSequencingPlotPicture1.SetSequencingData( sequencingParams );
            canvas1.Picture = null;
			canvas1.Picture = systemSequencingPlotPicture1;
        }

        /// <summary>
        /// Values for one plotted rail; only TonRise, ToffFall and ToffMaxWarnLimit can be changed
        /// after construction.
        /// </summary>
        public class SequencingParameters
		{
			bool _selectedInGui;
			float _tonDelay;
			float _tonRise;
			float _tonMaxFaultLimit;
			float _toffDelay;
			float _toffFall;
			float _toffMaxWarnLimit;
			string _railName;
			float _voutNom;
			public SequencingParameters( float tonDelay, float tonRise, float tonMaxFaultLimit, float toffDelay, float toffFall, float toffMaxWarnLimit,  string railName, float voutNom, bool selectedInGui)
			{
				_tonDelay = tonDelay;
				_tonRise = tonRise;
				_tonMaxFaultLimit = tonMaxFaultLimit;
				_toffDelay = toffDelay;
				_toffFall = toffFall;
				_toffMaxWarnLimit = toffMaxWarnLimit;
				_railName = railName;
				_voutNom = voutNom;
				_selectedInGui = selectedInGui;

			}

			public bool SelectedInGui
			{
				get{ return _selectedInGui;}
			}
			public float VoutNom
			{
				get{ return _voutNom;}
			}

			public string RailName
			{ 
				get { return _railName; }
			}

			public float TonDelay
			{ 
				get { return _tonDelay; }
			}

			public float TonRise
			{ 
				get { return _tonRise; }
				set { _tonRise = value; }
			}

			public float TonMaxFaultLimit
			{ 
				get { return _tonMaxFaultLimit; }
			}
			public float ToffDelay
			{ 
				get { return _toffDelay; }
			}

			public float ToffFall
			{ 
				get { return _toffFall; }
				set { _toffFall = value; }
			}

			public float ToffMaxWarnLimit
			{ 
				get { return _toffMaxWarnLimit; }
				set { _toffMaxWarnLimit = value; }
			}

		}

		#region ISystemObserver
		/// <summary>
		/// Reading all values from the system may change the timing fields, so it redraws; every
		/// other notification is ignored.
		/// </summary>
		void ISystemObserver.ReadAllInSystem()
		{
			scheduleUpdate();
		}

		void ISystemObserver.OnlineChanged( bool online )
		{ // nothing to do
		}

		void ISystemObserver.StupidModeChanged( bool stupidMode )
		{ // nothing to do
		}

		void ISystemObserver.NotifyRegisterRefresh()
		{ // nothing to do
		}

		void ISystemObserver.NotifyTelemetryStatusUpdated()
		{ // nothing to do
		}

		void ISystemObserver.NotifySystemConnectionStatusChanged(global::PRINOMEX.Engine.eConnectionStatus newStatus, Linear.Common.Interfaces.eUsbDongleType dongleType)
		{ // nothing to do
		}

		void ISystemObserver.NotifySystemVoutRepresentationChanged()
		{ // nothing to do
		}

		void ISystemObserver.NotifyPrefsChanged()
		{	// nothing to do
		}

		void ISystemObserver.LoadProjectFromStream( System.IO.Stream s )
		{ // nothing to do
		}
		#endregion

		/// <summary>
		/// Covers a panel whose OnClosed never ran; the _unregistered flag makes a second call a
		/// no-op.
		/// </summary>
		~SequencingOverview()
		{
			unregister();
		}

		/// <summary>
		/// Releases only the designer components; registrations are removed by unregister, not
		/// here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: a hidden header label docked at the top and the canvas filling the
		/// rest, inside panelOverview, which starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SequencingOverview ) );
			this.panelOverview = new System.Windows.Forms.Panel();
			this.canvas1 = new Prodige.Drawing.Canvas();
			this.systemSequencingPlotPicture1 = new SystemSequencingPlotPicture();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.panelOverview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.systemSequencingPlotPicture1)).BeginInit();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelOverview
			// 
			this.panelOverview.Controls.Add( this.canvas1 );
			this.panelOverview.Controls.Add( this.panel3 );
			this.panelOverview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOverview.Location = new System.Drawing.Point( 0, 0 );
			this.panelOverview.Name = "panelOverview";
			this.panelOverview.Size = new System.Drawing.Size( 371, 236 );
			this.panelOverview.TabIndex = 2;
			this.panelOverview.Visible = false;
			// 
			// canvas1
			// 
			this.canvas1.AutoSizePicture = true;
			this.canvas1.BackColor = System.Drawing.SystemColors.Window;
			this.canvas1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.canvas1.Location = new System.Drawing.Point( 0, 22 );
			this.canvas1.Name = "canvas1";
			this.canvas1.Picture = this.systemSequencingPlotPicture1;
			this.canvas1.PicturePadding = new System.Drawing.Size( 2, 2 );
			this.canvas1.Size = new System.Drawing.Size( 371, 214 );
			this.canvas1.TabIndex = 6;
			// 
			// panel3
			// 
			this.panel3.Controls.Add( this.label1 );
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point( 0, 0 );
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size( 371, 22 );
			this.panel3.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.label1.Location = new System.Drawing.Point( 0, 0 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 371, 22 );
			this.label1.TabIndex = 3;
			this.label1.Text = "All Device WIP";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.label1.Visible = false;
			// 
			// SequencingOverview
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 371, 236 );
            this.Controls.Add(this.panelOverview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SequencingOverview";
			this.TabText = "Sequencing Overview";
			this.Text = "Sequencing Overview";
			this.TitleText = "Sequencing Overview";
			this.panelOverview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.systemSequencingPlotPicture1)).EndInit();
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Invoked from the timer tick through VoidDelegate.
		/// </summary>
		void updateBody()
		{
			updateSummarySection();
		}
		private delegate void VoidDelegate();

	}
}
