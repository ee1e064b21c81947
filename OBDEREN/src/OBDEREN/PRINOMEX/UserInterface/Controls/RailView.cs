/*
 * Shows the rail diagram built from the project's multiphase configuration state and keeps it
 * current. Focus and selected-register events, load, resize and changes to two specific PMBus
 * fields all call scheduleUpdate, which restarts a 500 ms timer. When the timer ticks and the
 * control can render, the redraw is invoked on the UI thread while holding the project hierarchy
 * lock. Dispose removes the event and field listeners and releases the timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class RailView : AdjustableToolPanel, IListener<SelectedRegisterChanged>, IListener<FocusedSubjectChanged>
	{
		/// <summary>
		/// Command codes of the PMBus fields whose changes redraw the diagram; iCareAboutYou builds
		/// the list on its first call.
		/// </summary>
		List<int> _care;
		private delegate void VoidDelegate();
		private Timer _updateTimer;

		public RailView()
		{
			InitializeComponent();
			ObjectFactory.GetInstance<IEventPublisher>().AddListener(this);
			BindingRuleManager.Instance.RegisterAnyFieldChangedListener(anyFvpChanged);
			// Debounce timer: every trigger restarts it, and the redraw runs on its tick, 500 ms
			// after the last trigger.
			_updateTimer = new Timer();
			_updateTimer.Interval = 500;
			_updateTimer.Tick += _updateTimer_Tick;

		}

		public void HandleEvent(FocusedSubjectChanged subject)
		{
			scheduleUpdate();
		}

		public void HandleEvent(SelectedRegisterChanged reg)
		{
			scheduleUpdate();
		}

	    protected override void OnLoad(EventArgs e)
	    {
	        base.OnLoad(e);
			scheduleUpdate();
		}

	    protected override void OnSizeChanged(EventArgs e)
	    {
	        base.OnSizeChanged(e);
			scheduleUpdate();
	    }

		bool iCareAboutYou(FieldValuePair fvp)
		{
			// A field change with no PMBus command never triggers a redraw.
			if (fvp == null || fvp.PmbusCommand == null) return false;
			if (_care == null)
			{
				_care = new List<int>();
				_care.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3883.Command);
				_care.Add(CltPmbusCommand.FREQUENCY_SWITCH.Command);
			}
			return _care.Contains(fvp.PmbusCommand.Command);
		}

		void anyFvpChanged(FieldValuePair fvp)
		{
			if (iCareAboutYou(fvp)) scheduleUpdate();
		}

		void _updateTimer_Tick(object sender, EventArgs e)
		{
			// While the control has no handle, is hidden or a project is loading, the timer keeps
			// running, so this check repeats every 500 ms until the redraw can happen.
			if (!IsHandleCreated || !Visible) return;
			if (ObjectFactory.GetInstance<IApplicationController>().LoadingNewProject) return;
            _updateTimer.Stop();
			this.Invoke(new VoidDelegate(ayv));
		}

		void scheduleUpdate()
		{
			if (_updateTimer == null) return;
			// Stopping before starting restarts the countdown, so a burst of events yields a
			// single redraw.
			_updateTimer.Stop();
			_updateTimer.Interval = _updateTimer.Interval;
			_updateTimer.Start();
		}

		void updateSummarySection()
		{
			var projHier = ObjectFactory.GetInstance<IProjectHierarchy>();
			// Waits at most 100 ms for the project lock; if another thread holds it, the redraw is
			// rescheduled 500 ms later instead of blocking the UI thread.
			if (!System.Threading.Monitor.TryEnter(projHier.Locker, 100))
			{
				scheduleUpdate();
				return;
			}
			try
			{
				updateView();
			}
			catch (Exception)
			{
			}
			finally
			{
				// Reached only after TryEnter succeeded, so the lock is released only when it is
				// held.
				System.Threading.Monitor.Exit(projHier.Locker);
			}

		}

	    private void updateView()
	    {
		    var _projHier = ObjectFactory.GetInstance<IProjectHierarchy>();
		    var _pagePropertyRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
		    var _iApplicationController = ObjectFactory.GetInstance<IApplicationController>();
		    var projSubj = _iApplicationController.FocusedSubject;
		    var _cfgState = ObjectFactory.GetInstance<IProjectConfigState>();
		    var _mpState = _cfgState.MultiphaseConfigState;
		    // Without a multiphase configuration state, the diagram keeps whatever it showed
		    // before.
		    if(_mpState != null)
		    {
				var dt = new AddItemChoice.DesignTemplate(_mpState);
			    railDiagram.ShowTemplate( dt, true );
			}
	    }

		~RailView()
		{
			ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(this);
			BindingRuleManager.Instance.UnregisterAnyFieldChangedListener(anyFvpChanged);
		}

		private void ayv()
		{
			updateSummarySection();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(this);
				BindingRuleManager.Instance.UnregisterAnyFieldChangedListener(anyFvpChanged);
				if (_updateTimer != null)
				{
					_updateTimer.Stop();
					_updateTimer.Tick -= _updateTimer_Tick;
					_updateTimer.Dispose();
					// Nulling the timer makes scheduleUpdate a no-op for events that arrive after
					// disposal.
					_updateTimer = null;
				}
			}
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
	    this.canvas1 = new Prodige.Drawing.Canvas();
            this.railDiagram = new OBDEREN.PRINOMEX.UserInterface.Controls.RailDiagram();
            ((System.ComponentModel.ISupportInitialize)(this.railDiagram)).BeginInit();
            this.SuspendLayout();
            // 
            // canvas1
            // 
            this.canvas1.BackColor = System.Drawing.SystemColors.Window;
      	    this.canvas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvas1.Location = new System.Drawing.Point(0, 0);
            this.canvas1.Name = "canvas1";
            this.canvas1.Picture = this.railDiagram;
            this.canvas1.Size = new System.Drawing.Size(292, 266);
            this.canvas1.TabIndex = 0;
            // 
            // RailView
            // 
      	    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      	    this.ClientSize = new System.Drawing.Size(292, 266);
      	    this.Controls.Add(this.canvas1);
            this.Name = "RailView";
            ((System.ComponentModel.ISupportInitialize)(this.railDiagram)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

	    private System.ComponentModel.IContainer components;
	    private Prodige.Drawing.Canvas canvas1;
        private RailDiagram railDiagram;
	}
}
