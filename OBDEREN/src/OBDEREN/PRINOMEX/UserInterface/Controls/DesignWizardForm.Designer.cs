namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
  partial class DesignWizardForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Prodige.Drawing.Styles.RenderAppearance renderAppearance1 = new Prodige.Drawing.Styles.RenderAppearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignWizardForm));
      this.label1 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnBack = new System.Windows.Forms.Button();
      this.btnNext = new System.Windows.Forms.Button();
      this.tabControl1 = new SafeTabControl();
      this.tabSetup = new System.Windows.Forms.TabPage();
      this.tabOverview = new System.Windows.Forms.TabPage();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.canvas1 = new Prodige.Drawing.Canvas();
      this.railDiagram1 = new RailDiagram();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.tableChipAddressing = new System.Windows.Forms.TableLayoutPanel();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.lblTemplateDescription = new System.Windows.Forms.Label();
      this.tabGeneral = new System.Windows.Forms.TabPage();
      this.grpFrequencySwitch7182 = new System.Windows.Forms.GroupBox();
      this.rdo4000kHz = new System.Windows.Forms.RadioButton();
      this.rdo3500kHz = new System.Windows.Forms.RadioButton();
      this.rdo3000kHz = new System.Windows.Forms.RadioButton();
      this.rdo1500kHz = new System.Windows.Forms.RadioButton();
      this.rdo2500kHz = new System.Windows.Forms.RadioButton();
      this.rdo2000kHz = new System.Windows.Forms.RadioButton();
      this.rdo1000kHz = new System.Windows.Forms.RadioButton();
      this.rdo500kHz = new System.Windows.Forms.RadioButton();
      this.rdo400kHz = new System.Windows.Forms.RadioButton();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.chkDefaultVinLimitsBasedOnVinOnOff = new System.Windows.Forms.CheckBox();
      this.label9 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.numVinOff = new LTNumSpinner(this.components);
      this.numVinOn = new LTNumSpinner(this.components);
      this.label7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.numVinMin = new LTNumSpinner(this.components);
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.numVinMax = new LTNumSpinner(this.components);
      this.grpFrequencySwitch = new System.Windows.Forms.GroupBox();
      this.radioFS1000 = new System.Windows.Forms.RadioButton();
      this.radioFS750 = new System.Windows.Forms.RadioButton();
      this.radioFS650 = new System.Windows.Forms.RadioButton();
      this.radioFS425 = new System.Windows.Forms.RadioButton();
      this.radioFS575 = new System.Windows.Forms.RadioButton();
      this.radioFS500 = new System.Windows.Forms.RadioButton();
      this.radioFS350 = new System.Windows.Forms.RadioButton();
      this.radioFS250 = new System.Windows.Forms.RadioButton();
      this.radioFSExternal = new System.Windows.Forms.RadioButton();
      this.tabSummary = new System.Windows.Forms.TabPage();
      this.canvasFinishSummary = new Prodige.Drawing.Canvas();
      this.railDiagramFinishSummary = new RailDiagram();
      this.panel1.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabOverview.SuspendLayout();
      this.groupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.railDiagram1)).BeginInit();
      this.groupBox4.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.tabGeneral.SuspendLayout();
      this.grpFrequencySwitch7182.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numVinOff)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numVinOn)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numVinMin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numVinMax)).BeginInit();
      this.grpFrequencySwitch.SuspendLayout();
      this.tabSummary.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.railDiagramFinishSummary)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(9, 9);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(0, 13);
      this.label1.TabIndex = 1;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnCancel);
      this.panel1.Controls.Add(this.btnBack);
      this.panel1.Controls.Add(this.btnNext);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 461);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(585, 35);
      this.panel1.TabIndex = 10;
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(10, 5);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(55, 23);
      this.btnCancel.TabIndex = 14;
      this.btnCancel.Text = "";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnBack
      // 
      this.btnBack.Enabled = false;
      this.btnBack.Location = new System.Drawing.Point(135, 5);
      this.btnBack.Name = "btnBack";
      this.btnBack.Size = new System.Drawing.Size(55, 23);
      this.btnBack.TabIndex = 13;
      this.btnBack.Text = "";
      this.btnBack.UseVisualStyleBackColor = true;
      this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
      // 
      // btnNext
      // 
      this.btnNext.Location = new System.Drawing.Point(196, 5);
      this.btnNext.Name = "btnNext";
      this.btnNext.Size = new System.Drawing.Size(55, 23);
      this.btnNext.TabIndex = 12;
      this.btnNext.Text = "Next >";
      this.btnNext.UseVisualStyleBackColor = true;
      this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabSetup);
      this.tabControl1.Controls.Add(this.tabOverview);
      this.tabControl1.Controls.Add(this.tabGeneral);
      this.tabControl1.Controls.Add(this.tabSummary);
      this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl1.Location = new System.Drawing.Point(0, 0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(585, 461);
      this.tabControl1.TabIndex = 2;
      this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
      // 
      // tabSetup
      // 
      this.tabSetup.Location = new System.Drawing.Point(4, 22);
      this.tabSetup.Name = "tabSetup";
      this.tabSetup.Padding = new System.Windows.Forms.Padding(3);
      this.tabSetup.Size = new System.Drawing.Size(577, 435);
      this.tabSetup.TabIndex = 5;
      this.tabSetup.Text = "";
      this.tabSetup.UseVisualStyleBackColor = true;
      // 
      // tabOverview
      // 
      this.tabOverview.Controls.Add(this.groupBox2);
      this.tabOverview.Controls.Add(this.groupBox3);
      this.tabOverview.Location = new System.Drawing.Point(4, 22);
      this.tabOverview.Name = "tabOverview";
      this.tabOverview.Padding = new System.Windows.Forms.Padding(3);
      this.tabOverview.Size = new System.Drawing.Size(577, 435);
      this.tabOverview.TabIndex = 4;
      this.tabOverview.Text = "";
      this.tabOverview.UseVisualStyleBackColor = true;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.canvas1);
      this.groupBox2.Controls.Add(this.groupBox4);
      this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox2.Location = new System.Drawing.Point(3, 69);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(571, 363);
      this.groupBox2.TabIndex = 1;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "";
      // 
      // canvas1
      // 
      this.canvas1.AutoSizePicture = true;
      this.canvas1.BackColor = System.Drawing.SystemColors.Window;
      this.canvas1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.canvas1.Location = new System.Drawing.Point(3, 16);
      this.canvas1.Name = "canvas1";
      this.canvas1.Picture = this.railDiagram1;
      this.canvas1.Size = new System.Drawing.Size(565, 250);
      this.canvas1.TabIndex = 1;
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.tableChipAddressing);
      this.groupBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.groupBox4.Location = new System.Drawing.Point(3, 266);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(565, 94);
      this.groupBox4.TabIndex = 0;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "";
      // 
      // tableChipAddressing
      // 
      this.tableChipAddressing.ColumnCount = 4;
      this.tableChipAddressing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableChipAddressing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
      this.tableChipAddressing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableChipAddressing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 484F));
      this.tableChipAddressing.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableChipAddressing.Location = new System.Drawing.Point(3, 16);
      this.tableChipAddressing.Name = "tableChipAddressing";
      this.tableChipAddressing.RowCount = 2;
      this.tableChipAddressing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableChipAddressing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableChipAddressing.Size = new System.Drawing.Size(559, 75);
      this.tableChipAddressing.TabIndex = 0;
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.lblTemplateDescription);
      this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupBox3.Location = new System.Drawing.Point(3, 3);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(571, 66);
      this.groupBox3.TabIndex = 0;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "";
      // 
      // lblTemplateDescription
      // 
      this.lblTemplateDescription.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblTemplateDescription.Location = new System.Drawing.Point(3, 16);
      this.lblTemplateDescription.Name = "lblTemplateDescription";
      this.lblTemplateDescription.Size = new System.Drawing.Size(565, 47);
      this.lblTemplateDescription.TabIndex = 0;
      this.lblTemplateDescription.Text = "";
      // 
      // tabGeneral
      // 
      this.tabGeneral.Controls.Add(this.grpFrequencySwitch7182);
      this.tabGeneral.Controls.Add(this.groupBox1);
      this.tabGeneral.Controls.Add(this.grpFrequencySwitch);
      this.tabGeneral.Location = new System.Drawing.Point(4, 22);
      this.tabGeneral.Name = "tabGeneral";
      this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
      this.tabGeneral.Size = new System.Drawing.Size(577, 435);
      this.tabGeneral.TabIndex = 0;
      this.tabGeneral.Text = "";
      this.tabGeneral.UseVisualStyleBackColor = true;
      // 
      // grpFrequencySwitch7182
      // 
      this.grpFrequencySwitch7182.Controls.Add(this.rdo4000kHz);
      this.grpFrequencySwitch7182.Controls.Add(this.rdo3500kHz);
      this.grpFrequencySwitch7182.Controls.Add(this.rdo3000kHz);
      this.grpFrequencySwitch7182.Controls.Add(this.rdo1500kHz);
      this.grpFrequencySwitch7182.Controls.Add(this.rdo2500kHz);
      this.grpFrequencySwitch7182.Controls.Add(this.rdo2000kHz);
      this.grpFrequencySwitch7182.Controls.Add(this.rdo1000kHz);
      this.grpFrequencySwitch7182.Controls.Add(this.rdo500kHz);
      this.grpFrequencySwitch7182.Controls.Add(this.rdo400kHz);
      this.grpFrequencySwitch7182.Location = new System.Drawing.Point(154, 170);
      this.grpFrequencySwitch7182.Name = "grpFrequencySwitch7182";
      this.grpFrequencySwitch7182.Size = new System.Drawing.Size(268, 94);
      this.grpFrequencySwitch7182.TabIndex = 2;
      this.grpFrequencySwitch7182.TabStop = false;
      this.grpFrequencySwitch7182.Text = "";
      // 
      // rdo4000kHz
      // 
      this.rdo4000kHz.AutoSize = true;
      this.rdo4000kHz.Location = new System.Drawing.Point(180, 65);
      this.rdo4000kHz.Name = "rdo4000kHz";
      this.rdo4000kHz.Size = new System.Drawing.Size(71, 17);
      this.rdo4000kHz.TabIndex = 8;
      this.rdo4000kHz.Text = "";
      this.rdo4000kHz.UseVisualStyleBackColor = true;
      this.rdo4000kHz.CheckedChanged += new System.EventHandler(this.anyFS7182Radio_CheckedChanged);
      // 
      // rdo3500kHz
      // 
      this.rdo3500kHz.AutoSize = true;
      this.rdo3500kHz.Location = new System.Drawing.Point(88, 65);
      this.rdo3500kHz.Name = "rdo3500kHz";
      this.rdo3500kHz.Size = new System.Drawing.Size(71, 17);
      this.rdo3500kHz.TabIndex = 7;
      this.rdo3500kHz.Text = "";
      this.rdo3500kHz.UseVisualStyleBackColor = true;
      this.rdo3500kHz.CheckedChanged += new System.EventHandler(this.anyFS7182Radio_CheckedChanged);
      // 
      // rdo3000kHz
      // 
      this.rdo3000kHz.AutoSize = true;
      this.rdo3000kHz.Location = new System.Drawing.Point(6, 65);
      this.rdo3000kHz.Name = "rdo3000kHz";
      this.rdo3000kHz.Size = new System.Drawing.Size(71, 17);
      this.rdo3000kHz.TabIndex = 6;
      this.rdo3000kHz.Text = "";
      this.rdo3000kHz.UseVisualStyleBackColor = true;
      this.rdo3000kHz.CheckedChanged += new System.EventHandler(this.anyFS7182Radio_CheckedChanged);
      // 
      // rdo1500kHz
      // 
      this.rdo1500kHz.AutoSize = true;
      this.rdo1500kHz.Location = new System.Drawing.Point(6, 42);
      this.rdo1500kHz.Name = "rdo1500kHz";
      this.rdo1500kHz.Size = new System.Drawing.Size(71, 17);
      this.rdo1500kHz.TabIndex = 3;
      this.rdo1500kHz.Text = "";
      this.rdo1500kHz.UseVisualStyleBackColor = true;
      this.rdo1500kHz.CheckedChanged += new System.EventHandler(this.anyFS7182Radio_CheckedChanged);
      // 
      // rdo2500kHz
      // 
      this.rdo2500kHz.AutoSize = true;
      this.rdo2500kHz.Location = new System.Drawing.Point(180, 42);
      this.rdo2500kHz.Name = "rdo2500kHz";
      this.rdo2500kHz.Size = new System.Drawing.Size(71, 17);
      this.rdo2500kHz.TabIndex = 5;
      this.rdo2500kHz.Text = "";
      this.rdo2500kHz.UseVisualStyleBackColor = true;
      this.rdo2500kHz.CheckedChanged += new System.EventHandler(this.anyFS7182Radio_CheckedChanged);
      // 
      // rdo2000kHz
      // 
      this.rdo2000kHz.AutoSize = true;
      this.rdo2000kHz.Location = new System.Drawing.Point(88, 42);
      this.rdo2000kHz.Name = "rdo2000kHz";
      this.rdo2000kHz.Size = new System.Drawing.Size(71, 17);
      this.rdo2000kHz.TabIndex = 4;
      this.rdo2000kHz.Text = "";
      this.rdo2000kHz.UseVisualStyleBackColor = true;
      this.rdo2000kHz.CheckedChanged += new System.EventHandler(this.anyFS7182Radio_CheckedChanged);
      // 
      // rdo1000kHz
      // 
      this.rdo1000kHz.AutoSize = true;
      this.rdo1000kHz.Location = new System.Drawing.Point(180, 19);
      this.rdo1000kHz.Name = "rdo1000kHz";
      this.rdo1000kHz.Size = new System.Drawing.Size(71, 17);
      this.rdo1000kHz.TabIndex = 2;
      this.rdo1000kHz.Text = "";
      this.rdo1000kHz.UseVisualStyleBackColor = true;
      this.rdo1000kHz.CheckedChanged += new System.EventHandler(this.anyFS7182Radio_CheckedChanged);
      // 
      // rdo500kHz
      // 
      this.rdo500kHz.AutoSize = true;
      this.rdo500kHz.Location = new System.Drawing.Point(88, 19);
      this.rdo500kHz.Name = "rdo500kHz";
      this.rdo500kHz.Size = new System.Drawing.Size(65, 17);
      this.rdo500kHz.TabIndex = 1;
      this.rdo500kHz.Text = "";
      this.rdo500kHz.UseVisualStyleBackColor = true;
      this.rdo500kHz.CheckedChanged += new System.EventHandler(this.anyFS7182Radio_CheckedChanged);
      // 
      // rdo400kHz
      // 
      this.rdo400kHz.AutoSize = true;
      this.rdo400kHz.Checked = true;
      this.rdo400kHz.Location = new System.Drawing.Point(6, 19);
      this.rdo400kHz.Name = "rdo400kHz";
      this.rdo400kHz.Size = new System.Drawing.Size(65, 17);
      this.rdo400kHz.TabIndex = 0;
      this.rdo400kHz.TabStop = true;
      this.rdo400kHz.Text = "";
      this.rdo400kHz.UseVisualStyleBackColor = true;
      this.rdo400kHz.CheckedChanged += new System.EventHandler(this.anyFS7182Radio_CheckedChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.chkDefaultVinLimitsBasedOnVinOnOff);
      this.groupBox1.Controls.Add(this.label9);
      this.groupBox1.Controls.Add(this.label8);
      this.groupBox1.Controls.Add(this.numVinOff);
      this.groupBox1.Controls.Add(this.numVinOn);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.numVinMin);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.numVinMax);
      this.groupBox1.Location = new System.Drawing.Point(6, 106);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(268, 206);
      this.groupBox1.TabIndex = 1;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "";
      // 
      // chkDefaultVinLimitsBasedOnVinOnOff
      // 
      this.chkDefaultVinLimitsBasedOnVinOnOff.AutoSize = true;
      this.chkDefaultVinLimitsBasedOnVinOnOff.Checked = true;
      this.chkDefaultVinLimitsBasedOnVinOnOff.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkDefaultVinLimitsBasedOnVinOnOff.Location = new System.Drawing.Point(4, 104);
      this.chkDefaultVinLimitsBasedOnVinOnOff.Name = "chkDefaultVinLimitsBasedOnVinOnOff";
      this.chkDefaultVinLimitsBasedOnVinOnOff.Size = new System.Drawing.Size(228, 17);
      this.chkDefaultVinLimitsBasedOnVinOnOff.TabIndex = 12;
      this.chkDefaultVinLimitsBasedOnVinOnOff.Text = "";
      this.chkDefaultVinLimitsBasedOnVinOnOff.UseVisualStyleBackColor = true;
      this.chkDefaultVinLimitsBasedOnVinOnOff.CheckedChanged += new System.EventHandler(this.chkDefaultVinLimitsBasedOnVinOnOff_CheckedChanged);
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(72, 40);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(14, 13);
      this.label9.TabIndex = 11;
      this.label9.Text = "";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(72, 72);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(14, 13);
      this.label8.TabIndex = 10;
      this.label8.Text = "";
      // 
      // numVinOff
      // 
      this.numVinOff.DecimalPlaces = 1;
      this.numVinOff.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.numVinOff.Location = new System.Drawing.Point(4, 72);
      this.numVinOff.Name = "numVinOff";
      this.numVinOff.Size = new System.Drawing.Size(64, 20);
      this.numVinOff.TabIndex = 9;
      this.numVinOff.Value = new decimal(new int[] { 6, 0, 0, 0 });
      this.numVinOff.ValueChanged += new System.EventHandler(this.numVinOff_ValueChanged);
      // 
      // numVinOn
      // 
      this.numVinOn.DecimalPlaces = 1;
      this.numVinOn.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.numVinOn.Location = new System.Drawing.Point(4, 36);
      this.numVinOn.Name = "numVinOn";
      this.numVinOn.Size = new System.Drawing.Size(64, 20);
      this.numVinOn.TabIndex = 8;
      this.numVinOn.Value = new decimal(new int[] { 65, 0, 0, 65536 });
      this.numVinOn.ValueChanged += new System.EventHandler(this.numVinOn_ValueChanged);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(4, 56);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(215, 13);
      this.label7.TabIndex = 7;
      this.label7.Text = "";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(4, 20);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(211, 13);
      this.label6.TabIndex = 6;
      this.label6.Text = "";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(88, 181);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(14, 13);
      this.label4.TabIndex = 5;
      this.label4.Text = "";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(20, 163);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(236, 13);
      this.label5.TabIndex = 3;
      this.label5.Text = "";
      // 
      // numVinMin
      // 
      this.numVinMin.DecimalPlaces = 1;
      this.numVinMin.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.numVinMin.Location = new System.Drawing.Point(20, 179);
      this.numVinMin.Name = "numVinMin";
      this.numVinMin.Size = new System.Drawing.Size(64, 20);
      this.numVinMin.TabIndex = 4;
      this.numVinMin.Value = new decimal(new int[] { 63, 0, 0, 65536 });
      this.numVinMin.ValueChanged += new System.EventHandler(this.numVinMin_ValueChanged);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(88, 142);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(14, 13);
      this.label3.TabIndex = 2;
      this.label3.Text = "";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(20, 124);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(239, 13);
      this.label2.TabIndex = 0;
      this.label2.Text = "";
      // 
      // numVinMax
      // 
      this.numVinMax.DecimalPlaces = 1;
      this.numVinMax.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.numVinMax.Location = new System.Drawing.Point(20, 140);
      this.numVinMax.Name = "numVinMax";
      this.numVinMax.Size = new System.Drawing.Size(64, 20);
      this.numVinMax.TabIndex = 1;
      this.numVinMax.Value = new decimal(new int[] { 155, 0, 0, 65536 });
      this.numVinMax.ValueChanged += new System.EventHandler(this.numVinMax_ValueChanged);
      // 
      // grpFrequencySwitch
      // 
      this.grpFrequencySwitch.Controls.Add(this.radioFS1000);
      this.grpFrequencySwitch.Controls.Add(this.radioFS750);
      this.grpFrequencySwitch.Controls.Add(this.radioFS650);
      this.grpFrequencySwitch.Controls.Add(this.radioFS425);
      this.grpFrequencySwitch.Controls.Add(this.radioFS575);
      this.grpFrequencySwitch.Controls.Add(this.radioFS500);
      this.grpFrequencySwitch.Controls.Add(this.radioFS350);
      this.grpFrequencySwitch.Controls.Add(this.radioFS250);
      this.grpFrequencySwitch.Controls.Add(this.radioFSExternal);
      this.grpFrequencySwitch.Location = new System.Drawing.Point(5, 6);
      this.grpFrequencySwitch.Name = "grpFrequencySwitch";
      this.grpFrequencySwitch.Size = new System.Drawing.Size(268, 94);
      this.grpFrequencySwitch.TabIndex = 0;
      this.grpFrequencySwitch.TabStop = false;
      this.grpFrequencySwitch.Text = "";
      this.grpFrequencySwitch.Enter += new System.EventHandler(this.grpFrequencySwitch_Enter);
      // 
      // radioFS1000
      // 
      this.radioFS1000.AutoSize = true;
      this.radioFS1000.Location = new System.Drawing.Point(180, 65);
      this.radioFS1000.Name = "radioFS1000";
      this.radioFS1000.Size = new System.Drawing.Size(71, 17);
      this.radioFS1000.TabIndex = 8;
      this.radioFS1000.Text = "";
      this.radioFS1000.UseVisualStyleBackColor = true;
      this.radioFS1000.CheckedChanged += new System.EventHandler(this.anyFSRadio_CheckedChanged);
      // 
      // radioFS750
      // 
      this.radioFS750.AutoSize = true;
      this.radioFS750.Location = new System.Drawing.Point(88, 65);
      this.radioFS750.Name = "radioFS750";
      this.radioFS750.Size = new System.Drawing.Size(65, 17);
      this.radioFS750.TabIndex = 7;
      this.radioFS750.Text = "";
      this.radioFS750.UseVisualStyleBackColor = true;
      this.radioFS750.CheckedChanged += new System.EventHandler(this.anyFSRadio_CheckedChanged);
      // 
      // radioFS650
      // 
      this.radioFS650.AutoSize = true;
      this.radioFS650.Location = new System.Drawing.Point(6, 65);
      this.radioFS650.Name = "radioFS650";
      this.radioFS650.Size = new System.Drawing.Size(65, 17);
      this.radioFS650.TabIndex = 6;
      this.radioFS650.Text = "";
      this.radioFS650.UseVisualStyleBackColor = true;
      this.radioFS650.CheckedChanged += new System.EventHandler(this.anyFSRadio_CheckedChanged);
      // 
      // radioFS425
      // 
      this.radioFS425.AutoSize = true;
      this.radioFS425.Location = new System.Drawing.Point(6, 42);
      this.radioFS425.Name = "radioFS425";
      this.radioFS425.Size = new System.Drawing.Size(65, 17);
      this.radioFS425.TabIndex = 3;
      this.radioFS425.Text = "";
      this.radioFS425.UseVisualStyleBackColor = true;
      this.radioFS425.CheckedChanged += new System.EventHandler(this.anyFSRadio_CheckedChanged);
      // 
      // radioFS575
      // 
      this.radioFS575.AutoSize = true;
      this.radioFS575.Location = new System.Drawing.Point(180, 42);
      this.radioFS575.Name = "radioFS575";
      this.radioFS575.Size = new System.Drawing.Size(65, 17);
      this.radioFS575.TabIndex = 5;
      this.radioFS575.Text = "";
      this.radioFS575.UseVisualStyleBackColor = true;
      this.radioFS575.CheckedChanged += new System.EventHandler(this.anyFSRadio_CheckedChanged);
      // 
      // radioFS500
      // 
      this.radioFS500.AutoSize = true;
      this.radioFS500.Location = new System.Drawing.Point(88, 42);
      this.radioFS500.Name = "radioFS500";
      this.radioFS500.Size = new System.Drawing.Size(65, 17);
      this.radioFS500.TabIndex = 4;
      this.radioFS500.Text = "";
      this.radioFS500.UseVisualStyleBackColor = true;
      this.radioFS500.CheckedChanged += new System.EventHandler(this.anyFSRadio_CheckedChanged);
      // 
      // radioFS350
      // 
      this.radioFS350.AutoSize = true;
      this.radioFS350.Location = new System.Drawing.Point(180, 19);
      this.radioFS350.Name = "radioFS350";
      this.radioFS350.Size = new System.Drawing.Size(65, 17);
      this.radioFS350.TabIndex = 2;
      this.radioFS350.Text = "";
      this.radioFS350.UseVisualStyleBackColor = true;
      this.radioFS350.CheckedChanged += new System.EventHandler(this.anyFSRadio_CheckedChanged);
      // 
      // radioFS250
      // 
      this.radioFS250.AutoSize = true;
      this.radioFS250.Location = new System.Drawing.Point(88, 19);
      this.radioFS250.Name = "radioFS250";
      this.radioFS250.Size = new System.Drawing.Size(65, 17);
      this.radioFS250.TabIndex = 1;
      this.radioFS250.Text = "";
      this.radioFS250.UseVisualStyleBackColor = true;
      this.radioFS250.CheckedChanged += new System.EventHandler(this.anyFSRadio_CheckedChanged);
      // 
      // radioFSExternal
      // 
      this.radioFSExternal.AutoSize = true;
      this.radioFSExternal.Checked = true;
      this.radioFSExternal.Location = new System.Drawing.Point(6, 19);
      this.radioFSExternal.Name = "radioFSExternal";
      this.radioFSExternal.Size = new System.Drawing.Size(63, 17);
      this.radioFSExternal.TabIndex = 0;
      this.radioFSExternal.TabStop = true;
      this.radioFSExternal.Text = "";
      this.radioFSExternal.UseVisualStyleBackColor = true;
      this.radioFSExternal.CheckedChanged += new System.EventHandler(this.anyFSRadio_CheckedChanged);
      // 
      // tabSummary
      // 
      this.tabSummary.Controls.Add(this.canvasFinishSummary);
      this.tabSummary.Location = new System.Drawing.Point(4, 22);
      this.tabSummary.Name = "tabSummary";
      this.tabSummary.Padding = new System.Windows.Forms.Padding(3);
      this.tabSummary.Size = new System.Drawing.Size(577, 435);
      this.tabSummary.TabIndex = 3;
      this.tabSummary.Text = "";
      this.tabSummary.UseVisualStyleBackColor = true;
      // 
      // canvasFinishSummary
      // 
      this.canvasFinishSummary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.canvasFinishSummary.AutoSizePicture = true;
      this.canvasFinishSummary.BackColor = System.Drawing.SystemColors.Window;
      this.canvasFinishSummary.Dock = System.Windows.Forms.DockStyle.Fill;
      this.canvasFinishSummary.Location = new System.Drawing.Point(3, 3);
      this.canvasFinishSummary.Name = "canvasFinishSummary";
      this.canvasFinishSummary.Picture = this.railDiagramFinishSummary;
      this.canvasFinishSummary.Size = new System.Drawing.Size(571, 429);
      this.canvasFinishSummary.TabIndex = 0;
      // 
      // railDiagramFinishSummary
      // 
      renderAppearance1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
      renderAppearance1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
      renderAppearance1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      this.railDiagramFinishSummary.RenderAppearance = renderAppearance1;
      // 
      // DesignWizardForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(585, 496);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.panel1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "DesignWizardForm";
      this.Text = "";
      this.panel1.ResumeLayout(false);
      this.tabControl1.ResumeLayout(false);
      this.tabOverview.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.railDiagram1)).EndInit();
      this.groupBox4.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.tabGeneral.ResumeLayout(false);
      this.grpFrequencySwitch7182.ResumeLayout(false);
      this.grpFrequencySwitch7182.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numVinOff)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numVinOn)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numVinMin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numVinMax)).EndInit();
      this.grpFrequencySwitch.ResumeLayout(false);
      this.grpFrequencySwitch.PerformLayout();
      this.tabSummary.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.railDiagramFinishSummary)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnBack;
    private System.Windows.Forms.Button btnNext;
    private System.Windows.Forms.TabPage tabGeneral;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private LTNumSpinner numVinMin;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private LTNumSpinner numVinMax;
    private System.Windows.Forms.GroupBox grpFrequencySwitch;
    private System.Windows.Forms.RadioButton radioFS1000;
    private System.Windows.Forms.RadioButton radioFS750;
    private System.Windows.Forms.RadioButton radioFS650;
    private System.Windows.Forms.RadioButton radioFS425;
    private System.Windows.Forms.RadioButton radioFS575;
    private System.Windows.Forms.RadioButton radioFS500;
    private System.Windows.Forms.RadioButton radioFS350;
    private System.Windows.Forms.RadioButton radioFS250;
    private System.Windows.Forms.RadioButton radioFSExternal;
    private SafeTabControl tabControl1;
    private System.Windows.Forms.TabPage tabSummary;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.TabPage tabOverview;
    private System.Windows.Forms.Label lblTemplateDescription;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.TableLayoutPanel tableChipAddressing;
    private Prodige.Drawing.Canvas canvas1;
    private RailDiagram railDiagram1;
    private Prodige.Drawing.Canvas canvasFinishSummary;
    private RailDiagram railDiagramFinishSummary;
    private System.Windows.Forms.TabPage tabSetup;
    private LTNumSpinner numVinOff;
    private LTNumSpinner numVinOn;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.CheckBox chkDefaultVinLimitsBasedOnVinOnOff;
    private System.Windows.Forms.GroupBox grpFrequencySwitch7182;
    private System.Windows.Forms.RadioButton rdo4000kHz;
    private System.Windows.Forms.RadioButton rdo3500kHz;
    private System.Windows.Forms.RadioButton rdo3000kHz;
    private System.Windows.Forms.RadioButton rdo1500kHz;
    private System.Windows.Forms.RadioButton rdo2500kHz;
    private System.Windows.Forms.RadioButton rdo2000kHz;
    private System.Windows.Forms.RadioButton rdo1000kHz;
    private System.Windows.Forms.RadioButton rdo500kHz;
    private System.Windows.Forms.RadioButton rdo400kHz;
  }
}
