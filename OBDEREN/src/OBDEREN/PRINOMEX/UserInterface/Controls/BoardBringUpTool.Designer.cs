using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class BoardBringUpTool
    {
        private Label lblChipStatus;
        private Panel panelCommsPause;
        private Label lblCommsPause;
        private Prodige.Drawing.Canvas canvasBoardDebugger;
        private ResourceImageList _resources;

        /// <summary>
        /// Builds the tool's controls. The first tab (board checkout) is removed again by the
        /// constructor, so the sequence debugger is the first tab the user sees.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new ImageList(this.components);
            this.imageList2 = new ImageList(this.components);
            this.imageList3 = new ImageList(this.components);
            this.openFileDialog1 = new OpenFileDialog();
            this._resources = new ResourceImageList(this.imageList3);

            this.tabControl1 = new SafeTabControl();
            this.tabPage1 = new TabPage();
            this.tabPageSequenceDebugger = new TabPage();
            this.tabPageDacAssessment = new TabPage();
            this.tabPageRipple = new TabPage();

            // Board checkout tab.
            this.panel3 = new Panel();
            this.label4 = new Label();
            this.txtProjectFile = new TextBox();
            this.btnBrowseForProject = new System.Windows.Forms.Button();
            this.label6 = new Label();
            this.txtBoardIdentifier = new TextBox();
            this.btnReprogramBoardImage = new System.Windows.Forms.Button();
            this.btnSaveActualBoardImage = new System.Windows.Forms.Button();
            this.btnBoardCheckout = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox3 = new GroupBox();
            this.lstBoardCheckStatus = new ListView();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.lstBringUp = new ListViewNF();
            this.Page = new ColumnHeader();
            this.NomVoltage = new ColumnHeader();
            this.ActualV = new ColumnHeader();
            this.PercentDelta = new ColumnHeader();
            this.Faults = new ColumnHeader();
            this.SequenceTime = new ColumnHeader();
            this.State = new ColumnHeader();
            this.label1 = new Label();
            this.label2 = new Label();

            // Sequence debugger tab.
            this.splitContainer2 = new SplitContainer();
            this.splitContainer3 = new SplitContainer();
            this.panel1 = new Panel();
            this.btnSingleStep = new System.Windows.Forms.Button();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnRestart = new System.Windows.Forms.Button();
            this.lnkInitGo = new LinkLabel();
            this.chkSuspsendPollingDuringGo = new CheckBox();
            this.chkClearFaultsOnCycle = new CheckBox();
            this.chkBringupActOnEnter = new CheckBox();
            this.label5 = new Label();
            this.radioActionToAboveSelected = new System.Windows.Forms.RadioButton();
            this.radioActionToAll = new System.Windows.Forms.RadioButton();
            this.btnActionOn = new System.Windows.Forms.Button();
            this.btnActionOff = new System.Windows.Forms.Button();
            this.btnActionToggle = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.lblChipStatus = new Label();
            this.cltPmbusOperation1 = new OBDEREN.PRINOMEX.PropertyStuff.CltPmbusOperation();
            this.lstSequenceDebugger = new FastObjectListView();
            this.columnRailName = new OLVColumn();
            this.columnState = new OLVColumn();
            this.columnOnDelay = new OLVColumn();
            this.columnVoutNominal = new OLVColumn();
            this.columnActualVout = new OLVColumn();
            this.columnPercentDelta = new OLVColumn();
            this.columnChannelStatus = new OLVColumn();
            this.columnControlPinNum = new OLVColumn();
            this.columnDependsOn = new OLVColumn();
            this.tabControl2 = new SafeTabControl();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.tabPage4 = new TabPage();
            this.groupBox6 = new GroupBox();
            this.lblBringupFaultsWarns = new Label();
            this.linkWTF = new LinkLabel();
            this.lblRampIssue = new Label();
            this.linkRampDebugger = new LinkLabel();
            this.lblChannelOff = new Label();
            this.linkWhyAmIOff = new LinkLabel();
            this.lblChannelOffOr = new Label();
            this.linkViewOnOffConfig = new LinkLabel();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.btnRampDebugWizard = new System.Windows.Forms.Button();
            this.lblRampDebugResults = new Label();
            this.panelBackToDebug = new Panel();
            this.lnkBackToDebug1 = new LinkLabel();
            this.panelAutoDebugNotSupported = new Panel();
            this.lblAutoDebugNotSupported = new Label();
            this.panelCommsPause = new Panel();
            this.lblCommsPause = new Label();

            // DAC assessment tab.
            this.panel2 = new Panel();
            this.label3 = new Label();
            this.radioSelectedChannelOnly = new System.Windows.Forms.RadioButton();
            this.radioAllChannels = new System.Windows.Forms.RadioButton();
            this.radioAllOnChannels = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.btnDisconnectDACs = new System.Windows.Forms.Button();
            this.listViewNF1 = new ListViewNF();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.canvasBoardDebugger = new Prodige.Drawing.Canvas();
            this.boardDebuggerPicture1 = new BoardDebuggerPicture();

            // Ripple tab.
            this.groupBox4 = new GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.chkContinuousRippleMeas = new CheckBox();
            this.btnStartStopRipple = new System.Windows.Forms.Button();
            this.lblRippleStatus = new Label();
            this.lstRippleMeas = new ListViewNF();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.columnHeader15 = new ColumnHeader();
            this.columnHeader13 = new ColumnHeader();
            this.groupBox5 = new GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.checkBox1 = new CheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label7 = new Label();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.checkBox2 = new CheckBox();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.label8 = new Label();
            this.button9 = new System.Windows.Forms.Button();

            this.SuspendLayout();

            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList2.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList2.ImageSize = new Size(16, 16);
            this.imageList3.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList3.ImageSize = new Size(16, 16);
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.openFileDialog1.Filter = "Project files (*.proj)|*.proj|All files (*.*)|*.*";

            // ---------------- board checkout tab ----------------
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 11);
            this.label4.Text = "Project file:";
            this.txtProjectFile.Location = new Point(100, 8);
            this.txtProjectFile.Size = new Size(300, 20);
            this.btnBrowseForProject.Location = new Point(406, 6);
            this.btnBrowseForProject.Size = new Size(30, 23);
            this.btnBrowseForProject.Text = "...";
            this.btnBrowseForProject.Click += new System.EventHandler(this.btnBrowseForProject_Click);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(8, 39);
            this.label6.Text = "Board identifier:";
            this.txtBoardIdentifier.Location = new Point(100, 36);
            this.txtBoardIdentifier.Size = new Size(300, 20);
            this.btnBoardCheckout.Location = new Point(8, 64);
            this.btnBoardCheckout.Size = new Size(120, 23);
            this.btnBoardCheckout.Text = "Board Checkout";
            this.btnBoardCheckout.Click += new System.EventHandler(this.btnBoardCheckout_Click);
            this.btnReprogramBoardImage.Location = new Point(134, 64);
            this.btnReprogramBoardImage.Size = new Size(140, 23);
            this.btnReprogramBoardImage.Text = "Reprogram Board Image";
            this.btnSaveActualBoardImage.Location = new Point(280, 64);
            this.btnSaveActualBoardImage.Size = new Size(140, 23);
            this.btnSaveActualBoardImage.Text = "Save Actual Board Image";
            this.button3.Location = new Point(426, 64);
            this.button3.Size = new Size(120, 23);
            this.button3.Text = "Sequence Debugger";
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            this.panel3.Controls.AddRange(new Control[] {
                this.label4, this.txtProjectFile, this.btnBrowseForProject, this.label6, this.txtBoardIdentifier,
                this.btnBoardCheckout, this.btnReprogramBoardImage, this.btnSaveActualBoardImage, this.button3 });
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Height = 96;
            this.columnHeader2.Text = "Check";
            this.columnHeader2.Width = 200;
            this.columnHeader3.Text = "Status";
            this.columnHeader3.Width = 300;
            this.lstBoardCheckStatus.Columns.AddRange(new ColumnHeader[] { this.columnHeader2, this.columnHeader3 });
            this.lstBoardCheckStatus.Dock = DockStyle.Fill;
            this.lstBoardCheckStatus.View = View.Details;
            this.lstBoardCheckStatus.SmallImageList = this.imageList2;
            this.groupBox3.Controls.Add(this.lstBoardCheckStatus);
            this.groupBox3.Dock = DockStyle.Top;
            this.groupBox3.Height = 160;
            this.groupBox3.Text = "Board check status";
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Top;
            this.label1.Text = "Rails";
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Bottom;
            this.label2.Text = "";
            this.Page.Text = "Page";
            this.Page.Width = 140;
            this.NomVoltage.Text = "Nominal V";
            this.ActualV.Text = "Actual V";
            this.PercentDelta.Text = "% Delta";
            this.Faults.Text = "Faults";
            this.Faults.Width = 160;
            this.SequenceTime.Text = "Sequence Time";
            this.State.Text = "State";
            this.lstBringUp.Columns.AddRange(new ColumnHeader[] {
                this.Page, this.NomVoltage, this.ActualV, this.PercentDelta, this.Faults, this.SequenceTime, this.State });
            this.lstBringUp.CheckBoxes = true;
            this.lstBringUp.Dock = DockStyle.Fill;
            this.lstBringUp.FullRowSelect = true;
            this.lstBringUp.HideSelection = false;
            this.lstBringUp.SmallImageList = this.imageList1;
            this.lstBringUp.View = View.Details;
            this.lstBringUp.SelectedIndexChanged += new System.EventHandler(this.lstBringUp_SelectedIndexChanged);
            this.lstBringUp.DoubleClick += new System.EventHandler(this.lstBringUp_DoubleClick);
            this.lstBringUp.ItemCheck += new ItemCheckEventHandler(this.lstBringUp_ItemCheck);
            this.lstBringUp.KeyDown += new KeyEventHandler(this.lstBringUp_KeyDown);
            this.lstBringUp.KeyPress += new KeyPressEventHandler(this.lstBringUp_KeyPress);
            this.lstBringUp.Click += new System.EventHandler(this.listView1_Click);
            this.lstBringUp.MouseClick += new MouseEventHandler(this.listView1_MouseClick);
            this.lstBringUp.MouseMove += new MouseEventHandler(this.listView1_MouseMove);
            this.tabPage1.Controls.Add(this.lstBringUp);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Text = "Board Checkout";

            // ---------------- sequence debugger tab ----------------
            this.btnSingleStep.Location = new Point(6, 6);
            this.btnSingleStep.Size = new Size(90, 23);
            this.btnSingleStep.Text = "Single Step";
            this.btnSingleStep.Click += new System.EventHandler(this.button2_Click);
            this.btnContinue.Location = new Point(102, 6);
            this.btnContinue.Size = new Size(90, 23);
            this.btnContinue.Text = "Continue";
            this.btnContinue.Click += new System.EventHandler(this.button1_Click);
            this.btnRestart.Location = new Point(198, 6);
            this.btnRestart.Size = new Size(90, 23);
            this.btnRestart.Text = "Restart";
            this.btnRestart.Click += new System.EventHandler(this.button3_Click);
            this.lnkInitGo.AutoSize = true;
            this.lnkInitGo.Location = new Point(294, 11);
            this.lnkInitGo.Text = "Initialize and go";
            this.lnkInitGo.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkInitGo_LinkClicked);
            this.button10.Location = new Point(400, 6);
            this.button10.Size = new Size(90, 23);
            this.button10.Text = "Options...";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            this.chkSuspsendPollingDuringGo.AutoSize = true;
            this.chkSuspsendPollingDuringGo.Location = new Point(6, 35);
            this.chkSuspsendPollingDuringGo.Text = "Suspend telemetry polling during Continue";
            this.chkClearFaultsOnCycle.AutoSize = true;
            this.chkClearFaultsOnCycle.Location = new Point(260, 35);
            this.chkClearFaultsOnCycle.Text = "Clear faults on cycle";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 62);
            this.label5.Text = "Action:";
            this.radioActionToAboveSelected.AutoSize = true;
            this.radioActionToAboveSelected.Checked = true;
            this.radioActionToAboveSelected.Location = new Point(60, 60);
            this.radioActionToAboveSelected.Text = "Selected";
            this.radioActionToAll.AutoSize = true;
            this.radioActionToAll.Location = new Point(140, 60);
            this.radioActionToAll.Text = "All";
            this.btnActionOn.Location = new Point(190, 57);
            this.btnActionOn.Size = new Size(60, 23);
            this.btnActionOn.Text = "On";
            this.btnActionOn.Click += new System.EventHandler(this.btnActionOn_Click);
            this.btnActionOff.Location = new Point(256, 57);
            this.btnActionOff.Size = new Size(60, 23);
            this.btnActionOff.Text = "Off";
            this.btnActionOff.Click += new System.EventHandler(this.btnActionOff_Click);
            this.btnActionToggle.Location = new Point(322, 57);
            this.btnActionToggle.Size = new Size(60, 23);
            this.btnActionToggle.Text = "Toggle";
            this.btnActionToggle.Click += new System.EventHandler(this.btnActionToggle_Click);
            this.chkBringupActOnEnter.AutoSize = true;
            this.chkBringupActOnEnter.Location = new Point(6, 86);
            this.chkBringupActOnEnter.Text = "Generate events during step procedure";
            this.lblChipStatus.AutoSize = true;
            this.lblChipStatus.Location = new Point(6, 110);
            this.lblChipStatus.Text = "";
            this.cltPmbusOperation1.Location = new Point(500, 6);
            this.cltPmbusOperation1.Size = new Size(200, 80);
            this.panel1.Controls.AddRange(new Control[] {
                this.btnSingleStep, this.btnContinue, this.btnRestart, this.lnkInitGo, this.button10,
                this.chkSuspsendPollingDuringGo, this.chkClearFaultsOnCycle, this.label5, this.radioActionToAboveSelected,
                this.radioActionToAll, this.btnActionOn, this.btnActionOff, this.btnActionToggle, this.chkBringupActOnEnter,
                this.lblChipStatus, this.cltPmbusOperation1 });
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 130;

            this.columnRailName.AspectName = "RailName";
            this.columnRailName.Text = "Rail";
            this.columnRailName.Width = 140;
            this.columnState.AspectName = "State";
            this.columnState.Text = "State";
            this.columnOnDelay.AspectName = "OnDelayString";
            this.columnOnDelay.Text = "On Delay";
            this.columnVoutNominal.AspectName = "NomVoltageString";
            this.columnVoutNominal.Text = "Nominal V";
            this.columnActualVout.AspectName = "ActualVString";
            this.columnActualVout.Text = "Actual V";
            this.columnPercentDelta.AspectName = "DeltPercentString";
            this.columnPercentDelta.Text = "% Delta";
            this.columnChannelStatus.AspectName = "StatusList";
            this.columnChannelStatus.Text = "Status";
            this.columnChannelStatus.Width = 200;
            this.columnControlPinNum.AspectName = "ControlPinNumber";
            this.columnControlPinNum.Text = "Control Pin";
            this.columnDependsOn.AspectName = "InputSupplyRail";
            this.columnDependsOn.Text = "Depends On";
            this.lstSequenceDebugger.Columns.AddRange(new ColumnHeader[] {
                this.columnRailName, this.columnState, this.columnOnDelay, this.columnVoutNominal, this.columnActualVout,
                this.columnPercentDelta, this.columnChannelStatus, this.columnControlPinNum, this.columnDependsOn });
            this.lstSequenceDebugger.AllowDrop = true;
            this.lstSequenceDebugger.Dock = DockStyle.Fill;
            this.lstSequenceDebugger.FullRowSelect = true;
            this.lstSequenceDebugger.HideSelection = false;
            this.lstSequenceDebugger.SmallImageList = this.imageList3;
            this.lstSequenceDebugger.View = View.Details;
            this.lstSequenceDebugger.ItemDrag += new ItemDragEventHandler(this.lstSequenceDebugger_ItemDrag);
            this.lstSequenceDebugger.DragDrop += new DragEventHandler(this.lstSequenceDebugger_DragDrop);
            this.lstSequenceDebugger.DragOver += new DragEventHandler(this.lstSequenceDebugger_DragOver);
            this.lstSequenceDebugger.SelectedIndexChanged += new System.EventHandler(this.lstSequenceDebugger_SelectedIndexChanged);
            this.lstSequenceDebugger.MouseDoubleClick += new MouseEventHandler(this.lstSequenceDebugger_MouseDoubleClick);
            this.lstSequenceDebugger.FormatCell += new System.EventHandler<FormatCellEventArgs>(this.lstSequenceDebugger_FormatCell);
            this.lstSequenceDebugger.FormatRow += new System.EventHandler<FormatRowEventArgs>(this.lstSequenceDebugger_FormatRow);
            this.lstSequenceDebugger.KeyDown += new KeyEventHandler(this.lstSequenceDebugger_KeyDown);

            this.lblBringupFaultsWarns.AutoSize = true;
            this.lblBringupFaultsWarns.Location = new Point(6, 20);
            this.lblBringupFaultsWarns.Text = "The rail has faults or warnings.";
            this.linkWTF.AutoSize = true;
            this.linkWTF.Location = new Point(220, 20);
            this.linkWTF.Text = "What are the faults?";
            this.linkWTF.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkWTF_LinkClicked);
            this.lblRampIssue.AutoSize = true;
            this.lblRampIssue.Location = new Point(6, 42);
            this.lblRampIssue.Text = "The rail did not ramp.";
            this.linkRampDebugger.AutoSize = true;
            this.linkRampDebugger.Location = new Point(220, 42);
            this.linkRampDebugger.Text = "Debug the ramp";
            this.linkRampDebugger.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            this.lblChannelOff.AutoSize = true;
            this.lblChannelOff.Location = new Point(6, 64);
            this.lblChannelOff.Text = "The channel is off.";
            this.linkWhyAmIOff.AutoSize = true;
            this.linkWhyAmIOff.Location = new Point(220, 64);
            this.linkWhyAmIOff.Text = "Why am I off?";
            this.linkWhyAmIOff.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkWhyAmIOff_LinkClicked);
            this.lblChannelOffOr.AutoSize = true;
            this.lblChannelOffOr.Location = new Point(320, 64);
            this.lblChannelOffOr.Text = "or";
            this.linkViewOnOffConfig.AutoSize = true;
            this.linkViewOnOffConfig.Location = new Point(345, 64);
            this.linkViewOnOffConfig.Text = "View on/off config";
            this.linkViewOnOffConfig.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkViewOnOffConfig_LinkClicked);
            this.groupBox6.Controls.AddRange(new Control[] {
                this.lblBringupFaultsWarns, this.linkWTF, this.lblRampIssue, this.linkRampDebugger,
                this.lblChannelOff, this.linkWhyAmIOff, this.lblChannelOffOr, this.linkViewOnOffConfig });
            this.groupBox6.Dock = DockStyle.Fill;
            this.groupBox6.Text = "Help";
            this.label9.AutoSize = true;
            this.label9.Dock = DockStyle.Top;
            this.label9.Text = "Select a rail to see what to do next.";
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Text = "Help";
            this.label10.AutoSize = true;
            this.label10.Dock = DockStyle.Top;
            this.label10.Text = "Operation";
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Text = "Operation";
            this.btnRampDebugWizard.Location = new Point(6, 6);
            this.btnRampDebugWizard.Size = new Size(120, 23);
            this.btnRampDebugWizard.Text = "Debug Ramp";
            this.btnRampDebugWizard.Click += new System.EventHandler(this.button11_Click);
            this.lblRampDebugResults.AutoSize = true;
            this.lblRampDebugResults.Location = new Point(6, 36);
            this.lblRampDebugResults.Text = "";
            this.lnkBackToDebug1.AutoSize = true;
            this.lnkBackToDebug1.Location = new Point(4, 4);
            this.lnkBackToDebug1.Text = "Back to the sequence debugger";
            this.lnkBackToDebug1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkBackToDebug1_LinkClicked);
            this.panelBackToDebug.Controls.Add(this.lnkBackToDebug1);
            this.panelBackToDebug.Dock = DockStyle.Bottom;
            this.panelBackToDebug.Height = 24;
            this.panelBackToDebug.Paint += new PaintEventHandler(this.panelBackToDebug_Paint);
            this.lblAutoDebugNotSupported.AutoSize = true;
            this.lblAutoDebugNotSupported.Location = new Point(4, 4);
            this.lblAutoDebugNotSupported.Text = "Automatic ramp debugging is not supported for this rail.";
            this.panelAutoDebugNotSupported.Controls.Add(this.lblAutoDebugNotSupported);
            this.panelAutoDebugNotSupported.Dock = DockStyle.Bottom;
            this.panelAutoDebugNotSupported.Height = 24;
            this.panelAutoDebugNotSupported.Visible = false;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(132, 11);
            this.label11.Text = "";
            this.tabPage4.Controls.Add(this.btnRampDebugWizard);
            this.tabPage4.Controls.Add(this.label11);
            this.tabPage4.Controls.Add(this.lblRampDebugResults);
            this.tabPage4.Controls.Add(this.panelAutoDebugNotSupported);
            this.tabPage4.Controls.Add(this.panelBackToDebug);
            this.tabPage4.Text = "Ramp Debug";
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Dock = DockStyle.Fill;

            this.lblCommsPause.AutoSize = true;
            this.lblCommsPause.Location = new Point(4, 4);
            this.lblCommsPause.Text = "Communication paused...";
            this.panelCommsPause.Controls.Add(this.lblCommsPause);
            this.panelCommsPause.Dock = DockStyle.Top;
            this.panelCommsPause.Height = 24;
            this.panelCommsPause.Visible = false;

            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Orientation = Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.lstSequenceDebugger);
            this.splitContainer3.Panel2.Controls.Add(this.tabControl2);
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel1.Controls.Add(this.panelCommsPause);
            this.splitContainer2.Panel1.Controls.Add(this.panel1);
            this.splitContainer2.Panel2Collapsed = true;
            this.tabPageSequenceDebugger.Controls.Add(this.splitContainer2);
            this.tabPageSequenceDebugger.Text = "Sequence Debugger";

            // ---------------- DAC assessment tab ----------------
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 9);
            this.label3.Text = "Apply to:";
            this.radioSelectedChannelOnly.AutoSize = true;
            this.radioSelectedChannelOnly.Location = new Point(70, 7);
            this.radioSelectedChannelOnly.Text = "Selected channel only";
            this.radioAllChannels.AutoSize = true;
            this.radioAllChannels.Checked = true;
            this.radioAllChannels.Location = new Point(220, 7);
            this.radioAllChannels.Text = "All channels";
            this.radioAllOnChannels.AutoSize = true;
            this.radioAllOnChannels.Location = new Point(330, 7);
            this.radioAllOnChannels.Text = "All on channels";
            this.button1.Location = new Point(6, 32);
            this.button1.Size = new Size(110, 23);
            this.button1.Text = "Connect DACs";
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            this.btnDisconnectDACs.Location = new Point(122, 32);
            this.btnDisconnectDACs.Size = new Size(110, 23);
            this.btnDisconnectDACs.Text = "Disconnect DACs";
            this.btnDisconnectDACs.Click += new System.EventHandler(this.btnDisconnectDACs_Click);
            this.panel2.Controls.AddRange(new Control[] {
                this.label3, this.radioSelectedChannelOnly, this.radioAllChannels, this.radioAllOnChannels,
                this.button1, this.btnDisconnectDACs });
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Height = 62;
            this.columnHeader1.Text = "Rail";
            this.columnHeader1.Width = 140;
            this.columnHeader4.Text = "Nominal V";
            this.columnHeader5.Text = "Actual V";
            this.columnHeader6.Text = "% Delta";
            this.columnHeader8.Text = "DAC";
            this.columnHeader9.Text = "Status";
            this.listViewNF1.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1, this.columnHeader4, this.columnHeader5, this.columnHeader6, this.columnHeader8, this.columnHeader9 });
            this.listViewNF1.AllowDrop = true;
            this.listViewNF1.Dock = DockStyle.Top;
            this.listViewNF1.FullRowSelect = true;
            this.listViewNF1.Height = 160;
            this.listViewNF1.View = View.Details;
            this.listViewNF1.QueryContinueDrag += new QueryContinueDragEventHandler(this.ListViewNF1_QueryContinueDrag);
            this.listViewNF1.DragDrop += new DragEventHandler(this.ListViewNF1_DragDrop);
            this.listViewNF1.DragEnter += new DragEventHandler(this.ListViewNF1_DragEnter);
            this.listViewNF1.MouseDown += new MouseEventHandler(this.ListViewNF1_MouseDown);
            this.listViewNF1.ItemDrag += new ItemDragEventHandler(this.ListViewNF1_ItemDrag);
            this.canvasBoardDebugger.Dock = DockStyle.Fill;
            this.canvasBoardDebugger.Picture = this.boardDebuggerPicture1;
            this.tabPageDacAssessment.Controls.Add(this.canvasBoardDebugger);
            this.tabPageDacAssessment.Controls.Add(this.listViewNF1);
            this.tabPageDacAssessment.Controls.Add(this.panel2);
            this.tabPageDacAssessment.Text = "DAC Assessment";

            // ---------------- ripple tab ----------------
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new Point(6, 19);
            this.radioButton3.Text = "Selected rails";
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new Point(120, 19);
            this.radioButton4.Text = "All rails";
            this.chkContinuousRippleMeas.AutoSize = true;
            this.chkContinuousRippleMeas.Checked = true;
            this.chkContinuousRippleMeas.Location = new Point(6, 42);
            this.chkContinuousRippleMeas.Text = "Continuous";
            this.btnStartStopRipple.Location = new Point(120, 38);
            this.btnStartStopRipple.Size = new Size(90, 23);
            this.btnStartStopRipple.Text = "Start";
            this.btnStartStopRipple.Click += new System.EventHandler(this.btnStartStopRipple_Click);
            this.lblRippleStatus.AutoSize = true;
            this.lblRippleStatus.Location = new Point(220, 43);
            this.lblRippleStatus.Text = "";
            this.groupBox4.Controls.AddRange(new Control[] {
                this.radioButton3, this.radioButton4, this.chkContinuousRippleMeas, this.btnStartStopRipple, this.lblRippleStatus });
            this.groupBox4.Dock = DockStyle.Top;
            this.groupBox4.Height = 72;
            this.groupBox4.Text = "Ripple measurement";
            this.columnHeader7.Text = "Rail";
            this.columnHeader7.Width = 140;
            this.columnHeader10.Text = "Nominal V";
            this.columnHeader11.Text = "Min V";
            this.columnHeader12.Text = "Max V";
            this.columnHeader15.Text = "Ripple";
            this.columnHeader13.Text = "Status";
            this.lstRippleMeas.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader7, this.columnHeader10, this.columnHeader11, this.columnHeader12, this.columnHeader15, this.columnHeader13 });
            this.lstRippleMeas.Dock = DockStyle.Fill;
            this.lstRippleMeas.FullRowSelect = true;
            this.lstRippleMeas.HideSelection = false;
            this.lstRippleMeas.View = View.Details;
            this.button2.Text = "button2";
            this.button4.Text = "button4";
            this.button5.Text = "button5";
            this.button6.Text = "button6";
            this.button7.Text = "button7";
            this.button8.Text = "button8";
            this.button9.Text = "button9";
            this.label7.Text = "";
            this.label8.Text = "";
            this.groupBox5.Controls.AddRange(new Control[] {
                this.button2, this.checkBox1, this.button4, this.radioButton1, this.radioButton2, this.label7, this.button5,
                this.button6, this.checkBox2, this.button7, this.button8, this.label8, this.button9 });
            this.groupBox5.Visible = false;
            this.tabPageRipple.Controls.Add(this.lstRippleMeas);
            this.tabPageRipple.Controls.Add(this.groupBox5);
            this.tabPageRipple.Controls.Add(this.groupBox4);
            this.tabPageRipple.Text = "Ripple";

            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPageSequenceDebugger);
            this.tabControl1.Controls.Add(this.tabPageDacAssessment);
            this.tabControl1.Controls.Add(this.tabPageRipple);
            this.tabControl1.Dock = DockStyle.Fill;

            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.tabControl1);
            this.Name = "BoardBringUpTool";
            this.Text = "Board Debugger";
            this.ResumeLayout(false);
        }
    }
}
