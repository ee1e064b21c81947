/*
 * Reads a device page's on/off settings into a diagram control, shows the form until a button or
 * the close box hides it, and can later write the control's values back into the property bags.
 * ShowModal fills the control and waits; CopySettingsToPropBags reads only the control's current
 * values, so it writes whatever the control holds, whatever ShowModal returned. Every path that
 * hides the form sets _dialogResult first, and ShowModal returns that field once its wait loop
 * sees the form hidden. VIN levels live in the chip bag, and the other three settings live in the
 * page bag.
 */
using System;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using PRINOMEX.PropertyStuff;
using Prodige.Drawing;
using Button = System.Windows.Forms.Button;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
    {
    /// <summary>
    /// Single-instance dialog that shows a page's on/off settings on a diagram. Nothing is stored
    /// until CopySettingsToPropBags is called.
    /// </summary>
    public class Obderen388xOnOffConfigTool: Form
        {
        private static Obderen388xOnOffConfigTool _instance = null;
        /// <summary>
        /// Holds OK or Cancel from the last hide. It keeps its old value until one of the close
        /// paths overwrites it.
        /// </summary>
        DialogResult _dialogResult;

        public static Obderen388xOnOffConfigTool Instance
            {
            get
                {
                // Created on first use and then reused for every call, so closing must hide the
                // form, never destroy it.
                if (_instance == null)
                    {
                    _instance = new Obderen388xOnOffConfigTool();
                    }
                return _instance;
                }
            }


        /// <summary>
        /// Being public, the constructor can also build instances apart from the shared one that
        /// Instance returns.
        /// </summary>
        public Obderen388xOnOffConfigTool()
            {
            InitializeComponent();
            }

        /// <summary>
        /// Blocks the caller until the form is hidden. Only the OK button yields OK; Cancel and the
        /// close box yield Cancel.
        /// </summary>
        public DialogResult ShowModal(Form parent, IDevicePage page)
            {
            // The chip bag supplies VIN_ON and VIN_OFF. The page bag supplies ON_OFF_CONFIG,
            // channel config and the GPIO fault response.
            PagePropertyBag chipbag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(page.Chip);
            PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(page.PageRef);
            CltOnOffConfigDataValue val = bag.GetFieldValue(CltPmbusCommand.ON_OFF_CONFIG.Name).CurrentValue.OnOffConfigValue;
            // The channel-config field is keyed by Command while the others use Name.
            // CopySettingsToPropBags uses the same keys, so the read and the write reach the same
            // entries.
            eFenvanixChanConfig cc = (eFenvanixChanConfig)bag.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X.Command).CurrentValue.ByteValue;
            // Only the ShareClkControl bit is tested. For example, a byte with that bit and others
            // set still gives share true.
            bool share = ((cc & eFenvanixChanConfig.ShareClkControl) != 0);

            // GPIO inhibit reads as on only when the whole byte equals 0xC0. Any other value reads
            // as off.
            bool gpioInhibit = (bag.GetFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X.Name).CurrentValue.ByteValue == 0xC0);


            // The page name and four flags go in through SetValues. The two VIN levels are set
            // separately below.
            this._obderen388xOnOffConfig1.SetValues(page.Name, gpioInhibit, share,
                               val.RespectOperationCommand,
                               val.ImmediateOff);

            _obderen388xOnOffConfig1.VinOnLevel = chipbag.GetFieldValue(CltPmbusCommand.VIN_ON.Name).FloatVal;
            _obderen388xOnOffConfig1.VinOffLevel = chipbag.GetFieldValue(CltPmbusCommand.VIN_OFF.Name).FloatVal;


            // Show(parent) is modeless and returns at once, which is why the loop below is needed
            // to block the caller.
            this.Show(parent);
            // DoEvents keeps the UI processing input while the caller waits. Sleep(1) stops the
            // loop from spinning a core flat out.
            while (this.Visible)
                {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
                }
            return _dialogResult;
            }

        public void CopySettingsToPropBags(IDevicePage page)
            {
            string name = page.Name;
            PagePropertyBag chipbag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(page.Chip);
            PagePropertyBag pagebag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(page.PageRef);
            CltOnOffConfigDataValue val = pagebag.GetFieldValue(CltPmbusCommand.ON_OFF_CONFIG.Name).CurrentValue.OnOffConfigValue;

            FieldValuePair vinOn = chipbag.GetFieldValue(CltPmbusCommand.VIN_ON.Name);
            FieldValuePair vinOff = chipbag.GetFieldValue(CltPmbusCommand.VIN_OFF.Name);

            // These values come from the control as it is now. If the dialog was cancelled, they
            // are still what the user last set on the diagram, or what ShowModal loaded.
            vinOn.FloatVal = _obderen388xOnOffConfig1.VinOnLevel;
            vinOff.FloatVal = _obderen388xOnOffConfig1.VinOffLevel;
            val.RespectOperationCommand = _obderen388xOnOffConfig1.RequireOperationCommand;
            val.ImmediateOff = _obderen388xOnOffConfig1.ControlPinIsImmediateOff;

            eFenvanixChanConfig cc = (eFenvanixChanConfig) pagebag.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X.Command).CurrentValue.ByteValue;
            // Only the ShareClkControl bit is changed. All other channel-config bits are written
            // back as they were.
            if (_obderen388xOnOffConfig1.ShareClkInhibit)
                cc = cc | eFenvanixChanConfig.ShareClkControl;
            else
                cc = cc & ~eFenvanixChanConfig.ShareClkControl;
            // The flags are cast back to a single byte, so the field keeps its byte width.
            pagebag.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X.Command).CurrentValue.ByteValue = (byte)cc;

            // The whole byte is replaced with 0xC0 or 0x00, so any other bits it held are not
            // kept.
            byte gval = (byte)(_obderen388xOnOffConfig1.GpioInhibit ? 0xC0 : 0x00);
            pagebag.GetFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X.Name).CurrentValue.ByteValue = gval;
            }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
            {
            // Closing handlers run inside base.OnClosing. Setting Cancel afterwards overrides
            // whatever they chose.
            base.OnClosing(e);
            // Cancelling the close keeps the shared instance alive. Hiding it ends the wait loop
            // in ShowModal with Cancel.
            e.Cancel = true;
            _dialogResult = DialogResult.Cancel;
            this.Visible = false;
            }

        private void btnOk_Click(object sender, EventArgs e)
            {
            // The result is set before the form is hidden, so the wait loop in ShowModal returns
            // OK on its next check of Visible.
            _dialogResult = DialogResult.OK;
            this.Visible = false;
            }

        private void btnCancel_Click(object sender, EventArgs e)
            {
            _dialogResult = DialogResult.Cancel;
            this.Visible = false;
            }

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Label label1;
        private Button btnCancel;
        private Button btnOk;
        private Canvas canvas1;
        private Obderen388xOnOffConfig _obderen388xOnOffConfig1;

        private void InitializeComponent()
            {
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.canvas1 = new Canvas();
            this._obderen388xOnOffConfig1 = new Obderen388xOnOffConfig();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._obderen388xOnOffConfig1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 381);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(737, 48);
            this.panel1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(213, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Click on the diagram to change the settings.";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(499, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 43);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(276, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(120, 43);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // canvas1
            // 
            this.canvas1.AutoSizePicture = true;
            this.canvas1.BackColor = System.Drawing.SystemColors.Window;
            this.canvas1.Dock = DockStyle.Fill;
            this.canvas1.Location = new System.Drawing.Point(0, 0);
            this.canvas1.Name = "canvas1";
            this.canvas1.Picture = this._obderen388xOnOffConfig1;
            this.canvas1.Size = new System.Drawing.Size(737, 429);
            this.canvas1.TabIndex = 3;
            // 
            // _obderen388xOnOffConfig1
            // 
            this._obderen388xOnOffConfig1.ControlPinIsImmediateOff = false;
            this._obderen388xOnOffConfig1.RequireOperationCommand = true;
            this._obderen388xOnOffConfig1.VinOffLevel = 0F;
            this._obderen388xOnOffConfig1.VinOnLevel = 0F;
            this._obderen388xOnOffConfig1.ShareClkInhibit = true;
            this._obderen388xOnOffConfig1.GpioInhibit = true;
            // 
            // Obderen388xOnOffConfigTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 429);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.canvas1);
            this.Name = "Obderen388xOnOffConfigTool";
            this.Text = "ON/OFF Configuration";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._obderen388xOnOffConfig1)).EndInit();
            this.ResumeLayout(false);
            }

        #endregion Designer

        }
    }
