/*
 * Declares the main-window contract the controller talks to. It covers status text, the wait
 * cursor, the telemetry refresh and rate, connection status, hover and copy-buffer feedback, and a
 * set of Show methods for panels and views. Three small enums follow. eDemoTask is the type of
 * IApplicationController.DemoTask, eGuiView is the argument to GetViewRectangle, and eSoundEvent
 * is the argument to PlaySound.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;


using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using static OBDEREN.PRINOMEX.UserInterface.Controls.BoardToolbar;


using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;


using PRINOMEX.Engine;


using LorveRia.Shell;
using Linear.Common.Interfaces;


using OpenPlotWindow = Linear.Common.VoidHandler;
using System.Diagnostics.CodeAnalysis;
using Linear.Common;
using System.Security.Permissions;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.Domain;
using LorveRia.Plugin;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    public interface IApplicationShell
    {
        string CurrentActivity { get; set; }
        bool IsFocused { get; }
        bool IsPageConfigActive { get; }
        bool DemoMode { get; set; }
        bool UseShortNamesInPlots { get; set; }
        List<IControlActionWatcher> ControlActionWatchers { get; }
        Dialogs.Wizard.CltTargetConnection.DemoboardMapping DetectedDemoBoard { get; }
        List<FieldValuePair> PlottingFvps { get; }
        bool DisplayWaitCursor { get; set; }
        /// <summary>
        /// The rate is in hertz: a value of 2 means two updates per second, and 0.5 means one
        /// update every two seconds.
        /// </summary>
        double TelemetryUpdateRateInHz { get; set; }
        void ShowAllProps(CltLowLevelPropertyGrid grid);
        void RebuildSelectedAllPagesGridRequired();
        void Close();
        /// <summary>
        /// Both counters are ushort, so each is limited to 0 to 65535.
        /// </summary>
        void UpdateConnectionStatus(eConnectionStatus newStatus, ushort numBootloadTests, 
            ushort numBootloadFailures, eUsbDongleType dongleType);

        void SetCopyBufferStatusSummary(string summary, bool multipleSources);
        /// <summary>
        /// Mirrors the PreRebuildNodes and PostRebuildNodes pair on IApplicationController.
        /// </summary>
        void PreRebuildNodes();
        void PostRebuildNodes();
        void RefreshTelemetryStatus();
        void SetHoverContext(ILeaf leaf, Point hoverPos);

        void RefreshAllPages();
        void SelectTelemetryStatusValue(FieldValuePair fvp);
        void RefreshState();
        Rectangle GetViewRectangle(eGuiView view);
        void ShowCommandHelpWindow();
        void ShowUserInfo();
        void ShowFaultLogPanel();
        void ShowDCRAutocalPanel();
        string GetSelectedRegisterSummaryForAllPages();
        /// <summary>
        /// Takes a delegate type nested in ApplicationShell, which ties this interface to that
        /// class.
        /// </summary>
        void AsyncInvoke(ApplicationShell.VoidDelegate dlgt);

        List<IControlActionWatcher> GetAltitudeAppropriateControlActionWatchers(bool onlyContext);
        void ShowReadFaultLog(IChip chip);
        void ShowSystemSnapshotPanel(bool takeSnapshot);
        void RestoreFactoryDefaultLayout();
        void ShowIdealizedSequencingWaveforms();
        void SetDemoStatusOverlayText(string statusText);
        void ShowWhyAmIOff();
        void ShowOnOffConfig();
        void ShowFaultSharingPanel();
        void InitFirstUpdate();
        /// <summary>
        /// Takes an array of doubles; nothing in this signature fixes how many values it must hold.
        /// </summary>
        void SetTestbenchDacs(double[] dacValues);
        void CancelFirstUpdate();
        void ShowWTF();
        void ShowSetupTab();
        void AddMruFile(string currentProjectFilename);
        void ShowDialogExtensionPlugin(IDialogExtension dialogExtension);   

    }

    /// <summary>
    /// Setup is 0 and the default; the values run in declared order up to FaultManagement at 4.
    /// </summary>
    public enum eDemoTask
    {
        Setup,
        OffOnMargin,
        Sequencing,
        MarginTrim,
        FaultManagement,
    }

    public enum eGuiView
    {
        TelemetryPlot,
    }

    /// <summary>
    /// Click is 0 and the default value; Moving is 1.
    /// </summary>
    public enum eSoundEvent
    {
        Click,
        Moving,
    }

}
