/*
 * Shows a modal WinForms prompt that collects a password, typed either as hex digits or as ASCII
 * text, and returns it to the caller as an upper-case hex string. The caller builds it with a
 * mode, which sets the allowed length in bytes, then calls PromptForPassword for one entry box or
 * PromptForNewPassword for two entries that must match. Both go through Run, which resets the
 * controls and blocks in ShowDialog. While the dialog is open, key and text events filter input
 * and call isReadyToSubmit to enable or disable submit, and the radio buttons convert the box
 * contents between hex and ASCII in place. The _isAscii flag decides how the text is read at every
 * step, and ASCII maps to hex with its characters in reverse order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Media;
using System.Text;
using System.Windows.Forms;

namespace PRINOMEX.Password
{
    /// <summary>
    /// Dialog used to get a password from a user.
    /// </summary>
    public class PasswordDialog : Form
    {
        #region Fields

        /// <summary>
        /// When false, Run disables the hex option and starts in ASCII; every shown path sets it to
        /// true.
        /// </summary>
        private bool _supportHex;
        /// <summary>
        /// Chosen by the public prompt method before Run; it decides whether the second box is
        /// shown and whether isReadyToSubmit demands that both entries match.
        /// </summary>
        private bool _changingPassword;
        /// <summary>
        /// Length limits are kept in bytes, so hex checks double them (one byte is two digits) and
        /// ASCII checks use them as they are.
        /// </summary>
        private int _minLengthInBytes;
        private int _maxLengthInBytes;
        /// <summary>
        /// The current entry mode, and the only thing getHexPassword and verifyKey look at to
        /// decide how text is read. It starts false, so a new dialog is in hex mode.
        /// </summary>
        private bool _isAscii;
        /// <summary>
        /// Zero until the first Run records the designer height, so later runs size the window from
        /// the full height rather than from an already shrunk one.
        /// </summary>
        private int _originalHeight;
        /// <summary>
        /// Set after the first invalid hex key shows its message box; later invalid keys only beep,
        /// for as long as this instance lives.
        /// </summary>
        private bool _hexErrorGiven;

        private IContainer components;
        private Label lblHeader;
        private Panel panOptions;
        private RadioButton optAscii;
        private RadioButton optHex;
        private Panel panButtons;
        private Button btnCancel;
        private Button btnSubmit;
        private Label label1;
        private Panel panPassword;
        private PictureBox picShown;
        private PictureBox picHidden;
        private Label lblPassword;
        private Panel panPassword2;
        private PictureBox picShown2;
        private PictureBox picHidden2;
        private Label lblPassword2;
        private MaskedTextBox txtPassword;
        private MaskedTextBox txtPassword2;
        private ToolTip toolTip1;

        #endregion

        #region Password modes

        /// <summary>
        /// The kinds of password this dialog can be used with.
        /// </summary>
        public enum ePasswordMode : int
        {
            eDravelioPassword = 0,
            /// <summary>
            /// Any mode other than eDravelioPassword hits the default branch in the constructor and
            /// keeps the 1 to 99 byte range.
            /// </summary>
            eSomeFutureMode = 1,
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor indicating the type of password this dialog will be used with.
        /// </summary>
        /// <param name="mode">Password mode</param>
        public PasswordDialog(ePasswordMode mode)
        {
            // These defaults apply to every mode except eDravelioPassword.
            _supportHex = true;
            _minLengthInBytes = 1;
            _maxLengthInBytes = 99;

            // The controls must exist before the mode switch runs, although the switch itself only
            // sets fields; the labels and masks are applied later by SetToHex or SetToAscii.
            InitializeComponent();

            switch (mode)
            {
                case ePasswordMode.eDravelioPassword:
                    _supportHex = true;
                    // Seven bytes means the hex label reads 14 digits, the ASCII label reads 7
                    // chars, and isReadyToSubmit accepts exactly 14 hex digits.
                    _minLengthInBytes = _maxLengthInBytes = 7;
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Run

        /// <summary>
        /// Run the dialog, prompt the user for a password.
        /// </summary>
        /// <returns></returns>
        public string PromptForPassword()
        {
            // Must be set before Run, which reads it to hide the second box and to shrink the
            // window.
            _changingPassword = false;

            return Run();
        }


        /// <summary>
        /// Run the dialog, prompt for a new and then old password
        /// </summary>
        /// <returns></returns>
        public string PromptForNewPassword()
        {
            // In this mode, Run shows both boxes, and submit is enabled only when both give the
            // same hex value.
            _changingPassword = true;

            return Run();
        }


        /// <summary>
        /// Ask the user to type in a password.
        /// </summary>
        /// <returns></returns>
        string Run()
        {
            //Clear out any old passwords
            txtPassword.Text = txtPassword2.Text = "";

            //Make sure machedTextBoxes are enabled for Cut and copy
            txtPassword.TextMaskFormat = txtPassword2.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // With prompts and literals excluded, Text and the clipboard hold only the typed
            // characters, which the length checks and the conversions expect.
            txtPassword.CutCopyMaskFormat = txtPassword2.CutCopyMaskFormat = MaskFormat.ExcludePromptAndLiterals;

            txtPassword.BeepOnError = txtPassword2.BeepOnError = true;

            //Position to show the blue eye
            picShown.Left = picShown2.Left = txtPassword.Left + txtPassword.Width;
            // The eye icons sit just right of the first box; the second panel uses the same
            // offsets because both boxes share the same position inside their panels.
            picHidden.Left = picHidden2.Left = picShown.Left;

            picShown.Top = picShown2.Top = txtPassword.Top;
            picHidden.Top = picHidden2.Top = picShown.Top;

            //show blue eye.
            picHidden.Visible = picHidden2.Visible = true;
            picShown.Visible = picShown2.Visible = false;

            //Make sure we are using password chars
            txtPassword.UseSystemPasswordChar = txtPassword2.UseSystemPasswordChar = true;

            // Captured once so that repeated Run calls on the same instance don't keep subtracting
            // from an already reduced height.
            if (_originalHeight == 0)
            {
                _originalHeight = Height;
            }

            //Show one box or two.  Adjust window size as appropriate
            if (_changingPassword == false)
            {
                panPassword2.Visible = false;
                panButtons.Top = panPassword2.Top;
                // The window shrinks by the gap between the two panel tops; with the designer
                // positions that is 127 - 71 = 56 pixels.
                Height = _originalHeight - (panPassword2.Top - panPassword.Top);
                lblHeader.Text = "Please enter your password";
            }
            else
            {
                // Only restores the layout if a previous single-box run hid the panel; otherwise
                // the designer layout is used as it is.
                if (panPassword2.Visible == false)
                {
                    panPassword2.Visible = true;
                    panButtons.Top = panPassword2.Top + panPassword2.Height;
                    Height = _originalHeight;
                    lblHeader.Text = "Please enter your old and new passwords";
                }
            }

            //Default Hex mode unless only supporting Ascii
            if (_supportHex)
            {
                optHex.Enabled = true;
                // On the first run _isAscii is still false, so SetToHex only sets the label,
                // prompt and mask without converting any text.
                SetToHex();
            }
            else
            {
                optHex.Enabled = false;
                SetToAscii();
            }

            // Blocks until DialogResult is set: btnCancel and closing the window give Cancel, and
            // btnSubmit gives OK only after isReadyToSubmit passes.
            DialogResult result = ShowDialog();

            if (result != DialogResult.Cancel)
            {
                // Only the first box is returned; in change mode the submit check has already made
                // it equal to the second box.
                return getHexPassword(txtPassword.Text);
            }

            return string.Empty;
        }


        /// <summary>
        ///Function to convert the password string or asci string, 
        /// into a properly formated hex (upper case with no spaces or leading 0x) 
        ///string based on the current settings.
        /// </summary>
        /// <param name="passwordText"></param>
        /// <returns>Returns and empty string if not properly formated.</returns>
        string getHexPassword(string passwordText)
        {
            if (_isAscii)
            {
                // ASCII text is always accepted here; any length limit is applied later by
                // isReadyToSubmit on the hex result.
                return convertAsciiToHex(passwordText);
            }
            else
            {

                // Method verifies that this is good hex code, 
                // upper case.

                string ucText = passwordText.Trim().ToUpper();

                // An odd count can't form whole bytes, so "ABC" gives an empty result, which then
                // fails the minimum length check.
                if (ucText.Length % 2 != 0)
                {
                    return string.Empty;
                }

                for (int i = 0; i < ucText.Length; i++)
                {
                    if (!((ucText[i] >= '0' && ucText[i] <= '9') ||
                        (ucText[i] >= 'A' && ucText[i] <= 'F')))
                    {
                        return string.Empty;
                    }
                }

                // For example, " ab12 " becomes "AB12" after trimming and upper-casing.
                return ucText;
            }
        }


        /// <summary>
        /// convert the indicated ascii text into a hex string.
        /// </summary>
        /// <param name="asciiText">the ascii text</param>
        /// <returns>The hex equivalent</returns>
        string convertAsciiToHex(string asciiText)
        {
            StringBuilder sb = new StringBuilder();

            // Walks from the last character to the first, so "AB" becomes "4241", not "4142";
            // convertHexToAscii reads pairs from the end to undo this.
            for (int i = asciiText.Length - 1; i >= 0; i--)
            {
                // Each char is cut to its low byte and written as two upper-case hex digits; empty
                // input gives an empty string.
                sb.AppendFormat("{0:X2}", (byte)asciiText[i]);
            }

            return sb.ToString();
        }


        /// <summary>
        /// Convert a hex string to a ascii string if all the caracters will make a valid ascii string.
        /// </summary>
        /// <param name="hexText">the hex text to convert to ascii.</param>
        /// <returns>Returns an empty string if there are problems converting it.</returns>
        string convertHexToAscii(string hexText)
        {
            StringBuilder sb = new StringBuilder();

            hexText = hexText.Trim();

            // Pad out the string to be even
            if (hexText.Length > 0)
            {
                // One "0" is appended to an odd-length string, so "414" is read as "41" and "40".
                if (hexText.Length % 2 != 0)
                {
                    hexText += "0";
                }

                // loop throught the text backwards and add them to the ascii string builder
                // if they are wihtin bounds for reasonable data.

                for (int i = hexText.Length - 2; i >= 0; i -= 2)
                {
                    // The flag starts false and becomes true only when the pair is valid hex and
                    // decodes to a printable character from 32 to 126; any other pair empties the
                    // whole result.
                    bool error = false;

                    string hex = hexText.Substring(i, 2).ToUpper();

                    if (((hex[0] >= '0' && hex[0] <= '9') ||
                        (hex[0] >= 'A' && hex[0] <= 'F')) &&
                        ((hex[1] >= '0' && hex[1] <= '9') ||
                        (hex[1] >= 'A' && hex[1] <= 'F')))
                    {
                        Int16 num = Convert.ToInt16(hex, 16);

                        if (num >= 32 && num <= 126)
                        {
                            sb.Append((char)num);
                            error = true;
                        }

                    }

                    if (!error)
                    {
                        return string.Empty;
                    }
                }
            }

            // Empty or all-blank input also returns an empty string, so callers compare with the
            // input length to tell failure from no input.
            return sb.ToString();
        }

        #endregion


        #region UI Event Handlers

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }


        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Passing true lets the check explain a failure in a message box; the dialog stays
            // open because DialogResult isn't set.
            if (isReadyToSubmit(true))
            {
                this.DialogResult = DialogResult.OK;
            }
        }


        /// <summary>
        /// Check that we will accept the info from the dialog based on length and/or value checks.
        /// </summary>
        /// <param name="showError">True if an error message is okay to show.</param>
        /// <returns>true if we are happy with the entries.</returns>
        bool isReadyToSubmit(bool showError = false)
        {
            bool isGoodToSumbit = false;

            // Reads the box in the current mode, so ASCII "ABCDEFG" becomes 14 hex digits and
            // meets the eDravelioPassword limit.
            string p1 = getHexPassword(txtPassword.Text);

            // Lengths are compared in hex digits, two per byte. With eDravelioPassword that means
            // exactly 14 digits. An empty result from getHexPassword always fails here.
            if (p1.Length < _minLengthInBytes * 2 ||
                p1.Length > _maxLengthInBytes * 2)
            {
                if (showError)
                {
                    MessageBox.Show("Please make sure you have entered all your password information.",
                                  "Password dialog error",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                }
            }
            else
            {
                // The second box is read in the same mode as the first, so both are compared as
                // hex strings.
                if (_changingPassword)
                {
                    //Make sure that the two password entries match

                    if (p1 == getHexPassword(txtPassword2.Text))
                    {
                        isGoodToSumbit = true;
                    }
                    else
                    {
                        if (showError)
                        {

                            MessageBox.Show("Please make sure you have entered your new password twice correctly.",
                                            "Password dialog error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    isGoodToSumbit = true;
                }
            }

            //Enable or disable the submit button
            btnSubmit.Enabled = isGoodToSumbit;

            return isGoodToSumbit;
        }


        private void picHidden_Click(object sender, EventArgs e)
        {
            picShown.Visible = true;
            picHidden.Visible = false;
            // Only the first box changes; the second box has its own pair of icons and handlers.
            txtPassword.UseSystemPasswordChar = false;
        }


        private void picShown_Click(object sender, EventArgs e)
        {
            picShown.Visible = false;
            picHidden.Visible = true;
            txtPassword.UseSystemPasswordChar = true;
        }

        private void picHidden2_Click(object sender, EventArgs e)
        {
            picShown2.Visible = true;
            picHidden2.Visible = false;
            txtPassword2.UseSystemPasswordChar = false;
        }


        private void picShown2_Click(object sender, EventArgs e)
        {
            picShown2.Visible = false;
            picHidden2.Visible = true;
            txtPassword2.UseSystemPasswordChar = true;
        }


        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            verifyKey(e);
        }


        private void txtPassword2_KeyPress(object sender, KeyPressEventArgs e)
        {
            verifyKey(e);
        }


        /// <summary>
        /// Function to limit the characters available for the password format chosen.
        /// </summary>
        /// <param name="e">Teh key press event</param>
        void verifyKey(KeyPressEventArgs e)
        {
            // Only hex mode filters keys; in ASCII mode the mask alone decides which characters
            // are accepted.
            if (_isAscii == false)
            {
                // We aree doing hexadecimal

                // Always allow a backspace
                if (e.KeyChar != '\b')
                {
                    // Convert `a` - `f` characters to upper case.
                    if ((e.KeyChar >= 'a' && e.KeyChar <= 'f') ||
                        (e.KeyChar >= 'A' && e.KeyChar <= 'F'))
                    {
                        // Lower-case a to f is upper-cased here so the box shows the same digits
                        // that getHexPassword returns.
                        e.KeyChar = Char.ToUpper(e.KeyChar);
                    }
                    else if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    {
                        // characters 0-9 always okay.
                    }
                    else
                    {
                        e.Handled = true;
                        // Setting Handled and clearing KeyChar both keep the rejected key out of
                        // the box.
                        e.KeyChar = (char)0;

                        //Standard message box beep doesn't work.  it beeps but doesn't show
                        //any error.  I think it is beeping too often on error.
                        if(_hexErrorGiven)
                        {
                            SystemSounds.Beep.Play();
                        }
                        else
                        {
                            MessageBox.Show(
                                "Please type hexadecimal characters[0-9, A-F] only.",
                                "Password dialog error",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);

                            _hexErrorGiven = true;
                        }
                    }
                }
            }
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            // Calls the check quietly so typing never raises message boxes, only changes whether
            // submit is enabled.
            isReadyToSubmit(false);
        }


        private void txtPassword2_TextChanged(object sender, EventArgs e)
        {
            isReadyToSubmit(false);
        }


        private void optAscii_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked, so the mode changes only
            // for the button that is now checked.
            if (optAscii.Checked)
            {
                SetToAscii();
            }
        }


        private void optHex_CheckedChanged(object sender, EventArgs e)
        {
            if (optHex.Checked)
            {
                SetToHex();
            }
        }


        private void SetToHex()
        {
            // Converts only when leaving ASCII mode; called while already in hex, it just
            // refreshes the label, prompt char, mask and focus.
            if (_isAscii)
            {
                txtPassword.MaxLength = txtPassword2.MaxLength = _maxLengthInBytes * 2;

                //Remove mask so we can change prompt char.
                txtPassword.Mask = txtPassword2.Mask = "";

                txtPassword.Text = convertAsciiToHex(txtPassword.Text);
                txtPassword2.Text = convertAsciiToHex(txtPassword2.Text);

                _isAscii = false;
            }

            if (_minLengthInBytes == _maxLengthInBytes)
            {
                lblPassword.Text = string.Format("Hex password ({0} digits)", _minLengthInBytes * 2);
            }
            else
            {
                lblPassword.Text = string.Format("Hex password ({0} to {1} digits)",
                    _minLengthInBytes * 2,
                    _maxLengthInBytes * 2);
            }

            txtPassword.PromptChar = txtPassword2.PromptChar = '\u02EC';

            txtPassword.MaxLength = txtPassword2.MaxLength = _maxLengthInBytes * 2;

            // The leading '>' shifts entries to upper case and each 'a' is an optional letter or
            // digit, so the mask allows up to 15 characters.
            txtPassword.Mask = txtPassword2.Mask = ">aaaaaaaaaaaaaaa";

            // When called from SetToAscii's fallback, this fires optHex_CheckedChanged and
            // re-enters SetToHex; because _isAscii is still false, the second pass only refreshes
            // the settings.
            optHex.Checked = true;
            isReadyToSubmit();

            txtPassword.Focus();
        }


        private void SetToAscii()
        {
            if (!_isAscii)
            {
                // We need to convert the hex to ascii.
                if (txtPassword.Text.Length % 2 != 0 || txtPassword2.Text.Length % 2 != 0)
                {
                    MessageBox.Show(
                        "We have to convert the password from hex to ascii.  Please enter an even hex string.",
                        "Password dialog error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    SetToHex();

                    return;
                }

                // convert and check the data in the textboxes
                string p1 = convertHexToAscii(txtPassword.Text);
                string p2 = convertHexToAscii(txtPassword2.Text);

                // Failure is detected as a non-empty box that converts to nothing; empty boxes are
                // allowed through and stay empty.
                if ((txtPassword.Text.Length > 0 && p1.Length == 0) ||
                    (txtPassword2.Text.Length > 0 && p2.Length == 0))
                {
                    MessageBox.Show(
                        "We have to convert the password from hex to ascii.\n" +
                        "Please only use hex pairs that make valid ascii strings.\n" +
                        "Example 414243 = ABC.",
                        "Password dialog error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    // Falling back to hex leaves the box text untouched and puts the radio buttons
                    // back on hex.
                    SetToHex();

                    return;
                }

                //Remove mask so we can change prompt char.
                txtPassword.Mask = txtPassword2.Mask = "";

                txtPassword.Text = p1;
                txtPassword2.Text = p2;

                // Set only after both boxes hold converted text, so a failed conversion leaves the
                // dialog fully in hex mode.
                _isAscii = true;
            }

            if (_minLengthInBytes == _maxLengthInBytes)
            {
                lblPassword.Text = string.Format("Ascii password ({0} chars)", _minLengthInBytes);
            }
            else
            {
                lblPassword.Text = string.Format("Ascii password ({0} to {1} chars)",
                    _minLengthInBytes,
                    _maxLengthInBytes);
            }

            txtPassword.PromptChar = txtPassword2.PromptChar = '\u02EC';

            // In ASCII each character is one byte, so the limit is the byte maximum itself rather
            // than twice it.
            txtPassword.MaxLength = txtPassword2.MaxLength = _maxLengthInBytes;

            // The leading '>' upper-cases every ASCII character typed, and each 'C' is an optional
            // non-control character.
            txtPassword.Mask = txtPassword2.Mask = ">CCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCC";

            optAscii.Checked = true;
            isReadyToSubmit();

            txtPassword.Focus();
        }


        private void txtPassword_Enter(object sender, EventArgs e)
        {
            setCursorPos(txtPassword);
        }


        private void txtPassword2_Enter(object sender, EventArgs e)
        {
            setCursorPos(txtPassword2);
        }


        /// <summary>
        /// It would be cool if we could set the cursor to the last character entered.
        /// We are using a mask so we really can'tget to that position.  This is the 
        /// bext we can do.
        /// </summary>
        /// <param name="textBox"></param>
        void setCursorPos(MaskedTextBox textBox)
        {
            // The format is switched for a moment so that Text includes prompt chars; the first
            // prompt char marks the first empty slot of the mask.
            textBox.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            string text = textBox.Text;
            textBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;

            int pos = text.IndexOf(textBox.PromptChar);

            if (pos < 0)
            {
                // With no prompt char, the mask is full and the caret goes after the last
                // character.
                pos = text.Length;
            }

            textBox.Focus();
            textBox.Select(pos, 0);
            // Scrolling brings the chosen position into view when the text is wider than the box.
            textBox.ScrollToCaret();
        }

        #endregion

        private void PasswordDialog_Activated(object sender, EventArgs e)
        {
            // Every activation returns focus to the first box, even if the second box had focus
            // before.
            txtPassword.Focus();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordDialog));
            this.lblHeader = new System.Windows.Forms.Label();
            this.panOptions = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.optAscii = new System.Windows.Forms.RadioButton();
            this.optHex = new System.Windows.Forms.RadioButton();
            this.panButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.panPassword = new System.Windows.Forms.Panel();
            this.txtPassword = new System.Windows.Forms.MaskedTextBox();
            this.picShown = new System.Windows.Forms.PictureBox();
            this.picHidden = new System.Windows.Forms.PictureBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.panPassword2 = new System.Windows.Forms.Panel();
            this.txtPassword2 = new System.Windows.Forms.MaskedTextBox();
            this.picShown2 = new System.Windows.Forms.PictureBox();
            this.picHidden2 = new System.Windows.Forms.PictureBox();
            this.lblPassword2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panOptions.SuspendLayout();
            this.panButtons.SuspendLayout();
            this.panPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHidden)).BeginInit();
            this.panPassword2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHidden2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(38, 19);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(251, 13);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "";
            // 
            // panOptions
            // 
            this.panOptions.Controls.Add(this.label1);
            this.panOptions.Controls.Add(this.optAscii);
            this.panOptions.Controls.Add(this.optHex);
            this.panOptions.Location = new System.Drawing.Point(24, 45);
            this.panOptions.Name = "panOptions";
            this.panOptions.Size = new System.Drawing.Size(243, 25);
            this.panOptions.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "";
            // 
            // optAscii
            // 
            this.optAscii.AutoSize = true;
            this.optAscii.Location = new System.Drawing.Point(168, 3);
            this.optAscii.Name = "optAscii";
            this.optAscii.Size = new System.Drawing.Size(52, 17);
            this.optAscii.TabIndex = 2;
            this.optAscii.Text = "";
            this.optAscii.UseVisualStyleBackColor = true;
            this.optAscii.CheckedChanged += new System.EventHandler(this.optAscii_CheckedChanged);
            // 
            // optHex
            // 
            this.optHex.AutoSize = true;
            this.optHex.Checked = true;
            this.optHex.Location = new System.Drawing.Point(66, 3);
            this.optHex.Name = "optHex";
            this.optHex.Size = new System.Drawing.Size(86, 17);
            this.optHex.TabIndex = 1;
            this.optHex.TabStop = true;
            this.optHex.Text = "";
            this.optHex.UseVisualStyleBackColor = true;
            this.optHex.CheckedChanged += new System.EventHandler(this.optHex_CheckedChanged);
            // 
            // panButtons
            // 
            this.panButtons.Controls.Add(this.btnCancel);
            this.panButtons.Controls.Add(this.btnSubmit);
            this.panButtons.Location = new System.Drawing.Point(20, 183);
            this.panButtons.Name = "panButtons";
            this.panButtons.Size = new System.Drawing.Size(284, 55);
            this.panButtons.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(153, 20);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 32);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Enabled = false;
            this.btnSubmit.Location = new System.Drawing.Point(25, 20);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(104, 32);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = "";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // panPassword
            // 
            this.panPassword.Controls.Add(this.txtPassword);
            this.panPassword.Controls.Add(this.picShown);
            this.panPassword.Controls.Add(this.picHidden);
            this.panPassword.Controls.Add(this.lblPassword);
            this.panPassword.Location = new System.Drawing.Point(20, 71);
            this.panPassword.Name = "panPassword";
            this.panPassword.Size = new System.Drawing.Size(284, 57);
            this.panPassword.TabIndex = 2;
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(25, 28);
            this.txtPassword.Mask = "";
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PromptChar = '?';
            this.txtPassword.Size = new System.Drawing.Size(216, 22);
            this.txtPassword.SkipLiterals = false;
            this.txtPassword.TabIndex = 11;
            this.txtPassword.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            this.txtPassword.Enter += new System.EventHandler(this.txtPassword_Enter);
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            // 
            // picShown
            // 
            this.picShown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picShown.Image = ((System.Drawing.Image)(resources.GetObject("picShown.Image")));
            this.picShown.Location = new System.Drawing.Point(247, 4);
            this.picShown.Name = "picShown";
            this.picShown.Size = new System.Drawing.Size(22, 21);
            this.picShown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picShown.TabIndex = 10;
            this.picShown.TabStop = false;
            this.toolTip1.SetToolTip(this.picShown, "");
            this.picShown.Visible = false;
            this.picShown.Click += new System.EventHandler(this.picShown_Click);
            // 
            // picHidden
            // 
            this.picHidden.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picHidden.Image = ((System.Drawing.Image)(resources.GetObject("picHidden.Image")));
            this.picHidden.Location = new System.Drawing.Point(247, 28);
            this.picHidden.Name = "picHidden";
            this.picHidden.Size = new System.Drawing.Size(22, 21);
            this.picHidden.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picHidden.TabIndex = 9;
            this.picHidden.TabStop = false;
            this.toolTip1.SetToolTip(this.picHidden, "");
            this.picHidden.Click += new System.EventHandler(this.picHidden_Click);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(22, 12);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(219, 13);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "";
            // 
            // panPassword2
            // 
            this.panPassword2.Controls.Add(this.txtPassword2);
            this.panPassword2.Controls.Add(this.picShown2);
            this.panPassword2.Controls.Add(this.picHidden2);
            this.panPassword2.Controls.Add(this.lblPassword2);
            this.panPassword2.Location = new System.Drawing.Point(20, 127);
            this.panPassword2.Name = "panPassword2";
            this.panPassword2.Size = new System.Drawing.Size(284, 59);
            this.panPassword2.TabIndex = 3;
            // 
            // txtPassword2
            // 
            this.txtPassword2.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword2.Location = new System.Drawing.Point(25, 28);
            this.txtPassword2.Mask = "";
            this.txtPassword2.Name = "txtPassword2";
            this.txtPassword2.PromptChar = '?';
            this.txtPassword2.Size = new System.Drawing.Size(216, 22);
            this.txtPassword2.SkipLiterals = false;
            this.txtPassword2.TabIndex = 12;
            this.txtPassword2.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtPassword2.TextChanged += new System.EventHandler(this.txtPassword2_TextChanged);
            this.txtPassword2.Enter += new System.EventHandler(this.txtPassword2_Enter);
            this.txtPassword2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword2_KeyPress);
            // 
            // picShown2
            // 
            this.picShown2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picShown2.Image = ((System.Drawing.Image)(resources.GetObject("picShown2.Image")));
            this.picShown2.Location = new System.Drawing.Point(247, 3);
            this.picShown2.Name = "picShown2";
            this.picShown2.Size = new System.Drawing.Size(22, 21);
            this.picShown2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picShown2.TabIndex = 10;
            this.picShown2.TabStop = false;
            this.toolTip1.SetToolTip(this.picShown2, "");
            this.picShown2.Visible = false;
            this.picShown2.Click += new System.EventHandler(this.picShown2_Click);
            // 
            // picHidden2
            // 
            this.picHidden2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picHidden2.Image = ((System.Drawing.Image)(resources.GetObject("picHidden2.Image")));
            this.picHidden2.Location = new System.Drawing.Point(247, 28);
            this.picHidden2.Name = "picHidden2";
            this.picHidden2.Size = new System.Drawing.Size(22, 21);
            this.picHidden2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picHidden2.TabIndex = 9;
            this.picHidden2.TabStop = false;
            this.toolTip1.SetToolTip(this.picHidden2, "");
            this.picHidden2.Click += new System.EventHandler(this.picHidden2_Click);
            // 
            // lblPassword2
            // 
            this.lblPassword2.AutoSize = true;
            this.lblPassword2.Location = new System.Drawing.Point(22, 12);
            this.lblPassword2.Name = "lblPassword2";
            this.lblPassword2.Size = new System.Drawing.Size(100, 13);
            this.lblPassword2.TabIndex = 0;
            this.lblPassword2.Text = "";
            // 
            // PasswordDialog
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(332, 247);
            this.Controls.Add(this.panPassword2);
            this.Controls.Add(this.panPassword);
            this.Controls.Add(this.panButtons);
            this.Controls.Add(this.panOptions);
            this.Controls.Add(this.lblHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Activated += new System.EventHandler(this.PasswordDialog_Activated);
            this.panOptions.ResumeLayout(false);
            this.panOptions.PerformLayout();
            this.panButtons.ResumeLayout(false);
            this.panPassword.ResumeLayout(false);
            this.panPassword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHidden)).EndInit();
            this.panPassword2.ResumeLayout(false);
            this.panPassword2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHidden2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
