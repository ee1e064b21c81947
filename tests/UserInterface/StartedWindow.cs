using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.UserInterface;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The main window started as the program starts it behind the licence check, in an AppDomain
    /// of its own (the program opens one main window per process): auto-update skips the connection
    /// wizard, and a chip of the given type is added to the tree offline at start.
    /// </summary>
    public static class StartedWindow
    {
        /// <summary>
        /// Starts the window in a new domain, runs the job in it once the chip is in the tree, closes
        /// the window and hands back what the job put in the domain's data under the given name; no
        /// error may show.
        /// </summary>
        public static T Run<T>(eMfrType chipType, CrossAppDomainDelegate job, string result, params string[] data)
        {
            // Closing saves the window's layout and preferences beside other runs' files: they are put back after.
            string folder = Path.GetDirectoryName(global::Linear.Common.SpecialDirectories.CreateAndGetAppDataFile("LorveRiaPreferences.xml"));
            Dictionary<string, byte[]> saved = Directory.GetFiles(folder).ToDictionary(f => f, File.ReadAllBytes);
            AppDomain domain = AppDomain.CreateDomain("StartedWindow", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.SetData("chipType", chipType);
                for (int i = 0; i + 1 < data.Length; i += 2)
                    domain.SetData(data[i], data[i + 1]);
                domain.DoCallBack(job);
                NUnit.Framework.Assert.That((string[])domain.GetData("errors"), NUnit.Framework.Is.Empty);
                return (T)domain.GetData(result);
            }
            finally
            {
                AppDomain.Unload(domain);
                foreach (string file in Directory.GetFiles(folder).Except(saved.Keys))
                    File.Delete(file);
                foreach (KeyValuePair<string, byte[]> file in saved)
                    File.WriteAllBytes(file.Key, file.Value);
            }
        }

        /// <summary>
        /// In the new domain: opens the window, waits for the page of the chip added at start to be
        /// selected and the start sequence to end, and gives the
        /// window to the job; any window the start opens besides it, and any error on the message
        /// loop, is noted in the domain's data as "errors".
        /// </summary>
        public static void Open(Action<ApplicationShell> whileOpen)
        {
            AppPreferences.Instance.AutoUpdate = true;
            AppPreferences.Instance.AutoAddChipToTreeAtStartup = true;
            AppPreferences.Instance.SingleSupportedMfrType = (eMfrType)AppDomain.CurrentDomain.GetData("chipType");
            var errors = new List<string>();
            Application.ThreadException += (sender, e) => errors.Add(e.Exception.ToString());
            var closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
                {
                    errors.Add(form.Text);
                    form.Close();
                }
            };
            closer.Start();
            ApplicationShell shell = UserInterfaceRegistry.StartShell(false, null, false, false);
            shell.Show();
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(30) && (shell.Controller.FocusedSubject == null || !shell.Controller.FocusedSubject.IsDevicePage)
                || (bool)typeof(ApplicationShell).GetField("_inFirstUpdate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(shell))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            try
            {
                whileOpen(shell);
            }
            finally
            {
                closer.Dispose();
                shell.Close();
                AppDomain.CurrentDomain.SetData("errors", errors.ToArray());
            }
        }
    }
}
