/*
 * Presents the register and telemetry view for one device page and keeps it current as the engine
 * reports changes. The constructor subscribes to system events. CreateDisplay, reached through
 * StartEditing or either ChangeSubject, starts the view with a header, rewires its selection
 * handler and then records the page. Engine and hierarchy callbacks refresh or rebuild the shared
 * _view only once it exists. Deactivate and the finalizer both go through unregister, which acts
 * only once.
 */
#region --- using ---------------------------------------------------

using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ICommandExecutor = OBDEREN.PRINOMEX.UserInterface.Commands.ICommandExecutor;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using PRINOMEX.Engine;

#endregion


namespace OBDEREN.PRINOMEX.UserInterface.Suites
{
    public class DeviceTelemetryPresenter : IDeviceTelemetryPresenter, IPresenter, ISystemObserver, IListener<HierarchyChanged>, IListener<HierarchyNameChanged>
    {
        /// <summary>
        /// Assigned only in CreateDisplay, after the view has been started, so it still holds the
        /// previous page (or null) while startRegisterDisplay runs.
        /// </summary>
        IDevicePage _devicePage;
        /// <summary>
        /// Created lazily, either by the View getter as a property grid or by startRegisterDisplay
        /// from the shell's default view. Whichever runs first wins.
        /// </summary>
        IDeviceTelemetryRegisterView _view;
        /// <summary>
        /// Set by the first call to unregister, so Deactivate followed by finalization does not
        /// repeat it.
        /// </summary>
        bool _unregistered = false;


        #region Initialization
        /// <summary>
        /// Subscription happens before any page is set, which is why every callback below checks
        /// _view before using it.
        /// </summary>
        public DeviceTelemetryPresenter(ICommandExecutor executor)
        {
            // Register for Engine Events.
            ObjectFactory.GetInstance<IEventPublisher>().RegisterForSystemEvents(this);
        }

        #endregion

        #region IPresenterProperties
        public virtual IScreenSubject Subject
        { 
            // The cast requires _devicePage to implement ILeaf or be null. Any other type throws
            // InvalidCastException.
            get { return new ScreenSubject((ILeaf) _devicePage, ScreenSubject.EDIT); }
        }

        public virtual object View
        {
            get
            {
                // The grid is built for whatever _devicePage holds at this moment, possibly null
                // if no display has been created yet.
                if (_view == null)
                {
                    _view = new CltLowLevelTelemetryPropertyGrid(_devicePage);
                }
                return _view;
            }
        }

        #endregion 

        #region Overrides
        public override string ToString()
        {
            // This assumes View is a Control. A non-Control view would make ToString throw.
            return string.Format("{0} {1}", Subject , ((Control)View).Name);
        }

        #endregion

        #region IPresenter

        public void Activate(IViewContainer container)
        {
            // CreateDisplay must run first, or _devicePage is null here.
            container.TitleText = _devicePage.Name;
        }

        public void Deactivate()
        {
            unregister();
        }

        public void ConfigureCommands(CommandSet commands)
        {
        }


		public void CreateDisplay(IDevicePage devicePage)
        {
            string headerText = "Register Settings: " + devicePage.Name;
            // The page is passed explicitly because the field below is updated only after the view
            // has been started.
            startRegisterDisplay(headerText, devicePage);
            _devicePage = devicePage;
        }

		public virtual void AcceptVisitor(IVisitor visitor)
		{
			_devicePage.AcceptVisitor(visitor);
		}

		public void ChangeSubject(IScreenSubject subject)
		{
			// The subject must also implement IDevicePage. Otherwise null reaches CreateDisplay,
			// which reads its Name.
			IDevicePage devPage = subject as IDevicePage;
			CreateDisplay(devPage);
		}

        #endregion
        #region DevicePage Editing Stuff 
        public void StartEditing(IDevicePage page)
        {
            CreateDisplay(page);
        }

        public void ChangeSubject(IDevicePage page)
        {
            CreateDisplay(page);
        }
        #endregion

        #region Engine EventProcessing

