using System;
using System.Globalization;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    /// <summary>
    /// Asks for a pause in milliseconds for the register script. ScriptLine is the script's
    /// SleepMs instruction that the low-level I2C tool waits on.
    /// </summary>
    public class AppendScriptSleepInstructionDialog : Form
    {
        private Label lblInput;
        private TextBox txtInput;
        private Button btnOK;
        private Button btnCancel;
        private int _sleepMs;

        public AppendScriptSleepInstructionDialog()
        {
            InitializeComponent();
        }

        public string ScriptLine
        {
            get { return string.Format(CultureInfo.InvariantCulture, "SleepMs({0})", _sleepMs); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int ms;
            if (int.TryParse(txtInput.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out ms) && ms >= 0)
            {
                _sleepMs = ms;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                txtInput.SelectAll();
                txtInput.Focus();
            }
        }

        private void InitializeComponent()
        {
            this.lblInput = new Label();
            this.txtInput = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblInput
            // 
            this.lblInput.AutoSize = true;
            this.lblInput.Location = new System.Drawing.Point(12, 15);
            this.lblInput.Name = "lblInput";
            this.lblInput.Text = "Sleep (ms):";
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(90, 12);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(280, 20);
            this.txtInput.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(214, 44);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(295, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // AppendScriptSleepInstructionDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 79);
            this.Controls.Add(this.lblInput);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppendScriptSleepInstructionDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Script Sleep";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
