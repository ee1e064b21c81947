using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Linear.Common;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.Domain;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.Tests.Workspace;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.Tests.PropertyStuff
{
    /// <summary>
    /// The 7106's chip model: its IOUT DAC register reads the byte code its page's property bag holds
    /// (the other page-bag jobs are in OfflineChipPageTests), a global compared with a project file's
    /// value and the percent-of-VOUT converter.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    public class PagePropertyBagTests
    {
        [Test]
        public void ChipModelRegisterShowsThePageBagValue()
        {
            ProgramParts.Install();
            AppPreferences.Instance.SingleSupportedMfrType = global::Linear.Common.Interfaces.eMfrType.Obderen7106;
            ProgramParts.OpenConfig(new ProjectConfig(true), false);
            IChip chip = ProgramParts.AddNewChip();
            ObjectFactory.GetInstance<IProjectHierarchy>().ConnectAllPropbagsToModels();
            PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chip.DevicePages[0].PageRef);
            var model = (Obderen7106ChipModel)((CltPmbusSystemFactory.ChipModelDefinedChip)chip).PropertyModel;

            bag.GetFieldValue(CltPmbusCommand.MFR_IOUT_COMMAND_OBDEREN7106.Name).CurrentValue.RawUShortVal = 0x7C;

            PropertyDescriptor property = TypeDescriptor.GetProperties(bag)["MFR_IOUT_COMMAND_OBDEREN7106"];
            // 7-bit signed code 0x7C is -4 (the bag shows the code, in the direct format its
            // overcurrent checks read), at 0.25 uA a step.
            Assert.That(property.Converter.ConvertToString(property.GetValue(bag)), Is.EqualTo("-4"));
            ObdeRen7106IOutCommandRegModel register = model.MFR_IOUT_COMMAND_OBDEREN7106;
            Assert.That(register.IoutValue, Is.EqualTo(-1.0f).Within(1e-6f));
            Assert.That(TypeDescriptor.GetConverter(register).ConvertToString(register), Is.EqualTo("0x7c - -1.0uA"));
        }

        [Test]
        public void GlobalComparedWithAFileValueLooksUpThatValueThroughItsWorkingModes()
        {
            ProgramParts.Install();
            AppPreferences.Instance.SingleSupportedMfrType = global::Linear.Common.Interfaces.eMfrType.Obderen2978;
            IChip chip = ProgramParts.AddNewChip();
            CltPmbusCommand command = CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978;
            byte fileValue = (byte)~ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chip.DevicePages[0].PageRef).GetFieldValue(command.Name).CurrentValue.ByteValue;

            // What Compare to Project File does with the file's global registers.
            PmBusDataValue compared = chip.VerifyGlobalValues(new[] { new RegValue { CmdId = command.Command, Value = fileValue, DataLen = 1 } }).Single().OtherValue;

            Assert.That(compared.WorkingModes.GetFieldValuePair(command.Name).CurrentValue.ByteValue, Is.EqualTo(fileValue));
        }

        [Test]
        public void ReadOperationAnsweredWithAnErrorTellsItsDoneHandlerItFailed()
        {
            ProgramParts.Install();
            AppPreferences.Instance.SingleSupportedMfrType = global::Linear.Common.Interfaces.eMfrType.Obderen2978;
            IChip chip = ProgramParts.AddNewChip();
            var page = (IPmbusDevicePage)chip.DevicePages[0];
            FieldValuePair tonDelay = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chip.DevicePages[0].PageRef).GetFieldValue(CltPmbusCommand.TON_DELAY.Name);
            PagePropertyBag.CommandOperation done = null;
            PagePropertyBag.CommandOperation operation = page.GetReadCommandValueOperation(chip.DevicePages[0], CltPmbusCommand.TON_DELAY, null, tonDelay, o => done = o);

            operation.HandleResponseString("Error: NACK");

            Assert.That(done, Is.SameAs(operation));
            Assert.That(done.Success, Is.False);
        }

        [Test]
        public void Obderen388xCurrentLimitInsideItsRangeIsKeptWhenClipped()
        {
            ProgramParts.Install();
            AppPreferences.Instance.SingleSupportedMfrType = global::Linear.Common.Interfaces.eMfrType.Fenvanix;
            IChip chip = ProgramParts.AddNewChip();
            PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chip.DevicePages[0].PageRef);
            bag.UpdateValue(CltPmbusCommand.IOUT_CAL_GAIN.Name, 1.0f);       // 1 mOhm: choices 25 A to 50 A
            float choice = FenvanixILimitInfo.GetILimitChoiceList(bag)[3];
            bag.UpdateValue(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name, choice);

            bag.clipILimit();

            Assert.That(bag.GetFieldValue(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name).FloatVal, Is.EqualTo(choice).Within(0.001f));
        }

        /// <summary>
        /// A rail whose first page is an Obderen3882's and whose later pages are an Obderen3888's,
        /// both with EDRMOS_UV_HW_RESPONSE set: the 3888's pages agree, so Run Design Checks shows
        /// no EDrMosUvHw error.
        /// </summary>
        [Test]
        public void DesignChecksFindNoEDrMosUvHwMismatchOnA3888RailAfterAnotherChipsPage()
        {
            ProgramParts.Install();
            var config = new ProjectConfig(true);
            config.MultiPhaseConfigV3 = MultiPhaseConfigV3.Create(new System.Collections.Generic.List<MultiphaseRailGroupV3Config>(), new System.Collections.Generic.List<MultiphaseChipConfigV3>());
            ProgramParts.OpenConfig(config, false);
            AppPreferences.Instance.SingleSupportedMfrType = global::Linear.Common.Interfaces.eMfrType.Obderen3882;
            IChip first = ProgramParts.AddNewChip();
            AppPreferences.Instance.SingleSupportedMfrType = global::Linear.Common.Interfaces.eMfrType.Obderen3888;
            IChip chip3888 = ProgramParts.AddNewChip();
            var rail = MultiphaseRailGroup.CreateEmpty();
            rail.MemberChannels.AddRange(new[] { first.DevicePages[0], chip3888.DevicePages[0], chip3888.DevicePages[1] });
            ObjectFactory.GetInstance<IProjectConfigState>().MultiphaseConfigState.RailGroups.Add(rail);
            foreach (IDevicePage page in chip3888.DevicePages)
                ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(page.PageRef).GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Name)
                    .CurrentValue.PwmModeObderen3888Value.EDRMOS_UV_HW_RESPONSE = true;

            var results = ObjectFactory.GetInstance<OBDEREN.PRINOMEX.UserInterface.Commands.IApplicationController>().RunDesignRuleChecks();

            Assert.That(results.ReferencedErrors.Select(e => e.Result.Message), Has.None.Contains("EDrMosUvHw"));
        }

        [Test]
        public void VoutPercentConverterLeavesTheCultureItIsGivenAsItWas()
        {
            var converter = new VoutPercentConverter();
            int digits = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;

            Assert.DoesNotThrow(() => converter.ConvertToInvariantString(1.5f));
            converter.ConvertToString(1.5f);
            Assert.That(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits, Is.EqualTo(digits));
        }
    }
}
