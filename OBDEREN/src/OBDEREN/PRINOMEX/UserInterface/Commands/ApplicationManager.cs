/*
 * Declares the controller contract that the user interface drives. It covers project open, save,
 * append, import and many export formats; tree, chip and page selection; copy and paste of
 * register settings; screen opening; telemetry polling and logging; demo mode; and sound playback.
 * TelemetryLoopHandler is declared beside it as the signature of OnTelemetryLoopOnceAround. Most
 * members exchange FieldValuePair lists, IChip, ILeaf and IDevicePage values, so these domain
 * types are what passes between the controller and its views.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Drawing;

using System.IO;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.Web.Mail;
using System.Resources;

using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

using OBDEREN.PRINOMEX.Persistance;

using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;

using OBDEREN.PRINOMEX.UserInterface.Controls;
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;


using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;

using OBDEREN.PRINOMEX.UserInterface.Suites;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;

using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;

using Linear.Common;

using Linear.Common.Interfaces;

using Linear.Common.Utilities;

using LorveRia.Shell;
using LorveRia.Plugin;

using System.Xml.Serialization;


namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    /// <summary>
    /// Standard sender-plus-arguments shape; subscribers to OnTelemetryLoopOnceAround receive a
    /// TelemetryLoopHandlerArgs instance.
    /// </summary>
    public delegate void TelemetryLoopHandler(object sender, TelemetryLoopHandlerArgs args);


    /// <summary>
    /// Inheriting IStartable adds Start to this contract, so every implementer supplies both Start
    /// and the Stop declared below.
    /// </summary>
    public interface IApplicationController : IStartable
    {
        TreeNodes.HierarchyNode HierarchyNode { get; }
        IScreenSubject FocusedSubject { get; }
        bool OnlineChanging { get; }
        /// <summary>
        /// Declared separately from PollTelemetry further down; nothing in this contract ties the
        /// two settable flags together, so read the implementer before assuming one implies the
        /// other.
        /// </summary>
        bool ContinuouslyPollTelemetry{get;set;}

        bool NeedsSave { get; }
        bool SystemOnline { get; set; }     
        bool ContextValidForCopy { get; }
        bool ContextValidForPaste { get; }
        string CurrentProjectFilename { get; }
        bool LoadingNewProject { get; }
        bool PollTelemetry { get; set; }
        bool HasTelemetry { get; }
        bool RebuildingNodes { get; }
        bool IsPasting { get; }
        bool ShuttingDown { get; }
        List<FieldValuePair> SelectedFieldValuePair { get; }
        bool InChecklistMode { get; }
        bool HideCompletedChecklistItems { get; set; }
        bool IsFullyOnline { get; }

        string LoadedProjectFileName { get; }
        int NumDataPlotters { get; set; }
        System.Windows.Forms.Form MainWindowsForm { get; }

        eGroupBy GroupBy { get; set; }
        bool DemoMode { get; set; }
        bool DisallowChangeSelected { get; set; }
        double RunTimeInSeconds { get; }
        Menus.MenuRegistry.eGuiMode GuiMode { get; set; }

        bool DisableUserInteraction { get; set; }
        eDemoTask DemoTask { get; set; }
        bool Animating { get; set; }
        bool ExitingDemoMode { get; }
        KeyWatcher KeyWatcher { get; }
        Dialogs.Wizard.CltTargetConnection.DemoboardMapping DetectedDemoBoard { get; }

        Controls.BoardToolbar.eActiveTool SelectedTool { get; set; }
        Controls.BoardToolbar.eDemoAction DemoAction { get; set; }
        Domain.Protocols.PmBus.eOperation DemoOperation { get; set; }

        bool GUIIdle { get; }

        /// <summary>
        /// Both getters return IDisposable, so a caller can hold the result in a using statement;
        /// Dispose then runs when the block exits, including when it exits through an exception.
        /// </summary>
        IDisposable SlowAnimationForBlock { get; }
        IDisposable DisableAnimationForBlock { get; }
        IScreenSubject LastScreenSubject { get; }
        void Stop();

        void PauseTelemetry();
        void ResumeTelemetry();

        void OpenScreenFromNode(ITreeNode node);
        void OpenScreenFromNode(ITreeNode node, bool activateScreen);
        void OpenScreen(IPresenter presenter);
        
        /// <summary>
        /// The predicate is tested against each ILeafNode. FindNodes below takes the same kind of
        /// predicate but returns the matches as an IList instead of opening them.
        /// </summary>
        void OpenNodes(Predicate<ILeafNode> predicate);

        /// <summary>
        /// The copy side takes individual FieldValuePair settings, while PasteSettingsToTargets
        /// takes whole PagePropertyBag groups.
        /// </summary>
        void CopySettingsIn(IEnumerable<FieldValuePair> fvp);
        void PasteSettingsToTargets(IEnumerable<PagePropertyBag> bags);
        
        void OpenTest(string testId);
        
        IList<ILeafNode> FindNodes(Predicate<ILeafNode> predicate);
        void SaveHierarchy();

        void AddChip(IChip chip);
        void SelectFirstDevicePage();
        /// <summary>
        /// desiredAddresses is a List of byte, so each requested address is limited to 0 to 255;
        /// the bool result is the only outcome the signature reports.
        /// </summary>
        bool AppendProjectFromResourceName(string filename, List<byte> desiredAddresses);
        void ExportProjectToICTProgrammingHexFileConsole(string filename);
        /// <summary>
        /// Takes the file name, a byte address list and four flags. Each byte limits an address to
        /// 0 to 255, and the bool result is the only success signal this signature offers.
        /// </summary>
        bool loadProjectFromFile(string filename, bool eraseExisting, List<byte> desiredAddresses, bool fileIsResourceName, bool forceProjectAddressing );
        bool LoadProjectFromStreamLiteweight(Stream fileStream);
        void SetHierarchyExplorer(HierarchyExplorer explorer);
        void TestNvm();

        #region File IO

        /// <summary>
        /// None of the User-prefixed file members take a file name, so any file choice happens
        /// inside the implementation. Only open and new return a bool outcome.
        /// </summary>
        void UserSaveProject();
        bool UserOpenProject();
        bool UserNewProject();
        void UserExportProjectAsTextFile();
        void UserExportProjectAsProductionFile();
        void UserExportProjectAsSvfFileArchive();
        void UserExportProjectAsProgrammingRecipeFile();
        void UserExportProjectAsICTProgrammingHexFile();
        void UserExportProjectAsBPMProgrammingHexFileArchive();
        void CloseAll();

        #endregion

        #region Copy/Paste Ops
        /// <summary>
        /// Copy and Paste take no arguments, so they work from state the controller already holds
        /// rather than from anything passed in.
        /// </summary>
        void Copy();
        void Paste();  
        #endregion

        void ResetSelectionContext();
        void SetSelectionContextFromLeaf(ILeaf leaf);
        void SetHoverContextFromLeaf(ILeaf leaf, Point hoverPos);
        void SetSelectionContext(List<FieldValuePair> selected, IDevicePage page);

        void PasteIfOk();

        void Initialize();
        bool OpenProject(string filename);
        bool LoadDemo(string filename, bool writeHW);
        
        #region Project Maintenance

        void MarkAllClean();
        
        /// <summary>
        /// PreRebuildNodes and PostRebuildNodes are declared as a pair; RebuildingNodes above is
        /// the matching read-only flag, and IApplicationShell declares the same pair.
        /// </summary>
        void PreRebuildNodes();

        void PostRebuildNodes();

        void RemoveChip(IChip chip);
        
        /// <summary>
        /// Unlike the other maintenance calls, ClearTree returns a bool, so callers can tell
        /// whether the tree was cleared.
        /// </summary>
        bool ClearTree();

        void VoutRepresentationChanged();
        
        #endregion

        #region Screen Management

        void OpenScreenFromLeaf(ILeaf context, bool activate);

        #endregion
       
        void UserConvertProjectFileToTextFile();
        void StartShutdown();
        void AddNewChip();
        void SelectNextChip();
        bool UserImportTextFile();
        bool UserImportLtprodFile();

        /// <summary>
        /// The result type is nested inside the ApplicationController class, so this interface
        /// refers directly to that concrete type.
        /// </summary>
        ApplicationController.DRCResults RunDesignRuleChecks();
        
#region Old stuff where we store driver stuff in the scratchpads
        void StoreConfigIdToScratchpad();
        void StoreConfigIdToLTScratchpad();
#endregion
        void RefreshTree();
        void DetectAndAddChips(bool programMuxes);
        void ApplyInverseOfTOnDelaysToToffDelays();
        
        void ShowProgrammingWizard(Form parent, bool advanceWithHwDetction, Dialogs.Wizard.CltTargetConnection targetConn);
        
        void ShowDatasheetForSelectedRegister();
        void SetSelectedFVPReviewState(FieldValuePair.eReviewState state, bool allInSystem);

        /// <summary>
        /// Gets all fvps that have the specified register name, 
        /// across all chips in the system.
        /// </summary>
        /// <param name="fvpRef"></param>
        /// <returns></returns>
        List<FieldValuePair> GetAllFVPsInSystem(FieldValuePair fvpRef);
        void SelectTelemetryStatusValue(FieldValuePair pair);
        void PowerProgrammingBoard();
        Point GetScreenPointOfPageInTree(IPageRef pageRef);
        /// <summary>
        /// eGuiView declares only TelemetryPlot, so that is the single view a caller can ask for
        /// here.
        /// </summary>
        Rectangle GetViewRectangle(eGuiView guiView);
        void SendFocusedSubjectChanged();
        void ShowUserInfoView();
        void MarkChipClean(Domain.Protocols.PmBus.IChip chip);
        void RebuildSelectedAllPagesGridRequired();
        void RunI2CScriptFile(string fullFilename);
        void ShowFaultLogPanel();
        void ShowDCRAutocalPanel();
        string GetSelectedRegisterSummaryForAllPages();
        void SelectPage(IPageRef focusedPage, bool activate, bool useShortNames);
        void SelectSystem(bool activate);
        void ClearAllFaultLogsInSystem();
        /// <summary>
        /// Three ways to fetch watchers: the plain list, and two altitude-appropriate overloads,
        /// one of which takes an onlyShowContext flag.
        /// </summary>
        List<IControlActionWatcher> GetControlActionWatchers();
        List<IControlActionWatcher> GetAltitudeAppropriateControlActionWatchers();
        List<IControlActionWatcher> GetAltitudeAppropriateControlActionWatchers(bool onlyShowContext);

        /// <summary>
        /// Sound can come from a resource path, a file path, or an eSoundEvent value, which is
        /// either Click or Moving.
        /// </summary>
        void PlaySoundFromResource(string pathToResource);
        void PlaySoundFromFile(string pathToFile);
        void PlaySound(eSoundEvent soundEvent);
        
        void SelectChip(Guid chipId);
        void ShowReadFaultLog(IChip chip);
        void AppendSelectionContext(List<FieldValuePair> fvps, IDevicePage devicePage);
        void ShowSystemSnapshotPanel();
        void UserExportProjectAsRawNvmHexFileArchive();
        /// <summary>
        /// Bulk conversions with no return value. Only Convert82PreConfigsTo82s and
        /// ConvertLtm4676ConfigsToLtm4676As take a bool argument; the other three take none.
        /// </summary>
        void Convert78ConfigsTo77s();
        void ConvertFenvanixConfigsToObderen3887s();
        void ConvertObderen3886ConfigsToObderen3886_1s();
        void Convert82PreConfigsTo82s(bool convertAll);
        void ConvertLtm4676ConfigsToLtm4676As(bool converTall);
        void InitDefaults();
        void SetDemoStatusOverlayText(string statusText);

        void ShowFaultSharingPanel();

        void LoadAndWriteProjectFileSilent(string fullFilename);

        void UserExportProjectAsExcelReportFile();

        /// <summary>
        /// Overload of the parameterless export that takes the target file name directly.
        /// </summary>
        void UserExportProjectAsExcelReportFile(string filename);
        bool UserAppendProject();

        bool UserVerifyAgainstProjectFile();

        /// <summary>
        /// Checks to see if in demo mode or not, and calls appropriate PollAndLogTelemetry
        /// </summary>
        /// <returns></returns>
        bool PollAndLogTelemetry(string filename, string comment);

        /// <summary>
        ///  Checks to see if in demo mode or not, and calls appropriate PollAndLogTelemetry
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="comment"></param>
        /// <param name="useLastData"></param>
        /// <returns></returns>
        bool PollAndLogTelemetry(string filename, string comment, bool useLastData);

        /// <summary>
        /// The parameterless form returns a bool, while the overload taking a file name returns
        /// nothing, so only the former reports a result.
        /// </summary>
        bool UserLoadSettingsFromExcel();

        void UserLoadSettingsFromExcelFile(string fileName);

        void ReenumerateAndRebuildTree();

        void UserExportProjectToAllProgrammingFilesArchive();

        /// <summary>
        /// Raised with the TelemetryLoopHandler signature. The contract does not say which thread
        /// raises it, so handlers that touch controls cannot assume the UI thread.
        /// </summary>
        event TelemetryLoopHandler OnTelemetryLoopOnceAround;

        #region Plugin Additions

        void SelectedCommand(CltPmbusCommand mfrEinWatts);
        void SelectDeviceSet(Domain.DeviceSet set);
        /// <summary>
        /// The single bool switches fault sharing on or off for all channels in one call.
        /// </summary>
        void EnableFaultSharingOnAllChannels(bool enableSharing);

        #endregion
    }
}
