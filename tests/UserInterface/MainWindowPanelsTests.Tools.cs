using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using WeifenLuo.WinFormsUI.Docking;
using Button = System.Windows.Forms.Button;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The panels, tools and windows the main window's menus open, offline.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        private static T get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Runs open; each window that then comes up (a dialog, a message box) is handed to act, which
        /// says whether to close it. Returns the captions of the windows closed.
        /// </summary>
        private List<string> answering(Action open, Func<Form, bool> act, Func<bool> done)
        {
            var closed = new List<string>();
            _answer.Stop();
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.Visible && form.TopLevel && !(form is ApplicationShell) && !(form is DockContent) && !(form is FloatWindow) && act(form))
                    {
                        closed.Add(form.Text);
                        form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                open();
                pumpUntil(done);
            }
            finally
            {
                timer.Dispose();
                _answer.Start();
            }
            return closed;
        }

        private static string messageText(Form box)
        {
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return text == null ? string.Empty : (string)text.GetValue(box);
        }

        private static void press(Form form, string button)
        {
            controls(form).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        }

        private void selectInTree(IChip chip)
        {
            TreeView tree = controls(controls(_shell).OfType<HierarchyExplorer>().Single()).OfType<TreeView>().First();
            tree.SelectedNode = allNodes(tree.Nodes).OfType<ChipNode>().Single(n => n.Chip == chip);
            pumpUntil(() => _shell.Controller.FocusedSubject != null && (_shell.Controller.FocusedSubject.IsDevicePage || _shell.Controller.FocusedSubject.IsDeviceChip) && _shell.Controller.FocusedSubject.DevicePage.Chip == chip);
        }

        [Test]
        public void TwoChipTypesAddedToTheTreeShowOnTheChipCommandDashboard()
        {
            IChip first = chip;
            var added = new List<IChip>();
            eMfrType before = AppPreferences.Instance.SingleSupportedMfrType;
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                foreach (eMfrType type in new[] { eMfrType.Obderen2978, eMfrType.Obderen3883 })
                {
                    AppPreferences.Instance.SingleSupportedMfrType = type;
                    // The second dashboard opens under a culture whose decimal separator is a comma.
                    if (type == eMfrType.Obderen3883)
                        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                    _shell.Controller.AddNewChip();
                    IChip next = ObjectFactory.GetInstance<IProjectHierarchy>().AllChips.Except(added).Single(c => c != first);
                    added.Add(next);
                    selectInTree(next);

                    click("chipDashboardToolStripMenuItem");

                    var dashboard = field<ChipDashboard>("_chipDashboard");
                    Assert.That(dashboard.Visible, Is.True);
                    Assert.That(dashboard.Text, Does.Contain(next.Name));
                    Type picture = type == eMfrType.Obderen2978 ? typeof(ChipDashboardPicture) : typeof(ChipDashboardPictureFenvanix);
                    Assert.That(controls(dashboard).OfType<Prodige.Drawing.Canvas>().Select(c => c.Picture), Has.Some.InstanceOf(picture), type.ToString());
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                AppPreferences.Instance.SingleSupportedMfrType = before;
                foreach (IChip c in added)
                    answering(() => _shell.Controller.RemoveChip(c), box => { press(box, "Yes"); return false; }, () => !ObjectFactory.GetInstance<IProjectHierarchy>().AllChips.Contains(c));
                selectInTree(first);
            }
            Assert.That(ObjectFactory.GetInstance<IProjectHierarchy>().AllChips, Is.EqualTo(new[] { first }));
        }

        [Test]
        public void ViewMenuPanelsOpenOnTheChip()
        {
            var menus = new Dictionary<string, string>
            {
                { "fpgaGpioDashboardToolStripMenuItem", "_fpgaGpioDashboard" },
                { "systemDemoMapToolStripMenuItem", "_systemDemoMap" },
                { "idealizedOnOffWaveformsToolStripMenuItem", "_sequencingOverview" },
                { "adjustableCompensationToolToolStripMenuItem", "_adjustableCompensationTool" },
            };
            foreach (var menu in menus)
            {
                click(menu.Key);

                var content = field<DockContent>(menu.Value);
                Assert.That(content.DockPanel, Is.Not.Null, menu.Value);
                Assert.That(content.DockHandler.IsHidden, Is.False, menu.Value);
                Assert.That(content.IsActivated || content.Pane.ActiveContent == content, Is.True, menu.Value);
            }
        }

        [Test]
        public void ScratchpadCalculatorConvertsBothWaysAndLeavesTextItCannotReadUnconverted()
        {
            click("pmBusNumericCalculatorToolStripMenuItem");
            var calculator = Application.OpenForms.OfType<PmBusNumericCalculator>().Single();
            try
            {
                var value = get<TextBox>(calculator, "_value");
                var word = get<TextBox>(calculator, "_word");
                // Linear11 with the mantissa filling ten bits: 1.5 = 768 x 2^-9, 12.25 = 784 x 2^-6.
                foreach (var pair in new[] { Tuple.Create("1.5", "0xBB00"), Tuple.Create("12.25", "0xD310") })
                {
                    value.Text = pair.Item1;
                    press(calculator, "To word");
                    Assert.That(word.Text, Is.EqualTo(pair.Item2));
                    value.Text = "";
                    press(calculator, "To value");
                    Assert.That(value.Text, Is.EqualTo(pair.Item1));
                }

                value.Text = "1,5V";
                press(calculator, "To word");
                Assert.That(word.Text, Is.EqualTo("0xD310"));

                // -512.5 x 2^-9 keeps -512 x 2^-9 (-1): at 2^-10 its mantissa, -1025, does not fit.
                value.Text = "-1.001";
                press(calculator, "To word");
                Assert.That(word.Text, Is.EqualTo("0xBE00"));
            }
            finally
            {
                calculator.Close();
            }
        }

        [Test]
        public void ResistorSelectionToolComputesTheFeedbackResistorsAndShowsDesignRuleErrors()
        {
            var results = new List<string>();
            List<string> closed = answering(() => click("resistorSelectionToolToolStripMenuItem"), form =>
            {
                var control = controls(form).OfType<Obderen297xResistorSelectionControl>().Single();
                foreach (decimal vout in new[] { 1.2m, 3.3m, 0.3m })
                {
                    get<NumericUpDown>(control, "numVdc_nom").Value = vout;
                    results.Add(string.Format("{0} {1}", get<ResistorInput>(control, "numR10_computed").Value, get<Control>(control, "ltWebBrowserDesignRuleErrors").Visible));
                }
                return true;
            }, () => results.Count > 0 && !Application.OpenForms.OfType<Obderen297xResistorSelectionTool>().Any());

            Assert.That(closed, Is.EqualTo(new[] { "Resistor Selection Tool" }));
            Assert.That(results, Has.Count.EqualTo(3));
            Assert.That(results[0], Does.EndWith("False"));
            Assert.That(results[1], Does.EndWith("False"));
            Assert.That(results[0], Is.Not.EqualTo(results[1]));
            // Below the feedback voltage there is no divider: the design rule is shown, R10 stays.
            Assert.That(results[2], Is.EqualTo(results[1].Replace("False", "True")));
        }

        [Test]
        public void ResistorSelectionToolReportsALowMarginTheEditedResistorsMiss()
        {
            string page = null;
            answering(() => click("resistorSelectionToolToolStripMenuItem"), form =>
            {
                var control = controls(form).OfType<Obderen297xResistorSelectionControl>().Single();
                get<NumericUpDown>(control, "numVdc_nom").Value = 1.2m;
                // A hand-edited R30 ten times the computed one narrows the trim range well inside the 15 % margins.
                var r30 = get<ResistorInput>(control, "numR30_computed");
                r30.Value = r30.Value * 10;
                page = get<LTWebBrowser>(control, "ltWebBrowserDesignVerification").DocumentText;
                return true;
            }, () => page != null && !Application.OpenForms.OfType<Obderen297xResistorSelectionTool>().Any());

            Assert.That(page, Does.Contain("<td>Error</td><td>Max</td>"));
            Assert.That(page, Does.Contain("<td>Error</td><td>Min</td>"));
        }

        [Test]
        public void HelpBrowserShowsALocalPage()
        {
            string page = Path.Combine(Path.GetTempPath(), "obderen-help-" + Guid.NewGuid().ToString("N") + ".html");
            File.WriteAllText(page, "<html><body><h1>Board guide</h1><p>Go online.</p></body></html>");
            try
            {
                click("helpBrowserToolStripMenuItem");
                var browser = field<HelpBrowser>("_helpBrowser");
                Assert.That(browser.DockHandler.IsHidden, Is.False);

                // As loading a demo shows its guide.
                browser.NavigateToHelpFile(page);
                Assert.That(controls(browser).OfType<RichTextBox>().First().Text.Replace("\r\n", "\n"), Is.EqualTo("Board guide\n\nGo online."));
            }
            finally
            {
                File.Delete(page);
            }
        }

        [Test]
        public void CheckForUpdatesReportsTheUnreachableServerAsAFailedCheck()
        {
            Assert.That(AppPreferences.Instance.BlockNetworking, Is.False);
            var shown = new List<string>();
            answering(() => click("checkForUpdatesToolStripMenuItem"), box =>
            {
                shown.Add(box.Text + ": " + messageText(box));
                return true;
            }, () => true);

            Assert.That(shown, Is.Not.Empty);
            Assert.That(shown[0], Does.StartWith("High speed connection error: ").And.Contains("Press <Update> one more time"));
        }

        [Test]
        public void OrderPartsWizardShowsTheOrderPane()
        {
            var panes = new List<string>();
            List<string> closed = answering(() => click("orderPartsFromLTToolStripMenuItem"), form =>
            {
                panes.AddRange(controls(form).OfType<OrderLTPartsWizardPaneBase>().Select(p => p.GetType().Name));
                return true;
            }, () => true);

            Assert.That(closed, Is.EqualTo(new[] { "Order pre-programmed parts" }));
            Assert.That(panes, Is.EqualTo(new[] { "OrderLTPartsWizardPaneBase" }));
        }

        [Test]
        public void ChipCommandReferenceShowsTheRegisterSelectedInTheConfigurationGrid()
        {
            click("commandHelpToolStripMenuItem");
            var help = field<CommandHelp>("_commandHelp");
            RichTextBox page = controls(help).OfType<RichTextBox>().First();
            // "Waiting..." until a register is selected, unless an earlier test's selection is still there.
            pumpUntil(() => page.Text.Length > 0);
            Assert.That(help.Visible, Is.True);

            // What the Configuration grid's selection does (CltLowLevelPropertyGrid.updateSelectionContext):
            // the selected row's value of the page's bag becomes the selection context.
            IDevicePage devicePage = _shell.Controller.FocusedSubject.DevicePage;
            FieldValuePair register = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(devicePage.PageRef)
                .GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.VOUT_COMMAND.Name);
            _shell.Controller.SetSelectionContext(new List<FieldValuePair> { register }, devicePage);

            pumpUntil(() => page.Text.StartsWith("VOUT_COMMAND"));
            Assert.That(page.Text, Does.StartWith("VOUT_COMMAND").And.Contains("Command=" + register.PmbusCommand.Command));
        }
    }
}