        public void OnlineChanged(Guid chipId, bool online)
        {
        }

        public void Found(Guid chipId)
        {
        }

        public void Lost(Guid chipId)
        {
        }

        public void ConnectionStateChanged(Guid chipId, eChipConnectionState state)
        {
        }

        public void RegistersChanged(Guid chipId)
        {
            // Notifications that arrive before any display exists are dropped rather than creating
            // a view.
            if (_view != null)
            {
                _view.RefreshRegisterDisplay();
            }
        }

		public void ReadAllInSystem()
		{
            if (_view != null)
            {
                _view.RefreshRegisterDisplay();
            }
        }

        public void ConnectionStatusChanged()
        {
        }

        #endregion

        public void OnlineChanged(bool online)
        {
        }

        public void StupidModeChanged(bool stupidMode)
        {
        }

		public void NotifyRegisterRefresh()
		{
            if (_view != null)
            {
                _view.RefreshRegisterDisplay();
            }
        }

        public void NotifyTelemetryStatusUpdated()
        {
            // Written to try to fix a PmBus06 issue.  Keep the Try/Catch around the code and leave it instrumented to 
            // the extent it is until PmBus06 is whipped.

            try
            {
                if (_view != null)
                {
                    _view.RefreshTelemetryStatusDisplay();
                }
            }
            catch (Exception ex)
            {
                // The exception is written to trace listeners, and the bare throw rethrows it with
                // its original stack trace, so callers still see the failure.
                Trace.WriteLine(ex);
                throw;
            }
        }

		public void NotifySystemConnectionStatusChanged(global::PRINOMEX.Engine.eConnectionStatus newStatus, Linear.Common.Interfaces.eUsbDongleType dongleType)
		{
		}

		public void NotifySystemVoutRepresentationChanged()
		{
            if (_view != null)
            {
                // A change in Vout representation rebuilds the register display instead of only
                // refreshing its values.
                _view.RebuildRegisterDisplay();
            }
		}

		public void NotifyPrefsChanged()
		{
		}

		public void LoadProjectFromStream(Stream s)
		{
		}

		public void HandleEvent(HierarchyChanged subject)
		{
			// Both hierarchy events take the same path as an engine register refresh.
			NotifyRegisterRefresh();
		}

		public void HandleEvent(HierarchyNameChanged subject)
		{
			NotifyRegisterRefresh();
		}

		#region Protected and Private Methods
		protected void startRegisterDisplay(string headerText, IDevicePage page)
		{
            // If we are restarting the view, we need to remove our handler so we can re-add it again below.
            if (_view == null)
            {
                // This applies only when the View getter has not already created a grid. In that
                // case the existing grid is started instead.
                _view = ApplicationShell.Instance.DefaultTelemetryRegisterView;
            }
            else
            {
                // Without this removal, every repeated CreateDisplay would attach one more
                // handler, and each selection change would call ShowAllProps once per attachment.
                _view.SelectedPropsChanged -= _view_SelectedPropsChanged;
            }

            _view.Start(headerText);
            _view.SelectedPropsChanged += _view_SelectedPropsChanged;
            _view.DisplayPageRegisters(page);
		}

		protected void start(string headerText)
		{
		}

		protected virtual string getContentTabHeader()
		{
			// Builds the same text as CreateDisplay, but from the stored page rather than a passed
			// one.
			return "Register Settings: " + _devicePage.Name;
		}

		private void unregister()
		{
			if (_unregistered)
			{
				return;
			}
            _unregistered = true;
		}

        void _view_SelectedPropsChanged(object sender, EventArgs e)
        {
            // Only events from the current view are acted on. The `as` cast gives null if the view
            // is not a CltLowLevelPropertyGrid.
            if (sender == _view)
            {
                ObjectFactory.GetInstance<IApplicationShell>().ShowAllProps(_view as CltLowLevelPropertyGrid);
            }
        }
		#endregion

		~DeviceTelemetryPresenter()
		{
			// Because of the _unregistered flag, this does nothing when Deactivate has already
			// run.
			unregister();
		}
	}
}
