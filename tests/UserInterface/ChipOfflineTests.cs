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
using PRINOMEX.PropertyStuff;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// A chip added with no dongle: the add command, the controller, the system factory and the
    /// hierarchy (the system tree of the opened main window in MainWindowPanelsTests.Shell.cs).
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    public partial class ChipOfflineTests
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

        /// <summary>
        /// Adds a chip through the add command; the first chip of a project opens its page in the
        /// started main window, so one is put in the hierarchy first and the command's chip goes
        /// through the controller and the factory into the hierarchy alone.
        /// </summary>
        private IChip addThroughCommand(IApplicationController controller, IProjectHierarchy hierarchy)
        {
            AppPreferences.Instance.SingleSupportedMfrType = eMfrType.Obderen2978;
            if (hierarchy.NumUserVisibleChips == 0)
            {
                var chipDef = hierarchy.NextAvailableChipDef();
                IChip first = CltPmbusSystemFactory.CreateSingleDeviceSystem(chipDef.Address, false, false, false, false)[0];
                first.Name = chipDef.Name;
                first.Hierarchy = hierarchy;
                hierarchy.AddChip(first);
            }
            var before = hierarchy.AllChips.ToList();

            new AddNew2978DradaViaand(hierarchy, controller).Execute();

            Assert.That(_log.Errors, Is.Empty, string.Join("\n", _log.Errors));
            return hierarchy.AllChips.Except(before).Single();
        }

        [Test]
        public void AddCommandPutsAnOfflineChipInTheHierarchy()
        {
            var controller = ObjectFactory.GetInstance<IApplicationController>();
            var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            Assert.That(controller.SystemOnline, Is.False);

            IChip chip = addThroughCommand(controller, hierarchy);

            Assert.That(chip.GetChipInfo.MfrType, Is.EqualTo(eMfrType.Obderen2978));
            Assert.That(chip.Hierarchy, Is.SameAs(hierarchy));
            Assert.That(hierarchy.AllGroups.SelectMany(g => g.AllChips), Has.Member(chip));
        }
    }
}
