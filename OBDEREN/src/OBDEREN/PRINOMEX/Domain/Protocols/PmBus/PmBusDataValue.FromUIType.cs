/*
 * Converts a value entered in the user interface into the raw register form held by a
 * PmBusDataValue, picking the conversion from the command and the data type. A single method walks
 * a long else-if chain of command checks. Most device-specific branches cast the incoming object
 * to a register-model type and copy that model's already encoded byte, word or byte block into
 * this instance. A few branches encode enum or float inputs through number-transform or converter
 * helpers. Commands matched by no branch fall to a switch on getDataType(), which encodes numbers
 * with scale, offset and exponent data from the working-modes object; any exception is traced with
 * the command name and value, then rethrown.
 */
using System;
using System.Runtime.Serialization;
using Linear.Common;
using System.Diagnostics;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.PmbusNumLib;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Summary description for CltPmbusDataValue.
    /// </summary>
    public
        partial class PmBusDataValue : IRawUshortAccess, ISerializable    // object, ref - no need to virtual inheritance


    {   // struct -> class 02/13/06
        /// <summary>
        /// convert a value as entered in the UI to the raw data value per the command and type;
        /// device specific commands are handled first, all others
        /// by the generic switch statement below.
        /// </summary>
        /// <param name="cmd">the pmbus command for which this data holds the value</param>
        /// <param name="workingModes">Working status about VOUT_MODE, IOUT_CAL_GAIN and RUN</param>
        /// <param name="value">the value in its UI type, in engineering units or as a register model</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConvertFromFromUIType(CltPmbusCommand cmd, FieldValuePair.IWorkingModes workingModes, object value)
        {
            // Each branch writes at most one of StringValue, ByteValue, WordValue.EntireWord,
            // ByteBlockValue, PseudoFloatValue or RawUShortVal. Which field is written follows the
            // register width of the command, not the type of the incoming object.
            try
            {
                // The string test reads the mDataType field and runs before any command test, so a
                // string-typed value never reaches the command branches. The generic switch
                // further down asks getDataType() instead.
                if (mDataType == eDataType.String)
                {
                    // For a non-string input, `as` yields null, so StringValue is set to null here
                    // rather than an exception being raised.
                    StringValue = value as string;
                }
                else if (cmd.IsFaultResponse)
                {
                    // Fault-response commands are picked out by a property of the command rather
                    // than by equality, so every such command shares this branch ahead of all the
                    // command-specific checks. The input must be a CltFaultResponseBase; if it is
                    // not, `as` gives null, the member access throws, and the catch below traces
                    // and rethrows.
                    CltFaultResponseBase frv = value as CltFaultResponseBase;
                    ByteValue = frv.DataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.STATUS_ADC_CONTROL_OBDEREN4281__SLASH__2) ||
                         cmd.Equals(CltPmbusCommand.STATUS_ALERT_CONTROL_OBDEREN4281__SLASH__2))
                {
                    // Both status-control commands take a register model and store its ushort form
                    // unchanged, so any bit packing is done by the model before this call.
                    WordValue.EntireWord = ((value as ConvertibleRegisterModelBase).UShortVal);
                }
                else if (cmd.Equals(CltPmbusCommand.STATUS_CONTROL_OBDEREN4281__SLASH__2))
                {
                    // Handled like the pair above, in its own branch, and the word is copied as
                    // is.
                    WordValue.EntireWord = ((value as ConvertibleRegisterModelBase).UShortVal);
                }
                else if (cmd.Equals(CltPmbusCommand.VOUT_MODE))
                {
                    // VOUT_MODE arrives as an IVoutModeValue whose own data value already holds
                    // the encoded byte; only that byte is copied, not the object.
                    IVoutModeValue vmv = value as IVoutModeValue;
                    ByteValue = vmv.DataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN2978))
                {
                    // Each MFR_CONFIG branch expects its own model type. `as` returns null unless
                    // the object is of that type or derives from it, so a model built for a
                    // different part is not accepted here.
                    CltObderen2978MfrConfigDataValue lMfrConfig = value as CltObderen2978MfrConfigDataValue;
                    // The 16-bit register is copied whole from the model's inner data value, so
                    // the model is where individual configuration bits are set.
                    WordValue.EntireWord = lMfrConfig.PmbusDataValue.WordValue.EntireWord;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN2977))
                {
                    // Same word copy as the branch above, for its own part's configuration model.
                    CltObderen2977MfrConfigDataValue lMfrConfig = value as CltObderen2977MfrConfigDataValue;
                    WordValue.EntireWord = lMfrConfig.PmbusDataValue.WordValue.EntireWord;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN2974))
                {
                    CltObderen2974MfrConfigDataValue lMfrConfig = value as CltObderen2974MfrConfigDataValue;
                    WordValue.EntireWord = lMfrConfig.PmbusDataValue.WordValue.EntireWord;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN2972))
                {
                    CltObderen2972MfrConfigDataValue lMfrConfig = value as CltObderen2972MfrConfigDataValue;
                    WordValue.EntireWord = lMfrConfig.PmbusDataValue.WordValue.EntireWord;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN7841))
                {
                    // The last of the MFR_CONFIG word copies; each one reads WordValue.EntireWord
                    // from the model's inner PmbusDataValue.
                    CltObderen7841MfrConfigDataValue lMfrConfig = value as CltObderen7841MfrConfigDataValue;
                    WordValue.EntireWord = lMfrConfig.PmbusDataValue.WordValue.EntireWord;
                }
                else if (cmd.Equals(CltPmbusCommand.GPIO1_CONFIG_OBDEREN2933))
                {
                    // Unlike the MFR_CONFIG models, this configuration model exposes its word
                    // directly as WordValue, with no inner data value in between.
                    Obderen2933WdGpoi1ConfigValue cfg = value as Obderen2933WdGpoi1ConfigValue;
                    WordValue.EntireWord = cfg.WordValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_COMP))
                {
                    // The PWM compensation settings are single-byte registers, so only ByteValue
                    // is taken from the model.
                    CltMfrPwmCompDataValue val = value as CltMfrPwmCompDataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_COMP_OBDEREN7132))
                {
                    // A separate model type per part lets each part's compensation bits be laid
                    // out differently while the copy stays one byte.
                    CltMfrPwmCompObderen7132DataValue val = value as CltMfrPwmCompObderen7132DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888))
                {
                    CltMfrPwmCompObderen3888DataValue val = value as CltMfrPwmCompObderen3888DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_DELAY_TIME_UNIT))
                {
                    // The delay time unit and the settings that follow are byte registers taken
                    // from their models.
                    CltMfrDelayTimeUnitLtp8800DataValue val = value as CltMfrDelayTimeUnitLtp8800DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_SR_SETTING))
                {
                    CltMfrSRSettingLtp8800DataValue val = value as CltMfrSRSettingLtp8800DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.INTERLEAVE))
                {
                    // INTERLEAVE is copied as a full word, while the neighbouring setting commands
                    // copy a single byte.
                    CltInterleaveLtp8800.DataValue val = value as CltInterleaveLtp8800.DataValue;
                    WordValue.EntireWord = val.PmbusDataValue.WordValue.EntireWord;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_BLACKBOX_SETTING))
                {
                    // The blackbox setting model is a nested DataValue type, reached through its
                    // outer class name.
                    CltMfrBlackboxSettingLtp8800.DataValue val = value as CltMfrBlackboxSettingLtp8800.DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_SYNC_LTP88XX))
                {
                    CltMfrSyncLtp8800.DataValue val = value as CltMfrSyncLtp8800.DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_DOUBLE_UPD_RATE))
                {
                    // The update-rate and sensor settings that follow are one-byte copies with no
                    // scaling.
                    CltMfrDoubleUpdRateDataValue val = value as CltMfrDoubleUpdRateDataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_TSNS_SETTING))
                {
                    CltMfrTsnsSettingDataValue val = value as CltMfrTsnsSettingDataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_DEEP_LLM_DISABLE_SETTING))
                {
                    CltMfrDeepLLMDisableSettingLtp8800Value val = value as CltMfrDeepLLMDisableSettingLtp8800Value;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX) ||
                         cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIXMPW))
                {
                    // Two command variants share one model type and one branch, since both are
                    // tested in the same condition.
                    CltMfrPhaseFenvanixDataValue val = value as CltMfrPhaseFenvanixDataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886))
                {
                    // The MFR_PWM_CONFIG commands for the other parts each need their own phase
                    // model type, and all store a byte.
                    CltMfrPhaseObderen3886DataValue val = value as CltMfrPhaseObderen3886DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3884))
                {
                    CltMfrPhaseObderen3884DataValue val = value as CltMfrPhaseObderen3884DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888))
                {
                    CltMfrPhaseObderen3888DataValue val = value as CltMfrPhaseObderen3888DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_PHASE_LT717X))
                {
                    // This PWM phase command is a word register, unlike the byte-wide
                    // MFR_PWM_CONFIG phase commands around it.
                    CltMfrPwmPhaseLt717xDataValue val = value as CltMfrPwmPhaseLt717xDataValue;
                    WordValue.EntireWord = val.PmbusDataValue.WordValue.EntireWord;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_LOAD_EMULATION_OBDEREN))
                {
                    // Load emulation is a byte register copied from its model without change.
                    CltMfrLoadEmulationDataValue val = value as CltMfrLoadEmulationDataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_VOUT_OV_FAST_SETTING))
                {
                    // The fast fault setting is also copied as a byte from its model.
                    CltLtp8800MfrFastFaultSettingDataValue val = value as CltLtp8800MfrFastFaultSettingDataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3887))
                {
                    CltMfrPhaseObderen3887DataValue val = value as CltMfrPhaseObderen3887DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882PRE))
                {
                    CltMfrPhaseObderen3882PreDataValue val = value as CltMfrPhaseObderen3882PreDataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882))
                {
                    CltMfrPhaseObderen3882DataValue val = value as CltMfrPhaseObderen3882DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3883))
                {
                    CltMfrPhaseObderen3883DataValue val = value as CltMfrPhaseObderen3883DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_EIN_CONFIG))
                {
                    // The two EIN configuration commands use separate V1 and V2 model types, each
                    // copied as a byte.
                    CltMfrEinConfigV1DataValue val = value as CltMfrEinConfigV1DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_EIN_CONFIG_V2))
                {
                    CltMfrEinConfigV2DataValue val = value as CltMfrEinConfigV2DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PG_CONFIG))
                {
                    // The power-good configuration and its GPO setting are byte copies from their
                    // own models.
                    CltMfrPgConfigDataValue val = value as CltMfrPgConfigDataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
               else if (cmd.Equals(CltPmbusCommand.MFR_PG_GPO))
                {
                    CltMfrPgGpoDataValue val = value as CltMfrPgGpoDataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_GPS_DATA))
                {
                    // MFR_GPS_DATA is the first block-valued branch: the model's ByteBlockValue is
                    // assigned to this instance's ByteBlockValue.
                    CltMfrGpsDataValue val = value as CltMfrGpsDataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_FENVANIX) ||
                         cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_FENVANIXMPW))
                {
                    // Two PWM mode variants share this model type and branch.
                    CltPwmModeFenvanixDataValue val = value as CltPwmModeFenvanixDataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886))
                {
                    CltPwmModeObderen3886DataValue val = value as CltPwmModeObderen3886DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_LT717X))
                {
                    // The LT717X, LT7182S and LT7184S PWM modes are word registers; every other
                    // PWM mode in this run is a byte.
                    CltPwmModeLt717xDataValue val = value as CltPwmModeLt717xDataValue;
                    WordValue.EntireWord = val.PmbusDataValue.WordValue.EntireWord; ;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_LT7182S))
                {
                    CltPwmModeLt7182SDataValue val = value as CltPwmModeLt7182SDataValue;
                    WordValue.EntireWord = val.PmbusDataValue.WordValue.EntireWord; ;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_LT7184S))
                {
                    CltPwmModeLt7184SDataValue val = value as CltPwmModeLt7184SDataValue;
                    WordValue.EntireWord = val.PmbusDataValue.WordValue.EntireWord; ;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880))
                {
                    // From here the part-specific PWM mode models are byte copies, each bound to
                    // exactly one command.
                    CltPwmModeObderen7880DataValue val = value as CltPwmModeObderen7880DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889))
                {
                    CltPwmModeObderen3889DataValue val = value as CltPwmModeObderen3889DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888))
                {
                    CltPwmModeObderen3888DataValue val = value as CltPwmModeObderen3888DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884))
                {
                    CltPwmModeObderen3884DataValue val = value as CltPwmModeObderen3884DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887))
                {
                    CltPwmModeObderen3887DataValue val = value as CltPwmModeObderen3887DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882))
                {
                    CltPwmModeObderen3882DataValue val = value as CltPwmModeObderen3882DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1))
                {
                    CltPwmModeObderen3882_1DataValue val = value as CltPwmModeObderen3882_1DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3883))
                {
                    CltPwmModeObderen3883DataValue val = value as CltPwmModeObderen3883DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_LTM4676))
                {
                    // The last PWM mode branch, again a one-byte copy from its model.
                    CltPwmModeLtm4676DataValue val = value as CltPwmModeLtm4676DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_RETRY_COUNT_OBDEREN))
                {
                    // The retry count arrives as a boxed eMfrObderen2974RetryCount; unboxing
                    // through the enum and casting to byte stores its numeric value, so the enum's
                    // numbers must fit in a byte. A boxed value of an unrelated type throws
                    // InvalidCastException.
                    ByteValue = (byte)(eMfrObderen2974RetryCount)value;
                }
                else if (cmd.Equals(CltPmbusCommand.FREQUENCY_SWITCH_FENVANIX) ||
                         cmd.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3887))
                {
                    // The frequency enum is unboxed and its numeric value is what the 5/11 linear
                    // encoder turns into a word. Two commands share this enum type.
                    ushort lval = CltNumberTransforms.FloatingPointToLinearWord5_11((int)(eFrequencySwitch3880_2_0)value);
                    WordValue.EntireWord = lval;
                }
                else if (cmd.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3882))
                {
                    // Same encoding as above, with an enum type specific to this command.
                    ushort lval = CltNumberTransforms.FloatingPointToLinearWord5_11((int)(eFrequencySwitch3882)value);
                    WordValue.EntireWord = lval;
                }
                else if (cmd.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3886))
                {
                    ushort lval = CltNumberTransforms.FloatingPointToLinearWord5_11((int)(eFrequencySwitch3886)value);
                    WordValue.EntireWord = lval;
                }
                else if (cmd.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3884))
                {
                    // The last of the frequency branches; each unboxes its own enum type before
                    // encoding.
                    ushort lval = CltNumberTransforms.FloatingPointToLinearWord5_11((int)(eFrequencySwitch3884)value);
                    WordValue.EntireWord = lval;
                }
                else if ( cmd.Equals( CltPmbusCommand.MFR_IOUT_SENSE_VOLTAGE_OBDEREN2974 ) )
                {
                    // The sense voltage goes to a converter together with this instance and the
                    // working modes. (float)value is an unbox, so the caller must pass a boxed
                    // float; a boxed double or int throws InvalidCastException.
                    WordValue.EntireWord = CltObderenMfrReadIoutSenseVoltageConverter.ConvertIoutSenseVoltageToRaw(this, workingModes, (float)value);
                }
                else if (cmd.Equals(CltPmbusCommand.POWER_ALARM_MAX_OBDEREN4281__SLASH__2) ||
                         cmd.Equals(CltPmbusCommand.EE_POWER_ALARM_MAX_OBDEREN4281__SLASH__2) ||
                         cmd.Equals(CltPmbusCommand.POWER_ALARM_MIN_OBDEREN4281__SLASH__2) ||
                          cmd.Equals(CltPmbusCommand.EE_POWER_ALARM_MIN_OBDEREN4281__SLASH__2)
                         )
                {
                    // All four power alarm limits, including the EE_ variants, share one converter
                    // that returns a byte, so these limits live in ByteValue rather than a word.
                    ByteValue = CltObderen4282PowerThresholdConverter.ConvertPowerToRaw(this, workingModes, (float)value);
                }
                else if (cmd.Equals(CltPmbusCommand.READ_IIOUT) ||
                          cmd.Equals(CltPmbusCommand.IOUT_OC_FAULT_LIMIT) ||
                          cmd.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT) ||
                          cmd.Equals(CltPmbusCommand.IOUT_UC_FAULT_LIMIT))
                {
                    // L11 linear word scaled by IOUT_CAL_GAIN
                    WordValue.EntireWord = CltObderenL11ScaledIOutConverter.GetRawValue(workingModes.GetFieldValuePair(cmd.Name), (float)value);
                }
                else if (cmd.Equals(CltPmbusCommand.LT_ADC_FLOAT_VAL))
                {
                    // LT_ADC_FLOAT_VAL looks up its own field pair in the working modes by command
                    // name and converts the scaled value back to the raw pseudo-float.
                    PseudoFloatValue = CltObderenScaledPseudoFloatADCConverter.ScaledValueToRawFloat(workingModes.GetFieldValuePair(cmd.Name), (float)value);
                }
                else if (cmd.Equals(CltPmbusCommand.CAPABILITY_DRAVELIO))
                {
                    // The Dravelio commands that follow all use the copy pattern, each with its
                    // own nested DataValue model; the target is byte, word or byte block according
                    // to the register.
                    CltCapabilityDravelio.DataValue val = value as CltCapabilityDravelio.DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.OPERATION_DRAVELIO))
                {
                    CltOperationDravelio.DataValue val = value as CltOperationDravelio.DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_DRAVELIO))
                {
                    // The Dravelio configuration registers are words and are copied whole.
                    CltMfrConfigDravelio.DataValue val = value as CltMfrConfigDravelio.DataValue;
                    WordValue.EntireWord = val.PmbusDataValue.WordValue.EntireWord;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_ALL_DRAVELIO))
                {
                    CltMfrConfigAllDravelio.DataValue val = value as CltMfrConfigAllDravelio.DataValue;
                    WordValue.EntireWord = val.PmbusDataValue.WordValue.EntireWord;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_CONFIG2_DRAVELIO))
                {
                    CltMfrConfig2Dravelio.DataValue val = value as CltMfrConfig2Dravelio.DataValue;
                    WordValue.EntireWord = val.PmbusDataValue.WordValue.EntireWord;
                }
                else if (cmd.Equals(CltPmbusCommand.POWER_MODE_DRAVELIO))
                {
                    // Power mode and the event log control and info registers are single bytes.
                    CltPowerModeDravelio.DataValue val = value as CltPowerModeDravelio.DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_EVENT_LOG_CONTROL_DRAVELIO))
                {
                    CltMfrEventLogControlDravelio.DataValue val = value as CltMfrEventLogControlDravelio.DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_EVENT_LOG_INFO_DRAVELIO))
                {
                    CltMfrEventLogInfoDravelio.DataValue val = value as CltMfrEventLogInfoDravelio.DataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_USER_TRIM_DRAVELIO))
                {
                    // Block-valued Dravelio commands copy the model's ByteBlockValue whole, so the
                    // block length is whatever the model built.
                    CltMfrUserTrimDravelio.DataValue val = value as CltMfrUserTrimDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_HEALTH_DRAVELIO))
                {
                    CltMfrHealthDravelio.DataValue val = value as CltMfrHealthDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_READ_HEALTH_DRAVELIO))
                {
                    // The health and debug read commands are also byte blocks, taken from their
                    // own models.
                    CltMfrReadHealthDravelio.DataValue val = value as CltMfrReadHealthDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_DEBUG_DRAVELIO))
                {
                    CltMfrDebugDravelio.DataValue val = value as CltMfrDebugDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_READ_DEBUG_DRAVELIO))
                {
                    CltMfrReadDebugDravelio.DataValue val = value as CltMfrReadDebugDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_DRAVELIO))
                {
                    CltMfrPwmConfigDravelio.DataValue val = value as CltMfrPwmConfigDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_PHASE_CONFIG_DRAVELIO))
                {
                    CltMfrPhaseConfigDravelio.DataValue val = value as CltMfrPhaseConfigDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_EXTRA_ID_DRAVELIO))
                {
                    CltMfrExtraIdDravelio.DataValue val = value as CltMfrExtraIdDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_INFO_DRAVELIO))
                {
                    // The info registers are words, unlike the block-valued commands around them.
                    CltMfrInfoDravelio.DataValue val = value as CltMfrInfoDravelio.DataValue;
                    WordValue.EntireWord = val.PmbusDataValue.WordValue.EntireWord;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_INFO_ALL_DRAVELIO))
                {
                    CltMfrInfoAllDravelio.DataValue val = value as CltMfrInfoAllDravelio.DataValue;
                    WordValue.EntireWord = val.PmbusDataValue.WordValue.EntireWord;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_FIRST_FAULT_DRAVELIO))
                {
                    // First fault, command mask, event log configuration, SVID and telemetry are
                    // all byte blocks copied from their models.
                    CltMfrFirstFaultDravelio.DataValue val = value as CltMfrFirstFaultDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_CMD_MASK_DRAVELIO))
                {
                    CltMfrCmdMaskDravelio.DataValue val = value as CltMfrCmdMaskDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_EVENT_LOG_CONFIG_DRAVELIO))
                {
                    CltMfrEventLogConfigDravelio.DataValue val = value as CltMfrEventLogConfigDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_SVID_DRAVELIO))
                {
                    CltMfrSvidDravelio.DataValue val = value as CltMfrSvidDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_TELEMETRY_DRAVELIO))
                {
                    CltMfrTelemetryDravelio.DataValue val = value as CltMfrTelemetryDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_TELEMETRY_ALL_DRAVELIO))
                {
                    CltMfrTelemetryAllDravelio.DataValue val = value as CltMfrTelemetryAllDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_ENABLE_DRAVELIO))
                {
                    // The enable register is a word copy.
                    CltMfrEnableDravelio.DataValue val = value as CltMfrEnableDravelio.DataValue;
                    WordValue.EntireWord = val.PmbusDataValue.WordValue.EntireWord;
                }
                else if (cmd.Equals(CltPmbusCommand.READ_EIN_DRAVELIO))
                {
                    // The energy reads and charge reads are byte blocks, copied from their models
                    // without scaling.
                    CltReadEinDravelio.DataValue val = value as CltReadEinDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.READ_EOUT_DRAVELIO))
                {
                    CltReadEoutDravelio.DataValue val = value as CltReadEoutDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_READ_QIN_DRAVELIO))
                {
                    CltMfrReadQinDravelio.DataValue val = value as CltMfrReadQinDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_READ_QOUT_DRAVELIO))
                {
                    CltMfrReadQoutDravelio.DataValue val = value as CltMfrReadQoutDravelio.DataValue;
                    ByteBlockValue = val.PmbusDataValue.ByteBlockValue;
                }

                else if (cmd.Equals(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X))
                {
                    // The LT718X and LT717X channel configurations are words, while the LT8665S
                    // channel configuration below is a byte.
                    CltMfrChanConfigLt718xDataValue val = value as CltMfrChanConfigLt718xDataValue;
                    WordValue.EntireWord = val.PmbusDataValue.WordValue.EntireWord;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_CHAN_CONFIG_LT717X))
                {
                    CltMfrChanConfigLt717xDataValue val = value as CltMfrChanConfigLt717xDataValue;
                    WordValue.EntireWord = val.PmbusDataValue.WordValue.EntireWord;
                }
                else if (cmd.Equals(CltPmbusCommand.VOUT_MODE_LT8665S))
                {
                    // This VOUT_MODE variant has its own model and is matched separately from the
                    // VOUT_MODE branch near the top.
                    VoutModeLt8665SDataValue val = value as VoutModeLt8665SDataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_CHAN_CONFIG_LT8665S))
                {
                    // This model type lives in the root PRINOMEX namespace; from inside
                    // OBDEREN.PRINOMEX, the bare name PRINOMEX would resolve to OBDEREN.PRINOMEX,
                    // so the global:: qualifier is needed.
                    global::PRINOMEX.Domain.Protocols.PmBus.CltMfrChanConfigLt8665SDataValue val = value as global::PRINOMEX.Domain.Protocols.PmBus.CltMfrChanConfigLt8665SDataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_ALL_LT8665S))
                {
                    global::PRINOMEX.Domain.Protocols.PmBus.CltMfrConfigAllLt8665SDataValue val = value as global::PRINOMEX.Domain.Protocols.PmBus.CltMfrConfigAllLt8665SDataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT8665S))
                {
                    // The manufacturer-specific status byte uses the same global:: path to reach
                    // its model type.
                    global::PRINOMEX.Domain.Protocols.PmBus.StatusMfrSpecificLt8665SDataValue val = value as global::PRINOMEX.Domain.Protocols.PmBus.StatusMfrSpecificLt8665SDataValue;
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_ALERT_MASKING_LT8665S))
                {
                    CltMfrAlertMaskingLt8665sDataValue val = value as CltMfrAlertMaskingLt8665sDataValue;
                    // This model exposes its inner value as PmBusDataValue, spelled with a capital
                    // B, not the PmbusDataValue the other models use.
                    ByteValue = val.PmBusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.INTERLEAVE_LT8665S))
                {
                    CltInterleaveLt8665SDataValue val = value as CltInterleaveLt8665SDataValue;
                    // The LT8665S interleave register is a word copy.
                    WordValue.EntireWord = val.PmbusDataValue.WordValue.EntireWord;
                }    
                else if (cmd.Equals(CltPmbusCommand.MFR_ADC_CONTROL_LT717X))
                {
                    CltMfrAdcControlLt717xDataValue val = value as CltMfrAdcControlLt717xDataValue;
                    // The ADC control register is a byte, while the fault propagate register below
                    // is a word.
                    ByteValue = val.PmbusDataValue.ByteValue;
                }
                else if (cmd.Equals(CltPmbusCommand.MFR_FAULT_PROPAGATE_LT71XXS))
                {
                    CltMfrFaultPropagateLt71XXSDataValue val = value as CltMfrFaultPropagateLt71XXSDataValue;
                    WordValue.EntireWord = val.PmbusDataValue.WordValue.EntireWord;
                }
                else

                    // GENERIC SWITCH STATEMENT...WHICH HANDLES THE	POSSIBLE CASES	
                    // in case you didn't have an extended case above for the desired command
                    switch (getDataType())
                    {
                        // Only commands matched by no branch above reach this switch, which
                        // dispatches on getDataType() rather than the mDataType field tested at
                        // the top. A block read takes the byte array as given.
                        case eDataType.ByteBlockRead:
                            // If the input is not a byte array, `as` gives null, and that null is
                            // stored without error.
                            ByteBlockValue = value as byte[];
                            break;

                        case eDataType.FixedByteBlock:
                            // Fixed blocks are stored the same way, with no length check at this
                            // point.
                            ByteBlockValue = value as byte[];
                            break;

                        case eDataType.Byte:
                            // Convert.ToByte accepts any IConvertible, so an int, a numeric string
                            // or a float all work. A value outside 0 to 255 throws
                            // OverflowException, and a fractional value is rounded to even, so 2.5
                            // gives 2.
                            ByteValue = Convert.ToByte(value);
                            break;

                        case eDataType.LinearFloat16s:
                            // The signed 16-bit linear form takes the total VOUT scale, the offset
                            // and VoutExponentValue from the working modes; the boxed value must
                            // be a float.
                            WordValue.EntireWord = ( ushort ) CltNumberTransforms.FloatingPointToLinearWord16s( ( float ) value, workingModes.TotalVoutScaleFactor,
                                workingModes.VoutOffsetValue, workingModes.VoutExponentValue );
                            break;
    
                        case eDataType.LinearFloat16:


                          if (cmd.ShowValueAsPercentOfVout)// VOUT_PEAK / VOUT_MIN represent the % of VOUT_COMMAND, so if VOUT_COMMAND = 1.8V and they enter 25%, the VOUT_PEAK / VOUT_MIN = 25% * 1.8V = +0.45V
                            {
                                // An entry of 25 with VoutValue 1.8 gives (25 + 100) * 1.8 / 100 =
                                // 2.25, so the word encodes 2.25. An entry of 0 encodes VoutValue
                                // itself.
                                float newvalue = (float)(((float)value + 100.0) * workingModes.VoutValue / 100.0);
                                // The percent path encodes with VoutModeExponent, while the plain
                                // path below passes VoutExponentValue.
                                WordValue.EntireWord = CltNumberTransforms.FloatingPointToLinearWord16((float)newvalue, workingModes.TotalVoutScaleFactor,
                                    workingModes.VoutOffsetValue, workingModes.VoutModeExponent);
                            }
                            else //use standard 
                                WordValue.EntireWord = CltNumberTransforms.FloatingPointToLinearWord16((float)value, workingModes.TotalVoutScaleFactor,
                                    workingModes.VoutOffsetValue, workingModes.VoutExponentValue);
                            break;

                        case eDataType.LinearFloat5_11:
                                // This encoder takes only the float, so no scale or offset from
                                // the working modes applies.
                                WordValue.EntireWord = CltNumberTransforms.FloatingPointToLinearWord5_11((float)value);
                            break;

                        case eDataType.FixedExponentLinear11:
                                // FixedExponent is read from this instance, so the same float
                                // encodes differently depending on the exponent already set on
                                // this value.
                                WordValue.EntireWord = CltNumberTransforms.FloatingPointToFixedExponent5_11((float)value, FixedExponent);
                            break;

                        case eDataType.IEEEHalfFloat:

                                if (cmd.ShowValueAsPercentOfVout)// VOUT_PEAK / VOUT_MIN represent the % of VOUT_COMMAND, so if VOUT_COMMAND = 1.8V and they enter 25%, the VOUT_PEAK / VOUT_MIN = 25% * 1.8V = +0.45V
                            {
                                // The percent conversion matches the LinearFloat16 case. The
                                // half-float encoder then takes the VOUT scale and offset but no
                                // exponent.
                                float newvalue = (float)(((float)value + 100.0) * workingModes.VoutValue / 100.0);
                                WordValue.EntireWord = CltNumberTransforms.FloatingPointToHalfFloatWord((float)newvalue, workingModes.TotalVoutScaleFactor,
                                    workingModes.VoutOffsetValue);


                            }
                            else //use standard 
                            {

                                // Defaults of scale 1 and offset 0 leave a command that is neither
                                // a scalable voltage nor a scalable current unscaled. Voltage is
                                // tested first, so a command flagged both ways uses the VOUT
                                // factors.
                                double totalScale = 1.0, totalOffset = 0.0;
                                if (cmd.IsScalableOutputVoltage)
                                {
                                    totalScale = workingModes.TotalVoutScaleFactor;
                                    totalOffset = workingModes.VoutOffsetValue;
                                }
                                else if(cmd.IsScalableOutputCurrent)
                                {
                                    // Scalable currents use the IOUT scale factor and offset
                                    // instead.
                                    totalScale = workingModes.IoutScaleFactor;
                                    totalOffset = workingModes.IoutOffsetValue;
                                }
                                WordValue.EntireWord = CltNumberTransforms.FloatingPointToHalfFloatWord((float)value, totalScale, totalOffset);
                            }
                            break;


                        case eDataType.PseudoFloat:
                                // The boxed value must be a float and is stored without scaling.
                                PseudoFloatValue = ( float ) value;
                            break;

                        // Direct has no statements of its own and falls through to DirectByte, so
                        // both share the conversion below.
                        case eDataType.Direct:

                        case eDataType.DirectByte:// used by MFR_TEMPERATURE_1_GAIN_OBDEREN 02/03/2011

                            float dval = (float)value; // this will be on the following instructions unless we have an explicit SCALED command

                            // these return a previously scaled value. This sets us back to the original value for the APPLY_SCALING_... commands below
                            if ( cmd.Equals( CltPmbusCommand.READ_VOUT_DIRECT_OBDEREN3815 ) ||
                                cmd.Equals( CltPmbusCommand.MFR_VOUT_PEAK_DIRECT_OBDEREN3815 ) ||
                                cmd.Equals( CltPmbusCommand.READ_VOUT ) )
                            {
                                // Subtracting the offset before dividing by the scale reverses a
                                // reading that was scaled and then offset. With offset 0.1 and
                                // scale 2, a shown 3.1 becomes (3.1 - 0.1) / 2 = 1.5. A zero scale
                                // gives infinity or NaN in float division rather than an
                                // exception.
                                dval = (float)(dval - workingModes.VoutOffsetValue);
                                dval = (float)(dval / workingModes.TotalVoutScaleFactor);
                            }

                            if ( cmd.Equals( CltPmbusCommand.READ_IOUT_DIRECT_OBDEREN3815 ) ||
                                cmd.Equals( CltPmbusCommand.MFR_IOUT_PEAK_DIRECT_OBDEREN3815 ) ||
                                cmd.Equals( CltPmbusCommand.READ_IOUT ) )
                            {
                                // Current readings are restored the same way, using the IOUT
                                // offset and scale. The voltage and current tests are separate
                                // ifs, but the two command lists do not overlap, so at most one of
                                // them applies.
                                dval = (float)(dval - workingModes.IoutOffsetValue);
                                dval = (float)(dval / workingModes.IoutScaleFactor);
                            }

                            // The restored value is encoded into RawUShortVal using the command's
                            // M, B and R coefficients, its two's-complement flag and its value
                            // mask.
                            RawUShortVal = CltDirectModeConverter.DirectConvertFromFloat( dval,
                                cmd.DirectCoefs.M,  cmd.DirectCoefs.B,
                                cmd.DirectCoefs.R,  cmd.DirectCoefs.TwosComp,
                                cmd.DirectCoefs.ValueMask );
                            break;

                        case eDataType.PmBusDirect:
                            // PmBusDirect uses the command's own coefficient set and writes
                            // RawUShortVal directly, with no scale or offset from the working
                            // modes.
                            RawUShortVal = CltNumberTransforms.FloatingPointToPmBusDirect( ( float ) value, cmd.PmBusDirectCoefficients );
                            break;

                        case eDataType.Word:
                                // MFR_READ_IOUT_OBDEREN2974 is the one word command here that
                                // takes a float, and it is routed through the converter field held
                                // by this instance.
                                if ( cmd.Equals( CltPmbusCommand.MFR_READ_IOUT_OBDEREN2974 ) )
                                {
                                    WordValue.EntireWord = this._mfrReadIOutConverter.ConvertToWordFromFloat( ( float ) value );
                                }
                                else // just a regular unsigned word
                                {
                                    // Convert.ToUInt16 accepts any convertible value. Values
                                    // outside 0 to 65535 throw OverflowException.
                                    WordValue.EntireWord = Convert.ToUInt16( value );       //02/01/06
                                }
                            break;

                        default:
                            // A data type not listed, such as String, leaves this instance
                            // unchanged, and no error is raised.
                            break;
                    }
            }
            catch (System.Exception)
            {
                // added 08/03/06    this is for debugging the IRawUShortAccess w.r.t. VOUTMODE
                Trace.WriteLine( string.Format("ConvertFromFromUIType ERROR {0} on {1} ({2})", cmd.Name, value, value.GetType() ));
                // The bare throw rethrows the original exception with its stack trace, so callers
                // still see the failure after it has been traced.
                throw;
            }
        }
    }
}
