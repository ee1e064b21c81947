using System.ComponentModel;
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
    /// The property bag of one page of an offline chip, as the register grid reads it: the properties
    /// it lists, their values and the texts their converters show.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    public class PagePropertyBagTests
    {
        [Test]
        public void PageBagListsItsRegistersWithValuesAndDisplayStrings()
        {
            ProgramParts.Install();
            AppPreferences.Instance.SingleSupportedMfrType = global::Linear.Common.Interfaces.eMfrType.Obderen2978;
            ProgramParts.OpenConfig(new ProjectConfig(true), false);
            IChip chip = ProgramParts.AddNewChip();
            PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chip.DevicePages[1].PageRef);
            bag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).FloatVal = 1.2f;
            bag.GetFieldValue(CltPmbusCommand.ON_OFF_CONFIG.Name).CurrentValue.RawUShortVal = 0x16;
            bag.GetFieldValue(CltPmbusCommand.OPERATION.Name).CurrentValue.RawUShortVal = 0x80;

            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(bag);
            var names = properties.Cast<PropertyDescriptor>().Select(p => p.Name).ToList();
            Assert.That(names, Is.SupersetOf(new[] { "VOUT_COMMAND", "VOUT_MODE", "OPERATION", "ON_OFF_CONFIG", "VOUT_OV_FAULT_LIMIT", "STATUS_WORD" }));
            Assert.That(names, Has.No.Member("CLEAR_FAULTS").And.No.Member("STORE_USER_ALL"));

            PropertyDescriptor vout = properties["VOUT_COMMAND"];
            Assert.That((float)vout.GetValue(bag), Is.EqualTo(1.2f).Within(0.001f));
            Assert.That(vout.Converter, Is.InstanceOf<VoutConverter>());

            PropertyDescriptor onOff = properties["ON_OFF_CONFIG"];
            string onOffText = onOff.Converter.ConvertToString(onOff.GetValue(bag));
            // Bits 4, 2 and 1: on when commanded, by the CONTROL pin, active high; not by OPERATION (bit 3).
            Assert.That(onOffText, Does.StartWith("0x16").And.Contains("controlled_on").And.Contains("use_control").And.Contains("control_is_active_hi").And.Not.Contains("use_pmbus"));

            PropertyDescriptor operation = properties["OPERATION"];
            Assert.That(operation.Converter.ConvertToString(operation.GetValue(bag)), Is.EqualTo("On"));
        }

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
            Assert.That(property.Converter.ConvertToString(property.GetValue(bag)), Is.EqualTo("0x7C"));
            // 7-bit signed code 0x7C is -4, at 0.25 uA a step.
            ObdeRen7106IOutCommandRegModel register = model.MFR_IOUT_COMMAND_OBDEREN7106;
            Assert.That(register.IoutValue, Is.EqualTo(-1.0f).Within(1e-6f));
            Assert.That(TypeDescriptor.GetConverter(register).ConvertToString(register), Is.EqualTo("0x7c - -1.0uA"));
        }
    }
}
