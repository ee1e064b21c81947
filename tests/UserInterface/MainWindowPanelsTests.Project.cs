using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using Button = System.Windows.Forms.Button;
using Timer = System.Windows.Forms.Timer;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// Offline project editing and project files through the main window's tree commands and File menu.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        private readonly List<string> _shown = new List<string>();

        private TreeView tree
        {
            get { return controls(controls(_shell).OfType<HierarchyExplorer>().Single()).OfType<TreeView>().First(); }
        }

        /// <summary>
        /// Does what the user does in the windows a job opens: a file dialog gets the next file
        /// name and its Save/Open button, a message box is noted and answered with its first button.
        /// </summary>
        private void answering(Action job, params string[] files)
        {
            var names = new Queue<string>(files);
            _answer.Stop();
            var answer = new Timer { Interval = 100 };
            answer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!form.Visible || !form.TopLevel || form is ApplicationShell)
                        continue;
                    if (form is WeifenLuo.WinFormsUI.Docking.DockContent || form is WeifenLuo.WinFormsUI.Docking.FloatWindow)
                        continue;
                    var owner = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                    var dialog = owner == null ? null : owner.GetValue(form) as FileDialog;
                    if (dialog != null && names.Count > 0)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = names.Dequeue();
                        ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                        continue;
                    }
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    _shown.Add(form.Text + ": " + (text == null ? "" : text.GetValue(form)));
                    var buttons = form.GetType().GetField("buttons", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (buttons != null)
                        ((Button[])buttons.GetValue(form))[0].PerformClick();
                    else
                        form.Close();
                }
            };
            answer.Start();
            try
            {
                job();
                Application.DoEvents();
            }
            finally
            {
                answer.Dispose();
                _answer.Start();
            }
        }

        private Form toolCommand<T>(TreeNode node)
        {
            tree.SelectedNode = node;
            Application.DoEvents();
            var buttons = controls(_shell).OfType<ToolStrip>().SelectMany(s => s.Items.OfType<MenuButton>());
            var button = buttons.Single(b => typeof(MenuButton).GetField("m_command", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(b) is T);
            button.PerformClick();
            return Application.OpenForms.OfType<OBDEREN.PRINOMEX.UserInterface.Dialogs.CommandDialog>().SingleOrDefault(f => f.Visible);
        }

        private IProjectHierarchy hierarchy
        {
            get { return ObjectFactory.GetInstance<IProjectHierarchy>(); }
        }

        private ChipNode nodeOf(IChip chip)
        {
            return allNodes(tree.Nodes).OfType<ChipNode>().SingleOrDefault(n => n.Chip == chip);
        }

        // The tree's Add button, with the chip type the user chose, and Create in its dialog.
        private IChip addChip(eMfrType type)
        {
            var before = hierarchy.AllChips.ToList();
            AppPreferences.Instance.SingleSupportedMfrType = type;
            ((Button)toolCommand<AddNew2978DradaViaand>(tree.Nodes[0]).AcceptButton).PerformClick();
            return hierarchy.AllChips.Except(before).First();
        }

        [Test]
        public void OfflineChipsAreAddedReaddressedAndDeletedFromTheTree()
        {
            IChip first = addChip(eMfrType.Obderen2978);
            IChip module = addChip(eMfrType.Ltm4676A);
            IChip half = addChip(eMfrType.Obderen2980), other = addChip(eMfrType.Obderen2980);
            Assert.That(nodeOf(first), Is.Not.Null);
            Assert.That(nodeOf(module), Is.Not.Null);

            Form dialog = toolCommand<EditAddressCommand>(nodeOf(first));
            controls(dialog).OfType<TextBox>().Single().Text = "90";
            Assert.That(((Button)dialog.AcceptButton).Enabled, Is.False);
            controls(dialog).OfType<TextBox>().Single().Text = "5A";
            ((Button)dialog.AcceptButton).PerformClick();
            Assert.That(first.Address.SevenBitAddress, Is.EqualTo(0x5A));

            _shown.Clear();
            answering(() => toolCommand<DeleteCommand>(tree.Nodes[0]));
            answering(() => toolCommand<DeleteCommand>(nodeOf(half)));
            Assert.That(hierarchy.AllChips.Count(c => c.MfrAndRev.MfrType == eMfrType.Obderen2980), Is.EqualTo(2));
            answering(() => toolCommand<DeleteCommand>(nodeOf(module)));
            answering(() => toolCommand<DeleteCommand>(nodeOf(first)));
            answering(() => toolCommand<DeleteCommand>(nodeOf(other)));
            Assert.That(_shown, Is.All.EndsWith("Are you sure?"));
            Assert.That(hierarchy.AllChips, Has.No.Member(module).And.No.Member(first).And.No.Member(half).And.No.Member(other));
            Assert.That(allNodes(tree.Nodes).OfType<ChipNode>().Select(n => n.Chip), Has.No.Member(module).And.No.Member(first));
        }

        [Test]
        public void ProjectSavedAsOpensBackAppendsAndCompares()
        {
            string original = Path.GetTempFileName() + ".obderen", edited = Path.GetTempFileName() + ".obderen";
            answering(() => click("saveToolStripMenuItem"), original);
            IChip added = addChip(eMfrType.Ltm4676A);
            Form dialog = toolCommand<EditAddressCommand>(nodeOf(added));
            controls(dialog).OfType<TextBox>().Single().Text = "5B";
            ((Button)dialog.AcceptButton).PerformClick();
            // The added chip is renamed in the tree to the name the first chip has.
            ChipNode node = nodeOf(added);
            tree.LabelEdit = true;
            tree.SelectedNode = node;
            node.BeginEdit();
            controls(tree).OfType<TextBox>().Single().Text = hierarchy.AllChips.First(c => c != added).NameWithoutAddress;
            node.EndEdit(false);
            answering(() => click("saveToolStripMenuItem"), edited);

            answering(() => click("openToolStripMenuItem"), original);
            Assert.That(hierarchy.AllChips.Count(), Is.EqualTo(1));
            answering(() => click("appendProjectFileToolStripMenuItem"), edited);
            Assert.That(hierarchy.AllChips.Select(c => c.MfrAndRev.MfrType), Is.EquivalentTo(new[] { eMfrType.Ltp8800, eMfrType.Ltp8800, eMfrType.Ltm4676A }));
            answering(() => click("openToolStripMenuItem"), edited);
            Assert.That(hierarchy.AllChips.Single(c => c.MfrAndRev.MfrType == eMfrType.Ltm4676A).Address.SevenBitAddress, Is.EqualTo(0x5B));
            _shown.Clear();
            answering(() => click("compareToProjectFileToolStripMenuItem"), original);
            var shown = _shown.ToList();

            answering(() => click("openToolStripMenuItem"), original);
            ((ApplicationController)_shell.Controller).SelectFirstDevicePage();
            Application.DoEvents();
            Assert.That(shown.Where(m => !m.StartsWith("Project Structure Changed")), Has.Exactly(1).StartsWith("Verify Passed"));
        }

        /// <summary>
        /// Automatic TOFF (Configuration -> Operation Sequence menu item) on an added
        /// Obderen2977 whose pages share one TON_DELAY: each page's TOFF_DELAY becomes that TON_DELAY.
        /// </summary>
        [Test]
        public void SequencingAutomaticToffOnEqualTonDelaysGivesEachPageTheTonDelay()
        {
            eMfrType before = AppPreferences.Instance.SingleSupportedMfrType;
            IChip added = addChip(eMfrType.Obderen2977);
            try
            {
                var bags = hierarchy.AllUserVisibleChips.Where(c => c.GetChipInfo.SupportsPmbusSequencing).SelectMany(c => c.DevicePages)
                    .Select(p => ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(p.PageRef)).ToList();
                foreach (var bag in bags)
                    bag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).FloatVal = 5f;

                selectInTree(added);
                click("applyInverseOfTONDELAYToTOFFDELAYsToolStripMenuItem");
                Application.DoEvents();

                Assert.That(bags.Select(b => b.GetFieldValue(CltPmbusCommand.TOFF_DELAY.Name).FloatVal), Is.All.EqualTo(5f).Within(0.01f));
            }
            finally
            {
                AppPreferences.Instance.SingleSupportedMfrType = before;
                answering(() => toolCommand<DeleteCommand>(nodeOf(added)));
                selectInTree(chip);
            }
        }

        /// <summary>
        /// The Configuration menu with an added LT7182S, which has PMBus sequencing but no fault
        /// sharing: Automatic TOFF is enabled, Automatic Fault Response is not.
        /// </summary>
        [Test]
        public void ConfigurationMenuFollowsSequencingAndFaultSharingEachOnItsOwn()
        {
            eMfrType before = AppPreferences.Instance.SingleSupportedMfrType;
            IChip added = addChip(eMfrType.Lt7182S);
            try
            {
                selectInTree(added);
                Assert.That(hierarchy.AnyChipSupportsPmBusSequencing && !hierarchy.AnyChipSupportsPSMFaultSharing, Is.True);

                Assert.That(field<ToolStripMenuItem>("applyInverseOfTONDELAYToTOFFDELAYsToolStripMenuItem").Enabled, Is.True);
                Assert.That(field<ToolStripMenuItem>("enableAllFaultSharingToolStripMenuItem").Enabled, Is.False);
            }
            finally
            {
                AppPreferences.Instance.SingleSupportedMfrType = before;
                answering(() => toolCommand<DeleteCommand>(nodeOf(added)));
                selectInTree(chip);
            }
        }
    }
}
