/*
 * Drives a register-display view for one device page and keeps it in step with system and
 * hierarchy notifications. The constructor registers with the event publisher; CreateDisplay,
 * reached through ChangeSubject or StartEditing, takes the shell's default view, starts it, hooks
 * its selection event and shows the page. Register notifications refresh the view, a Vout
 * representation change rebuilds it, and Deactivate or the finalizer unregisters at most once.
 */
using System;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.Engine;
using PRINOMEX.Engine;
using Linear.Common;
using Linear.Common.Interfaces;
using ICommandExecutor = OBDEREN.PRINOMEX.UserInterface.Commands.ICommandExecutor;


namespace OBDEREN.PRINOMEX.UserInterface.Suites
{
    /// <summary>
    /// Presenter for register displays and all subclasses of register 
    /// display.
    /// </summary>
    public class DevicePagePresenter : IDevicePagePresenter, IPresenter, ISystemObserver, IListener<HierarchyChanged>
    {
        /// <summary>
        /// Null until CreateDisplay runs; AcceptVisitor, HandleEvent and getContentTabHeader
        /// dereference it, so they need a page to have been shown first.
        /// </summary>
        private IDevicePage _devicePage;
        /// <summary>
        /// Notifications check this for null because registration happens in the constructor,
        /// before any display exists.
        /// </summary>
        private IDevicePageRegisterView _view;
        private bool _unregistered;

        public DevicePagePresenter(ICommandExecutor executor)
        {
            ObjectFactory.GetInstance<IEventPublisher>().RegisterForSystemEvents(this);
        }

        #region IDevicePagePresenter properties and methods

        /// <summary>
        /// Built anew on each read; the cast to ILeaf throws InvalidCastException for a page that
        /// is not a leaf, while a null page yields a null leaf.
        /// </summary>
        public virtual IScreenSubject Subject
        {
            get { return new ScreenSubject((ILeaf)_devicePage, ScreenSubject.EDIT); }
        }

        /// <summary>
        /// Creates a property grid only when no view exists yet, for example before CreateDisplay;
        /// otherwise returns the shell view.
        /// </summary>
        public virtual object View
        {
            get
            {
                if(_view == null)
                {
                    _view = new CltLowLevelPagePropertyGrid(_devicePage);
                }                

                return _view;
            }
        }

        public override string ToString()
        {
            return String.Format("Subject = {0}, View = {1}", Subject, ((Control)View).Name);
        }

        /// <summary>
        /// Make the editor display visible.
        /// </summary>
        public void Activate(IViewContainer container)
        {
            container.TitleText = "Register Display";
            container.ActivateDisplay();
        }

        public void Deactivate()
        {
            unregister();
        }

        public void ConfigureCommands(CommandSet commands)
        {
        }

        /// <summary>
        /// The page is stored after the view is filled, so during startRegisterDisplay the field
        /// still holds the previous page, or null on the first call.
        /// </summary>
        public void CreateDisplay(IDevicePage devicePage)
        { 
            string title = "Register Display";
            startRegisterDisplay(title, devicePage);

            _devicePage = devicePage;
        }

        public virtual void AcceptVisitor(IVisitor visitor)
        {
            _devicePage.AcceptVisitor(visitor);
        }

        /// <summary>
        /// A subject that is not an IDevicePage becomes null through the as cast and is passed on
        /// unchanged.
        /// </summary>
        public void ChangeSubject(IScreenSubject subject)
        {
            var page = subject as IDevicePage;

            CreateDisplay(page);
        }

        public void StartEditing(IDevicePage page)
        {
            CreateDisplay(page);
        }

        public void ChangeSubject(IDevicePage page)
        {
            CreateDisplay(page);
        }
        #endregion

        #region ISystemObserver methods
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

        /// <summary>
        /// The chip id is ignored: a change on any chip refreshes the display.
        /// </summary>
        public void RegistersChanged(Guid chipId)
        {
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

        #endregion

        #region obsolete ISystemObserver methods
        public void ConnectionStatusChanged()
        {
        }

        public void OnlineChanged( bool online )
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
        }

        public void NotifySystemConnectionStatusChanged(eConnectionStatus newStatus, eUsbDongleType dongleType)
        {
        }

        public void NotifySystemVoutRepresentationChanged()
        {
            if (_view != null)
            {
                _view.RebuildRegisterDisplay();
            }
        }

        public void NotifyPrefsChanged()
        {
        }

        public void LoadProjectFromStream(System.IO.Stream s)
        {
        }

        #endregion

        #region IListener<HierarchyChanged> Members
        /// <summary>
        /// If the current page's chip is gone from the hierarchy, selection moves to the first
        /// device page; the refresh then runs in either case.
        /// </summary>
        public void HandleEvent(HierarchyChanged subject)
        {
            if (ObjectFactory.GetInstance<IProjectHierarchy>().GetChip(_devicePage.Chip.ChipId) == null)
            {
                ObjectFactory.GetInstance<IApplicationController>().SelectFirstDevicePage();
            }

            this.NotifyRegisterRefresh();
        }
        #endregion IListener<HierarchyChanged> Members

        #region protected methods
        /// <summary>
        /// Removing the handler before adding it keeps this presenter at one subscription when it
        /// is called again on the same shared view. Attaching it before DisplayPageRegisters lets
        /// selection changes raised while the page is being shown reach the handler.
        /// </summary>
        protected void startRegisterDisplay(string headerText, IDevicePage devicePage)
        {
            _view = ApplicationShell.Instance.DefaultDevicePageView;

            if (_view != null)
                _view.SelectedPropsChanged -= _view_SelectedPropsChanged;

            _view.Start(headerText);

            _view.SelectedPropsChanged += _view_SelectedPropsChanged;
            _view.DisplayPageRegisters(devicePage);
        }

        protected void start(string headerText)
        {
        }

        protected virtual string getContentTabHeader()
        {
            return "Register Display: " + _devicePage.Name;
        }

        #endregion

        #region private methods
        /// <summary>
        /// Deactivate and the finalizer both call this; the flag limits the publisher call to one.
        /// </summary>
        private void unregister()
        {
            if (_unregistered)
                return;

            ObjectFactory.GetInstance<IEventPublisher>().UnRegister((ISystemObserver)this);
            _unregistered = true;
        }

        /// <summary>
        /// Ignores events from any sender other than the current view; the current view's grid is
        /// then shown in the shell's property display.
        /// </summary>
        private void _view_SelectedPropsChanged(object sender, EventArgs e)
        {
            if (sender == _view)
            {
                ObjectFactory.GetInstance<IApplicationShell>().ShowAllProps(_view.Grid);
            }
        }
        #endregion

        ~DevicePagePresenter()
        {
            unregister();
        }
    }
}
