using System;
using System.Globalization;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Small modal dialog that edits one named number of a drawing. Paramvalue changes only when
    /// the dialog is closed with OK and the text is a number.
    /// </summary>
    public class EditParameterDialog : Form
    {
        private Label lblName;
        private TextBox txtValue;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private float _value;

        public EditParameterDialog()
        {
            InitializeComponent();
        }

        public string ParamName
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }

        public float Paramvalue
        {
            get { return _value; }
            set
            {
                _value = value;
                txtValue.Text = value.ToString(CultureInfo.CurrentCulture);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            float f;
            if (float.TryParse(txtValue.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out f))
            {
                _value = f;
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
            this.lblName = new Label();
            this.txtValue = new TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(120, 12);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(100, 20);
            this.txtValue.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(64, 44);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(145, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // EditParameterDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(234, 79);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditParameterDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Parameter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
