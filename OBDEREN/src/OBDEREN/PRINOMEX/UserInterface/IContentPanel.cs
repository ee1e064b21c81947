/*
 * Tabbed content area that opens presenters as screens and checks or activates screens by
 * IScreenSubject. It can close one ContentTab, all tabs, all but one, or the device presenter
 * tabs. It also refreshes or rebuilds the telemetry and register displays.
 */
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.UserInterface.Suites;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public interface IContentPanel
    {
        SafeTabControl TabControl { get;  }
        bool HasDevicePagePresenter { get; }
        /// <summary>
        /// Test HasDevicePagePresenter first, since this getter alone does not say whether a device
        /// page presenter exists.
        /// </summary>
        IDevicePagePresenter DevicePagePresenter { get; }
        bool IsScreenOpen(IScreenSubject subject);
        void OpenScreen(IPresenter presenter, bool activate);
        void ActivateSubject(IScreenSubject subject);
        void ActivateSubject(IScreenSubject subject, IPresenter presenter);
        void Close(ContentTab tab);
        void CloseAll();
        void CloseAllButThisOne(ContentTab tab);
        void RefreshTelemetryStatus();
        void RefreshRegisterDisplay();
        void RebuildRegisterDisplay();
        void CloseDevicePresenterTabs();
    }
}
