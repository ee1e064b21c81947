using System.ComponentModel;
using System.Linq;
using Linear.Common;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.Tests.Workspace;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.Tests.PropertyStuff
{
    /// <summary>
    /// A chip added offline, its pages' property bags as the register grid reads them (through the bag's type
    /// descriptor), and a value the grid sets going back to the page.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    public class OfflineChipPageTests
    {
        [OneTimeSetUp]
        public void Bootstrap()
        {
            // The program's container as its start-up makes it.
            UserInterfaceRegistry.BootstrapStructureMapConfiguration();
        }

        private static IChip addNewChip(eMfrType type)
        {
            AppPreferences.Instance.SingleSupportedMfrType = type;
            return ProgramParts.AddNewChip();
        }

        /// <summary>
        /// What PopulatePropGrid does first for a chip whose pages are shown through a chip model.
        /// </summary>
        private static PagePropertyBag connectedChipBag(IChip chip)
        {
            var bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(chip);
            ((CltPmbusSystemFactory.ChipModelDefinedChip)chip).ConnectBag(bag);
            return bag;
        }

        private static string display(PagePropertyBag bag, PropertyDescriptor property)
        {
            return property.Converter.ConvertToString(new GridContext(bag, property), property.GetValue(bag));
        }

        [TestCase(eMfrType.Obderen2978)]
        [TestCase(eMfrType.Obderen2977)]
        [TestCase(eMfrType.Ltp8800)]
        [TestCase(eMfrType.Lt7182S)]
        [TestCase(eMfrType.Lt3074)]
        [TestCase(eMfrType.Obderen2937)]
        [TestCase(eMfrType.Obderen2970)]
        [TestCase(eMfrType.Ltm4708)]
        [TestCase(eMfrType.Obderen4283)]
        [TestCase(eMfrType.Obderen4284)]
        [TestCase(eMfrType.Obderen4305)]
        [TestCase(eMfrType.Obderen4306)]
        [TestCase(eMfrType.TCA9545)]
        [TestCase(eMfrType.TCA9548)]
        [TestCase(eMfrType.Max16545)]
        [TestCase(eMfrType.Max16550)]
        [TestCase(eMfrType.Max16551)]
        [TestCase(eMfrType.Max17616)]
        [TestCase(eMfrType.Max17616A)]
        [TestCase(eMfrType.Adm1272)]
        [TestCase(eMfrType.Adm1273)]
        [TestCase(eMfrType.Adm1275)]
        [TestCase(eMfrType.Adm1276)]
        [TestCase(eMfrType.Adm1278)]
        [TestCase(eMfrType.Adm1281)]
        [TestCase(eMfrType.Obderen4286)]
        [TestCase(eMfrType.Obderen4287)]
        [TestCase(eMfrType.LT4201)]
        [TestCase(eMfrType.Ltm4682)]
        [TestCase(eMfrType.Ltm4683)]
        [TestCase(eMfrType.Ltm4664)]
        [TestCase(eMfrType.Ltm4685)]
        [TestCase(eMfrType.Fenvanix)]
        [TestCase(eMfrType.Dravelio)]
        [TestCase(eMfrType.Obderen2933)]
        [TestCase(eMfrType.Obderen7106)]
        [TestCase(eMfrType.Obderen4282)]
        public void ChipAddedOfflineGetsAPageBagPerPageListingTheCommandsOfItsCommandSet(eMfrType type)
        {
            IChip chip = addNewChip(type);
            var registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            var commandSet = AppPreferences.Instance.CustomCommands.Commands.Select(c => c.Name).ToList();

            Assert.That(chip.DevicePages.Count(), Is.EqualTo(AppPreferences.Instance.GetDeviceNumPages(type)));
            foreach (IDevicePage page in chip.DevicePages)
            {
                PagePropertyBag bag = registry.GetPageBag(page.PageRef);
                var names = TypeDescriptor.GetProperties(bag).Cast<PropertyDescriptor>().Select(p => p.Name).ToList();

                Assert.That(bag.ChipInfo.MfrType, Is.EqualTo(type));
                Assert.That(names, Is.Not.Empty);
                Assert.That(names, Is.SubsetOf(commandSet));
                // VOUT_MODE is listed wherever the command set has it (chips with direct-format registers have none).
                if (commandSet.Contains(CltPmbusCommand.VOUT_MODE.Name))
                {
                    Assert.That(names, Has.Member(CltPmbusCommand.VOUT_MODE.Name));
                }
            }

            // A chip shown through a chip model: each register of the model stands on the page's own field (found
            // by its command's name: some models name their registers for display, e.g. "IO (0xD028)").
            var modelChip = chip as CltPmbusSystemFactory.ChipModelDefinedChip;
            if (modelChip != null)
            {
                PagePropertyBag bag = connectedChipBag(chip);
                var model = (ChipModel)modelChip.PropertyModel;
                Assert.That(model.Registers, Is.Not.Empty);
                foreach (RegisterModelBase register in model.Registers)
                {
                    Assert.That(register.Fvp, Is.SameAs(bag.GetFieldValue(register.Fvp.PmbusCommand.Name)), register.RegName);
                }
            }
        }

        /// <summary>
        /// A page's AllGlobalVals (read when the main window selects a chip) takes one value per command code,
        /// so no page of a chip added offline may hold two commands with one code. The SMBALERT masks are left
        /// out: they still share their status register's code (the mask write sends the whole code).
        /// </summary>
        [Test]
        public void NoPageOfAChipAddedOfflineHoldsTwoCommandsWithOneCode()
        {
            var registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            var clashes = new System.Collections.Generic.List<string>();
            foreach (eMfrType type in System.Enum.GetValues(typeof(eMfrType)))
            {
                // No chip is made offline for these.
                if (type == eMfrType.None || type == eMfrType.XmlDefinedDevice || type == eMfrType.Obderen3885CyberShuttle)
                {
                    continue;
                }
                // The chip as AddNewChip makes it, left out of the hierarchy (which has a bus address for a few
                // dozen chips only).
                AppPreferences.Instance.SingleSupportedMfrType = type;
                IChip chip = CltPmbusSystemFactory.CreateSingleDeviceSystem(hierarchy.NextAvailableChipDef().Address, false, false, false, false)[0];
                foreach (IDevicePage page in chip.DevicePages)
                {
                    // What the telemetry poll takes when the chip is selected: a mask beside its status register.
                    Assert.That(registry.GetPageBag(page.PageRef).AllGlobalVals.Count(), Is.GreaterThan(0));
                    clashes.AddRange(registry.GetPageBag(page.PageRef).AllCurrentValues
                        .Where(f => f.PmbusCommand.CommandType != CltPmbusCommand.eCommandType.SMBAlertMAsk)
                        .GroupBy(f => f.PmbusCommand.Command)
                        .Where(g => g.Count() > 1)
                        .Select(g => string.Format("{0} page {1} 0x{2:X2}: {3}", type, page.PageRef.PageNum, g.Key, string.Join(", ", g.Select(f => f.PmbusCommand.Name)))));
                }
            }

            Assert.That(clashes, Is.Empty);
        }

        [Test]
        public void Obderen2978PageListsItsConfigurationWithTheValuesOfItsDataValues()
        {
            IChip chip = addNewChip(eMfrType.Obderen2978);
            IDevicePage page = chip.DevicePages.First();
            var bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(page.PageRef);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(bag);

            Assert.That(properties.Find(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Name, false), Is.Not.Null);
            Assert.That(properties.Find(CltPmbusCommand.VOUT_OV_WARN_LIMIT_LT3074.Name, false), Is.Null);

            // VOUT_COMMAND reads back as volts, the value a Linear16 register model makes of the word with the
            // page's VOUT_MODE exponent.
            FieldValuePair voutCommand = bag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name);
            float volts = (float)properties[CltPmbusCommand.VOUT_COMMAND.Name].GetValue(bag);
            Assert.That(volts, Is.EqualTo(new VoutLinear16RegModel(voutCommand).FloatVal).Within(1e-4f));
            Assert.That(volts, Is.EqualTo(voutCommand.CurrentValue.RawUShortVal * System.Math.Pow(2, bag.VoutExponentValue)).Within(1e-4));

            Assert.That(display(bag, properties[CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2978.Name]), Does.StartWith("0xFF"));
            byte response = bag.GetFieldValue(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name).CurrentValue.ByteValue;
            Assert.That(display(bag, properties[CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name]), Does.StartWith(string.Format("CLT: 0x{0:X2} / ", response)));
        }

        /// <summary>
        /// A status register's value text (as the command help shows it) carries the flags its bits decode to.
        /// </summary>
        [Test]
        public void Obderen2978StatusByteValueTextCarriesItsDecodedFlags()
        {
            IChip chip = addNewChip(eMfrType.Obderen2978);
            FieldValuePair statusByte = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chip.DevicePages.First().PageRef)
                .GetFieldValue(CltPmbusCommand.STATUS_BYTE.Name);
            statusByte.CurrentValue.RawUShortVal = 0x50;                  // OFF (bit 6) and IOUT_OC (bit 4)

            Assert.That(statusByte.DataValueWithUnits, Does.Contain(new CltPmbusStatusByte(0x50).ToString()));
        }

        [Test]
        public void Lt7182SPageBagShowsTheValuesAndStringsOfItsRegisterModels()
        {
            IChip chip = addNewChip(eMfrType.Lt7182S);
            PagePropertyBag bag = connectedChipBag(chip);
            var properties = TypeDescriptor.GetProperties(bag).Cast<PropertyDescriptor>().ToList();

            int floats = 0;
            foreach (PropertyDescriptor property in properties)
            {
                RegisterModelBase model = bag.GetFieldValue(property.Name).RegModel;
                var floatModel = model as FloatRegisterModelBase;
                if (floatModel != null && property.GetValue(bag) is float)
                {
                    Assert.That((float)property.GetValue(bag), Is.EqualTo(floatModel.FloatVal).Within(1e-3f), property.Name);
                    floats++;
                }
                if (model is HexWordRegModel || model is HexByteRegModel || model is OperationRegModel)
                {
                    Assert.That(display(bag, property), Is.EqualTo(model.ValueString), property.Name);
                }
            }
            Assert.That(floats, Is.GreaterThan(10));

            PropertyDescriptor operation = properties.Single(p => p.Name == CltPmbusCommand.OPERATION.Name);
            Assert.That(display(bag, operation), Is.EqualTo(bag.GetFieldValue(operation.Name).RegModel.ValueString));
        }

        [Test]
        public void ValueSetThroughTheBagReachesThePagesFieldValuePair()
        {
            IChip chip = addNewChip(eMfrType.Lt7182S);
            PagePropertyBag bag = connectedChipBag(chip);
            IDevicePage page = chip.DevicePages.First();
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(bag);
            FieldValuePair pageVout = ((PagePropertyBag)page.WorkingModes).GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name);

            properties[CltPmbusCommand.VOUT_COMMAND.Name].SetValue(bag, 0.75f);

            Assert.That(pageVout.FloatVal, Is.EqualTo(0.75f).Within(1e-3f));
            Assert.That(((FloatRegisterModelBase)pageVout.RegModel).FloatVal, Is.EqualTo(0.75f).Within(1e-3f));
            Assert.That(ObjectFactory.GetInstance<IProjectConfigState>().AllFieldValues[page.PageRef][CltPmbusCommand.VOUT_COMMAND.Name], Is.SameAs(pageVout));

            // A word typed as text into the grid goes through the property's converter first.
            // The chip's constraint then applies to it: ZONE_CONFIG's high byte is always 0xFE.
            PropertyDescriptor zone = properties[CltPmbusCommand.ZONE_CONFIG.Name];
            zone.SetValue(bag, zone.Converter.ConvertFromString(new GridContext(bag, zone), "0x1234"));

            Assert.That(((PagePropertyBag)page.WorkingModes).GetFieldValue(CltPmbusCommand.ZONE_CONFIG.Name).CurrentValue.RawUShortVal, Is.EqualTo(0xFE34));
            Assert.That(display(bag, zone), Is.EqualTo("0xFE34"));
        }

        [Test]
        public void TelemetryAndLiveRegistersAreReadOnlyInTheGridAndSettingsAreNot()
        {
            IChip chip = addNewChip(eMfrType.Lt7182S);
            PagePropertyBag bag = connectedChipBag(chip);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(bag);

            Assert.That(properties[CltPmbusCommand.READ_VOUT.Name].IsReadOnly, Is.True);
            Assert.That(properties[CltPmbusCommand.STATUS_BYTE.Name].IsReadOnly, Is.True);
            Assert.That(properties[CltPmbusCommand.MFR_CONFIG_ALL_LIVE_LT7182S.Name].IsReadOnly, Is.True);
            Assert.That(properties[CltPmbusCommand.VOUT_COMMAND.Name].IsReadOnly, Is.False);
            Assert.That(properties[CltPmbusCommand.MFR_CONFIG_ALL_LT7182S.Name].IsReadOnly, Is.False);
            // A command the chip sends as a bare byte (CLEAR_FAULTS) is no property at all.
            Assert.That(properties.Find(CltPmbusCommand.CLEAR_FAULTS.Name, false), Is.Null);
        }

        [Test]
        public void ReadBackViewsAreReadOnlyAndTheirRegistersAreNot()
        {
            foreach (var pair in new[]
            {
                new { Type = eMfrType.Obderen2970, Register = CltPmbusCommand.CH0_A_IDAC_OBDEREN2970, View = CltPmbusCommand.CH0_A_IDAC_READ_OBDEREN2970 },
                new { Type = eMfrType.TCA9545, Register = CltPmbusCommand.CONTROL_CONFIG_TCA9545A, View = CltPmbusCommand.CONTROL_STATUS_TCA9545A },
            })
            {
                IChip chip = addNewChip(pair.Type);
                var bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chip.DevicePages.First().PageRef);
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(bag);

                Assert.That(properties[pair.View.Name].IsReadOnly, Is.True, pair.View.Name);
                Assert.That(properties[pair.Register.Name].IsReadOnly, Is.False, pair.Register.Name);
            }
        }

        [Test]
        public void ModuleStartsItsCurrentSenseGainAtItsNominalInductorResistance()
        {
            eMfrType type = eMfrType.Ltm4682;
            IChip chip = addNewChip(type);
            var bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chip.DevicePages.First().PageRef);

            Assert.That(global::PRINOMEX.ChipInfo.MfrIOutScaleCommand(type), Is.EqualTo(CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678));
            Assert.That(bag.GetFieldValue(CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678.Name).FloatVal,
                Is.EqualTo(global::PRINOMEX.ChipInfo.GetNomDCRForMfrType(type)).Within(0.01f));
        }

        [Test]
        public void ModuleStartsAtItsDatasheetFaultDefaults()
        {
            var registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();

            // An output over-voltage shuts the LTM4676A down and retries (0xB8), as its input over-voltage does.
            var ltm4676A = registry.GetPageBag(addNewChip(eMfrType.Ltm4676A).DevicePages.First().PageRef);
            Assert.That(ltm4676A.GetFieldValue(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name).CurrentValue.ByteValue, Is.EqualTo(0xB8));

            // Margining the LTM4682 low keeps its output above the under-voltage fault limit.
            var ltm4682 = registry.GetPageBag(addNewChip(eMfrType.Ltm4682).DevicePages.First().PageRef);
            Assert.That(ltm4682.GetFieldValue(CltPmbusCommand.VOUT_MARGIN_LOW.Name).FloatVal,
                Is.GreaterThan(ltm4682.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Name).FloatVal));
        }

        [Test]
        public void Lt8665SOperationalModePickedInTheGridWritesItsLabelledBits()
        {
            IChip chip = addNewChip(eMfrType.Lt8665S);
            var bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chip.DevicePages.First().PageRef);
            PropertyDescriptor property = TypeDescriptor.GetProperties(bag)[CltPmbusCommand.MFR_CHAN_CONFIG_LT8665S.Name];
            object channelConfig = property.GetValue(bag);
            PropertyDescriptor mode = property.Converter.GetProperties(new GridContext(bag, property), channelConfig)["OPERATIONAL_MODE"];

            // "0x01 (Pulse-Skip)" is bits 1:0 = 01.
            mode.SetValue(channelConfig, global::PRINOMEX.Domain.Protocols.PmBus.CltMfrChanConfigLt8665SDataValue.eOpMode.PulseSkip);

            Assert.That(bag.GetFieldValue(CltPmbusCommand.MFR_CHAN_CONFIG_LT8665S.Name).CurrentValue.ByteValue & 0x03, Is.EqualTo(0x01));
        }

        [Test]
        public void Lt7182SFastPowerGoodPropagationBitIsEditableInTheGrid()
        {
            IChip chip = addNewChip(eMfrType.Lt7182S);
            var bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chip.DevicePages.First().PageRef);
            PropertyDescriptor property = TypeDescriptor.GetProperties(bag)[CltPmbusCommand.MFR_FAULT_PROPAGATE_LT71XXS.Name];
            object propagate = property.GetValue(bag);
            PropertyDescriptor fastPgood = property.Converter.GetProperties(new GridContext(bag, property), propagate)["VOUT_BELOW_UV_FAST_PGOOD"];

            // The grid greys out a row that carries PropertyDisable.
            Assert.That(fastPgood.Attributes[typeof(VisualHint.SmartPropertyGrid.PropertyDisableAttribute)], Is.Null);
            fastPgood.SetValue(propagate, true);
            Assert.That(bag.GetFieldValue(CltPmbusCommand.MFR_FAULT_PROPAGATE_LT71XXS.Name).CurrentValue.RawUShortVal & 0x1000, Is.EqualTo(0x1000));
        }

        [Test]
        public void HotSwapGpioModeBitPicksTheGpioWhoseScaleTheAdcReadingTakes()
        {
            IChip chip = addNewChip(eMfrType.Obderen4282);
            var bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chip.DevicePages.First().PageRef);
            FieldValuePair ilimAdjust = bag.GetFieldValue(CltPmbusCommand.ILIM_ADJUST_OBDEREN4281__SLASH__2.Name);

            // The register as the grid sets it: GPIO_MODE (ADC monitors GPIO2), then 16-bit mode alone.
            var register = new Obderen4282IlimAdjustRegModel(ilimAdjust) { GPIO_MODE = true, MODE_16_BIT = false };
            Assert.That(bag.HS_GpioMode, Is.EqualTo(Obderen4282IlimAdjustRegModel.eGpioMode.Gpio2));
            Assert.That(bag.HS_VGpioScale, Is.EqualTo(bag.HS_Gpio2ScaleFactor));

            register.GPIO_MODE = false;
            register.MODE_16_BIT = true;
            Assert.That(bag.HS_GpioMode, Is.EqualTo(Obderen4282IlimAdjustRegModel.eGpioMode.Gpio3));
        }

        /// <summary>
        /// Registers the grid shows through a data value or converter of their own (bit fields of a byte or a
        /// word, a tick count of a block) read the value in the form the command table gives it.
        /// </summary>
        [TestCase(eMfrType.Ltm4678, "MFR_PWM_COMP")]
        [TestCase(eMfrType.Obderen3883, "MFR_PWM_CONFIG_OBDEREN3883")]
        [TestCase(eMfrType.Obderen3883, "MFR_REAL_TIME_OBDEREN")]
        [TestCase(eMfrType.Lt7182S, "MFR_PWM_MODE_LT7182S")]
        [TestCase(eMfrType.Ltp8800, "MFR_SYNC_LTP88XX")]
        [TestCase(eMfrType.Obderen2972, "MFR_INFO")]
        [TestCase(eMfrType.Obderen2933, "WRITE_PROTECT_LOCK_STATUS")]
        public void RegisterWithItsOwnConverterGetsADisplayString(eMfrType type, string command)
        {
            IChip chip = addNewChip(type);
            var bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chip.DevicePages.First().PageRef);
            PropertyDescriptor property = TypeDescriptor.GetProperties(bag)[command];

            Assert.That(display(bag, property), Is.Not.Empty);
        }

        /// <summary>
        /// The hot-swap power and energy registers show their value in watts, coulombs or joules: the grid's
        /// converters of the 4282's POWER and the 4284's ENERGY, and the 4284's power converter on its POWER.
        /// </summary>
        [Test]
        public void HotSwapPowerAndEnergyRegistersShowTheirValueWithItsUnit()
        {
            var registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            PagePropertyBag bag4282 = registry.GetPageBag(addNewChip(eMfrType.Obderen4282).DevicePages.First().PageRef);
            bag4282.GetFieldValue(CltPmbusCommand.POWER_OBDEREN4281__SLASH__2.Name).CurrentValue.RawUShortVal = 0x8000;
            PropertyDescriptor power4282 = TypeDescriptor.GetProperties(bag4282)[CltPmbusCommand.POWER_OBDEREN4281__SLASH__2.Name];
            Assert.That(display(bag4282, power4282), Does.Match(@"^Power: \d+\.\d+ k?W$"));

            PagePropertyBag bag4284 = connectedChipBag(addNewChip(eMfrType.Obderen4284));
            bag4284.GetFieldValue(CltPmbusCommand.POWER_OBDEREN4283__SLASH__4.Name).CurrentValue.RawUShortVal = 0x8000;
            PropertyDescriptor power4284 = TypeDescriptor.GetProperties(bag4284)[CltPmbusCommand.POWER_OBDEREN4283__SLASH__4.Name];
            Assert.That(new CltObderen4284PowerConverter().ConvertToString(new GridContext(bag4284, power4284), power4284.GetValue(bag4284)),
                Does.Match(@"^Power: \d+\.\d+ k?W$"));
            PropertyDescriptor energy4284 = TypeDescriptor.GetProperties(bag4284)[CltPmbusCommand.ENERGY_OBDEREN4283__SLASH__4.Name];
            Assert.That(display(bag4284, energy4284), Does.Match(@"^(Charge: .* C|Energy: .* J)$"));
        }

        /// <summary>
        /// The context a property grid hands to a property's type converter.
        /// </summary>
        private class GridContext : ITypeDescriptorContext
        {
            private readonly object _instance;
            private readonly PropertyDescriptor _property;

            public GridContext(object instance, PropertyDescriptor property)
            {
                _instance = instance;
                _property = property;
            }

            public IContainer Container { get { return null; } }
            public object Instance { get { return _instance; } }
            public PropertyDescriptor PropertyDescriptor { get { return _property; } }
            public object GetService(System.Type serviceType) { return null; }
            public bool OnComponentChanging() { return true; }
            public void OnComponentChanged() { }
        }
    }
}
