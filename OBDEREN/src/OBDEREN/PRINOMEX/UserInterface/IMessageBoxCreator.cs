/*
 * Central point for user-facing dialogs. It shows notices and exceptions with a caption, and mail
 * messages in a form the user can paste. Yes-no prompts return a bool, and Yes-No-Cancel or
 * OK-Cancel prompts return a WinForms DialogResult.
 */
using System;
using System.Net.Mail;
using System.Windows.Forms;


namespace OBDEREN.PRINOMEX.UserInterface
{
    public interface IMessageBoxCreator
    {
        void DisplayNotice(UserMessage message);
        bool PromptUser(UserMessage message);
        void DisplayException(string caption, Exception ex);
        void DisplayPasteableMessage(string caption, MailMessage message);
        void DisplayPasteableCrashReportMessage(string caption, MailMessage message);
        System.Windows.Forms.DialogResult PromptUserYesNoCancel(UserMessage message);
        System.Windows.Forms.DialogResult PromptUserOKCancel(UserMessage message);
    }
}
