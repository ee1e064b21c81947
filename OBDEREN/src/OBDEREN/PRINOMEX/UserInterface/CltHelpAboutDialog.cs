using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Help, About: the program's name, version and company.
    /// </summary>
    public class CltHelpAboutDialog : Form
    {
        public CltHelpAboutDialog()
        {
            Text = "About " + Application.ProductName;
            Width = 360;
            Height = 180;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            var body = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            var ok = new System.Windows.Forms.Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.Click += delegate { Close(); };
            body.Controls.Add(new Label { Text = Application.ProductName, AutoSize = true });
            body.Controls.Add(new Label { Text = "Version " + Application.ProductVersion, AutoSize = true });
            body.Controls.Add(new Label { Text = Application.CompanyName, AutoSize = true });
            body.Controls.Add(ok);
            Controls.Add(body);
            AcceptButton = ok;
        }
    }
}
