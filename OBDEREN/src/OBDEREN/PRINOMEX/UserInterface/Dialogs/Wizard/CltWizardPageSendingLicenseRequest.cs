/*
 * Wizard page that sends a license request as soon as it is initialized, using the name, company
 * and email entered on the referring page, and then shows the outcome. SendRequest reports two
 * separate failures: a cleared sendSuccess leads to an administrator relaunch, while a result
 * without Success falls back to a manual email flow. The failed result is kept in _result so the
 * manual-send handler can reuse its mail message. Initialize sets _licenseInfo before mStartSend
 * reads it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net.Mail;
using System.Diagnostics;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public partial class CltWizardPageSendingLicenseRequest : CltWizardPaneBase
    {
        /// <summary>
        /// Set from the referring pane in Initialize; holds the requester details read by
        /// mStartSend.
        /// </summary>
        private CltWizardPageEnterLicenseInfo _licenseInfo;
        /// <summary>
        /// Assigned only on the two failure paths; btnTryToSendManually_Click reads its
        /// MailMessage.
        /// </summary>
        private LicenseRequestResult _result;

        public CltWizardPageSendingLicenseRequest()
        {
            InitializeComponent();
        }

        public override string Title
        {
            get { return "Sending License Request"; }
        }

        public override void Initialize(IWizardPane referer)
        {
            base.Initialize(referer);
            _licenseInfo = referer as CltWizardPageEnterLicenseInfo;
            // Clears status text left from an earlier visit to this page.
            txtStatus.Text = string.Empty;
            // The request is sent from within Initialize, so showing this page is what triggers
            // it.
            mStartSend();
        }

        private void mStartSend()
        {
            sendEmailRequest(_licenseInfo.FromEmail, _licenseInfo.FirstName, _licenseInfo.LastName, _licenseInfo.LicenseCompanyName);
        }

        private void sendEmailRequest(string fromEmail, string firstName, string lastName, string company)
        {
            // When this preference is set, the user is warned but the request still goes ahead,
            // with the flag passed on to SendRequest.
            bool blockNetworking = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.BlockNetworking;
            if (blockNetworking)
            {
                MessageBox.Show("Block Networking:  This is supposed to be off for a normal user. Please request a license without enabling this.");
                blockNetworking = true;
            }

            // Starts true and may be cleared through the ref argument; this is checked before
            // result.Success.
            bool sendSuccess = true;
            LicenseRequest request = new LicenseRequest(fromEmail, firstName, lastName, company);
            LicenseRequestResult result = LicenseRequestSender.SendRequest(request, blockNetworking, ref sendSuccess);
            // Hides the browse controls and the manual-send button, leaving only the administrator
            // relaunch.
            if (sendSuccess == false)
            {
                txtStatus.Text = string.Format("{0}", result.Message);
                txtStatus.BackColor = System.Drawing.Color.Orange;
                _result = result;

                lblBrowseInstructions.Visible = false;
                btnBrowseForLicenseFile.Visible = false;
                btnTryToSendManually.Visible = false;
                btnRelaunchAsAdmin.Visible = true;
            }
            else if(result.Success)
            {
                // Success: reveal and enable the browse controls so the returned archive can be
                // loaded.
                txtStatus.Text = "Your license request has been sent successfully to license.requests@licensing.example\r\n\r\n" +
                "You will receive a license zip file by email within 30 minutes.";
                lblBrowseInstructions.Visible = true;
                btnBrowseForLicenseFile.Enabled = true;
                btnBrowseForLicenseFile.Visible = true;
            }
            else
            {
                txtStatus.Text = String.Format("Oops. error occured sending the request:\r\n{0}.", result.Message);
                _result = result;
                // The handler is called directly, so the pasteable message appears immediately
                // without a click.
                btnTryToSendManually.Visible = true;
                btnTryToSendManually_Click(this, new EventArgs());
            }
        }

        private void btnEnterValidationCode_Click(object sender, EventArgs e)
        {
            
        }

        private void btnBrowseForLicenseFile_Click(object sender, EventArgs e)
        {
            LicenseBrowser.BrowseAndRestartIfNecessary(this.TopLevelControl as Form);
        }

        private void btnTryToSendManually_Click(object sender, EventArgs e)
        {
            MessageBoxCreator mbc = new MessageBoxCreator();
            mbc.DisplayPasteableMessage("A standard mail message has been created for you.  Please do the following:\r\n" +
            "1.  Choose your email client to create an email.\r\n" +
            "2. Paste the message already in your clipboard into the body of your email.\r\n" +
            "3. Send the email.\r\n\r\nYou will receive an email with license information attached as a zip file.", _result.MailMessage);        
        }

        private void btnRelaunchAsAdmin_Click(object sender, EventArgs e)
        {
            // Starts this same executable with the "runas" verb, which requires UseShellExecute,
            // and waits up to 5000 ms for it to become idle.
            try
            {
                UseWaitCursor = true;
                string path = string.Format("{0}", Application.ExecutablePath);
                ProcessStartInfo info = new ProcessStartInfo(path, string.Empty);
                info.UseShellExecute = true;
                info.WorkingDirectory = Path.GetDirectoryName(path);
                info.Verb = "runas";
                Process p = Process.Start(info);
                p.WaitForInputIdle(5000);
            }
            catch(Exception ex)
            {
                // Reached if the start fails, for example when the elevation prompt is declined.
                Trace.WriteLine(ex.ToString());
                UserMessage usrMessage = UserMessage.CreateError("Could not send license request", "Please run this program as an administrator and resend your license.");
                MessageBoxCreator mbc = new MessageBoxCreator();
                mbc.DisplayNotice(usrMessage);
            }
            finally
            {
                // Restores the cursor either way; the program then exits whether or not the
                // relaunch succeeded.
                UseWaitCursor = false;
            }

            // And close this instance of the app
            WizardForm.ExitProgram();
        }
    }
}
