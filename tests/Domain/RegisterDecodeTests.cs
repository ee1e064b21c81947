using System;
using Castle.DynamicProxy;
using Linear.Common.SharedTypes;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.Tests.Domain
{
    /// <summary>
    /// A chip's register models decoding the register words they are given, and a value written back as the
    /// bytes its command carries on the bus, and register values read back after serialization.
    /// </summary>
    [TestFixture]
    public class RegisterDecodeTests
    {
        private static FieldValuePair register(CltPmbusCommand command, ushort word, int voutModeExponent)
        {
            var modes = new HardCodedModes(voutModeExponent);
            PmBusDataValue value = command.CreateValue(modes);
            value.RawUShortVal = word;
            return new FieldValuePair(value, command, modes);
        }

        [Test]
        public void ReadVinLinear11WordDecodesToVolts()
        {
            // Linear11: exponent 0b11101 (-3), mantissa 96, so 96 / 8 = 12 V.
            var readVin = new VinLinear11RegModel(register(CltPmbusCommand.READ_VIN, 0xE860, -12));

            Assert.That(readVin.FloatVal, Is.EqualTo(12.0f).Within(1e-4f));
        }

        [Test]
        public void ReadVinLinear11NegativeMantissa()
        {
            // Exponent -2, mantissa 0x7FF (-1): -0.25.
            var readVin = new VinLinear11RegModel(register(CltPmbusCommand.READ_VIN, 0xF7FF, -12));

            Assert.That(readVin.FloatVal, Is.EqualTo(-0.25f).Within(1e-6f));
        }

        [Test]
        public void ReadVoutLinear16WordDecodesWithTheVoutModeExponent()
        {
            // 0x1800 = 6144, times 2^-12 = 1.5 V.
            var readVout = new VoutLinear16RegModel(register(CltPmbusCommand.READ_VOUT, 0x1800, -12));

            Assert.That(readVout.FloatVal, Is.EqualTo(1.5f).Within(1e-4f));
        }

        [Test]
        public void StatusByteSplitsIntoItsFlags()
        {
            // OFF (bit 6) and IOUT_OC (bit 4).
            StatusByte status = StatusByte.Create((byte)register(CltPmbusCommand.STATUS_BYTE, 0x50, -12).CurrentValue.ByteValue);

            Assert.That(status.Off, Is.True);
            Assert.That(status.IOutOc, Is.True);
            Assert.That(status.VOutOV, Is.False);
            Assert.That(status.Temperature, Is.False);
            Assert.That(status.AnyFaults, Is.True);
        }

        [Test]
        public void PinConfigStatusCountsAnOpenVsense1PinAsAFault()
        {
            // VSENSE1P (bit 4) open during boot, as VSENSE0P (bit 2) is.
            byte pins = register(CltPmbusCommand.MFR_PIN_CONFIG_STATUS_LT7182S, 0x10, -12).CurrentValue.WordValue.LowByte;

            Assert.That(MfrPinConfigStatusLt718x.Create(pins).AnyFaults, Is.True);
        }

        [Test]
        public void Lt717xPadsWithRunAndPgoodHighShowNoFault()
        {
            // RUN (bit 2) and PGOOD (bit 3) high: the part running normally.
            ushort pads = register(CltPmbusCommand.MFR_PADS_LT717X, 0x0C, -12).CurrentValue.RawUShortVal;

            Assert.That(CltMfrPadsLt717x.Create(pads).AnyFaults, Is.False);
        }

        [Test]
        public void VoutCommandWrittenBackAsLinear16Bytes()
        {
            FieldValuePair voutCommand = register(CltPmbusCommand.VOUT_COMMAND, 0, -12);
            var model = new VoutLinear16RegModel(voutCommand);

            model.FloatVal = 1.2f;

            // 1.2 * 4096 = 4915.2, stored as 4915 = 0x1333 and sent low byte first.
            Assert.That(voutCommand.CurrentValue.WordValue.LowByte, Is.EqualTo(0x33));
            Assert.That(voutCommand.CurrentValue.WordValue.HighByte, Is.EqualTo(0x13));
            Assert.That(CltPmbusCommand.VOUT_COMMAND.NumDataBytes, Is.EqualTo(2));
            Assert.That((byte)CltPmbusCommand.VOUT_COMMAND, Is.EqualTo(0x21));
        }

        [Test]
        public void GpsPositionUnderOneDegreeSouthShowsS()
        {
            // Latitude -30 minutes (bytes 7..8, low byte first): half a degree south.
            var gps = register(CltPmbusCommand.MFR_GPS_DATA, 0, -12).CurrentValue;
            gps.ByteBlockValue = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0xE2, 0xFF };

            Assert.That(new CltMfrGpsDataValue(null, gps).Location, Does.StartWith("S 0"));
        }

        [Test]
        public void MfrConfigDacPolarityIsBitZero()
        {
            FieldValuePair mfrConfig = register(CltPmbusCommand.MFR_CONFIG_OBDEREN2978, 0, -12);

            new MfrConfigRegModel(mfrConfig).DacPolarityIsNonInverting = true;

            Assert.That(mfrConfig.CurrentValue.RawUShortVal, Is.EqualTo(0x0001));
        }

        [Test]
        public void Obderen4282MeterValueStringShowsEnergy()
        {
            var meter = new Obderen4282MeterRegModel(register(CltPmbusCommand.METER_OBDEREN4281__SLASH__2, 0, -12));

            Assert.That(meter.ValueString, Does.StartWith("E=0"));
        }

        [Test]
        public void VoltageTelemetryWordsUseTheReference()
        {
            // Half scale of the 2.048 V reference, k1 = 1.
            Assert.That(new Obderen4286VoutTelemetryRegModel(register(CltPmbusCommand.READ_VOUT_OBDEREN4286__SLASH__7, 0x8000, -12)).ValueInVolts, Is.EqualTo(1.024).Within(1e-6));
            Assert.That(new Obderen4284RtnsTelemetryRegModel("RTNS", register(CltPmbusCommand.RTNS_OBDEREN4283__SLASH__4, 0x8000, -12)).ValueInVolts, Is.EqualTo(1.024).Within(1e-6));
        }

        [Test]
        public void Obderen4305Reg0ValueStringShowsTheRegister()
        {
            var reg0 = new Obderen4305Reg0RegModel(register(CltPmbusCommand.REG0_OBDEREN4305, 0xA5, -12));

            Assert.That(reg0.ValueString, Is.EqualTo("A5h"));
        }

        [Test]
        public void CommandTableLooksUpByCodeAndName()
        {
            Assert.That(CltPmbusCommand.GetCommand(global::Linear.Common.Protocols.Pmbus.ePmbusCommand.READ_VIN), Is.SameAs(CltPmbusCommand.READ_VIN));
            Assert.That(CltPmbusCommand.GetCommand("STATUS_BYTE"), Is.SameAs(CltPmbusCommand.STATUS_BYTE));
        }

        [Test]
        public void StringAndFixedExponentValuesReadBackAfterSerialization()
        {
            var text = (PmBusDataValue)Serialization.Deserialize(Serialization.Serialize(new PmBusDataValue("Obderen2978")));
            var fixedExponent = (PmBusDataValue)Serialization.Deserialize(Serialization.Serialize(PmBusDataValue.CreateFixedExponentLinear11(1.5f, -3)));

            Assert.That(text.StringValue, Is.EqualTo("Obderen2978"));
            Assert.That(fixedExponent.FloatValue, Is.EqualTo(1.5).Within(1e-6));
        }

        [Test]
        public void Obderen2937StatusFaultResponseAddressNamesItsMember()
        {
            // 0x25 in the command table; FAULT_RESPONSE is 0x23.
            Assert.That(((global::Linear.Common.Protocols.Pmbus.eObderen2937Command)CltPmbusCommand.STATUS_FAULT_RESPONSE_OBDEREN2937.Command).ToString(), Is.EqualTo("STATUS_FAULT_RESPONSE_OBDEREN2937"));
        }

        [Test]
        public void Obderen2937MonitorStatusHistoryFactoryDecodesTheChannel()
        {
            // b[15:13] = 0b101.
            object history = Obderen2937MonitorStatusHistoryRegModel.Create(register(CltPmbusCommand.MONITOR_STATUS_HISTORY_OBDEREN2937, 0xA000, -12));

            Assert.That(history, Is.InstanceOf<Obderen2937MonitorStatusHistoryRegModel>());
            Assert.That(((Obderen2937MonitorStatusHistoryRegModel)history).sf_channel, Is.EqualTo(5));
        }

        [Test]
        public void Obderen2937MonitorStatusFactoryDecodesRstb()
        {
            object status = Obderen2937MonitorStatusRegModel.Create(register(CltPmbusCommand.MONITOR_STATUS_OBDEREN2937, 0x1000, -12));

            Assert.That(status, Is.InstanceOf<Obderen2937MonitorStatusRegModel>());
            Assert.That(((Obderen2937MonitorStatusRegModel)status).rstb_status, Is.True);
        }

        [Test]
        public void ChannelStatusRecordPrintsEachManufacturerStatusInItsOwnColumn()
        {
            // Record: READ_VOUT word, STATUS_VOUT, STATUS_MFR_SPECIFIC 0x01, MFR_STATUS_2 0x02.
            var chan = FaultLogBytes.ReadUnmanaged<ChanStatus77<ObdeRen297xVoutExpDef>>(new byte[] { 0, 0, 0, 0x01, 0x02 }, 0);
            var row = new TimeTableRow(0);

            chan.PrintToTimeTable(new PrintableStatusObject("Chan0", chan), row, false);

            Assert.That(row.RowString, Does.Contain(chan.StatusMfrSpecificObderen2978.ToString()));
            Assert.That(row.RowString, Does.Contain(chan.StatusMfrSpecific2Obderen2978.ToString()));
        }

        [Flags]
        private enum Flags8 { One = 1, Two = 2, Four = 4, Eight = 8 }

        [Test]
        public void FlagsBitArraySetsEachMembersOwnBit()
        {
            var bits = new EnumBitArray<Flags8>(new[] { Flags8.Two, Flags8.Eight }, true);

            Assert.That(new[] { bits.Get(0), bits.Get(1), bits.Get(2), bits.Get(3) }, Is.EqualTo(new[] { false, true, false, true }));
        }

        [Test]
        public void RegisterModelBuiltFromAValueAndCommandReadsThatValue()
        {
            var voutCommand = register(CltPmbusCommand.VOUT_COMMAND, 0x1333, -12).CurrentValue;

            var model = new RegisterModelBase(voutCommand, CltPmbusCommand.VOUT_COMMAND);
            var sameRegister = new RegisterModelBase(voutCommand, CltPmbusCommand.VOUT_COMMAND);

            Assert.That(model.ToString(), Does.StartWith("HEX: 0x1333"));
            Assert.That(model, Is.EqualTo(sameRegister));
            Assert.That(model.GetHashCode(), Is.EqualTo(sameRegister.GetHashCode()));
        }

        private class Ch0BScaledModes : HardCodedModes, FieldValuePair.IWorkingModes
        {
            public Ch0BScaledModes() : base(-12) { }
            double FieldValuePair.IWorkingModes.Obderen2970_Ch0BScaleFactor => 2;
        }

        [Test]
        public void Obderen2970ChannelBLimitUsesTheChannelBScale()
        {
            // The table's CH0_B_OV carries no direct coefficients: this one decodes 0.5 mV a step.
            var command = new CltPmbusCommand(0x49, 2, "CH0_B_OV_OBDEREN2970") { DirectCoefs = CltPmbusCommand.Coefficients.Obderen2970.Vout };
            var limit = new RegModelLimitObderen2970(new FieldValuePair(new PmBusDataValue((ushort)0x1000), command, new Ch0BScaledModes()));

            // 4096 * 0.5 mV = 2.048 V, times the channel B scale of 2.
            Assert.That(limit.Target, Is.EqualTo(4.096f).Within(1e-4f));
        }

        [Test]
        public void Lt7182SChannelConfigFlagsAreTheRegistersOwnBits()
        {
            var transition = new CltMfrChanConfigLt718xDataValue(null, new PmBusDataValue((ushort)eLt7182SChanConfig.EnableTransitionPgood));
            var ovPgood = new CltMfrChanConfigLt718xDataValue(null, new PmBusDataValue((ushort)eLt7182SChanConfig.EnableOVPgood));
            var polyphase = new CltMfrChanConfigLt718xDataValue(null, new PmBusDataValue((ushort)eLt7182SChanConfig.PolyphaseSlaveEnable));

            Assert.That(new[] { transition.ENABLE_TRANSITION_PGOOD, transition.POLYPHASE_FOLLOWER_ENABLE, ovPgood.ENABLE_OV_PGOOD, polyphase.ENABLE_TRANSITION_PGOOD },
                Is.EqualTo(new[] { true, false, true, false }));
        }

        [Test]
        public void AllIout8CopyOfABoundValueReadsTheCurrents()
        {
            var readAllIout = register(CltPmbusCommand.MFR_READ_ALL_IOUT_OBDEREN, 0, -12).CurrentValue;
            var copy = new AllIout8(new AllIout8(readAllIout));
            // Linear11 0xF818: exponent -1, mantissa 24, so 12 A on every channel.
            readAllIout.ByteBlockValue = new byte[] { 0x18, 0xF8, 0x18, 0xF8, 0x18, 0xF8, 0x18, 0xF8, 0x18, 0xF8, 0x18, 0xF8, 0x18, 0xF8, 0x18, 0xF8 };

            Assert.That(copy.Iout7, Is.EqualTo(12f).Within(1e-4f));
        }

        [Test]
        public void CombinedChannelFaultsReadTheirFaultsByName()
        {
            ChannelFaults both = new ChannelFaults(new[] { eChannelFaultsSlim.VOUT_MAX }) | new ChannelFaults(new[] { eChannelFaultsSlim.OT_FAULT });

            Assert.That(new[] { both[eChannelFaults.VOUT_MAX], both[eChannelFaults.OT_FAULT], both[eChannelFaults.VOUT_UV_FAULT] }, Is.EqualTo(new[] { true, true, false }));
        }

        [Test]
        public void CombiningChannelFaultsLeavesTheLeftSetAsItWas()
        {
            var outputMax = new ChannelFaults(new[] { eChannelFaultsSlim.VOUT_MAX });

            ChannelFaults both = outputMax | new ChannelFaults(new[] { eChannelFaultsSlim.OT_FAULT });

            Assert.That(new[] { outputMax[eChannelFaults.VOUT_MAX], outputMax[eChannelFaults.OT_FAULT] }, Is.EqualTo(new[] { true, false }));
        }

        [Test]
        public void ChannelFaultsWithTwoFlagsComeBackFromTheirText()
        {
            var converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(eChannelFaults));
            eChannelFaults both = eChannelFaults.VOUT_OV_FAULT | eChannelFaults.OT_WARN;

            Assert.That(converter.ConvertFromString(converter.ConvertToString(both)), Is.EqualTo(both));
        }

        /// <summary>A device page whose chip answers every command read with one byte.</summary>
        private class OneByteReads : IInterceptor
        {
            private readonly byte _value;

            public OneByteReads(byte value) { _value = value; }

            public void Intercept(IInvocation invocation)
            {
                invocation.ReturnValue = invocation.Method.Name == "ReadCommandValue" ? PmBusDataValue.CreateByte(_value) : null;
            }
        }

        [Test]
        public void FaultResponseMadeFromAValueReadsItsCommandFromThePage()
        {
            var page = new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IDevicePage>(new OneByteReads(0xB9));
            var response = new CltFaultResponseBase(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE, page, PmBusDataValue.CreateByte(0));

            response.Read();

            // 0xB9: delay 1, retry 7, action 2.
            Assert.That(response.Cmd, Is.SameAs(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE));
            Assert.That(new object[] { response.action, response.retry, response.delay_count }, Is.EqualTo(new object[] { eFaultShutdownAction.Immediate_Off, eFaultRetryAction.Infinite_Retry, 1 }));
        }

        [Test]
        public void Tca9545aInterruptOnChannelZeroIsPageZerosAlert()
        {
            // INT0 is bit 4; page N is mux channel N.
            var status = new TCA9545AControlStatusRegModel(register(CltPmbusCommand.CONTROL_STATUS_TCA9545A, 0x10, -12));

            Assert.That(new[] { status.GetChannelFaults(0), status.GetChannelFaults(3) }, Is.EqualTo(new[] { eChannelFaults.MUX_SEG_ALERT, eChannelFaults.None }));
        }
    }
}
