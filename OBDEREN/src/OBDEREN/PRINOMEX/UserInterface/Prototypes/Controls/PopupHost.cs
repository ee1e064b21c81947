using System;
using System.Globalization;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    /// <summary>
    /// The modal value editor behind the compute button of a register row: shows the register and
    /// its present value as a number and gives back the number typed. FloatValue is set only when
    /// the dialog closes with OK.
    /// </summary>
    public class PopupHost : Form
    {
        private Label lblRegister;
        private TextBox txtValue;
        private Button btnOK;
        private Button btnCancel;
        private float _floatValue;

        public PopupHost()
        {
            InitializeComponent();
        }

        public float FloatValue
        {
            get { return _floatValue; }
        }

        public void InitializeFromFieldValuePair(FieldValuePair fvp)
        {
            if (fvp == null)
            {
                return;
            }
            lblRegister.Text = fvp.FieldInformation != null ? fvp.FieldInformation.Name : string.Empty;
            _floatValue = fvp.FloatVal;
            txtValue.Text = _floatValue.ToString(CultureInfo.CurrentCulture);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            float f;
            if (float.TryParse(txtValue.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out f))
            {
                _floatValue = f;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                txtValue.SelectAll();
                txtValue.Focus();
            }
        }

        private void InitializeComponent()
        {
            this.lblRegister = new Label();
            this.txtValue = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblRegister
            // 
            this.lblRegister.AutoSize = true;
            this.lblRegister.Location = new System.Drawing.Point(12, 15);
            this.lblRegister.Name = "lblRegister";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(150, 12);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(100, 20);
            this.txtValue.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(94, 44);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(175, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // PopupHost
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 79);
            this.Controls.Add(this.lblRegister);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupHost";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Compute Value";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
