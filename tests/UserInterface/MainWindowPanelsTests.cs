using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using global::PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard;
using VisualHint.SmartPropertyGrid;
using Button = System.Windows.Forms.Button;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The main window as the GUI start opens it behind the licence check, offline with the chip
    /// type chosen at the prompt, and its panels opened through the window's own menus and methods.
    /// </summary>
    [TestFixture]
    [Apartment(ApartmentState.STA)]
    public partial class MainWindowPanelsTests
    {
        private ApplicationShell _shell;
        private System.Windows.Forms.Timer _answer;
        private readonly List<Exception> _errors = new List<Exception>();
        private List<Exception> _startErrors;
        private bool _startupComplete;
        private Castle.Windsor.WindsorContainer _sharedContainer;
        private SynchronizationContext _sharedContext;

        /// <summary>
        /// Hands work to the thread that made it, through a control of that thread.
        /// </summary>
        private class WindowThreadContext : SynchronizationContext
        {
            private readonly Control _windowThread = new Control();

            public WindowThreadContext()
            {
                _windowThread.CreateControl();
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_windowThread.InvokeRequired)
                    _windowThread.Invoke(d, state);
                else
                    d(state);
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _windowThread.BeginInvoke(d, state);
            }
        }

        private static void useContainer(Castle.Windsor.WindsorContainer container, bool registered)
        {
            typeof(ObjectFactory).GetField("_container", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, container);
            typeof(UserInterfaceRegistry).GetField("_registered", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, registered);
        }

        [OneTimeSetUp]
        public void OpenMainWindowOffline()
        {
            // The prompt offers the last chosen type first.
            AppPreferences.Instance.SingleSupportedMfrType = eMfrType.Ltp8800;
            AppPreferences.Instance.AutoUpdate = false;
            // Mono's file dialogs fall back to the desktop when the folder they were last in is gone
            // (the tests' project folders are deleted), and refuse a typed path while it is missing.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // What the user does at start: "Work offline" in the connection wizard, then OK at the
            // chip type prompt; any other window that comes up is closed and noted.
            _answer = new System.Windows.Forms.Timer { Interval = 200 };
            _answer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!form.Visible || !form.TopLevel || form is ApplicationShell)
                        continue;
                    if (form is WeifenLuo.WinFormsUI.Docking.DockContent || form is WeifenLuo.WinFormsUI.Docking.FloatWindow)
                        continue;
                    if (form is CltWizardForm)
                        controls(form).OfType<Button>().Single(b => b.Text == "Work offline").PerformClick();
                    else if (form is PromptForChipType)
                        ((Button)form.AcceptButton).PerformClick();
                    else
                    {
                        _errors.Add(new Exception(form.GetType().Name + ": " + form.Text));
                        form.Close();
                    }
                }
            };
            _answer.Start();
            Application.ThreadException += onThreadException;

            // The program puts the main window's parts in a new container before anything takes them
            // (the controller, say); test classes before this one may have made them in the shared
            // one, so the window starts on its own container and the shared one comes back after.
            _sharedContainer = ObjectFactory.Container;
            useContainer(null, false);
            // The event publisher hands events to the context of the thread that makes it. Mono's
            // WinForms context marshals through one control of the first thread that used WinForms,
            // under the test host another test class's thread, long ended; this thread's own
            // context hands them to this thread, the window's.
            _sharedContext = SynchronizationContext.Current;
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new WindowThreadContext());
            UserInterfaceRegistry.BootstrapStructureMapConfiguration();
            _startupComplete = AppPreferences.Instance.StartupComplete;
            _shell = UserInterfaceRegistry.StartShell(false, null, false, false);
            Assert.That(_shell, Is.Not.Null);
            _shell.Show();
            // The chip dashboard is open when the chip comes, as a saved layout has it: its canvas,
            // hidden offline behind "Controller Offline", is there to take the chip's picture.
            click("chipDashboardToolStripMenuItem");
            // Offline, the window adds a chip of the chosen type once it is shown.
            pumpUntil(() => _shell.Controller.FocusedSubject != null && _shell.Controller.FocusedSubject.IsDevicePage);
            _startErrors = _errors.ToList();
            _errors.Clear();
        }

        [OneTimeTearDown]
        public void CloseMainWindow()
        {
            _answer.Dispose();
            Application.ThreadException -= onThreadException;
            AppPreferences.Instance.StartupComplete = _startupComplete;
            // Closing would stop the controller, whose clipboard watch is a user32 call; the window
            // leaves the event publisher as its unregister() does, so later tests do not reach it.
            var publisher = ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Engine.IEventPublisher>();
            publisher.RemoveListener(_shell);
            publisher.UnRegister(_shell);
            _shell.Dispose();
            useContainer(_sharedContainer, _sharedContainer != null);
            SynchronizationContext.SetSynchronizationContext(_sharedContext);
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }

        [TearDown]
        public void NoErrorShown()
        {
            var errors = _errors.ToList();
            _errors.Clear();
            Assert.That(errors.Select(e => e.ToString()), Is.Empty);
        }

        private void onThreadException(object sender, ThreadExceptionEventArgs e)
        {
            _errors.Add(e.Exception);
        }

        private static void pumpUntil(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        internal static IEnumerable<Control> controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in controls(child))
                    yield return grandChild;
            }
        }

        private T field<T>(string name)
        {
            return (T)typeof(ApplicationShell).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_shell);
        }

        private void click(string menuItem)
        {
            field<ToolStripMenuItem>(menuItem).PerformClick();
            Application.DoEvents();
        }

        [Test]
        public void TelemetryPanelOpens()
        {
            click("statusTelemetryToolStripMenuItem");

            var panel = field<TelemetryStatusPanel>("_statusPanel");
            Assert.That(panel.DockPanel, Is.Not.Null);
            Assert.That(panel.Visible, Is.True);
        }

        /// <summary>
        /// The telemetry panel closed by the user and opened again from View is a new panel; a
        /// row selected in its grid is the selection the window's All Props grid then follows.
        /// </summary>
        [Test]
        public void ReopenedTelemetryPanelsSelectionReachesTheWindow()
        {
            click("statusTelemetryToolStripMenuItem");
            field<TelemetryStatusPanel>("_statusPanel").Close();
            click("statusTelemetryToolStripMenuItem");

            var panel = field<TelemetryStatusPanel>("_statusPanel");
            // What the panel's grid calls when the user selects a row in it.
            typeof(TelemetryStatusPanel).GetMethod("cltLowLevelTelemetryPropertyGrid1_SelectedPropsChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(panel, new object[] { panel.Grid, EventArgs.Empty });
            Assert.That(field<object>("propertyGrid2"), Is.SameAs(panel.Grid));
        }

        [Test]
        public void FaultLogPanelOpensForTheChip()
        {
            _shell.ShowFaultLogPanel();
            Application.DoEvents();

            var panel = field<FaultLogPanel>("_faultLogPanel");
            Assert.That(panel.DockPanel, Is.Not.Null);
            Assert.That(panel.Visible, Is.True);
        }
    }
}
