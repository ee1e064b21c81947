#pragma warning disable CS1591

#pragma warning disable 1591

namespace OBDEREN.PRINOMEX.UserInterface
{
    partial class ApplicationShell
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationShell));
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.mButtonWrite = new System.Windows.Forms.Button();
            this.mButtonRead = new System.Windows.Forms.Button();
            this.m = new System.Windows.Forms.Button();
            this.mButtonLoad = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkReadAllAfterWrite = new System.Windows.Forms.CheckBox();
            this.panelWriteAllNeeded = new System.Windows.Forms.Panel();
            this.mButonWriteAll = new System.Windows.Forms.Button();
            this.chkPart2RunPCore = new System.Windows.Forms.Button();
            this.chkPart2ChipReset = new System.Windows.Forms.Button();
            this.chkPart2VeldazoPowerup = new System.Windows.Forms.Button();
            this.chkPart2Control1 = new System.Windows.Forms.CheckBox();
            this.chkPart2Control0 = new System.Windows.Forms.CheckBox();
            this.mButtonRunPCore = new System.Windows.Forms.Button();
            this.mButtonResetChip = new System.Windows.Forms.Button();
            this.mButtonPowerup = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chkWriteChangesOnly = new System.Windows.Forms.CheckBox();
            this.mButtonReadAll = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabControl2 = new OBDEREN.PRINOMEX.UserInterface.Controls.SafeTabControl();
            this.tabPageGeneralSettings = new System.Windows.Forms.TabPage();
            this.propertyGridConfigProperties = new UserInterface.Prototypes.Controls.CltConfigPropertyGrid(this.components);
            this.hierarchyExplorer = new OBDEREN.PRINOMEX.UserInterface.HierarchyExplorer();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblSelectAChannel = new System.Windows.Forms.Label();
            this.propertyGrid2 = new OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls.CltLowLevelPropertyGrid(this.components);
            this.cboSearchProperties = new System.Windows.Forms.ComboBox();
            this.tabPageTelemetry = new System.Windows.Forms.TabPage();
            this.propGridTelemetry = new OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls.CltLowLevelTelemetryPropertyGrid(this.components);
            this.tabPageSelectedSettingAllPages = new System.Windows.Forms.TabPage();
            this.propGridSelectedSettingAllPages = new OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls.CltLowLevelAllPagesPropertyGrid(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSelectedProperty = new System.Windows.Forms.Label();
            this.visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(this.components);
            this.contextMenuSelectedSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyRegisterSettingsToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entireChipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allRailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new Linear.Common.GUILib.ClickThroughToolStrip();
            this.toolBtnUndo = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolBtnRedo = new System.Windows.Forms.ToolStripDropDownButton();
            this.mainMenu = new Linear.Common.GUILib.ClickThroughMenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orderPartsFromLTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.recentFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.appendProjectFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compareToProjectFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileLoadSettingsFromExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ltprodFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportProductionFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toOtherFileTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToSVFFileArchiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportExcelReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToPrgFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.packageProjectForBPMMicroProgrammerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToICTProgrammingHexFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToRawNvmHexFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportAllProgrammingFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.demoModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.windowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationChecklistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.basicSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.systemDemoMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chipDashboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commandHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.pageRegistersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chipRegistersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.statusTelemetryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allPagesInSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.telemetryDataPlotterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lTPowerAnalyzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wtfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faultLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemSnapshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adjustableCompensationToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.idealizedOnOffWaveformsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scriptEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fpgaGpioDashboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.liveVoltageSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewCaptureReplayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.restoreDefaultLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newVerticalPaneGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newHorizontalPaneGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sequencingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applyInverseOfTONDELAYToTOFFDELAYsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableAllFaultSharingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.offlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importTrainingModuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilityProjectFileMigrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilityConvertOBDEREN2978ToOBDEREN2977ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilityConvertFENVANIXToOBDEREN3887ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilityConvertOBDEREN3886ToOBDEREN3886_1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilityConvertLTM4676ToLTM4676AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilityConvertOBDEREN3882PreToOBDEREN3882ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilityConvertSelectedOBDEREN3882PreToOBDEREN3882ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.i2cUtilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pmBusNumericCalculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationCRCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programmingWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.faultSharingDiagramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onOffConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resistorSelectionToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.boardBringUpToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dravelioToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dravelioPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dravelioChangePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dravelioLockPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dravelioEditCmdMaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.dravelioEventLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dravelioMfrAhbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineUserManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadDemoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oNOFFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mfrconfigcontrolnselToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mfrconfigallcontrolpolarityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onoffconfigbiaspowerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supervisorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supervisorUVFaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supervisorOVFaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aDCFaultsOTFAULTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.marginerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sequencerSequencingDelaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faultSharingXxxxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simpleCase22ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedCase242ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedCaseDirectionalGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lTQuikSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportARemoteCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailFactoryAppsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intranetGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intranetDocSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.onlineHelpTopicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chipContentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dc1613aToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.demoBoardContentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewInternalContentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.privacySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runDiagnosticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.generateExampleCrashReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.guiTestTimer = new System.Windows.Forms.Timer(this.components);
            this.navigationHelper1 = new OBDEREN.PRINOMEX.UserInterface.Controls.NavigationHelper();
            this.contentPanel = new OBDEREN.PRINOMEX.UserInterface.ContentPanel();
            this.statusStrip = new OBDEREN.PRINOMEX.UserInterface.StatusStripView(this.components);
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelConn = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelGeneralStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1.SuspendLayout();
            this.panelWriteAllNeeded.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPageGeneralSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridConfigProperties)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid2)).BeginInit();
            this.tabPageTelemetry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propGridTelemetry)).BeginInit();
            this.tabPageSelectedSettingAllPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propGridSelectedSettingAllPages)).BeginInit();
            this.panel2.SuspendLayout();
            this.contextMenuSelectedSettings.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockPanel
            // 
            this.dockPanel.ActiveAutoHideContent = null;
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.DockBottomPortion = 150D;
            this.dockPanel.DockLeftPortion = 200D;
            this.dockPanel.DockRightPortion = 200D;
            this.dockPanel.DockTopPortion = 150D;
            this.dockPanel.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.dockPanel.Location = new System.Drawing.Point(300, 49);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.ShowDocumentIcon = true;
            this.dockPanel.Size = new System.Drawing.Size(643, 646);
            this.dockPanel.TabIndex = 0;
            this.dockPanel.Theme = new DockPanelTheme.PlainTheme();
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(300, 49);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 646);
            this.splitter1.TabIndex = 12;
            this.splitter1.TabStop = false;
            // 
            // mButtonWrite
            // 
            this.mButtonWrite.Location = new System.Drawing.Point(18, 382);
            this.mButtonWrite.Name = "mButtonWrite";
            this.mButtonWrite.Size = new System.Drawing.Size(134, 53);
            this.mButtonWrite.TabIndex = 1;
            this.mButtonWrite.Text = "Write All Changes";
            this.mButtonWrite.UseVisualStyleBackColor = true;
            this.mButtonWrite.Visible = false;
            this.mButtonWrite.Click += new System.EventHandler(this.mButtonWrite_Click);
            // 
            // mButtonRead
            // 
            this.mButtonRead.Location = new System.Drawing.Point(20, 437);
            this.mButtonRead.Name = "mButtonRead";
            this.mButtonRead.Size = new System.Drawing.Size(132, 53);
            this.mButtonRead.TabIndex = 2;
            this.mButtonRead.Text = "Read Chip (Readback)";
            this.mButtonRead.UseVisualStyleBackColor = true;
            this.mButtonRead.Visible = false;
            this.mButtonRead.Click += new System.EventHandler(this.mButtonRead_Click);
            // 
            // m
            // 
            this.m.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m.Location = new System.Drawing.Point(107, 503);
            this.m.Name = "m";
            this.m.Size = new System.Drawing.Size(132, 53);
            this.m.TabIndex = 3;
            this.m.Text = "Save Project ";
            this.m.UseVisualStyleBackColor = true;
            this.m.Visible = false;
            // 
            // mButtonLoad
            // 
            this.mButtonLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mButtonLoad.Location = new System.Drawing.Point(107, 572);
            this.mButtonLoad.Name = "mButtonLoad";
            this.mButtonLoad.Size = new System.Drawing.Size(132, 53);
            this.mButtonLoad.TabIndex = 4;
            this.mButtonLoad.Text = "Load Project";
            this.mButtonLoad.UseVisualStyleBackColor = true;
            this.mButtonLoad.Visible = false;
            this.mButtonLoad.Click += new System.EventHandler(this.button2_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkReadAllAfterWrite);
            this.panel1.Controls.Add(this.panelWriteAllNeeded);
            this.panel1.Controls.Add(this.chkPart2RunPCore);
            this.panel1.Controls.Add(this.chkPart2ChipReset);
            this.panel1.Controls.Add(this.chkPart2VeldazoPowerup);
            this.panel1.Controls.Add(this.chkPart2Control1);
            this.panel1.Controls.Add(this.chkPart2Control0);
            this.panel1.Controls.Add(this.mButtonRunPCore);
            this.panel1.Controls.Add(this.mButtonResetChip);
            this.panel1.Controls.Add(this.mButtonPowerup);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.chkWriteChangesOnly);
            this.panel1.Controls.Add(this.mButtonReadAll);
            this.panel1.Controls.Add(this.mButtonWrite);
            this.panel1.Controls.Add(this.mButtonLoad);
            this.panel1.Controls.Add(this.mButtonRead);
            this.panel1.Controls.Add(this.m);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(943, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(172, 646);
            this.panel1.TabIndex = 5;
            this.panel1.Visible = false;
            // 
            // chkReadAllAfterWrite
            // 
            this.chkReadAllAfterWrite.AutoSize = true;
            this.chkReadAllAfterWrite.Location = new System.Drawing.Point(-59, 528);
            this.chkReadAllAfterWrite.Name = "chkReadAllAfterWrite";
            this.chkReadAllAfterWrite.Size = new System.Drawing.Size(127, 17);
            this.chkReadAllAfterWrite.TabIndex = 219;
            this.chkReadAllAfterWrite.Text = "ReadAll After Write All";
            this.chkReadAllAfterWrite.UseVisualStyleBackColor = true;
            this.chkReadAllAfterWrite.Visible = false;
            this.chkReadAllAfterWrite.CheckedChanged += new System.EventHandler(this.chkReadAllAfterWrite_CheckedChanged);
            // 
            // panelWriteAllNeeded
            // 
            this.panelWriteAllNeeded.Controls.Add(this.mButonWriteAll);
            this.panelWriteAllNeeded.Location = new System.Drawing.Point(15, 371);
            this.panelWriteAllNeeded.Name = "panelWriteAllNeeded";
            this.panelWriteAllNeeded.Size = new System.Drawing.Size(146, 64);
            this.panelWriteAllNeeded.TabIndex = 218;
            // 
            // mButonWriteAll
            // 
            this.mButonWriteAll.Location = new System.Drawing.Point(5, 7);
            this.mButonWriteAll.Name = "mButonWriteAll";
            this.mButonWriteAll.Size = new System.Drawing.Size(134, 53);
            this.mButonWriteAll.TabIndex = 5;
            this.mButonWriteAll.Text = "Write All Changes";
            this.mButonWriteAll.UseVisualStyleBackColor = true;
            // 
            // chkPart2RunPCore
            // 
            this.chkPart2RunPCore.Location = new System.Drawing.Point(169, 63);
            this.chkPart2RunPCore.Name = "chkPart2RunPCore";
            this.chkPart2RunPCore.Size = new System.Drawing.Size(132, 29);
            this.chkPart2RunPCore.TabIndex = 217;
            this.chkPart2RunPCore.Text = "Run PCore!";
            this.chkPart2RunPCore.UseVisualStyleBackColor = true;
            this.chkPart2RunPCore.Visible = false;
            this.chkPart2RunPCore.Click += new System.EventHandler(this.chkPart2RunPCore_Click);
            // 
            // chkPart2ChipReset
            // 
            this.chkPart2ChipReset.Location = new System.Drawing.Point(169, 98);
            this.chkPart2ChipReset.Name = "chkPart2ChipReset";
            this.chkPart2ChipReset.Size = new System.Drawing.Size(132, 29);
            this.chkPart2ChipReset.TabIndex = 216;
            this.chkPart2ChipReset.Text = "Chip Reset";
            this.chkPart2ChipReset.UseVisualStyleBackColor = true;
            this.chkPart2ChipReset.Visible = false;
            // 
            // chkPart2VeldazoPowerup
            // 
            this.chkPart2VeldazoPowerup.Location = new System.Drawing.Point(169, 133);
            this.chkPart2VeldazoPowerup.Name = "chkPart2VeldazoPowerup";
            this.chkPart2VeldazoPowerup.Size = new System.Drawing.Size(132, 29);
            this.chkPart2VeldazoPowerup.TabIndex = 215;
            this.chkPart2VeldazoPowerup.Text = "Powerup";
            this.chkPart2VeldazoPowerup.UseVisualStyleBackColor = true;
            this.chkPart2VeldazoPowerup.Visible = false;
            this.chkPart2VeldazoPowerup.Click += new System.EventHandler(this.chkPart2VeldazoPowerup_Click);
            // 
            // chkPart2Control1
            // 
            this.chkPart2Control1.AutoSize = true;
            this.chkPart2Control1.Checked = true;
            this.chkPart2Control1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPart2Control1.Location = new System.Drawing.Point(131, 45);
            this.chkPart2Control1.Name = "chkPart2Control1";
            this.chkPart2Control1.Size = new System.Drawing.Size(84, 17);
            this.chkPart2Control1.TabIndex = 214;
            this.chkPart2Control1.Text = "Control Pin 1";
            this.chkPart2Control1.UseVisualStyleBackColor = true;
            this.chkPart2Control1.Visible = false;
            this.chkPart2Control1.CheckedChanged += new System.EventHandler(this.chkPart2Control1_CheckedChanged);
            // 
            // chkPart2Control0
            // 
            this.chkPart2Control0.AutoSize = true;
            this.chkPart2Control0.Checked = true;
            this.chkPart2Control0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPart2Control0.Location = new System.Drawing.Point(131, 22);
            this.chkPart2Control0.Name = "chkPart2Control0";
            this.chkPart2Control0.Size = new System.Drawing.Size(84, 17);
            this.chkPart2Control0.TabIndex = 213;
            this.chkPart2Control0.Text = "Control Pin 0";
            this.chkPart2Control0.UseVisualStyleBackColor = true;
            this.chkPart2Control0.Visible = false;
            this.chkPart2Control0.CheckedChanged += new System.EventHandler(this.chkPart2Control0_CheckedChanged);
            // 
            // mButtonRunPCore
            // 
            this.mButtonRunPCore.Location = new System.Drawing.Point(29, 63);
            this.mButtonRunPCore.Name = "mButtonRunPCore";
            this.mButtonRunPCore.Size = new System.Drawing.Size(132, 29);
            this.mButtonRunPCore.TabIndex = 212;
            this.mButtonRunPCore.Text = "Run PCore!";
            this.mButtonRunPCore.UseVisualStyleBackColor = true;
            this.mButtonRunPCore.Visible = false;
            this.mButtonRunPCore.Click += new System.EventHandler(this.mButtonRunPCore_Click);
            // 
            // mButtonResetChip
            // 
            this.mButtonResetChip.Location = new System.Drawing.Point(29, 98);
            this.mButtonResetChip.Name = "mButtonResetChip";
            this.mButtonResetChip.Size = new System.Drawing.Size(132, 29);
            this.mButtonResetChip.TabIndex = 211;
            this.mButtonResetChip.Text = "Chip Reset";
            this.mButtonResetChip.UseVisualStyleBackColor = true;
            this.mButtonResetChip.Visible = false;
            this.mButtonResetChip.Click += new System.EventHandler(this.mButtonResetChip_Click);
            // 
            // mButtonPowerup
            // 
            this.mButtonPowerup.Location = new System.Drawing.Point(29, 133);
            this.mButtonPowerup.Name = "mButtonPowerup";
            this.mButtonPowerup.Size = new System.Drawing.Size(132, 29);
            this.mButtonPowerup.TabIndex = 210;
            this.mButtonPowerup.Text = "Powerup";
            this.mButtonPowerup.UseVisualStyleBackColor = true;
            this.mButtonPowerup.Visible = false;
            this.mButtonPowerup.Click += new System.EventHandler(this.mButtonPowerup_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(89, 176);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 72);
            this.label1.TabIndex = 209;
            this.label1.Text = "This panel will be removed";
            this.label1.Visible = false;
            // 
            // chkWriteChangesOnly
            // 
            this.chkWriteChangesOnly.AutoSize = true;
            this.chkWriteChangesOnly.Checked = true;
            this.chkWriteChangesOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWriteChangesOnly.Location = new System.Drawing.Point(-59, 505);
            this.chkWriteChangesOnly.Name = "chkWriteChangesOnly";
            this.chkWriteChangesOnly.Size = new System.Drawing.Size(120, 17);
            this.chkWriteChangesOnly.TabIndex = 7;
            this.chkWriteChangesOnly.Text = "Write Changes Only";
            this.chkWriteChangesOnly.UseVisualStyleBackColor = true;
            this.chkWriteChangesOnly.Visible = false;
            // 
            // mButtonReadAll
            // 
            this.mButtonReadAll.Location = new System.Drawing.Point(20, 437);
            this.mButtonReadAll.Name = "mButtonReadAll";
            this.mButtonReadAll.Size = new System.Drawing.Size(132, 53);
            this.mButtonReadAll.TabIndex = 6;
            this.mButtonReadAll.Text = "Read All";
            this.mButtonReadAll.UseVisualStyleBackColor = true;
            this.mButtonReadAll.Click += new System.EventHandler(this.mButtonReadAll_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Tag = "";
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "Collapse.bmp");
            this.imageList1.Images.SetKeyName(5, "Expand.bmp");
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 516);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(929, 100);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPageGeneralSettings);
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPageTelemetry);
            this.tabControl2.Controls.Add(this.tabPageSelectedSettingAllPages);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.ImageList = this.imageList1;
            this.tabControl2.Location = new System.Drawing.Point(0, 49);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(943, 646);
            this.tabControl2.TabIndex = 10;
            this.tabControl2.Visible = false;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPageGeneralSettings
            // 
            this.tabPageGeneralSettings.Controls.Add(this.propertyGridConfigProperties);
            this.tabPageGeneralSettings.Controls.Add(this.hierarchyExplorer);
            this.tabPageGeneralSettings.Location = new System.Drawing.Point(4, 23);
            this.tabPageGeneralSettings.Name = "tabPageGeneralSettings";
            this.tabPageGeneralSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneralSettings.Size = new System.Drawing.Size(935, 619);
            this.tabPageGeneralSettings.TabIndex = 2;
            this.tabPageGeneralSettings.Text = "General Settings";
            this.tabPageGeneralSettings.UseVisualStyleBackColor = true;
            // 
            // propertyGridConfigProperties
            // 
            this.propertyGridConfigProperties.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.propertyGridConfigProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridConfigProperties.Location = new System.Drawing.Point(3, 3);
            this.propertyGridConfigProperties.Name = "propertyGridConfigProperties";
            this.propertyGridConfigProperties.PmbusProject = null;
            this.propertyGridConfigProperties.Size = new System.Drawing.Size(929, 613);
            this.propertyGridConfigProperties.TabIndex = 0;
            this.propertyGridConfigProperties.Text = "cltConfigPropertyGrid1";
            this.propertyGridConfigProperties.ToolTipMode = VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.ToolTipsOnValuesAndLabels;
            this.propertyGridConfigProperties.ValueValidation += new VisualHint.SmartPropertyGrid.PropertyGrid.ValueValidationEventHandler(this.propertyGridConfigProperties_ValueValidation);
            this.propertyGridConfigProperties.PropertyChanged += new VisualHint.SmartPropertyGrid.PropertyGrid.PropertyChangedEventHandler(this.propertyGridConfigProperties_PropertyChanged);
            this.propertyGridConfigProperties.Click += new System.EventHandler(this.propertyGridConfigProperties_Click);
            // 
            // hierarchyExplorer
            // 
            this.hierarchyExplorer.Location = new System.Drawing.Point(18, 33);
            this.hierarchyExplorer.Margin = new System.Windows.Forms.Padding(2);
            this.hierarchyExplorer.Name = "hierarchyExplorer";
            this.hierarchyExplorer.Size = new System.Drawing.Size(233, 674);
            this.hierarchyExplorer.TabIndex = 15;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lblSelectAChannel);
            this.tabPage3.Controls.Add(this.propertyGrid2);
            this.tabPage3.Controls.Add(this.cboSearchProperties);
            this.tabPage3.Controls.Add(this.flowLayoutPanel1);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(935, 619);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Fast Track";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblSelectAChannel
            // 
            this.lblSelectAChannel.BackColor = System.Drawing.Color.Black;
            this.lblSelectAChannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSelectAChannel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectAChannel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblSelectAChannel.Location = new System.Drawing.Point(3, 24);
            this.lblSelectAChannel.Name = "lblSelectAChannel";
            this.lblSelectAChannel.Size = new System.Drawing.Size(929, 90);
            this.lblSelectAChannel.TabIndex = 12;
            this.lblSelectAChannel.Text = "Please select a channel (page) to continue.";
            this.lblSelectAChannel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // propertyGrid2
            // 
            this.propertyGrid2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.propertyGrid2.CommentsHeight = 70;
            this.propertyGrid2.DisableMode = VisualHint.SmartPropertyGrid.PropertyGrid.DisableModes.NoValueSelection;
            this.propertyGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid2.DrawingManager = VisualHint.SmartPropertyGrid.PropertyGrid.DrawManagers.CustomDrawManager;
            this.propertyGrid2.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.propertyGrid2.Location = new System.Drawing.Point(3, 24);
            this.propertyGrid2.Name = "propertyGrid2";
            this.propertyGrid2.NavigationKeyMode = VisualHint.SmartPropertyGrid.PropertyGrid.NavigationKeyModes.TabKey;
            this.propertyGrid2.SelectedNotFocusedBackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.propertyGrid2.ShowTabs = false;
            this.propertyGrid2.Size = new System.Drawing.Size(929, 492);
            this.propertyGrid2.TabIndex = 9;
            this.propertyGrid2.TabKeyNavigationMode = VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeyInChildProperties | VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeySkipReadonlyProperties;
            this.propertyGrid2.Text = "propertyGrid2";
            this.propertyGrid2.ToolbarVisibility = true;
            this.propertyGrid2.ToolTipMode = VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.ToolTipsOnValuesAndLabels;
            this.propertyGrid2.PropertySelected += new VisualHint.SmartPropertyGrid.PropertyGrid.PropertySelectedEventHandler(this.propertyGrid2_PropertySelected);
            this.propertyGrid2.PropertyChanged += new VisualHint.SmartPropertyGrid.PropertyGrid.PropertyChangedEventHandler(this.propertyGrid2_PropertyChanged);
            this.propertyGrid2.PropertyCreated += new VisualHint.SmartPropertyGrid.PropertyGrid.PropertyCreatedEventHandler(this.propertyGrid2_PropertyCreated);
            this.propertyGrid2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.propertyGrid2_MouseClick);
            // 
            // cboSearchProperties
            // 
            this.cboSearchProperties.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboSearchProperties.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSearchProperties.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboSearchProperties.FormattingEnabled = true;
            this.cboSearchProperties.Location = new System.Drawing.Point(3, 3);
            this.cboSearchProperties.MaxDropDownItems = 30;
            this.cboSearchProperties.Name = "cboSearchProperties";
            this.cboSearchProperties.Size = new System.Drawing.Size(929, 21);
            this.cboSearchProperties.Sorted = true;
            this.cboSearchProperties.TabIndex = 11;
            this.cboSearchProperties.Text = "Search";
            this.cboSearchProperties.SelectedIndexChanged += new System.EventHandler(this.cboSearchProperties_SelectedIndexChanged);
            this.cboSearchProperties.TextChanged += new System.EventHandler(this.cboSearchProperties_TextChanged);
            // 
            // tabPageTelemetry
            // 
            this.tabPageTelemetry.Controls.Add(this.propGridTelemetry);
            this.tabPageTelemetry.Location = new System.Drawing.Point(4, 23);
            this.tabPageTelemetry.Name = "tabPageTelemetry";
            this.tabPageTelemetry.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTelemetry.Size = new System.Drawing.Size(935, 619);
            this.tabPageTelemetry.TabIndex = 1;
            this.tabPageTelemetry.Text = "Telemetry";
            this.tabPageTelemetry.UseVisualStyleBackColor = true;
            // 
            // propGridTelemetry
            // 
            this.propGridTelemetry.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.propGridTelemetry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propGridTelemetry.DrawingManager = VisualHint.SmartPropertyGrid.PropertyGrid.DrawManagers.CustomDrawManager;
            this.propGridTelemetry.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.propGridTelemetry.Location = new System.Drawing.Point(3, 3);
            this.propGridTelemetry.Name = "propGridTelemetry";
            this.propGridTelemetry.NavigationKeyMode = VisualHint.SmartPropertyGrid.PropertyGrid.NavigationKeyModes.TabKey;
            this.propGridTelemetry.SelectedNotFocusedBackColor = System.Drawing.SystemColors.Highlight;
            this.propGridTelemetry.ShowTabs = false;
            this.propGridTelemetry.Size = new System.Drawing.Size(929, 613);
            this.propGridTelemetry.TabIndex = 10;
            this.propGridTelemetry.TabKeyNavigationMode = VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeyInChildProperties | VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeySkipReadonlyProperties;
            this.propGridTelemetry.Text = "cltLowLevelPropertyGrid1";
            this.propGridTelemetry.ToolTipMode = VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.ToolTipsOnValuesAndLabels;
            // 
            // tabPageSelectedSettingAllPages
            // 
            this.tabPageSelectedSettingAllPages.Controls.Add(this.propGridSelectedSettingAllPages);
            this.tabPageSelectedSettingAllPages.Controls.Add(this.panel2);
            this.tabPageSelectedSettingAllPages.Location = new System.Drawing.Point(4, 23);
            this.tabPageSelectedSettingAllPages.Name = "tabPageSelectedSettingAllPages";
            this.tabPageSelectedSettingAllPages.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSelectedSettingAllPages.Size = new System.Drawing.Size(935, 619);
            this.tabPageSelectedSettingAllPages.TabIndex = 1;
            this.tabPageSelectedSettingAllPages.Text = "Selected Setting All Pages";
            this.tabPageSelectedSettingAllPages.UseVisualStyleBackColor = true;
            // 
            // propGridSelectedSettingAllPages
            // 
            this.propGridSelectedSettingAllPages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.propGridSelectedSettingAllPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propGridSelectedSettingAllPages.DrawingManager = VisualHint.SmartPropertyGrid.PropertyGrid.DrawManagers.CustomDrawManager;
            this.propGridSelectedSettingAllPages.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.propGridSelectedSettingAllPages.Location = new System.Drawing.Point(3, 21);
            this.propGridSelectedSettingAllPages.Name = "propGridSelectedSettingAllPages";
            this.propGridSelectedSettingAllPages.NavigationKeyMode = VisualHint.SmartPropertyGrid.PropertyGrid.NavigationKeyModes.TabKey;
            this.propGridSelectedSettingAllPages.SelectedNotFocusedBackColor = System.Drawing.SystemColors.Highlight;
            this.propGridSelectedSettingAllPages.ShowTabs = false;
            this.propGridSelectedSettingAllPages.Size = new System.Drawing.Size(929, 595);
            this.propGridSelectedSettingAllPages.TabIndex = 10;
            this.propGridSelectedSettingAllPages.TabKeyNavigationMode = VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeyInChildProperties | VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeySkipReadonlyProperties;
            this.propGridSelectedSettingAllPages.Text = "cltLowLevelPropertyGrid1";
            this.propGridSelectedSettingAllPages.ToolTipMode = VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.ToolTipsOnValuesAndLabels;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.lblSelectedProperty);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(929, 18);
            this.panel2.TabIndex = 12;
            // 
            // lblSelectedProperty
            // 
            this.lblSelectedProperty.AutoSize = true;
            this.lblSelectedProperty.Location = new System.Drawing.Point(3, 5);
            this.lblSelectedProperty.Name = "lblSelectedProperty";
            this.lblSelectedProperty.Size = new System.Drawing.Size(53, 13);
            this.lblSelectedProperty.TabIndex = 11;
            this.lblSelectedProperty.Text = "label10adf";
            // 
            // contextMenuSelectedSettings
            // 
            this.contextMenuSelectedSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyRegisterSettingsToToolStripMenuItem});
            this.contextMenuSelectedSettings.Name = "contextMenuSelectedSettings";
            this.contextMenuSelectedSettings.Size = new System.Drawing.Size(208, 26);
            // 
            // copyRegisterSettingsToToolStripMenuItem
            // 
            this.copyRegisterSettingsToToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.entireChipToolStripMenuItem,
            this.allRailsToolStripMenuItem});
            this.copyRegisterSettingsToToolStripMenuItem.Name = "copyRegisterSettingsToToolStripMenuItem";
            this.copyRegisterSettingsToToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.copyRegisterSettingsToToolStripMenuItem.Text = "Copy Register Settings To...";
            // 
            // entireChipToolStripMenuItem
            // 
            this.entireChipToolStripMenuItem.Name = "entireChipToolStripMenuItem";
            this.entireChipToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.entireChipToolStripMenuItem.Text = "Entire Chip";
            this.entireChipToolStripMenuItem.Click += new System.EventHandler(this.entireChipToolStripMenuItem_Click);
            // 
            // allRailsToolStripMenuItem
            // 
            this.allRailsToolStripMenuItem.Name = "allRailsToolStripMenuItem";
            this.allRailsToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.allRailsToolStripMenuItem.Text = "All Other Rails";
            // 
            // toolStrip
            // 
            this.toolStrip.ClickThrough = true;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnUndo,
            this.toolBtnRedo});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1115, 25);
            this.toolStrip.TabIndex = 11;
            this.toolStrip.Text = "toolStrip";
            // 
            // toolBtnUndo
            // 
            this.toolBtnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnUndo.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnUndo.Image")));
            this.toolBtnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnUndo.Name = "toolBtnUndo";
            this.toolBtnUndo.Size = new System.Drawing.Size(45, 36);
            this.toolBtnUndo.Text = "Undo";
            this.toolBtnUndo.Visible = false;
            this.toolBtnUndo.DropDownOpening += new System.EventHandler(this.toolBtnUndo_DropDownOpening);
            this.toolBtnUndo.Click += new System.EventHandler(this.toolBtnUndo_Click);
            // 
            // toolBtnRedo
            // 
            this.toolBtnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnRedo.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnRedo.Image")));
            this.toolBtnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnRedo.Name = "toolBtnRedo";
            this.toolBtnRedo.Size = new System.Drawing.Size(45, 36);
            this.toolBtnRedo.Text = "Undo";
            this.toolBtnRedo.Visible = false;
            this.toolBtnRedo.DropDownOpening += new System.EventHandler(this.toolBtnRedo_DropDownOpening);
            this.toolBtnRedo.Click += new System.EventHandler(this.toolBtnRedo_Click);
            // 
            // mainMenu
            // 
            this.mainMenu.ClickThrough = true;
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.configurationToolStripMenuItem,
            this.connectionToolStripMenuItem,
            this.toolsToolStripMenuItem1,
            this.toolsToolStripMenuItem,
            this.dravelioToolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(1115, 24);
            this.mainMenu.TabIndex = 12;
            this.mainMenu.Text = "mainMenu";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.orderPartsFromLTToolStripMenuItem,
            this.newProjectToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripMenuItem1,
            this.recentFilesToolStripMenuItem,
            this.toolStripMenuItem2,
            this.appendProjectFileToolStripMenuItem,
            this.compareToProjectFileToolStripMenuItem,
            this.fileLoadSettingsFromExcelToolStripMenuItem,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolStripMenuItem9,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // orderPartsFromLTToolStripMenuItem
            // 
            this.orderPartsFromLTToolStripMenuItem.Name = "orderPartsFromLTToolStripMenuItem";
            this.orderPartsFromLTToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.orderPartsFromLTToolStripMenuItem.Text = "Order Boards / Parts from Contoso!";
            this.orderPartsFromLTToolStripMenuItem.Click += new System.EventHandler(this.orderPartsFromLTToolStripMenuItem_Click);
            // 
            // newProjectToolStripMenuItem
            // 
            this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            this.newProjectToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.newProjectToolStripMenuItem.Text = "New Project File";
            this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.openToolStripMenuItem.Text = "Open Project File";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.saveToolStripMenuItem.Text = "Save Project File As...";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(290, 6);
            // 
            // recentFilesToolStripMenuItem
            // 
            this.recentFilesToolStripMenuItem.Name = "recentFilesToolStripMenuItem";
            this.recentFilesToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.recentFilesToolStripMenuItem.Text = "Recently Used...";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(290, 6);
            // 
            // appendProjectFileToolStripMenuItem
            // 
            this.appendProjectFileToolStripMenuItem.Name = "appendProjectFileToolStripMenuItem";
            this.appendProjectFileToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.appendProjectFileToolStripMenuItem.Text = "Append Project File (Import All Changed Settings)...";
            this.appendProjectFileToolStripMenuItem.Click += new System.EventHandler(this.appendProjectFileToolStripMenuItem_Click);
            // 
            // compareToProjectFileToolStripMenuItem
            // 
            this.compareToProjectFileToolStripMenuItem.Name = "compareToProjectFileToolStripMenuItem";
            this.compareToProjectFileToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.compareToProjectFileToolStripMenuItem.Text = "Compare to Project File (Export All Different Settings)...";
            this.compareToProjectFileToolStripMenuItem.Click += new System.EventHandler(this.compareToProjectFileToolStripMenuItem_Click);
            // 
            // fileLoadSettingsFromExcelToolStripMenuItem
            // 
            this.fileLoadSettingsFromExcelToolStripMenuItem.Name = "fileLoadSettingsFromExcelToolStripMenuItem";
            this.fileLoadSettingsFromExcelToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.fileLoadSettingsFromExcelToolStripMenuItem.Text = "Export to Excel...";
            this.fileLoadSettingsFromExcelToolStripMenuItem.Click += new System.EventHandler(this.fileLoadSettingsFromExcelToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.textFileToolStripMenuItem,
            this.ltprodFileToolStripMenuItem});
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.importToolStripMenuItem.Text = "Import";
            // 
            // textFileToolStripMenuItem
            // 
            this.textFileToolStripMenuItem.Name = "textFileToolStripMenuItem";
            this.textFileToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.textFileToolStripMenuItem.Text = ".txt File (Text) ...";
            this.textFileToolStripMenuItem.Click += new System.EventHandler(this.textFileToolStripMenuItem_Click);
            // 
            // ltprodFileToolStripMenuItem
            // 
            this.ltprodFileToolStripMenuItem.Name = "ltprodFileToolStripMenuItem";
            this.ltprodFileToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ltprodFileToolStripMenuItem.Text = ".ltprod File (Production Hex, ICT) ...";
            this.ltprodFileToolStripMenuItem.Click += new System.EventHandler(this.ltprodFileToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportProductionFileToolStripMenuItem,
            this.toOtherFileTypeToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.exportToolStripMenuItem.Text = "Export";
            // 
            // exportProductionFileToolStripMenuItem
            // 
            this.exportProductionFileToolStripMenuItem.Name = "exportProductionFileToolStripMenuItem";
            this.exportProductionFileToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            this.exportProductionFileToolStripMenuItem.Text = ".ltprod File (Production Hex, ICT, etc...)";
            this.exportProductionFileToolStripMenuItem.Click += new System.EventHandler(this.exportProductionFileToolStripMenuItem_Click);
            // 
            // toOtherFileTypeToolStripMenuItem
            // 
            this.toOtherFileTypeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.convertToTextToolStripMenuItem,
            this.exportToSVFFileArchiveToolStripMenuItem,
            this.exportTextToolStripMenuItem,
            this.exportExcelReportToolStripMenuItem,
            this.exportToPrgFileToolStripMenuItem,
            this.packageProjectForBPMMicroProgrammerToolStripMenuItem,
            this.toolStripMenuItem12,
            this.exportToICTProgrammingHexFileMenuItem,
            this.exportToRawNvmHexFileMenuItem,
            this.exportAllProgrammingFilesToolStripMenuItem});
            this.toOtherFileTypeToolStripMenuItem.Name = "toOtherFileTypeToolStripMenuItem";
            this.toOtherFileTypeToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            this.toOtherFileTypeToolStripMenuItem.Text = "To other File Type...";
            // 
            // convertToTextToolStripMenuItem
            // 
            this.convertToTextToolStripMenuItem.Name = "convertToTextToolStripMenuItem";
            this.convertToTextToolStripMenuItem.Size = new System.Drawing.Size(566, 22);
            this.convertToTextToolStripMenuItem.Text = "Convert to Text (*.txt) ...";
            this.convertToTextToolStripMenuItem.Visible = false;
            this.convertToTextToolStripMenuItem.Click += new System.EventHandler(this.convertToTextToolStripMenuItem_Click);
            // 
            // exportToSVFFileArchiveToolStripMenuItem
            // 
            this.exportToSVFFileArchiveToolStripMenuItem.Name = "exportToSVFFileArchiveToolStripMenuItem";
            this.exportToSVFFileArchiveToolStripMenuItem.Size = new System.Drawing.Size(566, 22);
            this.exportToSVFFileArchiveToolStripMenuItem.Text = "Export to Programming Data Archive (.svf) for Console Alert";
            this.exportToSVFFileArchiveToolStripMenuItem.Visible = false;
            this.exportToSVFFileArchiveToolStripMenuItem.Click += new System.EventHandler(this.exportToSVFFileArchiveToolStripMenuItem_Click);
            // 
            // exportTextToolStripMenuItem
            // 
            this.exportTextToolStripMenuItem.Name = "exportTextToolStripMenuItem";
            this.exportTextToolStripMenuItem.Size = new System.Drawing.Size(566, 22);
            this.exportTextToolStripMenuItem.Text = ".txt File (Text - FMP Format)...";
            this.exportTextToolStripMenuItem.Click += new System.EventHandler(this.exportTextToolStripMenuItem_Click);
            // 
            // exportExcelReportToolStripMenuItem
            // 
            this.exportExcelReportToolStripMenuItem.Name = "exportExcelReportToolStripMenuItem";
            this.exportExcelReportToolStripMenuItem.Size = new System.Drawing.Size(566, 22);
            this.exportExcelReportToolStripMenuItem.Text = "To Excel File Report...";
            this.exportExcelReportToolStripMenuItem.Click += new System.EventHandler(this.exportExcelReportToolStripMenuItem_Click);
            // 
            // exportToPrgFileToolStripMenuItem
            // 
            this.exportToPrgFileToolStripMenuItem.Name = "exportToPrgFileToolStripMenuItem";
            this.exportToPrgFileToolStripMenuItem.Size = new System.Drawing.Size(566, 22);
            this.exportToPrgFileToolStripMenuItem.Text = "To .prg File Archive for TI Flash Devices (UCD 90124)";
            this.exportToPrgFileToolStripMenuItem.Visible = false;
            this.exportToPrgFileToolStripMenuItem.Click += new System.EventHandler(this.exportToPrgFileToolStripMenuItem_Click);
            // 
            // packageProjectForBPMMicroProgrammerToolStripMenuItem
            // 
            this.packageProjectForBPMMicroProgrammerToolStripMenuItem.Name = "packageProjectForBPMMicroProgrammerToolStripMenuItem";
            this.packageProjectForBPMMicroProgrammerToolStripMenuItem.Size = new System.Drawing.Size(566, 22);
            this.packageProjectForBPMMicroProgrammerToolStripMenuItem.Text = "Package Project for Dongle Microprogrammer Updater (.MPFLT File)";
            this.packageProjectForBPMMicroProgrammerToolStripMenuItem.Click += new System.EventHandler(this.packageProjectForBPMMicroProgrammerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(563, 6);
            // 
            // exportToICTProgrammingHexFileMenuItem
            // 
            this.exportToICTProgrammingHexFileMenuItem.Name = "exportToICTProgrammingHexFileMenuItem";
            this.exportToICTProgrammingHexFileMenuItem.Size = new System.Drawing.Size(566, 22);
            this.exportToICTProgrammingHexFileMenuItem.Text = "To ICT Programming Hex File (TI only, To be removed)...";
            this.exportToICTProgrammingHexFileMenuItem.Visible = false;
            this.exportToICTProgrammingHexFileMenuItem.Click += new System.EventHandler(this.exportToICTProgrammingHexFileMenuItem_Click);
            // 
            // exportToRawNvmHexFileMenuItem
            // 
            this.exportToRawNvmHexFileMenuItem.Name = "exportToRawNvmHexFileMenuItem";
            this.exportToRawNvmHexFileMenuItem.Size = new System.Drawing.Size(566, 22);
            this.exportToRawNvmHexFileMenuItem.Text = "Export to Raw NVM Hex File";
            this.exportToRawNvmHexFileMenuItem.Visible = false;
            this.exportToRawNvmHexFileMenuItem.Click += new System.EventHandler(this.exportToRawNvmHexFileMenuItem_Click);
            // 
            // exportAllProgrammingFilesToolStripMenuItem
            // 
            this.exportAllProgrammingFilesToolStripMenuItem.Name = "exportAllProgrammingFilesToolStripMenuItem";
            this.exportAllProgrammingFilesToolStripMenuItem.Size = new System.Drawing.Size(566, 22);
            this.exportAllProgrammingFilesToolStripMenuItem.Text = "Export All Programming Files (not implemented yet)";
            this.exportAllProgrammingFilesToolStripMenuItem.Click += new System.EventHandler(this.exportAllProgrammingFilesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(290, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.demoModeToolStripMenuItem,
            this.powerModeToolStripMenuItem,
            this.toolStripSeparator2,
            this.preferencesToolStripMenuItem,
            this.toolStripMenuItem3,
            this.windowsToolStripMenuItem,
            this.toolStripMenuItem4,
            this.restoreDefaultLayoutToolStripMenuItem,
            this.layoutToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            this.viewToolStripMenuItem.DropDownOpening += new System.EventHandler(this.viewToolStripMenuItem_DropDownOpening);
            // 
            // demoModeToolStripMenuItem
            // 
            this.demoModeToolStripMenuItem.Name = "demoModeToolStripMenuItem";
            this.demoModeToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.demoModeToolStripMenuItem.Text = "Switch to Demo Mode";
            this.demoModeToolStripMenuItem.Click += new System.EventHandler(this.demoModeToolStripMenuItem_Click);
            // 
            // powerModeToolStripMenuItem
            // 
            this.powerModeToolStripMenuItem.Checked = true;
            this.powerModeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.powerModeToolStripMenuItem.Name = "powerModeToolStripMenuItem";
            this.powerModeToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.powerModeToolStripMenuItem.Text = "Switch to Power Mode";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(199, 6);
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.preferencesToolStripMenuItem.Text = "Preferences...";
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(199, 6);
            // 
            // windowsToolStripMenuItem
            // 
            this.windowsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemExplorerToolStripMenuItem,
            this.configurationChecklistToolStripMenuItem,
            this.basicSummaryToolStripMenuItem,
            this.toolStripMenuItem8,
            this.systemDemoMapToolStripMenuItem,
            this.chipDashboardToolStripMenuItem,
            this.helpBrowserToolStripMenuItem,
            this.commandHelpToolStripMenuItem,
            this.toolStripMenuItem5,
            this.pageRegistersToolStripMenuItem,
            this.chipRegistersToolStripMenuItem,
            this.toolStripMenuItem7,
            this.statusTelemetryToolStripMenuItem,
            this.allPagesInSystemToolStripMenuItem,
            this.toolStripSeparator1,
            this.telemetryDataPlotterToolStripMenuItem,
            this.lTPowerAnalyzerToolStripMenuItem,
            this.wtfToolStripMenuItem,
            this.faultLogToolStripMenuItem,
            this.systemSnapshotToolStripMenuItem,
            this.adjustableCompensationToolToolStripMenuItem,
            this.toolStripMenuItem6,
            this.idealizedOnOffWaveformsToolStripMenuItem,
            this.userInformationToolStripMenuItem,
            this.scriptEditorToolStripMenuItem,
            this.fpgaGpioDashboardToolStripMenuItem,
            this.iSToolStripMenuItem,
            this.liveVoltageSourceToolStripMenuItem,
            this.viewCaptureReplayMenuItem});
            this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
            this.windowsToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.windowsToolStripMenuItem.Text = "Windows";
            // 
            // systemExplorerToolStripMenuItem
            // 
            this.systemExplorerToolStripMenuItem.Name = "systemExplorerToolStripMenuItem";
            this.systemExplorerToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.systemExplorerToolStripMenuItem.Text = "System Configuration Tree";
            this.systemExplorerToolStripMenuItem.Visible = false;
            this.systemExplorerToolStripMenuItem.Click += new System.EventHandler(this.systemExplorerToolStripMenuItem_Click);
            // 
            // configurationChecklistToolStripMenuItem
            // 
            this.configurationChecklistToolStripMenuItem.Name = "configurationChecklistToolStripMenuItem";
            this.configurationChecklistToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.configurationChecklistToolStripMenuItem.Text = "Configuration Missing Checklist";
            this.configurationChecklistToolStripMenuItem.Click += new System.EventHandler(this.configurationChecklistToolStripMenuItem_Click);
            // 
            // basicSummaryToolStripMenuItem
            // 
            this.basicSummaryToolStripMenuItem.Name = "basicSummaryToolStripMenuItem";
            this.basicSummaryToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.basicSummaryToolStripMenuItem.Text = "Basic Overview for this rail";
            this.basicSummaryToolStripMenuItem.Visible = false;
            this.basicSummaryToolStripMenuItem.Click += new System.EventHandler(this.basicSummaryToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(233, 6);
            // 
            // systemDemoMapToolStripMenuItem
            // 
            this.systemDemoMapToolStripMenuItem.Name = "systemDemoMapToolStripMenuItem";
            this.systemDemoMapToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.systemDemoMapToolStripMenuItem.Text = "DC2350A Hardware Connections";
            this.systemDemoMapToolStripMenuItem.Click += new System.EventHandler(this.systemDemoMapToolStripMenuItem_Click);
            // 
            // chipDashboardToolStripMenuItem
            // 
            this.chipDashboardToolStripMenuItem.Name = "chipDashboardToolStripMenuItem";
            this.chipDashboardToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.chipDashboardToolStripMenuItem.Text = "Chip Command Dashboard";
            this.chipDashboardToolStripMenuItem.Click += new System.EventHandler(this.chipDashboardToolStripMenuItem_Click);
            // 
            // helpBrowserToolStripMenuItem
            // 
            this.helpBrowserToolStripMenuItem.Name = "helpBrowserToolStripMenuItem";
            this.helpBrowserToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.helpBrowserToolStripMenuItem.Text = "Chip Context Help Browser";
            this.helpBrowserToolStripMenuItem.Click += new System.EventHandler(this.helpBrowserToolStripMenuItem_Click);
            // 
            // commandHelpToolStripMenuItem
            // 
            this.commandHelpToolStripMenuItem.Name = "commandHelpToolStripMenuItem";
            this.commandHelpToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.commandHelpToolStripMenuItem.Text = "Chip Command Reference";
            this.commandHelpToolStripMenuItem.Click += new System.EventHandler(this.commandHelpToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(233, 6);
            // 
            // pageRegistersToolStripMenuItem
            // 
            this.pageRegistersToolStripMenuItem.Name = "pageRegistersToolStripMenuItem";
            this.pageRegistersToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.pageRegistersToolStripMenuItem.Text = "Configuration";
            this.pageRegistersToolStripMenuItem.Click += new System.EventHandler(this.pageRegistersToolStripMenuItem_Click);
            // 
            // chipRegistersToolStripMenuItem
            // 
            this.chipRegistersToolStripMenuItem.Name = "chipRegistersToolStripMenuItem";
            this.chipRegistersToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.chipRegistersToolStripMenuItem.Text = "Settings, All Rails (Full PMBus)";
            this.chipRegistersToolStripMenuItem.Click += new System.EventHandler(this.chipRegistersToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(233, 6);
            // 
            // statusTelemetryToolStripMenuItem
            // 
            this.statusTelemetryToolStripMenuItem.Name = "statusTelemetryToolStripMenuItem";
            this.statusTelemetryToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.statusTelemetryToolStripMenuItem.Text = "Telemetry";
            this.statusTelemetryToolStripMenuItem.Click += new System.EventHandler(this.statusTelemetryToolStripMenuItem_Click);
            // 
            // allPagesInSystemToolStripMenuItem
            // 
            this.allPagesInSystemToolStripMenuItem.Name = "allPagesInSystemToolStripMenuItem";
            this.allPagesInSystemToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.allPagesInSystemToolStripMenuItem.Text = "All Settings and Telemetry";
            this.allPagesInSystemToolStripMenuItem.Click += new System.EventHandler(this.allPagesInSystemToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(233, 6);
            // 
            // telemetryDataPlotterToolStripMenuItem
            // 
            this.telemetryDataPlotterToolStripMenuItem.Name = "telemetryDataPlotterToolStripMenuItem";
            this.telemetryDataPlotterToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.telemetryDataPlotterToolStripMenuItem.Text = "Telemetry Data Plotter";
            this.telemetryDataPlotterToolStripMenuItem.Click += new System.EventHandler(this.telemetryDataPlotterToolStripMenuItem_Click);
            // 
            // lTPowerAnalyzerToolStripMenuItem
            // 
            this.lTPowerAnalyzerToolStripMenuItem.Name = "lTPowerAnalyzerToolStripMenuItem";
            this.lTPowerAnalyzerToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.lTPowerAnalyzerToolStripMenuItem.Text = "LTPowerAnalyzer";
            this.lTPowerAnalyzerToolStripMenuItem.Click += new System.EventHandler(this.lTPowerAnalyzerToolStripMenuItem_Click);
            // 
            // wtfToolStripMenuItem
            // 
            this.wtfToolStripMenuItem.Name = "wtfToolStripMenuItem";
            this.wtfToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.wtfToolStripMenuItem.Text = "PMBus Compensation Calculators";
            this.wtfToolStripMenuItem.Click += new System.EventHandler(this.wtfToolStripMenuItem_Click);
            // 
            // faultLogToolStripMenuItem
            // 
            this.faultLogToolStripMenuItem.Name = "faultLogToolStripMenuItem";
            this.faultLogToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.faultLogToolStripMenuItem.Text = "Faults";
            this.faultLogToolStripMenuItem.Click += new System.EventHandler(this.faultLogToolStripMenuItem_Click);
            // 
            // systemSnapshotToolStripMenuItem
            // 
            this.systemSnapshotToolStripMenuItem.Name = "systemSnapshotToolStripMenuItem";
            this.systemSnapshotToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.systemSnapshotToolStripMenuItem.Text = "System Snapshot and Archive";
            this.systemSnapshotToolStripMenuItem.Click += new System.EventHandler(this.systemSnapshotToolStripMenuItem_Click);
            // 
            // adjustableCompensationToolToolStripMenuItem
            // 
            this.adjustableCompensationToolToolStripMenuItem.Name = "adjustableCompensationToolToolStripMenuItem";
            this.adjustableCompensationToolToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.adjustableCompensationToolToolStripMenuItem.Text = "Adjustable Compensation";
            this.adjustableCompensationToolToolStripMenuItem.Click += new System.EventHandler(this.adjustableCompensationToolToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(233, 6);
            this.toolStripMenuItem6.Visible = false;
            // 
            // idealizedOnOffWaveformsToolStripMenuItem
            // 
            this.idealizedOnOffWaveformsToolStripMenuItem.Name = "idealizedOnOffWaveformsToolStripMenuItem";
            this.idealizedOnOffWaveformsToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.idealizedOnOffWaveformsToolStripMenuItem.Text = "Accelerator Window: Idealized On/Off";
            this.idealizedOnOffWaveformsToolStripMenuItem.Click += new System.EventHandler(this.idealizedOnOffWaveformsToolStripMenuItem_Click);
            // 
            // userInformationToolStripMenuItem
            // 
            this.userInformationToolStripMenuItem.Name = "userInformationToolStripMenuItem";
            this.userInformationToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.userInformationToolStripMenuItem.Text = "Chip Configuration Wizard";
            this.userInformationToolStripMenuItem.Click += new System.EventHandler(this.userInformationToolStripMenuItem_Click);
            // 
            // scriptEditorToolStripMenuItem
            // 
            this.scriptEditorToolStripMenuItem.Name = "scriptEditorToolStripMenuItem";
            this.scriptEditorToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.scriptEditorToolStripMenuItem.Text = "Accelerator Window: Script Editor";
            this.scriptEditorToolStripMenuItem.Visible = false;
            this.scriptEditorToolStripMenuItem.Click += new System.EventHandler(this.scriptEditorToolStripMenuItem_Click);
            // 
            // fpgaGpioDashboardToolStripMenuItem
            // 
            this.fpgaGpioDashboardToolStripMenuItem.Name = "fpgaGpioDashboardToolStripMenuItem";
            this.fpgaGpioDashboardToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.fpgaGpioDashboardToolStripMenuItem.Text = "Accelerator Window: FPGA / GPIO";
            this.fpgaGpioDashboardToolStripMenuItem.Click += new System.EventHandler(this.fpgaGpioDashboardToolStripMenuItem_Click);
            // 
            // iSToolStripMenuItem
            // 
            this.iSToolStripMenuItem.Name = "iSToolStripMenuItem";
            this.iSToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.iSToolStripMenuItem.Text = "Accelerator Window: I\'s";
            this.iSToolStripMenuItem.Click += new System.EventHandler(this.iSToolStripMenuItem_Click);
            // 
            // liveVoltageSourceToolStripMenuItem
            // 
            this.liveVoltageSourceToolStripMenuItem.Name = "liveVoltageSourceToolStripMenuItem";
            this.liveVoltageSourceToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.liveVoltageSourceToolStripMenuItem.Text = "Development Window: Voltages";
            this.liveVoltageSourceToolStripMenuItem.Click += new System.EventHandler(this.liveVoltageSourceToolStripMenuItem_Click);
            // 
            // viewCaptureReplayMenuItem
            // 
            this.viewCaptureReplayMenuItem.Name = "viewCaptureReplayMenuItem";
            this.viewCaptureReplayMenuItem.Size = new System.Drawing.Size(236, 22);
            this.viewCaptureReplayMenuItem.Text = "Replay Capture (Alternate)";
            this.viewCaptureReplayMenuItem.Click += new System.EventHandler(this.viewCaptureReplayMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(199, 6);
            // 
            // restoreDefaultLayoutToolStripMenuItem
            // 
            this.restoreDefaultLayoutToolStripMenuItem.Name = "restoreDefaultLayoutToolStripMenuItem";
            this.restoreDefaultLayoutToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.restoreDefaultLayoutToolStripMenuItem.Text = "Restore Layout to Default";
            this.restoreDefaultLayoutToolStripMenuItem.Click += new System.EventHandler(this.restoreDefaultLayoutToolStripMenuItem_Click);
            // 
            // layoutToolStripMenuItem
            // 
            this.layoutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newVerticalPaneGroupToolStripMenuItem,
            this.newHorizontalPaneGroupToolStripMenuItem});
            this.layoutToolStripMenuItem.Name = "layoutToolStripMenuItem";
            this.layoutToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.layoutToolStripMenuItem.Text = "Pane Layout...";
            this.layoutToolStripMenuItem.Visible = false;
            // 
            // newVerticalPaneGroupToolStripMenuItem
            // 
            this.newVerticalPaneGroupToolStripMenuItem.Name = "newVerticalPaneGroupToolStripMenuItem";
            this.newVerticalPaneGroupToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.newVerticalPaneGroupToolStripMenuItem.Text = "New Vertical Pane Group";
            this.newVerticalPaneGroupToolStripMenuItem.Click += new System.EventHandler(this.newVerticalPaneGroupToolStripMenuItem_Click);
            // 
            // newHorizontalPaneGroupToolStripMenuItem
            // 
            this.newHorizontalPaneGroupToolStripMenuItem.Name = "newHorizontalPaneGroupToolStripMenuItem";
            this.newHorizontalPaneGroupToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.newHorizontalPaneGroupToolStripMenuItem.Text = "New Horizontal Pane Group";
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sequencingToolStripMenuItem,
            this.enableAllFaultSharingToolStripMenuItem});
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(93, 20);
            this.configurationToolStripMenuItem.Text = "Configuration";
            // 
            // sequencingToolStripMenuItem
            // 
            this.sequencingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applyInverseOfTONDELAYToTOFFDELAYsToolStripMenuItem});
            this.sequencingToolStripMenuItem.Name = "sequencingToolStripMenuItem";
            this.sequencingToolStripMenuItem.Size = new System.Drawing.Size(383, 22);
            this.sequencingToolStripMenuItem.Text = "Operation Sequence / Interaction";
            // 
            // applyInverseOfTONDELAYToTOFFDELAYsToolStripMenuItem
            // 
            this.applyInverseOfTONDELAYToTOFFDELAYsToolStripMenuItem.Name = "applyInverseOfTONDELAYToTOFFDELAYsToolStripMenuItem";
            this.applyInverseOfTONDELAYToTOFFDELAYsToolStripMenuItem.Size = new System.Drawing.Size(498, 22);
            this.applyInverseOfTONDELAYToTOFFDELAYsToolStripMenuItem.Text = "Automatic: fill in all TOFF and TON_MAX Based on Highest TON_DELAY";
            this.applyInverseOfTONDELAYToTOFFDELAYsToolStripMenuItem.Click += new System.EventHandler(this.applyInverseOfTONDELAYToTOFFDELAYsToolStripMenuItem_Click);
            // 
            // enableAllFaultSharingToolStripMenuItem
            // 
            this.enableAllFaultSharingToolStripMenuItem.Name = "enableAllFaultSharingToolStripMenuItem";
            this.enableAllFaultSharingToolStripMenuItem.Size = new System.Drawing.Size(383, 22);
            this.enableAllFaultSharingToolStripMenuItem.Text = "Automatic: Fault Response / Group Association";
            this.enableAllFaultSharingToolStripMenuItem.Click += new System.EventHandler(this.enableAllFaultSharingToolStripMenuItem_Click);
            // 
            // connectionToolStripMenuItem
            // 
            this.connectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.offlineToolStripMenuItem,
            this.connectedToolStripMenuItem});
            this.connectionToolStripMenuItem.Name = "connectionToolStripMenuItem";
            this.connectionToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
            this.connectionToolStripMenuItem.Text = "Connection";
            // 
            // offlineToolStripMenuItem
            // 
            this.offlineToolStripMenuItem.Name = "offlineToolStripMenuItem";
            this.offlineToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.offlineToolStripMenuItem.Text = "Offline";
            this.offlineToolStripMenuItem.Click += new System.EventHandler(this.offlineToolStripMenuItem_Click);
            // 
            // connectedToolStripMenuItem
            // 
            this.connectedToolStripMenuItem.Name = "connectedToolStripMenuItem";
            this.connectedToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.connectedToolStripMenuItem.Text = "Connected";
            this.connectedToolStripMenuItem.Click += new System.EventHandler(this.connectedToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem1
            // 
            this.toolsToolStripMenuItem1.Name = "toolsToolStripMenuItem1";
            this.toolsToolStripMenuItem1.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem1.Text = "Tools";
            this.toolsToolStripMenuItem1.Visible = false;
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importTrainingModuleToolStripMenuItem,
            this.utilityProjectFileMigrationToolStripMenuItem,
            this.i2cUtilityToolStripMenuItem,
            this.pmBusNumericCalculatorToolStripMenuItem,
            this.configurationCRCToolStripMenuItem,
            this.programmingWizardToolStripMenuItem,
            this.toolStripMenuItem15,
            this.faultSharingDiagramToolStripMenuItem,
            this.onOffConfigurationToolStripMenuItem,
            this.resistorSelectionToolToolStripMenuItem,
            this.toolStripMenuItem11,
            this.boardBringUpToolToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.toolsToolStripMenuItem.Text = "Utilities";
            this.toolsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.toolsToolStripMenuItem_DropDownOpening);
            // 
            // importTrainingModuleToolStripMenuItem
            // 
            this.importTrainingModuleToolStripMenuItem.Name = "importTrainingModuleToolStripMenuItem";
            this.importTrainingModuleToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.importTrainingModuleToolStripMenuItem.Text = "Import Training Module ...";
            this.importTrainingModuleToolStripMenuItem.Click += new System.EventHandler(this.importTrainingModuleToolStripMenuItem_Click);
            // 
            // utilityProjectFileMigrationToolStripMenuItem
            // 
            this.utilityProjectFileMigrationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.utilityConvertOBDEREN2978ToOBDEREN2977ToolStripMenuItem,
            this.utilityConvertFENVANIXToOBDEREN3887ToolStripMenuItem,
            this.utilityConvertOBDEREN3886ToOBDEREN3886_1ToolStripMenuItem,
            this.utilityConvertLTM4676ToLTM4676AToolStripMenuItem,
            this.utilityConvertOBDEREN3882PreToOBDEREN3882ToolStripMenuItem,
            this.utilityConvertSelectedOBDEREN3882PreToOBDEREN3882ToolStripMenuItem});
            this.utilityProjectFileMigrationToolStripMenuItem.Name = "utilityProjectFileMigrationToolStripMenuItem";
            this.utilityProjectFileMigrationToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.utilityProjectFileMigrationToolStripMenuItem.Text = "Utility: Project File Migration...";
            // 
            // utilityConvertOBDEREN2978ToOBDEREN2977ToolStripMenuItem
            // 
            this.utilityConvertOBDEREN2978ToOBDEREN2977ToolStripMenuItem.Name = "utilityConvertOBDEREN2978ToOBDEREN2977ToolStripMenuItem";
            this.utilityConvertOBDEREN2978ToOBDEREN2977ToolStripMenuItem.Size = new System.Drawing.Size(349, 22);
            this.utilityConvertOBDEREN2978ToOBDEREN2977ToolStripMenuItem.Text = "OBDEREN2978 / (OBDEREN3889) to OBDEREN2977 (-1, -3)";
            this.utilityConvertOBDEREN2978ToOBDEREN2977ToolStripMenuItem.Click += new System.EventHandler(this.utilityConvertOBDEREN2978ToOBDEREN2977ToolStripMenuItem_Click);
            // 
            // utilityConvertFENVANIXToOBDEREN3887ToolStripMenuItem
            // 
            this.utilityConvertFENVANIXToOBDEREN3887ToolStripMenuItem.Name = "utilityConvertFENVANIXToOBDEREN3887ToolStripMenuItem";
            this.utilityConvertFENVANIXToOBDEREN3887ToolStripMenuItem.Size = new System.Drawing.Size(349, 22);
            this.utilityConvertFENVANIXToOBDEREN3887ToolStripMenuItem.Text = "OBDEREN388x (-1, -2, -3) to OBDEREN388x (-1, -2, -3)";
            this.utilityConvertFENVANIXToOBDEREN3887ToolStripMenuItem.Click += new System.EventHandler(this.utilityConvertFENVANIXToOBDEREN3887ToolStripMenuItem_Click);
            // 
            // utilityConvertOBDEREN3886ToOBDEREN3886_1ToolStripMenuItem
            // 
            this.utilityConvertOBDEREN3886ToOBDEREN3886_1ToolStripMenuItem.Name = "utilityConvertOBDEREN3886ToOBDEREN3886_1ToolStripMenuItem";
            this.utilityConvertOBDEREN3886ToOBDEREN3886_1ToolStripMenuItem.Size = new System.Drawing.Size(349, 22);
            this.utilityConvertOBDEREN3886ToOBDEREN3886_1ToolStripMenuItem.Text = "OBDEREN388xf67 (-1, -2, -3) to OBDEREN388xf81 (-1, -2, -3)";
            this.utilityConvertOBDEREN3886ToOBDEREN3886_1ToolStripMenuItem.Click += new System.EventHandler(this.utilityConvertOBDEREN3886ToOBDEREN3886_1ToolStripMenuItem_Click);
            // 
            // utilityConvertLTM4676ToLTM4676AToolStripMenuItem
            // 
            this.utilityConvertLTM4676ToLTM4676AToolStripMenuItem.Name = "utilityConvertLTM4676ToLTM4676AToolStripMenuItem";
            this.utilityConvertLTM4676ToLTM4676AToolStripMenuItem.Size = new System.Drawing.Size(349, 22);
            this.utilityConvertLTM4676ToLTM4676AToolStripMenuItem.Text = "LTM4676 to LTM4676A";
            this.utilityConvertLTM4676ToLTM4676AToolStripMenuItem.Click += new System.EventHandler(this.utilityConvertLTM4676ToLTM4676AToolStripMenuItem_Click);
            // 
            // utilityConvertOBDEREN3882PreToOBDEREN3882ToolStripMenuItem
            // 
            this.utilityConvertOBDEREN3882PreToOBDEREN3882ToolStripMenuItem.Name = "utilityConvertOBDEREN3882PreToOBDEREN3882ToolStripMenuItem";
            this.utilityConvertOBDEREN3882PreToOBDEREN3882ToolStripMenuItem.Size = new System.Drawing.Size(349, 22);
            this.utilityConvertOBDEREN3882PreToOBDEREN3882ToolStripMenuItem.Text = "OBDEREN3882-Pre to OBDEREN3882 (Page 0 / 1)";
            this.utilityConvertOBDEREN3882PreToOBDEREN3882ToolStripMenuItem.Click += new System.EventHandler(this.utilityConvertOBDEREN3882PreToOBDEREN3882ToolStripMenuItem_Click);
            // 
            // utilityConvertSelectedOBDEREN3882PreToOBDEREN3882ToolStripMenuItem
            // 
            this.utilityConvertSelectedOBDEREN3882PreToOBDEREN3882ToolStripMenuItem.Name = "utilityConvertSelectedOBDEREN3882PreToOBDEREN3882ToolStripMenuItem";
            this.utilityConvertSelectedOBDEREN3882PreToOBDEREN3882ToolStripMenuItem.Size = new System.Drawing.Size(349, 22);
            this.utilityConvertSelectedOBDEREN3882PreToOBDEREN3882ToolStripMenuItem.Text = "OBDEREN3882-Pre to OBDEREN3882 (Previous Project File Location)";
            this.utilityConvertSelectedOBDEREN3882PreToOBDEREN3882ToolStripMenuItem.Click += new System.EventHandler(this.utilityConvertSelectedOBDEREN3882PreToOBDEREN3882ToolStripMenuItem_Click);
            // 
            // i2cUtilityToolStripMenuItem
            // 
            this.i2cUtilityToolStripMenuItem.Name = "i2cUtilityToolStripMenuItem";
            this.i2cUtilityToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.i2cUtilityToolStripMenuItem.Text = "Utility: I2C Formatter ...";
            this.i2cUtilityToolStripMenuItem.Click += new System.EventHandler(this.i2cUtilityToolStripMenuItem_Click);
            // 
            // pmBusNumericCalculatorToolStripMenuItem
            // 
            this.pmBusNumericCalculatorToolStripMenuItem.Name = "pmBusNumericCalculatorToolStripMenuItem";
            this.pmBusNumericCalculatorToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.pmBusNumericCalculatorToolStripMenuItem.Text = "PMBus Scratchpad Calculator ...";
            this.pmBusNumericCalculatorToolStripMenuItem.Visible = false;
            this.pmBusNumericCalculatorToolStripMenuItem.Click += new System.EventHandler(this.pmBusNumericCalculatorToolStripMenuItem_Click);
            // 
            // configurationCRCToolStripMenuItem
            // 
            this.configurationCRCToolStripMenuItem.Name = "configurationCRCToolStripMenuItem";
            this.configurationCRCToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.configurationCRCToolStripMenuItem.Text = "Utility: Configuration CRC ...";
            this.configurationCRCToolStripMenuItem.Click += new System.EventHandler(this.configurationCRCToolStripMenuItem_Click);
            // 
            // programmingWizardToolStripMenuItem
            // 
            this.programmingWizardToolStripMenuItem.Name = "programmingWizardToolStripMenuItem";
            this.programmingWizardToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.programmingWizardToolStripMenuItem.Text = "Utility: Programming Wizard ...";
            this.programmingWizardToolStripMenuItem.Click += new System.EventHandler(this.programmingWizardToolStripMenuItem_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(223, 6);
            // 
            // faultSharingDiagramToolStripMenuItem
            // 
            this.faultSharingDiagramToolStripMenuItem.Name = "faultSharingDiagramToolStripMenuItem";
            this.faultSharingDiagramToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.faultSharingDiagramToolStripMenuItem.Text = "Utility: Fault Sharing Diagram ...";
            this.faultSharingDiagramToolStripMenuItem.Click += new System.EventHandler(this.faultSharingDiagramToolStripMenuItem_Click);
            // 
            // onOffConfigurationToolStripMenuItem
            // 
            this.onOffConfigurationToolStripMenuItem.Name = "onOffConfigurationToolStripMenuItem";
            this.onOffConfigurationToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.onOffConfigurationToolStripMenuItem.Text = "Utility: ON_OFF Config Information";
            this.onOffConfigurationToolStripMenuItem.Click += new System.EventHandler(this.onOffConfigurationToolStripMenuItem_Click);
            // 
            // resistorSelectionToolToolStripMenuItem
            // 
            this.resistorSelectionToolToolStripMenuItem.Name = "resistorSelectionToolToolStripMenuItem";
            this.resistorSelectionToolToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.resistorSelectionToolToolStripMenuItem.Text = "Utility: Resistor Selection Tool";
            this.resistorSelectionToolToolStripMenuItem.Click += new System.EventHandler(this.resistorSelectionToolToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(223, 6);
            // 
            // boardBringUpToolToolStripMenuItem
            // 
            this.boardBringUpToolToolStripMenuItem.Name = "boardBringUpToolToolStripMenuItem";
            this.boardBringUpToolToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.boardBringUpToolToolStripMenuItem.Text = "Utility: Board Bring-Up Tool";
            this.boardBringUpToolToolStripMenuItem.Click += new System.EventHandler(this.boardBringUpToolToolStripMenuItem_Click);
            // 
            // dravelioToolsToolStripMenuItem
            // 
            this.dravelioToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dravelioPasswordToolStripMenuItem,
            this.dravelioChangePasswordToolStripMenuItem,
            this.dravelioLockPasswordToolStripMenuItem,
            this.dravelioEditCmdMaskToolStripMenuItem,
            this.toolStripSeparator4,
            this.dravelioEventLogToolStripMenuItem,
            this.dravelioMfrAhbToolStripMenuItem});
            this.dravelioToolsToolStripMenuItem.Name = "dravelioToolsToolStripMenuItem";
            this.dravelioToolsToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
            this.dravelioToolsToolStripMenuItem.Text = "Factory Tools";
            this.dravelioToolsToolStripMenuItem.Visible = false;
            this.dravelioToolsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.dravelioToolsToolStripMenuItem_DropDownOpening);
            // 
            // dravelioPasswordToolStripMenuItem
            // 
            this.dravelioPasswordToolStripMenuItem.Name = "dravelioPasswordToolStripMenuItem";
            this.dravelioPasswordToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.dravelioPasswordToolStripMenuItem.Text = "Factory Password";
            this.dravelioPasswordToolStripMenuItem.Click += new System.EventHandler(this.dravelioPasswordToolStripMenuItem_Click);
            // 
            // dravelioChangePasswordToolStripMenuItem
            // 
            this.dravelioChangePasswordToolStripMenuItem.Name = "dravelioChangePasswordToolStripMenuItem";
            this.dravelioChangePasswordToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.dravelioChangePasswordToolStripMenuItem.Text = "Change Factory Password";
            this.dravelioChangePasswordToolStripMenuItem.Click += new System.EventHandler(this.dravelioChangePasswordToolStripMenuItem_Click);
            // 
            // dravelioLockPasswordToolStripMenuItem
            // 
            this.dravelioLockPasswordToolStripMenuItem.Name = "dravelioLockPasswordToolStripMenuItem";
            this.dravelioLockPasswordToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.dravelioLockPasswordToolStripMenuItem.Text = "Lock Factory Password (To Invalid Value)";
            this.dravelioLockPasswordToolStripMenuItem.Click += new System.EventHandler(this.dravelioLockPasswordToolStripMenuItem_Click);
            // 
            // dravelioEditCmdMaskToolStripMenuItem
            // 
            this.dravelioEditCmdMaskToolStripMenuItem.Name = "dravelioEditCmdMaskToolStripMenuItem";
            this.dravelioEditCmdMaskToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.dravelioEditCmdMaskToolStripMenuItem.Text = "Write Protection Mask";
            this.dravelioEditCmdMaskToolStripMenuItem.Click += new System.EventHandler(this.dravelioEditCmdMaskToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(301, 6);
            // 
            // dravelioEventLogToolStripMenuItem
            // 
            this.dravelioEventLogToolStripMenuItem.Name = "dravelioEventLogToolStripMenuItem";
            this.dravelioEventLogToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.dravelioEventLogToolStripMenuItem.Text = "Service - Event Log Surface Mining";
            this.dravelioEventLogToolStripMenuItem.Click += new System.EventHandler(this.dravelioEventLogToolStripMenuItem_Click);
            // 
            // dravelioMfrAhbToolStripMenuItem
            // 
            this.dravelioMfrAhbToolStripMenuItem.Name = "dravelioMfrAhbToolStripMenuItem";
            this.dravelioMfrAhbToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.dravelioMfrAhbToolStripMenuItem.Text = "Factory - Rail Control PullUp (TI POL Controller)";
            this.dravelioMfrAhbToolStripMenuItem.Click += new System.EventHandler(this.dravelioMfrAhbToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onlineUserManualToolStripMenuItem,
            this.loadDemoToolStripMenuItem,
            this.lTQuikSupportToolStripMenuItem,
            this.supportARemoteCustomerToolStripMenuItem,
            this.emailFactoryAppsToolStripMenuItem,
            this.intranetGroupToolStripMenuItem,
            this.intranetDocSearchToolStripMenuItem,
            this.toolStripMenuItem13,
            this.onlineHelpTopicsToolStripMenuItem,
            this.chipContentToolStripMenuItem,
            this.dc1613aToolStripMenuItem,
            this.demoBoardContentToolStripMenuItem,
            this.viewInternalContentToolStripMenuItem,
            this.toolStripSeparator3,
            this.privacySettingsToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.runDiagnosticsToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.toolStripMenuItem10,
            this.generateExampleCrashReportToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.DropDownOpening += new System.EventHandler(this.helpToolStripMenuItem_DropDownOpening);
            // 
            // onlineUserManualToolStripMenuItem
            // 
            this.onlineUserManualToolStripMenuItem.Name = "onlineUserManualToolStripMenuItem";
            this.onlineUserManualToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.onlineUserManualToolStripMenuItem.Text = "Online User Manual...";
            this.onlineUserManualToolStripMenuItem.Click += new System.EventHandler(this.onlineUserManualToolStripMenuItem_Click);
            // 
            // loadDemoToolStripMenuItem
            // 
            this.loadDemoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oNOFFToolStripMenuItem,
            this.supervisorToolStripMenuItem,
            this.marginerToolStripMenuItem,
            this.sequencerSequencingDelaysToolStripMenuItem,
            this.faultSharingXxxxToolStripMenuItem});
            this.loadDemoToolStripMenuItem.Name = "loadDemoToolStripMenuItem";
            this.loadDemoToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.loadDemoToolStripMenuItem.Text = "Example Demo Configurations";
            // 
            // oNOFFToolStripMenuItem
            // 
            this.oNOFFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mfrconfigcontrolnselToolStripMenuItem,
            this.mfrconfigallcontrolpolarityToolStripMenuItem,
            this.onoffconfigbiaspowerToolStripMenuItem});
            this.oNOFFToolStripMenuItem.Name = "oNOFFToolStripMenuItem";
            this.oNOFFToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.oNOFFToolStripMenuItem.Text = "ON/OFF Configuration Methods";
            // 
            // mfrconfigcontrolnselToolStripMenuItem
            // 
            this.mfrconfigcontrolnselToolStripMenuItem.Name = "mfrconfigcontrolnselToolStripMenuItem";
            this.mfrconfigcontrolnselToolStripMenuItem.Size = new System.Drawing.Size(359, 22);
            this.mfrconfigcontrolnselToolStripMenuItem.Text = "MFR_CONFIG_CONTROL_12V_PANIC / CONTROL_NSEL";
            this.mfrconfigcontrolnselToolStripMenuItem.Click += new System.EventHandler(this.mfrconfigcontrolnselToolStripMenuItem_Click);
            // 
            // mfrconfigallcontrolpolarityToolStripMenuItem
            // 
            this.mfrconfigallcontrolpolarityToolStripMenuItem.Name = "mfrconfigallcontrolpolarityToolStripMenuItem";
            this.mfrconfigallcontrolpolarityToolStripMenuItem.Size = new System.Drawing.Size(359, 22);
            this.mfrconfigallcontrolpolarityToolStripMenuItem.Text = "MFR_CONFIG_ALL / ..._CONTROL_POLARITY";
            this.mfrconfigallcontrolpolarityToolStripMenuItem.Click += new System.EventHandler(this.mfrconfigallcontrolpolarityToolStripMenuItem_Click);
            // 
            // onoffconfigbiaspowerToolStripMenuItem
            // 
            this.onoffconfigbiaspowerToolStripMenuItem.Name = "onoffconfigbiaspowerToolStripMenuItem";
            this.onoffconfigbiaspowerToolStripMenuItem.Size = new System.Drawing.Size(359, 22);
            this.onoffconfigbiaspowerToolStripMenuItem.Text = "ON_OFF_CONFIG Bit 4 (Bias Power Checking)";
            this.onoffconfigbiaspowerToolStripMenuItem.Click += new System.EventHandler(this.onoffconfigbiaspowerToolStripMenuItem_Click);
            // 
            // supervisorToolStripMenuItem
            // 
            this.supervisorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.supervisorUVFaultsToolStripMenuItem,
            this.supervisorOVFaultsToolStripMenuItem,
            this.aDCFaultsOTFAULTToolStripMenuItem});
            this.supervisorToolStripMenuItem.Name = "supervisorToolStripMenuItem";
            this.supervisorToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.supervisorToolStripMenuItem.Text = "Supervisor";
            // 
            // supervisorUVFaultsToolStripMenuItem
            // 
            this.supervisorUVFaultsToolStripMenuItem.Name = "supervisorUVFaultsToolStripMenuItem";
            this.supervisorUVFaultsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.supervisorUVFaultsToolStripMenuItem.Text = "Supervisor UV Faults";
            this.supervisorUVFaultsToolStripMenuItem.Click += new System.EventHandler(this.supervisorUVFaultsToolStripMenuItem_Click);
            // 
            // supervisorOVFaultsToolStripMenuItem
            // 
            this.supervisorOVFaultsToolStripMenuItem.Name = "supervisorOVFaultsToolStripMenuItem";
            this.supervisorOVFaultsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.supervisorOVFaultsToolStripMenuItem.Text = "Supervisor OV Faults";
            this.supervisorOVFaultsToolStripMenuItem.Click += new System.EventHandler(this.supervisorOVFaultsToolStripMenuItem_Click);
            // 
            // aDCFaultsOTFAULTToolStripMenuItem
            // 
            this.aDCFaultsOTFAULTToolStripMenuItem.Name = "aDCFaultsOTFAULTToolStripMenuItem";
            this.aDCFaultsOTFAULTToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.aDCFaultsOTFAULTToolStripMenuItem.Text = "ADC Faults (OT_FAULT, etc...)";
            this.aDCFaultsOTFAULTToolStripMenuItem.Click += new System.EventHandler(this.aDCFaultsOTFAULTToolStripMenuItem_Click);
            // 
            // marginerToolStripMenuItem
            // 
            this.marginerToolStripMenuItem.Name = "marginerToolStripMenuItem";
            this.marginerToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.marginerToolStripMenuItem.Text = "Marginer";
            this.marginerToolStripMenuItem.Click += new System.EventHandler(this.marginerToolStripMenuItem_Click);
            // 
            // sequencerSequencingDelaysToolStripMenuItem
            // 
            this.sequencerSequencingDelaysToolStripMenuItem.Name = "sequencerSequencingDelaysToolStripMenuItem";
            this.sequencerSequencingDelaysToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.sequencerSequencingDelaysToolStripMenuItem.Text = "Sequencer / Sequencing Delays";
            this.sequencerSequencingDelaysToolStripMenuItem.Click += new System.EventHandler(this.sequencerSequencingDelaysToolStripMenuItem_Click);
            // 
            // faultSharingXxxxToolStripMenuItem
            // 
            this.faultSharingXxxxToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simpleCase22ToolStripMenuItem,
            this.advancedCase242ToolStripMenuItem,
            this.advancedCaseDirectionalGroupToolStripMenuItem});
            this.faultSharingXxxxToolStripMenuItem.Name = "faultSharingXxxxToolStripMenuItem";
            this.faultSharingXxxxToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.faultSharingXxxxToolStripMenuItem.Text = "Fault Sharing (xxxx:1, xxxx:2)";
            // 
            // simpleCase22ToolStripMenuItem
            // 
            this.simpleCase22ToolStripMenuItem.Name = "simpleCase22ToolStripMenuItem";
            this.simpleCase22ToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.simpleCase22ToolStripMenuItem.Text = "Simple Case: 22xx: Page 0 to 1, 3 to 2";
            this.simpleCase22ToolStripMenuItem.Click += new System.EventHandler(this.simpleCase22ToolStripMenuItem_Click);
            // 
            // advancedCase242ToolStripMenuItem
            // 
            this.advancedCase242ToolStripMenuItem.Name = "advancedCase242ToolStripMenuItem";
            this.advancedCase242ToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.advancedCase242ToolStripMenuItem.Text = "Advanced Case: 242x: Page 2 to 0, 3 to 1, 4";
            this.advancedCase242ToolStripMenuItem.Click += new System.EventHandler(this.advancedCase242ToolStripMenuItem_Click);
            // 
            // advancedCaseDirectionalGroupToolStripMenuItem
            // 
            this.advancedCaseDirectionalGroupToolStripMenuItem.Name = "advancedCaseDirectionalGroupToolStripMenuItem";
            this.advancedCaseDirectionalGroupToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.advancedCaseDirectionalGroupToolStripMenuItem.Text = "Advanced Case: 242x: Use Direction Groups";
            this.advancedCaseDirectionalGroupToolStripMenuItem.Visible = false;
            // 
            // lTQuikSupportToolStripMenuItem
            // 
            this.lTQuikSupportToolStripMenuItem.Name = "lTQuikSupportToolStripMenuItem";
            this.lTQuikSupportToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.lTQuikSupportToolStripMenuItem.Text = "Use Contoso Self-Support for a Remote Customer...";
            this.lTQuikSupportToolStripMenuItem.Click += new System.EventHandler(this.lTQuikSupportToolStripMenuItem_Click);
            // 
            // supportARemoteCustomerToolStripMenuItem
            // 
            this.supportARemoteCustomerToolStripMenuItem.Name = "supportARemoteCustomerToolStripMenuItem";
            this.supportARemoteCustomerToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.supportARemoteCustomerToolStripMenuItem.Text = "Support a Remote Customer Right Now...";
            this.supportARemoteCustomerToolStripMenuItem.Click += new System.EventHandler(this.supportARemoteCustomerToolStripMenuItem_Click);
            // 
            // emailFactoryAppsToolStripMenuItem
            // 
            this.emailFactoryAppsToolStripMenuItem.Name = "emailFactoryAppsToolStripMenuItem";
            this.emailFactoryAppsToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.emailFactoryAppsToolStripMenuItem.Text = "Email Factory Applications Support...";
            // 
            // intranetGroupToolStripMenuItem
            // 
            this.intranetGroupToolStripMenuItem.Name = "intranetGroupToolStripMenuItem";
            this.intranetGroupToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.intranetGroupToolStripMenuItem.Text = "Contoso Corporate Internal Documentation...";
            this.intranetGroupToolStripMenuItem.Click += new System.EventHandler(this.intranetGroupToolStripMenuItem_Click);
            // 
            // intranetDocSearchToolStripMenuItem
            // 
            this.intranetDocSearchToolStripMenuItem.Name = "intranetDocSearchToolStripMenuItem";
            this.intranetDocSearchToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.intranetDocSearchToolStripMenuItem.Text = "Contoso Corporate Document Search...";
            this.intranetDocSearchToolStripMenuItem.Click += new System.EventHandler(this.intranetDocSearchToolStripMenuItem_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(282, 6);
            // 
            // onlineHelpTopicsToolStripMenuItem
            // 
            this.onlineHelpTopicsToolStripMenuItem.Name = "onlineHelpTopicsToolStripMenuItem";
            this.onlineHelpTopicsToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.onlineHelpTopicsToolStripMenuItem.Text = "Online Reference and FAQ Topics...";
            this.onlineHelpTopicsToolStripMenuItem.Click += new System.EventHandler(this.onlineHelpTopicsToolStripMenuItem_Click);
            // 
            // chipContentToolStripMenuItem
            // 
            this.chipContentToolStripMenuItem.Name = "chipContentToolStripMenuItem";
            this.chipContentToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.chipContentToolStripMenuItem.Text = "Chip-Specific Documents ...";
            // 
            // dc1613aToolStripMenuItem
            // 
            this.dc1613aToolStripMenuItem.Name = "dc1613aToolStripMenuItem";
            this.dc1613aToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.dc1613aToolStripMenuItem.Text = "Demo Board-Specific Documents ...";
            // 
            // demoBoardContentToolStripMenuItem
            // 
            this.demoBoardContentToolStripMenuItem.Name = "demoBoardContentToolStripMenuItem";
            this.demoBoardContentToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.demoBoardContentToolStripMenuItem.Text = "Chip Resources ...";
            // 
            // viewInternalContentToolStripMenuItem
            // 
            this.viewInternalContentToolStripMenuItem.Name = "viewInternalContentToolStripMenuItem";
            this.viewInternalContentToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.viewInternalContentToolStripMenuItem.Text = "View Internal Resources";
            this.viewInternalContentToolStripMenuItem.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(282, 6);
            // 
            // privacySettingsToolStripMenuItem
            // 
            this.privacySettingsToolStripMenuItem.Name = "privacySettingsToolStripMenuItem";
            this.privacySettingsToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.privacySettingsToolStripMenuItem.Text = "Privacy Settings...";
            this.privacySettingsToolStripMenuItem.Click += new System.EventHandler(this.privacySettingsToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates...";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // runDiagnosticsToolStripMenuItem
            // 
            this.runDiagnosticsToolStripMenuItem.Name = "runDiagnosticsToolStripMenuItem";
            this.runDiagnosticsToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.runDiagnosticsToolStripMenuItem.Text = "Run Diagnostics...";
            this.runDiagnosticsToolStripMenuItem.Visible = false;
            this.runDiagnosticsToolStripMenuItem.Click += new System.EventHandler(this.runDiagnosticsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.aboutToolStripMenuItem.Text = "About ...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(282, 6);
            // 
            // generateExampleCrashReportToolStripMenuItem
            // 
            this.generateExampleCrashReportToolStripMenuItem.Name = "generateExampleCrashReportToolStripMenuItem";
            this.generateExampleCrashReportToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.generateExampleCrashReportToolStripMenuItem.Text = "Generate Example Crash Report";
            this.generateExampleCrashReportToolStripMenuItem.Click += new System.EventHandler(this.generateExampleCrashReportToolStripMenuItem_Click);
            // 
            // aToolStripMenuItem
            // 
            this.aToolStripMenuItem.Name = "aToolStripMenuItem";
            this.aToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aToolStripMenuItem.Text = "a";
            // 
            // guiTestTimer
            // 
            this.guiTestTimer.Interval = 300;
            this.guiTestTimer.Tick += new System.EventHandler(this.guiTestTimer_Tick);
            // 
            // navigationHelper1
            // 
            this.navigationHelper1.DemoMode = false;
            this.navigationHelper1.DemoVisible = true;
            this.navigationHelper1.Dock = System.Windows.Forms.DockStyle.Left;
            this.navigationHelper1.Location = new System.Drawing.Point(0, 49);
            this.navigationHelper1.Name = "navigationHelper1";
            this.navigationHelper1.Size = new System.Drawing.Size(300, 646);
            this.navigationHelper1.TabIndex = 14;
            // 
            // contentPanel
            // 
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 49);
            this.contentPanel.Margin = new System.Windows.Forms.Padding(2);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(943, 646);
            this.contentPanel.TabIndex = 11;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.statusLabelConn,
            this.statusLabelGeneralStatus});
            this.statusStrip.Location = new System.Drawing.Point(0, 695);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1115, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(17, 17);
            this.toolStripStatusLabel1.Text = "...";
            // 
            // statusLabelConn
            // 
            this.statusLabelConn.AutoToolTip = true;
            this.statusLabelConn.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabelConn.Name = "statusLabelConn";
            this.statusLabelConn.Size = new System.Drawing.Size(39, 19);
            this.statusLabelConn.Text = "offline";
            this.statusLabelConn.Visible = false;
            // 
            // statusLabelGeneralStatus
            // 
            this.statusLabelGeneralStatus.Name = "statusLabelGeneralStatus";
            this.statusLabelGeneralStatus.Size = new System.Drawing.Size(1083, 17);
            this.statusLabelGeneralStatus.Spring = true;
            this.statusLabelGeneralStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.statusLabelGeneralStatus.DoubleClick += new System.EventHandler(this.statusLabelGeneralStatus_DoubleClick);
            // 
            // ApplicationShell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1115, 717);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.navigationHelper1);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "ApplicationShell";
            this.Text = "Contoso Apps Demoware";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.Load += new System.EventHandler(this.CltLowLevelGUI_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelWriteAllNeeded.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPageGeneralSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridConfigProperties)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid2)).EndInit();
            this.tabPageTelemetry.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propGridTelemetry)).EndInit();
            this.tabPageSelectedSettingAllPages.ResumeLayout(false);
            this.tabPageSelectedSettingAllPages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propGridSelectedSettingAllPages)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.contextMenuSelectedSettings.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
