/*
 * A WinForms panel for driving a PMBus master by hand. Two text boxes hold the slave address and
 * command code. Each value is range-checked when the box validates, and only then stored in a
 * field. The byte and word child controls raise read and write requests, and the panel forwards
 * them to the IPMBusMaster1p2 assigned through Master, using the stored address and command.
 * Failures go back to the child controls as a cancel flag with a reason, or appear through error
 * providers beside the alert label and send button. Master must be set before any bus action, or
 * every handler reports the resulting exception.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Linear.common.mh.LabInterfaces;
using Linear.common.mh.LabInterfaces.lap;
namespace Linear.common.mh.LabInterfaces.Controls
{
    public class PMBusMaster1p2Control : UserControl
    {
        /// <summary>
        /// Starts at 0x5B and changes only when the address box passes validation, so it always
        /// holds the last accepted value in 0..0x7F.
        /// </summary>
        private int slaveAddress;
        /// <summary>
        /// Starts at 0 and is updated only by a successful command validation, which keeps it
        /// within 0..0xFF, so the later (byte) casts lose nothing.
        /// </summary>
        private int command;
        private IPMBusMaster1p2 master;
        private System.ComponentModel.IContainer components;
        private PMBusBaseOperationControl controlByte;
        private PMBusBaseOperationControl controlWord;
        private System.Windows.Forms.Label labelDeviceAddress;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.Label labelCommand;
        private System.Windows.Forms.TextBox textBoxCommand;
        private System.Windows.Forms.ErrorProvider errorProviderSlaveAddress;
        private System.Windows.Forms.ErrorProvider errorProviderCommand;
        private System.Windows.Forms.Label labelAlertResponseAddress;
        private System.Windows.Forms.ErrorProvider errorProviderAlertResponseAddress;
        private System.Windows.Forms.Button buttonSendCommand;
        private System.Windows.Forms.ErrorProvider errorProviderSendCommand;

        public PMBusMaster1p2Control()
        {
            this.slaveAddress = 0x5B;
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs only after Validating was not cancelled, so an error shown earlier is removed once
        /// the text is acceptable.
        /// </summary>
        private void OnSlaveAddressValidated(object sender, EventArgs e)
        {
            this.errorProviderSlaveAddress.Clear();
        }

        private void OnSlaveAddressValidating(object sender, CancelEventArgs e)
        {
            try
            {
                ConvertCInt converter = new ConvertCInt(this.textBoxAddress.Text);
                if ((converter.Value > 0x7f) || (converter.Value < 0))
                {
                    throw new ApplicationException("MTPROG address must be between 0 and 0x7F");
                }
                this.slaveAddress = converter.Value;
            }
            catch (Exception exception)
            {
                // Cancelling keeps focus in the text box, and the field keeps its previous value
                // until a valid entry is typed.
                e.Cancel = true;
                this.errorProviderSlaveAddress.SetError(this.textBoxAddress, StringArray.ExceptionStack(exception));
            }
        }

        private void OnCommandValidated(object sender, EventArgs e)
        {
            this.errorProviderCommand.Clear();
        }

        private void OnCommandValidating(object sender, CancelEventArgs e)
        {
            try
            {
                ConvertCInt converter = new ConvertCInt(this.textBoxCommand.Text);
                if ((converter.Value > 0xff) || (converter.Value < 0))
                {
                    throw new ApplicationException("MTPROG command must be between 0 and 0xFF");
                }
                this.command = converter.Value;
            }
            catch (Exception exception)
            {
                e.Cancel = true;
                this.errorProviderCommand.SetError(this.textBoxCommand, StringArray.ExceptionStack(exception));
            }
        }

        private void OnByteWriteRequest(PMBusBaseOperationControl sender, CancelWithReasonEventArgs e, int valueToWrite)
        {
            try
            {
                // The value comes from sender.WriteValue; the (byte) cast keeps only the low 8
                // bits, so 0x1A5 would be sent as 0xA5.
                this.master.WriteByte(this.slaveAddress, (byte)this.command, (byte)sender.WriteValue);
                e.Cancel = false;
            }
            catch (Exception exception)
            {
                e.Cancel = true;
                e.Reason = StringArray.ExceptionStack(exception);
            }
        }

        private int OnByteReadRequest(PMBusBaseOperationControl sender, CancelWithReasonEventArgs e)
        {
            int result = 0;
            try
            {
                // On failure result stays 0 with Cancel set, so the caller must check Cancel
                // before trusting the returned value.
                result = this.master.ReadByte(this.slaveAddress, (byte)this.command);
                e.Cancel = false;
            }
            catch (Exception exception)
            {
                e.Cancel = true;
                e.Reason = StringArray.ExceptionStack(exception);
            }
            return result;
        }


        private void OnWordWriteRequest(PMBusBaseOperationControl sender, CancelWithReasonEventArgs e, int valueToWrite)
        {
            try
            {
                this.master.WriteWord(this.slaveAddress, (byte)this.command, (ushort)sender.WriteValue);
                e.Cancel = false;
            }
            catch (Exception exception)
            {
                e.Cancel = true;
                e.Reason = StringArray.ExceptionStack(exception);
            }
        }

        private int OnWordReadRequest(PMBusBaseOperationControl sender, CancelWithReasonEventArgs e)
        {
            int result = 0;
            try
            {
                result = this.master.ReadWord(this.slaveAddress, (byte)this.command);
                e.Cancel = false;
            }
            catch (Exception exception)
            {
                e.Cancel = true;
                e.Reason = StringArray.ExceptionStack(exception);
            }
            return result;
        }



        private void OnAlertResponseAddressClick(object sender, EventArgs e)
        {
            try
            {
                // A negative result is treated as no address available, and the label goes back to
                // its prompt text.
                int address = this.master.ReadARA;
                if (address < 0)
                {
                    this.labelAlertResponseAddress.Text = "Click to get";
                }
                else
                {
                    this.labelAlertResponseAddress.Text = string.Format("0x{0:X2}", address);
                }
            }
            catch (Exception exception)
            {
                this.labelAlertResponseAddress.Text = "Click to get";
                // The error icon stays until the label loses focus, when
                // OnAlertResponseAddressLeave clears it.
                this.errorProviderAlertResponseAddress.SetError(this.labelAlertResponseAddress, StringArray.ExceptionStack(exception));
            }
        }

        private void OnAlertResponseAddressLeave(object sender, EventArgs e)
        {
            this.errorProviderAlertResponseAddress.Clear();
        }

        private void OnSendCommandClick(object sender, EventArgs e)
        {
            try
            {
                // SlaveAddress returns the same cached field as the other handlers use, so this
                // goes to the last validated address.
                this.master.SendCommand(this.SlaveAddress, (byte)this.command);
            }
            catch (Exception exception)
            {
                this.errorProviderSendCommand.SetError(this.buttonSendCommand, StringArray.ExceptionStack(exception));
            }
        }

        private void OnSendCommandLeave(object sender, EventArgs e)
        {
            this.errorProviderSendCommand.Clear();
        }

        private void OnControlLoad(object sender, EventArgs e)
        {
            // Shows the starting values as two-digit hex: 0x5B becomes "0x5B" and the initial
            // command 0 becomes "0x00".
            this.textBoxAddress.Text = string.Format("0x{0:X2}", this.slaveAddress);
            this.textBoxCommand.Text = string.Format("0x{0:X2}", this.command);
        }


        public int SlaveAddress
        {
            get
            {
                return this.slaveAddress;
            }
            // Writes only the text box; the field changes once the box validates. Setting 0x20
            // leaves the getter returning 0x5B until validation succeeds.
            set
            {
                this.textBoxAddress.Text = string.Format("0x{0:X2}", value);
            }
        }

        public int Command
        {
            get
            {
                return this.command;
            }
            // As with SlaveAddress, the getter keeps returning the old command until the text box
            // validates.
            set
            {
                this.textBoxCommand.Text = string.Format("0x{0:X2}", value);
            }
        }

        /// <summary>
        /// Must be assigned before any bus action; a null master throws inside each handler's try
        /// block and shows up as an error, not a crash.
        /// </summary>
        public IPMBusMaster1p2 Master
        {
            get
            {
                return this.master;
            }
            set
            {
                this.master = value;
            }
        }

        /// <summary>
        /// Creates the child controls and wires the validation, click, leave and read/write request
        /// events to the handlers above. The error providers are created with the components
        /// container so that Dispose releases them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.controlWord = new PMBusBaseOperationControl();
            this.controlByte = new PMBusBaseOperationControl();
            this.labelDeviceAddress = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.labelCommand = new System.Windows.Forms.Label();
            this.textBoxCommand = new System.Windows.Forms.TextBox();
            this.errorProviderSlaveAddress = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderCommand = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelAlertResponseAddress = new System.Windows.Forms.Label();
            this.errorProviderAlertResponseAddress = new System.Windows.Forms.ErrorProvider(this.components);
            this.buttonSendCommand = new System.Windows.Forms.Button();
            this.errorProviderSendCommand = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSlaveAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderAlertResponseAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSendCommand)).BeginInit();
            this.SuspendLayout();
            // 
            // controlWord
            // 
            this.controlWord.Location = new System.Drawing.Point(0, 97);
            this.controlWord.MaximumValue = 65536;
            this.controlWord.Name = "controlWord";
            this.controlWord.Size = new System.Drawing.Size(338, 29);
            this.controlWord.TabIndex = 1;
            this.controlWord.TypeLabel = "Word";
            this.controlWord.WriteValue = 0;
            this.controlWord.ReadRequest += new ReadEventHandler(this.OnWordReadRequest);
            this.controlWord.WriteRequest += new WriteEventHandler(this.OnWordWriteRequest);
            // 
            // controlByte
            // 
            this.controlByte.Location = new System.Drawing.Point(3, 62);
            this.controlByte.MaximumValue = 256;
            this.controlByte.Name = "controlByte";
            this.controlByte.Size = new System.Drawing.Size(338, 29);
            this.controlByte.TabIndex = 0;
            this.controlByte.TypeLabel = "Byte";
            this.controlByte.WriteValue = 0;
            this.controlByte.ReadRequest += new ReadEventHandler(this.OnByteReadRequest);
            this.controlByte.WriteRequest += new WriteEventHandler(this.OnByteWriteRequest);
            // 
            // labelDeviceAddress
            // 
            this.labelDeviceAddress.AutoSize = true;
            this.labelDeviceAddress.Location = new System.Drawing.Point(10, 8);
            this.labelDeviceAddress.Name = "labelDeviceAddress";
            this.labelDeviceAddress.Size = new System.Drawing.Size(96, 13);
            this.labelDeviceAddress.TabIndex = 2;
            this.labelDeviceAddress.Text = "Slave Device Address";
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Location = new System.Drawing.Point(117, 6);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(100, 20);
            this.textBoxAddress.TabIndex = 3;
            this.textBoxAddress.Validated += new System.EventHandler(this.OnSlaveAddressValidated);
            this.textBoxAddress.Validating += new System.ComponentModel.CancelEventHandler(this.OnSlaveAddressValidating);
            // 
            // labelCommand
            // 
            this.labelCommand.AutoSize = true;
            this.labelCommand.Location = new System.Drawing.Point(11, 33);
            this.labelCommand.Name = "labelCommand";
            this.labelCommand.Size = new System.Drawing.Size(63, 13);
            this.labelCommand.TabIndex = 4;
            this.labelCommand.Text = "Send command";
            // 
            // textBoxCommand
            // 
            this.textBoxCommand.Location = new System.Drawing.Point(118, 33);
            this.textBoxCommand.Name = "textBoxCommand";
            this.textBoxCommand.Size = new System.Drawing.Size(100, 20);
            this.textBoxCommand.TabIndex = 5;
            this.textBoxCommand.Validated += new System.EventHandler(this.OnCommandValidated);
            this.textBoxCommand.Validating += new System.ComponentModel.CancelEventHandler(this.OnCommandValidating);
            // 
            // errorProviderSlaveAddress
            // 
            this.errorProviderSlaveAddress.ContainerControl = this;
            // 
            // errorProviderCommand
            // 
            this.errorProviderCommand.ContainerControl = this;
            // 
            // labelAlertResponseAddress
            // 
            this.labelAlertResponseAddress.AutoSize = true;
            this.labelAlertResponseAddress.Location = new System.Drawing.Point(280, 9);
            this.labelAlertResponseAddress.Name = "labelAlertResponseAddress";
            this.labelAlertResponseAddress.Size = new System.Drawing.Size(58, 13);
            this.labelAlertResponseAddress.TabIndex = 6;
            this.labelAlertResponseAddress.Text = "Click to get";
            this.labelAlertResponseAddress.Click += new System.EventHandler(this.OnAlertResponseAddressClick);
            this.labelAlertResponseAddress.Leave += new System.EventHandler(this.OnAlertResponseAddressLeave);
            // 
            // errorProviderAlertResponseAddress
            // 
            this.errorProviderAlertResponseAddress.ContainerControl = this;
            // 
            // buttonSendCommand
            // 
            this.buttonSendCommand.Location = new System.Drawing.Point(263, 33);
            this.buttonSendCommand.Name = "buttonSendCommand";
            this.buttonSendCommand.Size = new System.Drawing.Size(75, 23);
            this.buttonSendCommand.TabIndex = 7;
            this.buttonSendCommand.Text = "Send command";
            this.buttonSendCommand.UseVisualStyleBackColor = true;
            this.buttonSendCommand.Click += new System.EventHandler(this.OnSendCommandClick);
            this.buttonSendCommand.Leave += new System.EventHandler(this.OnSendCommandLeave);
            // 
            // errorProviderSendCommand
            // 
            this.errorProviderSendCommand.ContainerControl = this;
            // 
            // PMBusMaster1p2Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonSendCommand);
            this.Controls.Add(this.labelAlertResponseAddress);
            this.Controls.Add(this.textBoxCommand);
            this.Controls.Add(this.labelCommand);
            this.Controls.Add(this.textBoxAddress);
            this.Controls.Add(this.labelDeviceAddress);
            this.Controls.Add(this.controlWord);
            this.Controls.Add(this.controlByte);
            this.Name = "PMBusMaster1p2Control";
            this.Size = new System.Drawing.Size(344, 132);
            this.Load += new System.EventHandler(this.OnControlLoad);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSlaveAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderAlertResponseAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSendCommand)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Disposes the components container, which owns the four error providers, before base
        /// disposal releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
