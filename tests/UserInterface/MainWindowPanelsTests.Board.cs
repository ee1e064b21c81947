using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using Button = System.Windows.Forms.Button;

namespace OBDEREN.Tests.UserInterface
{
    public partial class MainWindowPanelsTests
    {
        /// <summary>
        /// The main window opened as above, in the domain it is made in, with the board the test
        /// plugged in found through the tree's "Enumerate I2C Bus"; the board jobs run through its
        /// own commands and answer what the window asks as a user would.
        /// </summary>
        internal class OnBoard : MarshalByRefObject
        {
            private readonly MainWindowPanelsTests _window = new MainWindowPanelsTests();
            private readonly List<string> _shown = new List<string>();
            // What the user answers to a window by its title: the button to click, or text to type
            // and then OK.
            private readonly Dictionary<string, Action<Form>> _answers = new Dictionary<string, Action<Form>>();

            public override object InitializeLifetimeService()
            {
                return null;
            }

            public void Open()
            {
                _window.OpenMainWindowOffline();
                _window._answer.Stop();
                var answer = new System.Windows.Forms.Timer { Interval = 200 };
                answer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (!form.Visible || !form.Modal)
                            continue;
                        _shown.Add(form.Text + ": " + string.Join(" ", controls(form).OfType<Label>().Select(l => l.Text)));
                        Action<Form> user;
                        if (_answers.TryGetValue(form.Text, out user))
                            user(form);
                        else
                            form.Close();
                    }
                };
                answer.Start();
                Answer("Warning", "Yes");
                Run<EnumerateI2CBusCommand>();
                pumpUntil(() => ChipTypes.Length > 0 && !_window.field<bool>("_inFirstUpdate") && !_window.field<System.Windows.Forms.Timer>("_firstUpdate").Enabled, 60);
            }

            /// <summary>Clicks that button of the window with that title whenever it shows.</summary>
            public void Answer(string title, string button)
            {
                _answers[title] = form => controls(form).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
            }

            /// <summary>The windows shown since the last call, with their texts.</summary>
            public string[] Shown()
            {
                var shown = _shown.ToArray();
                _shown.Clear();
                return shown.Concat(_window._errors.Select(e => e.ToString())).ToArray();
            }

            public string[] ChipTypes
            {
                get { return hierarchy.AllChips.Select(c => c.DeviceType + "@" + c.Address.SevenBitAddress.ToString("X2") + (c.Online && c.Found ? "" : " offline")).ToArray(); }
            }

            private static IProjectHierarchy hierarchy
            {
                get { return ObjectFactory.GetInstance<IProjectHierarchy>(); }
            }

            private static IChip chipAt(int address)
            {
                return hierarchy.AllChips.Single(c => c.Address.SevenBitAddress == address);
            }

            /// <summary>Runs the tree command on the selected node, as its toolbar button does.</summary>
            private void Run<T>()
            {
                HierarchyExplorer explorer = controls(_window._shell).OfType<HierarchyExplorer>().Single();
                TreeView tree = controls(explorer).OfType<TreeView>().First();
                MenuRegistry.ExecuteCommandForNode<T>((ITreeNode)tree.SelectedNode);
                Application.DoEvents();
            }

            private static void pumpUntil(Func<bool> done, int seconds)
            {
                var watch = System.Diagnostics.Stopwatch.StartNew();
                while (!done() && watch.Elapsed < TimeSpan.FromSeconds(seconds))
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Application.DoEvents();
            }

            public void Close()
            {
                _window.CloseMainWindow();
            }
        }
    }
}
