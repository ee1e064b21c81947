using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard;
using OBDEREN.Tests.UserInterface;
using UiProgram = OBDEREN.PRINOMEX.UserInterface.Program;

namespace OBDEREN.Tests.Shell
{
    /// <summary>
    /// An unhandled exception as Program's handlers hand it on: the crash-report wizard, and its send
    /// refused offline. HandleException ends the process 2 s after the wizard closes, so it runs in
    /// an AppDomain of its own that is unloaded (its exit thread with it) as soon as it returns.
    /// </summary>
    [Apartment(ApartmentState.STA)]
    public class CrashReportTests
    {
        private static T get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void reportCrash()
        {
            var boxes = new List<string>();
            var pages = new List<string>();
            string done = null;
            var watch = new Stopwatch();
            int step = 0;
            var user = new System.Windows.Forms.Timer { Interval = 200 };
            user.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    boxes.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                }
                CltWizardForm wizard = Application.OpenForms.OfType<CltWizardForm>().FirstOrDefault(f => f.Visible);
                if (wizard == null)
                    return;
                var shown = MainWindowPanelsTests.controls(wizard).OfType<CltWizardPaneBase>().Where(p => p.Visible).ToList();
                pages.AddRange(shown.Select(p => p.GetType().Name).Where(n => !pages.Contains(n)));
                var ready = shown.OfType<CltWizardPageCrashReportReadyToSend>().FirstOrDefault();
                var end = shown.OfType<CltWizardPageCrashReportDone>().FirstOrDefault();
                if (ready != null && step == 0)
                {
                    // Send before saying whether support may answer: the page asks first. Clicks
                    // are posted: a message box they open is closed on a later tick.
                    wizard.BeginInvoke((Action)get<Button>(ready, "btnSendRequest").PerformClick);
                    step++;
                }
                else if (ready != null && step == 1 && boxes.Count == 1)
                {
                    get<RadioButton>(ready, "optCannotContact").Checked = true;
                    get<TextBox>(ready, "txtUserComments").Text = "Clicked Generate Example Crash Report.";
                    watch.Start();
                    wizard.BeginInvoke((Action)get<Button>(ready, "btnSendRequest").PerformClick);
                    step++;
                }
                else if (end != null && step == 2)
                {
                    watch.Stop();
                    done = get<TextBox>(end, "textBox1").Text;
                    wizard.Close();
                }
            };
            Application.DoEvents();
            user.Start();

            UiProgram.HandleException(new InvalidOperationException("Example crash"));

            user.Dispose();
            AppDomain.CurrentDomain.SetData("boxes", boxes.ToArray());
            AppDomain.CurrentDomain.SetData("pages", pages.ToArray());
            AppDomain.CurrentDomain.SetData("done", done);
            AppDomain.CurrentDomain.SetData("sendSeconds", watch.Elapsed.TotalSeconds);
        }

        [Test]
        public void UnhandledExceptionOpensTheCrashReportWizardWhoseSendIsRefused()
        {
            AppDomain domain = AppDomain.CreateDomain("Crash", null, AppDomain.CurrentDomain.SetupInformation);
            string[] boxes, pages;
            string done;
            double sendSeconds;
            try
            {
                domain.DoCallBack(reportCrash);
                boxes = (string[])domain.GetData("boxes");
                pages = (string[])domain.GetData("pages");
                done = (string)domain.GetData("done");
                sendSeconds = (double)domain.GetData("sendSeconds");
            }
            finally
            {
                AppDomain.Unload(domain);
            }

            Assert.That(pages, Is.EqualTo(new[] { "CltWizardPageUnhandledException", "CltWizardPageCrashReportReadyToSend", "CltWizardPageCrashReportDone" }));
            Assert.That(boxes, Has.Length.EqualTo(2));
            Assert.That(boxes[0], Is.EqualTo("Please indicate whether we can contact you."));
            Assert.That(boxes[1], Does.StartWith("Uploading Crash information to the server failed. Possible reason: The licence request service is not available"));
            Assert.That(done, Is.Not.Null.And.Not.Contains("Thank-you"));
            Assert.That(sendSeconds, Is.LessThan(30));
        }
    }
}
