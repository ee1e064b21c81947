using System;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Shows the program's user messages with Windows Forms message boxes; the pasteable variants
    /// show a mail message as text the user can copy into their own mail client.
    /// </summary>
    public class MessageBoxCreator : IMessageBoxCreator
    {
        public void DisplayNotice(UserMessage message)
        {
            MessageBox.Show(message.Message, message.Caption, MessageBoxButtons.OK, iconFor(message.MessageType));
        }

        public bool PromptUser(UserMessage message)
        {
            message.Return = MessageBox.Show(message.Message, message.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            return message.Return;
        }

        public void DisplayException(string caption, Exception ex)
        {
            MessageBox.Show(ex.ToString(), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void DisplayPasteableMessage(string caption, MailMessage message)
        {
            showPasteable("License Request", caption, message);
        }

        public void DisplayPasteableCrashReportMessage(string caption, MailMessage message)
        {
            showPasteable("Crash Report", caption, message);
        }

        public DialogResult PromptUserYesNoCancel(UserMessage message)
        {
            return MessageBox.Show(message.Message, message.Caption, MessageBoxButtons.YesNoCancel, iconFor(message.MessageType));
        }

        public DialogResult PromptUserOKCancel(UserMessage message)
        {
            return MessageBox.Show(message.Message, message.Caption, MessageBoxButtons.OKCancel, iconFor(message.MessageType));
        }

        private static MessageBoxIcon iconFor(UserMessage.eMessageType type)
        {
            switch (type)
            {
                case UserMessage.eMessageType.Error:
                case UserMessage.eMessageType.Critical:
                    return MessageBoxIcon.Error;
                case UserMessage.eMessageType.Warning:
                    return MessageBoxIcon.Warning;
                default:
                    return MessageBoxIcon.Information;
            }
        }

        /// <summary>
        /// The message text is put on the clipboard as well, as the instructions in the caption
        /// tell the user to paste it.
        /// </summary>
        private static void showPasteable(string title, string caption, MailMessage message)
        {
            string text = message == null ? string.Empty : string.Format("To: {0}\r\nSubject: {1}\r\n\r\n{2}", message.To, message.Subject, message.Body);
            if (text.Length > 0)
            {
                Clipboard.SetText(text);
            }
            using (Form form = new Form())
            {
                form.Text = title;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Size = new Size(600, 450);
                Label label = new Label();
                label.Dock = DockStyle.Top;
                label.Height = 90;
                label.Text = caption;
                TextBox box = new TextBox();
                box.Dock = DockStyle.Fill;
                box.Multiline = true;
                box.ReadOnly = true;
                box.ScrollBars = ScrollBars.Both;
                box.Text = text;
                Button ok = new Button();
                ok.Dock = DockStyle.Bottom;
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                form.Controls.Add(box);
                form.Controls.Add(label);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                form.ShowDialog();
            }
        }
    }
}
