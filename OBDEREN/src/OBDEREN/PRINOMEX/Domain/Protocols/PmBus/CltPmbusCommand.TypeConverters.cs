/*
 * Chooses the converter type that presents this command's value. The choice runs through one
 * ordered chain of tests in the uiTypeConverter getter. Most tests compare this command against
 * named command instances; a few read instance flags such as IsBitFlagEnum and IsFaultResponse.
 * The first test that matches returns at once, so the order of tests decides the result when a
 * command meets more than one. Only when no named test applies does the getter fall back on
 * mDataType, and for the two linear float formats on UnitType as well. The result can be null.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class CltPmbusCommand : SmBusCommand, IEquatable<CltPmbusCommand>, ISerializable
    {
        /// <summary>
        /// The getter recomputes its answer on every read and caches nothing. It depends only on
        /// which command this instance equals, on the flags it reads and on mDataType and UnitType.
        /// The outcome is one of three: a converter Type, null (either mapped explicitly or left
        /// over from the fallback), or a NotImplementedException for a linear float command whose
        /// unit type has no case.
        /// </summary>
        public Type uiTypeConverter
        {
            // NoInlining tells the JIT never to inline this getter into its callers, so every read
            // goes through a real call to this method.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Commands whose values map onto a single enum member get the wrapped enum
                // converter. This test comes first, so a command in this list gets
                // WrappedEnumConverter even if one of the percent flags below would also be true
                // for it.
                if (Equals(OPERATION) ||
                    Equals(MFR_RETRY_COUNT_OBDEREN) ||
                    Equals(FREQUENCY_SWITCH_FENVANIX) ||
                    Equals(FREQUENCY_SWITCH_OBDEREN3887) ||
                    Equals(FREQUENCY_SWITCH_OBDEREN3882) ||
                    Equals(FREQUENCY_SWITCH_OBDEREN3886) ||
                    Equals(FREQUENCY_SWITCH_OBDEREN3884) ||
                    Equals(WRITE_PROTECT) ||
                    Equals(MFR_DISABLE_OUTPUT_OBDEREN) ||
                    Equals(MFR_EE_USER_WP_LT7182S) ||
                    Equals(MFR_NVM_USER_WP_LT717X) ||
                    Equals(MFR_SHARE_CLK_RESPONSE_FENVANIX) ||
                    Equals(MFR_OT_FAULT_RESPONSE_OBDEREN388X) ||
                    Equals(MFR_OT_FAULT_RESPONSE_FENVANIXMPW) ||
                    Equals(MFR_FIRST_FAULT_ID_LTP88XX))
                {
                    return typeof(PropertyStuff.WrappedEnumConverter);
                }
                // IsStatusReadVoutPercent is tested before ShowValueAsPercentOfVout. When both are
                // true, AlwaysVoutPercentConverter wins. Example: a command with both flags set
                // never reaches the VoutPercentConverter return two tests below.
                if (IsStatusReadVoutPercent)
                {
                    return typeof(AlwaysVoutPercentConverter);
                }
                // This flag is tested ahead of nearly every command-specific mapping below. Any
                // command that reaches this point with the flag set gets VoutPercentConverter,
                // whatever later test would otherwise match it.
                if (ShowValueAsPercentOfVout)
                {
                    return typeof(VoutPercentConverter);
                }
                // These three DAC commands map explicitly to null, so no converter type is
                // supplied for them. Because they are tested after the two percent flags, they
                // yield null only when neither flag is set.
                if (Equals(MFR_DAC_OBDEREN))
                {
                    return null;
                }
                if (Equals(MFR_DAC_STARTUP_OBDEREN))
                {
                    return null;
                }
                if (Equals(MFR_DAC_OBDEREN2637))
                {
                    return null;
                }
                // A command flagged as a bit-flag enum returns the Type held in the instance field
                // mBitFlagConverterType. This test comes before the hand-written flags list below,
                // so a command that is both flagged and listed gets the field's value. If the
                // field holds null, null is returned here and the list is never consulted.
                if (IsBitFlagEnum)
                {
                    return mBitFlagConverterType;
                }
                // This fixed set of status, mask, pads, config and fault-response registers gets
                // FlagsEnumConverter, so each of their values is handled as a set of flags. A
                // command must appear in this list by name; nothing is inferred from its data
                // type.
                if (Equals(STATUS_CML) ||
                    Equals(STATUS_INPUT) ||
                    Equals(STATUS_INPUT_PAGED) ||
                    Equals(STATUS_INPUT_7880_PAGED) ||
                    Equals(STATUS_MFR_SPECIFIC_OBDEREN2978) ||
                    Equals(STATUS_MFR_SPECIFIC_LTP88XX) ||
                    Equals(STATUS_MFR_SPECIFIC_LT717X) ||
                    Equals(STATUS_MFR_SPECIFIC_LT7182S) ||
                    Equals(MFR_STATUS_2_OBDEREN297X) ||
                    Equals(MFR_STATUS_UNKNOWN_LTP88XX) ||
                    Equals(STATUS_MFR_SPECIFIC_OBDEREN2974) ||
                    Equals(STATUS_MFR_SPECIFIC_LTCUBER) ||
                    Equals(STATUS_MFR_SPECIFIC_OBDEREN388X) ||
                    Equals(MFR_FAULT_LOG_STATUS_OBDEREN) ||
                    Equals(STATUS_MFR_SPECIFIC_FENVANIXMPW) ||
                    Equals(MFR_PADS_FENVANIX) ||
                    Equals(MFR_PADS_OBDEREN3882) ||
                    Equals(MFR_PADS_OBDEREN3886) ||
                    Equals(MFR_PADS_OBDEREN3888) ||
                    Equals(MFR_PADS_OBDEREN3883) ||
                    Equals(MFR_PADS_FENVANIXMPW) ||
                    Equals(STATUS_TEMP_PAGED) ||
                    Equals(STATUS_TEMP_GLOBAL) ||
                    Equals(STATUS_VOUT) ||
                    Equals(STATUS_BYTE) ||
                    Equals(MFR_COMMON) ||
                    Equals(MFR_PADS_OBDEREN2978) ||
                    Equals(MFR_PADS_OBDEREN2974) ||
                    Equals(MFR_PADS_OBDEREN2972) ||
                    Equals(MFR_PADS_LT717X) ||
                    Equals(MFR_PADS_LT7182S) ||
                    Equals(MFR_PIN_CONFIG_STATUS_LT717X) ||
                    Equals(MFR_PIN_CONFIG_STATUS_LT7182S) ||
                    Equals(ON_OFF_CONFIG) ||
                    Equals(MFR_FAULTB00_RESPONSE_OBDEREN2978) ||
                    Equals(MFR_FAULTB01_RESPONSE_OBDEREN2978) ||
                    Equals(MFR_FAULTB10_RESPONSE_OBDEREN2978) ||
                    Equals(MFR_FAULTB11_RESPONSE_OBDEREN2978) ||
                    Equals(MFR_FAULTB0_RESPONSE_OBDEREN2974) ||
                    Equals(MFR_FAULTB1_RESPONSE_OBDEREN2974) ||
                    Equals(MFR_FAULTB0_RESPONSE_OBDEREN2972) ||
                    Equals(MFR_FAULTB1_RESPONSE_OBDEREN2972) ||
                    Equals(MFR_FAULT_RESPONSE_OBDEREN7131) ||
                    Equals(MFR_PWRGD_EN_OBDEREN2978) ||
                    Equals(MFR_PWRGD_EN_OBDEREN2974) ||
                    Equals(MFR_PWRGD_EN_OBDEREN2972) ||
                    Equals(STATUS_WORD) ||
                    Equals(MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978) ||
                    Equals(MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978) ||
                    Equals(MFR_CONFIG2_OBDEREN2974) ||
                    Equals(MFR_CONFIG3_OBDEREN2974) ||
                    Equals(MFR_CONFIG2_OBDEREN2972) ||
                    Equals(MFR_CONFIG3_OBDEREN2972) ||
                    Equals(MASK_STATUS_BYTE) ||
                    Equals(MASK_STATUS_WORD) ||
                    Equals(MASK_STATUS_CML) ||
                    Equals(MASK_STATUS_INPUT) ||
                    Equals(MASK_STATUS_INPUT_PAGED) ||
                    Equals(MASK_STATUS_IOUT) ||
                    Equals(MASK_STATUS_MFR_SPECIFIC_OBDEREN388X) ||
                    Equals(MASK_STATUS_MFR_SPECIFIC_LTP88XX) ||
                    Equals(MASK_STATUS_MFR_SPECIFIC_LT717X) ||
                    Equals(MASK_STATUS_MFR_SPECIFIC_LT7182S) ||
                    Equals(MASK_STATUS_TEMP) ||
                    Equals(MASK_STATUS_TEMP_GLOBAL) ||
                    Equals(MASK_STATUS_VOUT) ||
                    Equals(MFR_COMMON_DRAVELIO) ||
                    Equals(STATUS_MFR_SPECIFIC_DRAVELIO) ||
                    Equals(STATUS_OTHER_DRAVELIO) ||
                    Equals(MFR_STATUS_ALL_DRAVELIO) ||
                    Equals(MFR_STATUS_DIAG_DRAVELIO) ||
                    Equals(MASK_STATUS_MFR_SPECIFIC_DRAVELIO) ||
                    Equals(MASK_STATUS_OTHER_DRAVELIO) ||
                    Equals(MASK_MFR_STATUS_ALL_DRAVELIO) ||
                    Equals(MASK_MFR_STATUS_DIAG_DRAVELIO))
                {
                    return typeof(PropertyStuff.FlagsEnumConverter);
                }
                // These four propagate commands map explicitly to null. They are checked before
                // IsFaultResponse, so they yield null even if that flag is true for them.
                if (Equals(MFR_FAULTBz0_PROPAGATE_OBDEREN2978) ||
                    Equals(MFR_FAULTBz1_PROPAGATE_OBDEREN2978) ||
                    Equals(MFR_FAULTB0_PROPAGATE_OBDEREN2974) ||
                    Equals(MFR_FAULTB1_PROPAGATE_OBDEREN2974))
                {
                    return null;
                }
                // IsFaultResponse is tested after the flags list above. Example:
                // MFR_FAULTB00_RESPONSE_OBDEREN2978 is in that list, so it returns
                // FlagsEnumConverter and never reaches FaultResponseConverter, even when this flag
                // is set.
                if (IsFaultResponse)
                {
                    return typeof(PropertyStuff.FaultResponseConverter);
                }
                if (Equals(MFR_FIRST_FAULT))
                {
                    return typeof(PropertyStuff.CltMfrFirstFaultConverter);
                }
                if (Equals(MFR_CHANNEL_STATE_LT71XX))
                {
                    return typeof(PropertyStuff.Lt71xxMfrChannelStateConverter);
                }
                if (Equals(VOUT_MODE))
                {
                    return typeof(PropertyStuff.CltVoutModeConverter);
                }
                if (Equals(VOUT_MODE_LT8665S))
                {
                    // The generic expandable wrapper converters are closed over a per-command
                    // DataValue type. A new register of this style needs only its own DataValue
                    // type and one more test of this shape.
                    return typeof(PropertyStuff.CltExpandableByteWrapperConverter<VoutModeLt8665SDataValue>);
                }
                if (Equals(VOUT_SCALE_LOOP_OBDEREN3888_1))
                {
                    return typeof(PropertyStuff.CltVoutScaleLoopObderen3888_1Converter);
                }
                // Both the ADC control and alert control commands share HexFieldsByteRegConverter
                // with the status control command tested next. The separate tests give the same
                // result.
                if (Equals(STATUS_ADC_CONTROL_OBDEREN4281__SLASH__2) ||
                    Equals(STATUS_ALERT_CONTROL_OBDEREN4281__SLASH__2))
                {
                    return typeof(HexFieldsByteRegConverter);
                }
                if (Equals(STATUS_CONTROL_OBDEREN4281__SLASH__2))
                {
                    return typeof(HexFieldsByteRegConverter);
                }
                if (Equals(WRITE_PROTECT_LOCK_STATUS))
                {
                    return typeof(PropertyStuff.CltWriteProtectLockStatusObderen2933Converter);
                }
                // MFR_IOUT_CAL_GAIN_TC and MFR_IIN_CAL_GAIN_TC_PAGED_OBDEREN7880 return here, so
                // the later checks in the else-if chain that test them again are never reached for
                // these two commands.
                if (Equals(MFR_TEMP_1_GAIN))
                {
                    return typeof(PropertyStuff.MfrTemp1GainAdjustConverter);
                }
                if (Equals(MFR_IOUT_CAL_GAIN_TC))
                {
                    return typeof(PropertyStuff.MfrIoutCalGainTCConverter);
                }
                if (Equals(MFR_IIN_CAL_GAIN_TC_PAGED_OBDEREN7880))
                {
                    return typeof(PropertyStuff.MfrIoutCalGainTCConverter);
                }
                if (Equals(MFR_VOUT_OV_FAST_SETTING))
                {
                    return typeof(PropertyStuff.CltLtp8800MfrOvFastSettingConverter);
                }
                if (Equals(MFR_VOUT_COMMAND_OBDEREN3815) ||
                    Equals(MFR_VOUT_MARGIN_HIGH_OBDEREN3815) ||
                    Equals(MFR_VOUT_MARGIN_LOW_OBDEREN3815))
                {
                    return typeof(PropertyStuff.MfrVoutCommandObderen3815Converter);
                }
                // For these four LT8665S commands, the result depends on UnitType. The switch has
                // cases only for PercentOfNominalVout and PercentOfVout; for any other unit it
                // ends without returning. Because this if heads the else-if chain, the whole chain
                // is then skipped and control drops to the mDataType fallback. Example: a
                // LinearFloat16 command with UnitType Voltage ends with VoutConverter.
                if (Equals(VOUT_MARGIN_HIGH_LT8665S) ||
                    Equals(VOUT_MARGIN_LOW_LT8665S) ||
                    Equals(VOUT_OV_FAULT_LIMIT_LT8665S) ||
                    Equals(VOUT_UV_FAULT_LIMIT_LT8665S))
                {
                    switch (UnitType)
                    {
                        // Percent of nominal Vout always uses PercentConverter; the percent
                        // display flag is not consulted for this unit.
                        case eUnitType.PercentOfNominalVout:
                            return typeof(PropertyStuff.PercentConverter);
                        case eUnitType.PercentOfVout:
                            if (ShowValueAsPercentOfVout)
                            {
                                return typeof(VoutPercentConverter);
                            }

                            // With the percent display flag off, a PercentOfVout value from these
                            // commands is shown through the plain VoutConverter rather than a
                            // percent converter.
                            return typeof(VoutConverter);
                    }
                }
                else if (Equals(MFR_NM_DIGFILT_LF_GAIN_SETTING_LTP88XX) ||
                         Equals(MFR_LLM_DIGFILT_LF_GAIN_SETTING_LTP88XX) ||
                         Equals(MFR_SS_DIGFILT_LF_GAIN_SETTING_LTP88XX))
                {
                    return typeof(DecimalByteConverter);
                }
                else if (Equals(MFR_NM_DIGFILT_HF_GAIN_SETTING_LTP88XX) ||
                         Equals(MFR_LLM_DIGFILT_HF_GAIN_SETTING_LTP88XX) ||
                         Equals(MFR_SS_DIGFILT_HF_GAIN_SETTING_LTP88XX))
                {
                    return typeof(DecimalByteConverter);
                }
                else if (Equals(MFR_NM_DIGFILT_POLE_SETTING_LTP88XX) ||
                         Equals(MFR_LLM_DIGFILT_POLE_SETTING_LTP88XX) ||
                         Equals(MFR_SS_DIGFILT_POLE_SETTING_LTP88XX))
                {
                    return typeof(DecimalByteConverter);
                }
                else if (Equals(MFR_NM_DIGFILT_ZERO_SETTING_LTP88XX) ||
                         Equals(MFR_LLM_DIGFILT_ZERO_SETTING_LTP88XX) ||
                         Equals(MFR_SS_DIGFILT_ZERO_SETTING_LTP88XX))
                {
                    return typeof(DecimalByteConverter);
                }
                else if (Equals(READ_VOUT_DIRECT_OBDEREN3815) ||
                         Equals(MFR_VOUT_PEAK_DIRECT_OBDEREN3815))
                {
                    return typeof(PropertyStuff.MfrReadVoutObderen3815Converter);
                }
                else if (Equals(READ_VIN_DIRECT_OBDEREN3815) ||
                         Equals(MFR_VIN_PEAK_DIRECT_OBDEREN3815))
                {
                    return typeof(PropertyStuff.MfrVinObderen3815Converter);
                }
                else if (Equals(READ_IIN_DIRECT_OBDEREN3815) ||
                         Equals(READ_IOUT_DIRECT_OBDEREN3815) ||
                         Equals(MFR_IIN_PEAK_DIRECT_OBDEREN3815) ||
                         Equals(MFR_IOUT_PEAK_DIRECT_OBDEREN3815))
                {
                    return typeof(PropertyStuff.MfrCurrentObderen3815Converter);
                }
                else if (Equals(READ_TEMPERATURE_1_DIRECT_OBDEREN3815) ||
                         Equals(MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN3815))
                {
                    return typeof(PropertyStuff.MfrTempObderen3815Converter);
                }
                else if (Equals(MFR_IIN_CAL_GAIN_TC))
                {
                    return typeof(PropertyStuff.MfrIoutCalGainTCConverter);
                }
                else if (Equals(MFR_IOUT_CAL_GAIN_TC))
                {
                    return typeof(PropertyStuff.MfrIoutCalGainTCConverter);
                }
                else if (Equals(MFR_IIN_CAL_GAIN_TC_PAGED_OBDEREN7880))
                {
                    return typeof(PropertyStuff.MfrIoutCalGainTCConverter);
                }
                else if (Equals(MFR_IIN_CAL_GAIN_TC))
                {
                    return typeof(PropertyStuff.MfrIoutCalGainTCConverter);
                }
                else if (Equals(MFR_IOUT_SENSE_VOLTAGE_OBDEREN2974))
                {
                    return typeof(PropertyStuff.CltObderenMfrReadIoutSenseVoltageConverter);
                }
                else if (Equals(CH0_A_IDAC_CONNECTED_OBDEREN2970) ||
                         Equals(CH1_A_IDAC_CONNECTED_OBDEREN2970) ||
                         Equals(CH1_IDAC_CONNECTED_LTM4708) ||
                         Equals(CH2_IDAC_CONNECTED_LTM4708))
                {
                    return typeof(PropertyStuff.CltIDACConnectedObderen2970Converter);
                }
                else if (Equals(MFR_INFO))
                {
                    return typeof(PropertyStuff.CltMfrInfoConverter);
                }
                else if (Equals(FAULT_INDEX_OBDEREN2970))
                {
                    return typeof(PropertyStuff.CltFaultIndexObderen2970Converter);
                }
                else if (Equals(CH0_A_IDAC_VALUE_OBDEREN2970) ||
                         Equals(CH1_A_IDAC_VALUE_OBDEREN2970) ||
                         Equals(CH1_IDAC_VALUE_LTM4708) ||
                         Equals(CH2_IDAC_VALUE_LTM4708))
                {
                    return typeof(PropertyStuff.CltIDACLiveValueObderen2970Converter);
                }
                else if (Equals(MFR_READ_IOUT_OBDEREN2974))
                {
                    return typeof(PropertyStuff.MfrReadIOutConverter);
                }
                else if (Equals(GPIO1_CONFIG_OBDEREN2933))
                {
                    // GPIO1_CONFIG uses the framework's ExpandableObjectConverter. That converter
                    // exposes the value's properties as child entries instead of one flat value.
                    return typeof(ExpandableObjectConverter);
                }
                else if (Equals(MFR_REAL_TIME_OBDEREN))
                {
                    return typeof(PropertyStuff.CltFenvanixRealTimeConverter);
                }
                else if (Equals(MFR_EIN))
                {
                    return typeof(PropertyStuff.CltMfrEinConverter);
                }
                else if (Equals(MFR_READ_EIN_EXT_LT4201))
                {
                    return typeof(PropertyStuff.LT4201EnergyMeterConverter);
                }
                else if (Equals(MFR_READ_EIN_OBDEREN4286__SLASH__7))
                {
                    return typeof(PropertyStuff.CltObderen4286EnergyMeterConverter);
                }
                else if (Equals(USER_TIME_OBDEREN4286__SLASH__7))
                {
                    return typeof(PropertyStuff.CltObderen4286UserTimeConverter);
                }
                else if (Equals(READ_EIN_EXT_ADM127X))
                {
                    return typeof(PropertyStuff.Adm127XEnergyMeterConverter);
                }
                else if (Equals(METER_OBDEREN4281__SLASH__2))
                {
                    return typeof(PropertyStuff.CltObderen4282MeterEnergyConverter);
                }
                else if (Equals(ENERGY_OBDEREN4283__SLASH__4))
                {
                    return typeof(PropertyStuff.CltObderen4284MeterEnergyConverter);
                }
                else if (Equals(TICK_COUNTER_OBDEREN4281__SLASH__2))
                {
                    return typeof(PropertyStuff.CltObderen4282TickCounterConverter);
                }
                else if (Equals(TICK_COUNTER_OBDEREN4283__SLASH__4))
                {
                    return typeof(PropertyStuff.CltObderen4284TickCounterConverter);
                }
                else if (Equals(POWER_OBDEREN4281__SLASH__2) ||
                         Equals(POWER_MAX_OBDEREN4281__SLASH__2) ||
                         Equals(POWER_MIN_OBDEREN4281__SLASH__2))
                {
                    return typeof(PropertyStuff.CltObderen4282PowerConverter);
                }
                else if (Equals(VSENSE_OBDEREN4281__SLASH__2) ||
                         Equals(VSENSE_MAX_OBDEREN4281__SLASH__2) ||
                         Equals(VSENSE_MIN_OBDEREN4281__SLASH__2))
                {
                    return typeof(PropertyStuff.CltObderen4282VSenseTelemetryConverter);
                }
                else if (Equals(SENSE_OBDEREN4151))
                {
                    return typeof(PropertyStuff.CltObderen4151SenseTelemetryConverter);
                }
                else if (Equals(READ_IIN_DIRECT_OBDEREN7841) ||
                         Equals(MFR_IIN_PEAK_DIRECT_OBDEREN7841))
                {
                    return typeof(PropertyStuff.CltObderen7841IInTelemetryConverter);
                }
                else if (Equals(READ_IOUT_DIRECT_OBDEREN7841) ||
                         Equals(MFR_IOUT_PEAK_DIRECT_OBDEREN7841))
                {
                    return typeof(PropertyStuff.CltObderen7841IoutTelemetryConverter);
                }
                else if (Equals(READ_TEMPERATURE_1_DIRECT_OBDEREN7841) ||
                         Equals(MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN7841))
                {
                    return typeof(PropertyStuff.CltObderen7841TemperatureTelemetryConverter);
                }
                else if (Equals(VGPIO_OBDEREN4281__SLASH__2) ||
                         Equals(VGPIO_MAX_OBDEREN4281__SLASH__2) ||
                         Equals(VGPIO_MIN_OBDEREN4281__SLASH__2))
                {
                    return typeof(PropertyStuff.CltObderen4282VGpioTelemetryConverter);
                }
                else if (Equals(CH0_A_ADC_OBDEREN2970))
                {
                    return typeof(PropertyStuff.CltObderen2970Ch0ATelemetryConverter);
                }
                else if (Equals(CH0_B_ADC_OBDEREN2970))
                {
                    return typeof(PropertyStuff.CltObderen2970Ch0BTelemetryConverter);
                }
                else if (Equals(CH1_A_ADC_OBDEREN2970))
                {
                    return typeof(PropertyStuff.CltObderen2970Ch1ATelemetryConverter);
                }
                else if (Equals(CH1_B_ADC_OBDEREN2970))
                {
                    return typeof(PropertyStuff.CltObderen2970Ch1BTelemetryConverter);
                }
                else if (Equals(VSOURCE_OBDEREN4281__SLASH__2) ||
                         Equals(VSOURCE_MAX_OBDEREN4281__SLASH__2) ||
                         Equals(VSOURCE_MIN_OBDEREN4281__SLASH__2))
                {
                    return typeof(PropertyStuff.CltObderen4282VSourceTelemetryConverter);
                }
                else if (Equals(POWER_ALARM_MAX_OBDEREN4281__SLASH__2) ||
                         Equals(POWER_ALARM_MIN_OBDEREN4281__SLASH__2))
                {
                    return typeof(PropertyStuff.CltObderen4282PowerThresholdConverter);
                }
                else if (Equals(VGPIO_ALARM_MAX_OBDEREN4281__SLASH__2) ||
                         Equals(VGPIO_ALARM_MIN_OBDEREN4281__SLASH__2))
                {
                    return typeof(PropertyStuff.CltObderen4282VGpioAlarmConverter);
                }
                else if (Equals(READ_IOUT) ||
                         Equals(READ_IOUT_GLOBAL) ||
                         Equals(MFR_IOUT_PEAK_OBDEREN) ||
                         Equals(MFR_IOUT_PEAK_GLOBAL) ||
                         Equals(MFR_IOUT_MIN_OBDEREN) ||
                         Equals(IOUT_OC_FAULT_LIMIT) ||
                         Equals(IOUT_OC_WARN_LIMIT) ||
                         Equals(IOUT_UC_FAULT_LIMIT))
                {
                    return typeof(PropertyStuff.CltObderenL11ScaledIOutConverter);
                }
                else if (Equals(LT_ADC_FLOAT_VAL))
                {
                    return typeof(PropertyStuff.CltObderenScaledPseudoFloatADCConverter);
                }
                else if (Equals(PMBUS_RAIL_CURRENT) ||
                         Equals(TOTAL_RAIL_CURRENT))
                {
                    return typeof(PropertyStuff.CltObderenL11UnscaledIOutConverter);
                }
                else if (Equals(MFR_IOUT_SENSE_VOLTAGE_OBDEREN2974))
                {
                    return typeof(PropertyStuff.CltObderenMfrReadIoutSenseVoltageConverter);
                }
                else if (Equals(MFR_GPS_DATA))
                {
                    return typeof(PropertyStuff.CltMfrGpsDataConverter);
                }
                else if (Equals(MFR_EIN_TIME))
                {
                    return typeof(PropertyStuff.CltMfrEinTimeConverter);
                }
                else if (Equals(MFR_EIN_WATTS))
                {
                    return typeof(PropertyStuff.CltMfrEinWattsConverter);
                }
                else if (Equals(MFR_READ_ALL_IOUT_0))
                {
                    return typeof(PropertyStuff.CltMfrReadAllIoutConverterBase);
                }
                else if (Equals(MFR_CONFIG_OBDEREN2978))
                {
                    return typeof(PropertyStuff.CltObderen2978MfrConfigConverter);
                }
                else if (Equals(MFR_CONFIG_OBDEREN2977))
                {
                    return typeof(PropertyStuff.CltObderen2977MfrConfigConverter);
                }
                else if (Equals(MFR_CONFIG_OBDEREN2974))
                {
                    return typeof(PropertyStuff.CltObderen2974MfrConfigConverter);
                }
                else if (Equals(MFR_CONFIG_OBDEREN2972))
                {
                    return typeof(PropertyStuff.CltObderen2972MfrConfigConverter);
                }
                else if (Equals(MFR_CONFIG_OBDEREN7841))
                {
                    return typeof(PropertyStuff.CltObderen7841MfrConfigConverter);
                }
                else if (Equals(MFR_CHAN_CONFIG_LT718X))
                {
                    // The word, byte and BigInteger wrapper families are each chosen per command
                    // and closed over that command's DataValue type. The wrapper family and the
                    // DataValue type must be changed together.
                    return typeof(PropertyStuff.CltExpandableWordWrapperConverter<CltMfrChanConfigLt718xDataValue>);
                }
                else if (Equals(MFR_CHAN_CONFIG_LT717X))
                {
                    return typeof(PropertyStuff.CltMfrChanConfigLT717xConverter);
                }
                else if (Equals(MFR_CHAN_CONFIG_LT8665S))
                {
                    return typeof(PropertyStuff.CltExpandableByteWrapperConverter<CltMfrChanConfigLt8665SDataValue>);
                }
                else if (Equals(MFR_CONFIG_ALL_LT8665S))
                {
                    return typeof(PropertyStuff
                        .CltExpandableByteWrapperConverter<CltMfrConfigAllLt8665SDataValue>);
                }
                else if (Equals(STATUS_MFR_SPECIFIC_LT8665S))
                {
                    return typeof(PropertyStuff.CltExpandableByteWrapperConverter<StatusMfrSpecificLt8665SDataValue>);
                }
                else if (Equals(MFR_ALERT_MASKING_LT8665S))
                {
                    return typeof(PropertyStuff.CltExpandableByteWrapperConverter<CltMfrAlertMaskingLt8665sDataValue>);
                }
                else if (Equals(INTERLEAVE_LT8665S))
                {
                    return typeof(PropertyStuff.CltExpandableWordWrapperConverter<CltInterleaveLt8665SDataValue>);
                }
                else if (Equals(MFR_ADC_CONTROL_LT717X))
                {
                    return typeof(PropertyStuff.CltMfrAdcControlLt717xConverter);
                }
                else if (Equals(MFR_FAULT_PROPAGATE_LT71XXS))
                {
                    return typeof(PropertyStuff.CltExpandableWordWrapperConverter<CltMfrFaultPropagateLt71XXSDataValue>);
                }
                else if (Equals(MFR_PWM_MODE_FENVANIX) ||
                         Equals(MFR_PWM_MODE_FENVANIXMPW))
                {
                    return typeof(PropertyStuff.CltMfrPwmModeFenvanixConverter);
                }
                else if (Equals(MFR_PWM_MODE_OBDEREN3886))
                {
                    return typeof(PropertyStuff.CltMfrPwmModeObderen3886Converter);
                }
                else if (Equals(MFR_PWM_MODE_LT717X))
                {
                    return typeof(PropertyStuff.CltMfrPwmModeLt717xConverter);
                }
                else if (Equals(MFR_PWM_MODE_LT7182S))
                {
                    return typeof(PropertyStuff.CltExpandableWordWrapperConverter<CltPwmModeLt7182SDataValue>);
                }
                else if (Equals(MFR_PWM_MODE_LT7184S))
                {
                    return typeof(PropertyStuff.CltExpandableWordWrapperConverter<CltPwmModeLt7184SDataValue>);
                }
                else if (Equals(MFR_PWM_MODE_OBDEREN7880))
                {
                    return typeof(PropertyStuff.CltMfrPwmModeObderen7880Converter);
                }
                else if (Equals(MFR_PWM_MODE_OBDEREN3889))
                {
                    return typeof(PropertyStuff.CltMfrPwmModeObderen3889Converter);
                }
                else if (Equals(MFR_PWM_MODE_OBDEREN3888))
                {
                    return typeof(PropertyStuff.CltExpandableByteWrapperConverter<CltPwmModeObderen3888DataValue>);
                }
                else if (Equals(MFR_PWM_MODE_OBDEREN3884))
                {
                    return typeof(PropertyStuff.CltMfrPwmModeObderen3884Converter);
                }
                else if (Equals(MFR_PWM_MODE_OBDEREN3887))
                {
                    return typeof(PropertyStuff.CltMfrPwmModeObderen3887Converter);
                }
                else if (Equals(MFR_PWM_MODE_OBDEREN3882))
                {
                    return typeof(PropertyStuff.CltMfrPwmModeObderen3882Converter);
                }
                else if (Equals(MFR_PWM_MODE_OBDEREN3882_1))
                {
                    return typeof(PropertyStuff.CltMfrPwmModeObderen3882_1Converter);
                }
                else if (Equals(MFR_PWM_MODE_OBDEREN3883))
                {
                    return typeof(PropertyStuff.CltMfrPwmModeObderen3883Converter);
                }
                else if (Equals(MFR_PWM_MODE_LTM4676))
                {
                    return typeof(PropertyStuff.CltMfrPwmModeLtm4676Converter);
                }
                else if (Equals(MFR_PWM_CONFIG_FENVANIX) ||
                         Equals(MFR_PWM_CONFIG_FENVANIXMPW))
                {
                    return typeof(PropertyStuff.CltMfrPhaseFenvanixConverter);
                }
                else if (Equals(MFR_PWM_COMP))
                {
                    return typeof(PropertyStuff.CltMfrPwmCompConverter);
                }
                else if (Equals(MFR_PWM_COMP_OBDEREN7132))
                {
                    return typeof(PropertyStuff.CltMfrPwmCompObderen7132Converter);
                }
                else if (Equals(MFR_PWM_COMP_OBDEREN3888))
                {
                    return typeof(PropertyStuff.CltMfrPwmCompObderen3888Converter);
                }
                else if (Equals(MFR_PWM_PHASE_LT717X))
                {
                    return typeof(PropertyStuff.CltExpandableByteWrapperConverter<CltMfrPwmPhaseLt717xDataValue>);
                }
                else if (Equals(MFR_DELAY_TIME_UNIT))
                {
                    return typeof(PropertyStuff.CltMfrDelayTimeUnitLtp8800Converter);
                }
                else if (Equals(MFR_SR_SETTING))
                {
                    return typeof(PropertyStuff.CltMfrSRSettingLtp8800Converter);
                }
                else if (Equals(INTERLEAVE))
                {
                    // Interleave, blackbox and sync use a Converter type nested inside a value
                    // class rather than one from PropertyStuff.
                    return typeof(CltInterleaveLtp8800.Converter);
                }
                else if (Equals(MFR_BLACKBOX_SETTING))
                {
                    return typeof(CltMfrBlackboxSettingLtp8800.Converter);
                }
                else if (Equals(MFR_SYNC_LTP88XX))
                {
                    return typeof(CltMfrSyncLtp8800.Converter);
                }
                else if (Equals(MFR_DOUBLE_UPD_RATE))
                {
                    return typeof(PropertyStuff.CltExpandableByteWrapperConverter<CltMfrDoubleUpdRateDataValue>);
                }
                else if (Equals(MFR_TSNS_SETTING))
                {
                    return typeof(PropertyStuff.CltExpandableByteWrapperConverter<CltMfrTsnsSettingDataValue>);
                }
                else if (Equals(MFR_DEEP_LLM_DISABLE_SETTING))
                {
                    return typeof(PropertyStuff.CltMfrDeepLLMDisableSettingLtp8800Converter);
                }
                else if (Equals(MFR_PWM_CONFIG_OBDEREN3886))
                {
                    return typeof(PropertyStuff.CltMfrPhaseObderen3886Converter);
                }
                else if (Equals(MFR_PWM_CONFIG_OBDEREN3884))
                {
                    return typeof(PropertyStuff.CltMfrPhaseObderen3884Converter);
                }
                else if (Equals(MFR_PWM_CONFIG_OBDEREN3888))
                {
                    return typeof(PropertyStuff.CltExpandableByteWrapperConverter<CltMfrPhaseObderen3888DataValue>);
                }
                else if (Equals(MFR_LOAD_EMULATION_OBDEREN))
                {
                    return typeof(PropertyStuff.CltMfrLoadEmulationConverter);
                }
                else if (Equals(MFR_PWM_CONFIG_OBDEREN3887))
                {
                    return typeof(PropertyStuff.CltMfrPhaseObderen3887Converter);
                }
                else if (Equals(MFR_PWM_CONFIG_OBDEREN3882))
                {
                    return typeof(PropertyStuff.CltMfrPhaseObderen3882Converter);
                }
                else if (Equals(MFR_PWM_CONFIG_OBDEREN3882PRE))
                {
                    return typeof(PropertyStuff.CltMfrPhaseObderen3882PreConverter);
                }
                else if (Equals(MFR_PWM_CONFIG_OBDEREN3883))
                {
                    return typeof(PropertyStuff.CltMfrPhaseObderen3883Converter);
                }
                else if (Equals(MFR_EIN_CONFIG))
                {
                    return typeof(PropertyStuff.CltMfrEinConfigV1Converter);
                }
                else if (Equals(MFR_EIN_CONFIG_V2))
                {
                    return typeof(PropertyStuff.CltMfrEinConfigV2Converter);
                }
                else if (Equals(MFR_PG_CONFIG))
                {
                    return typeof(PropertyStuff.CltMfrPgConfigConverter);
                }
                else if (Equals(MFR_PG_GPO))
                {
                    return typeof(PropertyStuff.CltMfrPgGpoConverter);
                }
                else if (Equals(MFR_READ_ALL_IOUT_OBDEREN))
                {
                    return typeof(ReadAllIoutConverter);
                }
                else if (Equals(EXT_POWER_STAGE_FAULT_OBDEREN3888))
                {
                    // The global:: qualifier forces PRINOMEX to resolve from the root namespace.
                    // Inside OBDEREN.PRINOMEX, a bare PRINOMEX would bind to the enclosing
                    // OBDEREN.PRINOMEX instead.
                    return typeof(global::PRINOMEX.PropertyStuff.Obderen3888ExtPowerStageFaultConverter);
                }
                else if (Equals(CAPABILITY_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableByteWrapperConverter<CltCapabilityDravelio.DataValue>);
                }
                else if (Equals(OPERATION_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableByteWrapperConverter<CltOperationDravelio.DataValue>);
                }
                else if (Equals(MFR_CONFIG_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableWordWrapperConverter<CltMfrConfigDravelio.DataValue>);
                }
                else if (Equals(MFR_CONFIG_ALL_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableWordWrapperConverter<CltMfrConfigAllDravelio.DataValue>);
                }
                else if (Equals(MFR_CONFIG2_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableWordWrapperConverter<CltMfrConfig2Dravelio.DataValue>);
                }
                else if (Equals(POWER_MODE_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableByteWrapperConverter<CltPowerModeDravelio.DataValue>);
                }
                else if (Equals(MFR_EVENT_LOG_CONTROL_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableByteWrapperConverter<CltMfrEventLogControlDravelio.DataValue>);
                }
                else if (Equals(MFR_EVENT_LOG_INFO_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrEventLogInfoDravelio.DataValue>);
                }
                else if (Equals(MFR_USER_TRIM_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableWordWrapperConverter<CltMfrUserTrimDravelio.DataValue>);
                }
                else if (Equals(MFR_HEALTH_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrHealthDravelio.DataValue>);
                }
                else if (Equals(MFR_READ_HEALTH_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrReadHealthDravelio.DataValue>);
                }
                else if (Equals(MFR_DEBUG_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrDebugDravelio.DataValue>);
                }
                else if (Equals(MFR_READ_DEBUG_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrReadDebugDravelio.DataValue>);
                }
                else if (Equals(MFR_PWM_CONFIG_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrPwmConfigDravelio.DataValue>);
                }
                else if (Equals(MFR_PHASE_CONFIG_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrPhaseConfigDravelio.DataValue>);
                }
                else if (Equals(MFR_EXTRA_ID_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrExtraIdDravelio.DataValue>);
                }
                else if (Equals(MFR_INFO_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableWordWrapperConverter<CltMfrInfoDravelio.DataValue>);
                }
                else if (Equals(MFR_INFO_ALL_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableWordWrapperConverter<CltMfrInfoAllDravelio.DataValue>);
                }
                else if (Equals(MFR_FIRST_FAULT_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrFirstFaultDravelio.DataValue>);
                }
                else if (Equals(MFR_CMD_MASK_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrCmdMaskDravelio.DataValue>);
                }
                else if (Equals(MFR_EVENT_LOG_CONFIG_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrEventLogConfigDravelio.DataValue>);
                }
                else if (Equals(MFR_SVID_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrSvidDravelio.DataValue>);
                }
                else if (Equals(MFR_TELEMETRY_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrTelemetryDravelio.DataValue>);
                }
                else if (Equals(MFR_TELEMETRY_ALL_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrTelemetryAllDravelio.DataValue>);
                }
                else if (Equals(MFR_ENABLE_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableWordWrapperConverter<CltMfrEnableDravelio.DataValue>);
                }
                else if (Equals(READ_EIN_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltReadEinDravelio.DataValue>);
                }
                else if (Equals(READ_EOUT_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltReadEoutDravelio.DataValue>);
                }
                else if (Equals(MFR_READ_QIN_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrReadQinDravelio.DataValue>);
                }
                else if (Equals(MFR_READ_QOUT_DRAVELIO))
                {
                    return typeof(PropertyStuff.CltExpandableBigIntegerWrapperConverter<CltMfrReadQoutDravelio.DataValue>);
                }

                // This is reached only when no named test above returned. retVal starts as null
                // and stays null for any data type the switch does not list, so such commands get
                // no converter type.
                Type retVal = null;

                // Example: a command not matched above whose mDataType is Byte ends with
                // HexByteConverter. One whose mDataType is Word ends with HexWordConverter.
                switch (mDataType)
                {
                    // Fixed-size and read-length byte blocks are both shown through the same hex
                    // block converter.
                    case PmBusDataValue.eDataType.FixedByteBlock:
                    case PmBusDataValue.eDataType.ByteBlockRead:
                        retVal = typeof(HexByteBlockConverter);
                        break;
                    case PmBusDataValue.eDataType.Byte:
                        retVal = typeof(HexByteConverter);
                        break;
                    // LinearFloat16s has its own converter and does not take part in the
                    // unit-based selection that the two linear formats below use.
                    case PmBusDataValue.eDataType.LinearFloat16s:
                        retVal = typeof(Lin16sConverter);
                        break;
                    case PmBusDataValue.eDataType.Word:
                        retVal = typeof(HexWordConverter);
                        break;
                    // Both linear float formats choose a converter from a few command names first
                    // and then from UnitType. Each of these cases returns directly rather than
                    // setting retVal.
                    case PmBusDataValue.eDataType.LinearFloat5_11:
                    case PmBusDataValue.eDataType.LinearFloat16:
                        if (Equals(IOUT_OC_FAULT_LIMIT))
                        {
                            return typeof(CurrentConverter);
                        }
                        // These three LT717X pin-configuration reads get the pin-resistor
                        // converter before UnitType is consulted, so their unit type does not
                        // affect the result.
                        if (Equals(MFR_READ_ASEL_LT717X) || 
                            Equals(MFR_READ_PWM_CFG_LT717X) || 
                            Equals(MFR_READ_VOUT_CFG_LT717X))
                        {
                            return typeof(Lt717xCfgPinResistorConverter);
                        }
                        // Example: a LinearFloat5_11 command with UnitType Temperature returns
                        // TempConverter; one with UnitType mVPerAmp returns VoutDroopConverter.
                        switch (UnitType)
                        {
                            case eUnitType.MfrReadIoutAmps:
                                return typeof(PropertyStuff.MfrReadIOutConverter);
                            // The millivolt units and None all use FloatCoefficientConverter, so a
                            // value with no unit set is shown as a plain coefficient.
                            case eUnitType.MilliVoltsAbsolute:
                            case eUnitType.MilliVoltsHiRes:
                            case eUnitType.None:
                                return typeof(FloatCoefficientConverter);
                            case eUnitType.Voltage:
                                return typeof(VoutConverter);
                            case eUnitType.Amperes:
                                return typeof(CurrentConverter);
                            case eUnitType.Watt:
                                return typeof(PowerConverter);
                            case eUnitType.Temperature:
                                return typeof(TempConverter);
                            // Six unrelated units, from resistance to percent of full scale, all
                            // share SlewRateConverter.
                            case eUnitType.mOhms:
                            case eUnitType.Ohms:
                            case eUnitType.Percent:
                            case eUnitType.mVPerUs:
                            case eUnitType.DegreesCPerWatt:
                            case eUnitType.PercentFS:
                                return typeof(SlewRateConverter);
                            case eUnitType.mVPerAmp:
                                return typeof(VoutDroopConverter);
                            case eUnitType.Degrees:
                                return typeof(IntegerPhaseConverter);
                            case eUnitType.TemperatureOffset:
                                return typeof(TempOffsetConverter);
                            case eUnitType.Time:
                                return typeof(TimeMsConverter);
                            case eUnitType.TimeSeconds:
                                return typeof(TimeSecondsConverter);
                            case eUnitType.PercentOfVout:
                                return typeof(VoutPercentConverter);
                            // Frequency and ppm-per-degree values share FrequencyConverter.
                            case eUnitType.kHz:
                            case eUnitType.PpmPerDegreeC:
                                return typeof(FrequencyConverter);
                            case eUnitType.mVPerDegreeC:
                                return typeof(MvPerDegreeCConverter);
                            // A linear float command whose UnitType has no case here makes the
                            // getter throw NotImplementedException instead of returning null.
                            // Adding a unit type therefore means adding a case here.
                            default:
                                throw new NotImplementedException();
                        }
                }

                // Only the non-linear data types reach this return. It yields the hex or Lin16s
                // converter that was set, or null for any other data type.
                return retVal;
            }
        }
    }
}
