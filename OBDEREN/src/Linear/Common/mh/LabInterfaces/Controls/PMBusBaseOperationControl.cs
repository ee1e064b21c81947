/*
 * Shows one PMBus operation as a single row: a type label, a read-data label that starts a read
 * when clicked, a write text box and a Write button. Reads and writes go to ReadRequest and
 * WriteRequest subscribers. These report failure through CancelWithReasonEventArgs, and the read
 * and write sides each show failures on their own error provider. Text in the box is range-checked
 * on validation and stored as the value the next Write sends. Whenever a child resizes, the
 * children are laid out again left to right using column widths measured from the designer layout,
 * and the client size is set to fit them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using StringArrayData = Linear.common.mh.LabInterfaces.lap.StringArray;

namespace Linear.common.mh.LabInterfaces.Controls
{
    /// <summary>
    /// This is a base control for all the PMbus state derived controls..
    /// This is set of controls that consist of the PMBus state type display,
    /// 'Read' button, 'Write' field, and 'Write' button.
    /// By binding the events from those controls correctly, we should be able
    /// to deal with most of the PMBus States with these simple base controls.
    /// </summary>
    public class PMBusBaseOperationControl : UserControl
    {
        #region events
        public event ReadEventHandler ReadRequest;

        public event WriteEventHandler WriteRequest;
        #endregion
        #region private variables
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.TextBox textBoxWrite;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Label labelReadData;
        private System.Windows.Forms.ErrorProvider errorProviderRead;
        private System.Windows.Forms.ErrorProvider errorProviderWrite;
        private string readDataFormat;
        private string writeDataFormat;
        /// <summary>
        /// Exclusive upper bound for WriteValue; MaximumValue limits it to 0x100 or 0x10000.
        /// </summary>
        private int maximumValue = 0x10000;
        /// <summary>
        /// Last value accepted by WriteValue; Write sends this rather than re-reading the text box.
        /// </summary>
        private int validatedWriteValue = 0;
        /// <summary>
        /// Column widths and row height used by OnClientSizeChanged; they start from the designer
        /// spacing and only ever grow.
        /// </summary>
        private int expectedTypeWidth = 0;
        private int expectedReadWidth = 0;
        private int expectedWriteWidth = 0;
        private int expectedButtonWidth = 0;
        private int expectedClientHeight = 0;
        #endregion
        #region constructors
        public PMBusBaseOperationControl()
            : base()
        {
            // Reads show as decimal and writes as four hex digits until MaximumValue selects a
            // pair.
            this.readDataFormat = "{0}";
            this.writeDataFormat = "0x{0:X4}";
            this.InitializeComponent();
            // Each column is the gap between neighbouring child positions less the horizontal
            // margin. With the unscaled designer layout and the default 3-pixel margin (Horizontal
            // 6): type 79-8-6=65, read 159-79-6=74, write 265-159-6=100, button 343-265-3=75, and
            // height 24-3-3=18, which match the designer child sizes.
            this.expectedTypeWidth = 
                this.labelReadData.Location.X - this.labelType.Location.X - this.Margin.Horizontal;
            this.expectedReadWidth =
                this.textBoxWrite.Location.X - this.labelReadData.Location.X - this.Margin.Horizontal;
            this.expectedWriteWidth =
                this.buttonWrite.Location.X - this.textBoxWrite.Location.X - this.Margin.Horizontal;
            this.expectedButtonWidth =
                this.ClientSize.Width - 
                this.buttonWrite.Location.X - this.Margin.Left;
            this.expectedClientHeight = 
                this.ClientSize.Height - this.Margin.Top - this.Margin.Bottom;
        }
        #endregion

        #region local functions
        /// <summary>
        /// Clicking the read-data label raises ReadRequest, and the returned value is formatted
        /// with readDataFormat. On cancel the reason is shown and the old text stays; with no
        /// subscriber nothing happens.
        /// </summary>
        private void OnReadClick(object sender, System.EventArgs e)
        {
            if (null != ReadRequest)
            {
                CancelWithReasonEventArgs localArgs = new CancelWithReasonEventArgs();
                int returnedValue = this.ReadRequest(this, localArgs);
                if (localArgs.Cancel)
                {
                    this.errorProviderRead.SetError(this.labelReadData, localArgs.Reason);
                    return;
                }
                else
                {
                    this.errorProviderRead.Clear();
                    this.labelReadData.Text = string.Format(this.readDataFormat, returnedValue);
                }
            }
        }
        /// <summary>
        /// Sends validatedWriteValue to WriteRequest. A cancel shows the reason beside the text box
        /// and success clears it.
        /// </summary>
        private void OnWriteClick(object sender, System.EventArgs e)
        {
            if (null != this.WriteRequest)
            {
                CancelWithReasonEventArgs localArgs = new CancelWithReasonEventArgs();
                this.WriteRequest(this, localArgs, this.validatedWriteValue);
                if (localArgs.Cancel)
                {
                    this.errorProviderWrite.SetError(this.textBoxWrite, localArgs.Reason);
                    return;
                }
                else
                {
                    this.errorProviderWrite.Clear();
                }
            }
        }
        #endregion
        #region public properties
        /// <summary>
        /// Only 0x100 and 0x10000 are accepted, and each also chooses the formats. With 0x100,
        /// reads show as 0x{0:X2} and writes as decimal; with 0x10000, both use four hex digits.
        /// </summary>
        public int MaximumValue
        {
            get
            {
                return this.maximumValue;
            }
            set
            {
                switch (value)
                {
                    case 0x100:
                        this.maximumValue = value;
                        this.readDataFormat = "0x{0:X2}";
                        this.writeDataFormat = "{0}";
                        break;
                    case 0x10000:
                        this.maximumValue = value;
                        this.readDataFormat = "0x{0:X4}";
                        this.writeDataFormat = "0x{0:X4}";
                        break;
                    default:
                        throw new ArgumentException("MaximumValue valid values are limited", "MaximumValue");
                }
            }
        }

        /// <summary>
        /// Accepts 0 through maximumValue - 1 and then rewrites the text box in writeDataFormat.
        /// Example: with 0x10000, 255 is shown as 0x00FF and 65536 throws.
        /// </summary>
        public int WriteValue
        {
            get
            {
                return this.validatedWriteValue;
            }
            set
            {
                if (value < 0)
                {
                    throw new ApplicationException("Set Value cannot be less that 0");
                }
                else if (value >= this.maximumValue)
                {
                    throw new ApplicationException("Set Value cannot be MAX_SET_VALUE");
                }
                else
                {
                    this.textBoxWrite.Text = string.Format(this.writeDataFormat, value);
                    this.validatedWriteValue = value;
                }
            }
        }

        public string TypeLabel
        {
            get
            {
                return this.labelType.Text;
            }
            set
            {
                this.labelType.Text = value;
            }
        }
        #endregion
        #region local functions 

        /// <summary>
        /// Removes an earlier conversion or range error once the text validates.
        /// </summary>
        private void OnWriteValidated(object sender, System.EventArgs e)
        {
            this.errorProviderWrite.Clear();
            this.buttonWrite.Enabled = true;
        }

        /// <summary>
        /// Any exception from ConvertCInt or from the WriteValue range checks cancels validation
        /// and puts the exception stack text beside the box.
        /// </summary>
        private void OnWriteValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                ConvertCInt ccint = new ConvertCInt(this.textBoxWrite.Text);
                this.WriteValue = ccint.Value;
                e.Cancel = false;
            }
            catch (Exception except)
            {
                e.Cancel = true;
                this.errorProviderWrite.SetError(this.textBoxWrite, StringArrayData.ExceptionStack(except));
            }
        }

        /// <summary>
        /// Handles the resize of every child. It places labelType at the top-left margin and each
        /// later child one margin gap after the previous column. A column or the row height grows
        /// whenever a child has outgrown it. The client area then ends at the button column plus
        /// the right margin.
        /// </summary>
        private void OnClientSizeChanged(object sender, System.EventArgs e)
        {
            this.labelType.Location =
                new System.Drawing.Point(
                this.Margin.Left,
                this.Margin.Top);
            if (this.labelType.Size.Width > this.expectedTypeWidth)
            {
                this.expectedTypeWidth = this.labelType.Size.Width;
            }
            if (this.labelType.Size.Height > this.expectedClientHeight)
            {
                this.expectedClientHeight = this.labelType.Size.Height;
            }
            this.labelReadData.Location =
                new System.Drawing.Point(
                this.Margin.Left + this.Margin.Horizontal + this.expectedTypeWidth,
                this.Margin.Top);
            if (this.labelReadData.Size.Width > this.expectedReadWidth)
            {
                this.expectedReadWidth = this.labelReadData.Size.Width;
            }
            if (this.labelReadData.Size.Height > this.expectedClientHeight)
            {
                this.expectedClientHeight = this.labelReadData.Size.Height;
            }
            this.textBoxWrite.Location =
                new System.Drawing.Point(
                this.labelReadData.Location.X + this.expectedReadWidth + this.Margin.Horizontal,
                this.Margin.Top);
            if (this.textBoxWrite.Size.Width > this.expectedWriteWidth)
            {
                this.expectedWriteWidth = this.textBoxWrite.Size.Width;
            }
            if (this.textBoxWrite.Size.Height > this.expectedClientHeight)
            {
                this.expectedClientHeight = this.textBoxWrite.Size.Height;
            }
            this.buttonWrite.Location =
                new System.Drawing.Point(
                this.textBoxWrite.Location.X + this.expectedWriteWidth + this.Margin.Horizontal,
                this.Margin.Top);
            if (this.buttonWrite.Size.Width > this.expectedButtonWidth)
            {
                this.expectedButtonWidth = this.buttonWrite.Size.Width;
            }
            if (this.buttonWrite.Size.Height > this.expectedClientHeight)
            {
                this.expectedClientHeight = this.buttonWrite.Size.Height;
            }
            this.ClientSize =
                new System.Drawing.Size(
                this.Margin.Right + this.buttonWrite.Location.X + this.expectedButtonWidth,
                this.Margin.Top + this.Margin.Bottom + this.expectedClientHeight);
        }

        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The child positions set here are the baseline from which the constructor measures column
        /// widths, so moving a child changes the computed layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelType = new System.Windows.Forms.Label();
            this.textBoxWrite = new System.Windows.Forms.TextBox();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.labelReadData = new System.Windows.Forms.Label();
            this.errorProviderRead = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderWrite = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderWrite)).BeginInit();
            this.SuspendLayout();
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(8, 5);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(65, 13);
            this.labelType.TabIndex = 0;
            this.labelType.Text = "DebugModel:";
            this.labelType.SizeChanged += new System.EventHandler(this.OnClientSizeChanged);
            // 
            // textBoxWrite
            // 
            this.textBoxWrite.Location = new System.Drawing.Point(159, 2);
            this.textBoxWrite.Name = "textBoxWrite";
            this.textBoxWrite.Size = new System.Drawing.Size(100, 20);
            this.textBoxWrite.TabIndex = 1;
            this.textBoxWrite.Validated += new System.EventHandler(this.OnWriteValidated);
            this.textBoxWrite.Resize += new System.EventHandler(this.OnClientSizeChanged);
            this.textBoxWrite.Validating += new System.ComponentModel.CancelEventHandler(this.OnWriteValidating);
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(265, 0);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(75, 23);
            this.buttonWrite.TabIndex = 2;
            this.buttonWrite.Text = "Write";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.OnWriteClick);
            this.buttonWrite.Resize += new System.EventHandler(this.OnClientSizeChanged);
            // 
            // labelReadData
            // 
            this.labelReadData.AutoSize = true;
            this.labelReadData.Location = new System.Drawing.Point(79, 5);
            this.labelReadData.Name = "labelReadData";
            this.labelReadData.Size = new System.Drawing.Size(74, 13);
            this.labelReadData.TabIndex = 3;
            this.labelReadData.Text = "no ReadData";
            this.labelReadData.Click += new System.EventHandler(this.OnReadClick);
            this.labelReadData.Resize += new System.EventHandler(this.OnClientSizeChanged);
            // 
            // errorProviderRead
            // 
            this.errorProviderRead.ContainerControl = this;
            // 
            // errorProviderWrite
            // 
            this.errorProviderWrite.ContainerControl = this;
            // 
            // PMBusBaseOperationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelReadData);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.textBoxWrite);
            this.Controls.Add(this.labelType);
            this.Name = "PMBusBaseOperationControl";
            this.Size = new System.Drawing.Size(343, 24);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderWrite)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
