using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Castle.MicroKernel.Registration;
using Linear.Common;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// A chip added with no dongle: the add command, the controller, the system factory and the
    /// hierarchy, and the system tree built from it.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    public class ChipOfflineTests
    {
        // The controller reports errors in a message box; here they are kept for the assert.
        private class ErrorLog : IMessageBoxCreator
        {
            public readonly List<System.Exception> Errors = new List<System.Exception>();
            public void DisplayNotice(UserMessage message) { }
            public bool PromptUser(UserMessage message) { return false; }
            public void DisplayException(string caption, System.Exception ex) { Errors.Add(ex); }
            public void DisplayPasteableMessage(string caption, System.Net.Mail.MailMessage message) { }
            public void DisplayPasteableCrashReportMessage(string caption, System.Net.Mail.MailMessage message) { }
            public DialogResult PromptUserYesNoCancel(UserMessage message) { return DialogResult.Cancel; }
            public DialogResult PromptUserOKCancel(UserMessage message) { return DialogResult.Cancel; }
        }

        private readonly ErrorLog _log = new ErrorLog();

        [OneTimeSetUp]
        public void Bootstrap()
        {
            UserInterfaceRegistry.BootstrapStructureMapConfiguration();
            ObjectFactory.Container.Register(Component.For<IMessageBoxCreator>().Instance(_log).IsDefault().Named("ChipOfflineTests.ErrorLog"));
        }

        [Test]
        public void AddCommandPutsAnOfflineChipInTheTree()
        {
            AppPreferences.Instance.SingleSupportedMfrType = eMfrType.Obderen2978;
            var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            var before = hierarchy.AllChips.ToList();

            // The first chip's page opens in the main window's register view, which the window's
            // Load hands to the page presenter.
            using (var shell = new ApplicationShell(true))
            {
                shell.Show();
                var controller = ObjectFactory.GetInstance<IApplicationController>();
                Assert.That(controller.SystemOnline, Is.False);
                new AddNew2978DradaViaand(hierarchy, controller).Execute();
            }

            Assert.That(_log.Errors, Is.Empty, string.Join("\n", _log.Errors));
            IChip chip = hierarchy.AllChips.Except(before).Single();
            Assert.That(chip.GetChipInfo.MfrType, Is.EqualTo(eMfrType.Obderen2978));

            // What the system tree does on HierarchyChanged.
            var root = new HierarchyNode(hierarchy);
            new TreeView().Nodes.Add(root);
            root.RefreshNodes();
            Assert.That(root.Nodes.OfType<ChipNode>().Single(n => n.Chip == chip).Text, Is.EqualTo(chip.Name));
        }
    }
}
