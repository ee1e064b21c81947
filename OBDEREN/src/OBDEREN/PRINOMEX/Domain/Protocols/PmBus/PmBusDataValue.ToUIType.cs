/*
 * Turns the raw PMBus value held by a PmBusDataValue into the object a user interface shows for a
 * given command, and holds the helpers that conversion relies on. ConvertToUIType returns early
 * for strings and bit-flag commands. Unless knownConvertType supplies an enum type, it then walks
 * a long chain of command comparisons that return register view properties or run scaling
 * converters. Anything still unmatched is decoded by the effective data type from getDataType,
 * which can replace the stored format with one chosen by the instance's working modes. The
 * bit-field accessors read and write the raw word, SetBitField raises Changed through a
 * compare-and-swap event whose handler list lives in aec, and GetRegModel builds one register
 * model and caches it in _regModel.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.PmbusNumLib;
using System.Runtime.Remoting.Messaging;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Reflection.Emit;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{	
	public partial class PmBusDataValue : IRawUshortAccess, ISerializable
	{
		#region Conversion Methods

        /// <summary>
        /// Display overload: passes false, so percent-of-Vout scaling is applied and view objects
        /// are returned instead of the hex strings and unadjusted values used for verification.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertToUIType(CltPmbusCommand cmd, FieldValuePair.IWorkingModes workingModes)
        {
            return ConvertToUIType(cmd, workingModes, false);
        }

        /// <summary>
        /// The result's runtime type depends on the command and data type. It can be a string, this
        /// instance, a register view, an enum, a bool, a float, a byte, a ushort, a byte block or
        /// null. Any exception thrown in the body is caught and turned into null, so callers must
        /// expect null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertToUIType(CltPmbusCommand cmd, FieldValuePair.IWorkingModes workingModes, bool formatOutputForVerify)
		{
			object theReturnObject = null;
			try
			{
				// typeof(byte) acts as a marker meaning no enum conversion. The Byte and Word
				// cases below test t != typeof(byte) before mapping the raw value onto an enum.
				Type t = typeof(byte);
				// String values return before any command check, so no command mapping can replace
				// a string result.
				if (mDataType == eDataType.String)
				{
					return (RawStringValue);
				}
				// Bit-flag commands get this instance back, so the caller can read individual bits
				// from it.
				if (cmd.IsBitFlagEnum)
					return this;

				// When knownConvertType returns a type, the whole command chain is skipped and
				// that type becomes the enum that Byte and Word values are mapped onto in the
				// switch.
				t = knownConvertType(cmd.Name);
				if (t is null)
				{
					{
						// knownConvertType returned null, so the marker is restored before the
						// command checks run.
						t = typeof(byte);
						// For the MFR_CONFIG commands in this run, verify mode returns the
						// underlying value's hex string so it can be compared as text, while
						// display mode returns the register view object.
						if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN2978))
						{
							if (formatOutputForVerify)
								return MfrConfigObderen2978Value.PmbusDataValue.HexValueString;
							else
								return MfrConfigObderen2978Value;
						}
						if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN2977))
						{
							if (formatOutputForVerify)
								return MfrConfigObderen2977Value.PmbusDataValue.HexValueString;
							else
								return MfrConfigObderen2977Value;
						}
						if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN2974))
						{
							if (formatOutputForVerify)
								return MfrConfigObderen2974Value.PmbusDataValue.HexValueString;
							else
								return MfrConfigObderen2974Value;
						}
						if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN2972))
						{
							if (formatOutputForVerify)
								return MfrConfigObderen2972Value.PmbusDataValue.HexValueString;
							else
								return MfrConfigObderen2972Value;
						}
						if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN7841))
						{
							if (formatOutputForVerify)
								return MfrConfigObderen7841Value.PmbusDataValue.HexValueString;
							else
								return MfrConfigObderen7841Value;
						}
                        // Each match here returns a property shaped for that register's layout.
                        // The first matching comparison wins, so order matters where a command
                        // appears twice. VOUT_MODE_LT8665S, for example, returns here and never
                        // reaches the VOUT_MODE check further down.
                        if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_FENVANIX) || cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_FENVANIXMPW))
							return PwmModeFenvanixValue;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886))
							return PwmModeObderen3886Value;
                        if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_LT717X))
                            return PwmModeLt717xValue;
                        if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_LT7182S))
                            return PwmModeLt7182SValue;
                        if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_LT7184S))
                            return PwmModeLt7184SValue;
                        if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880))
							return PwmModeObderen7880Value;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889))
							return PwmModeObderen3889Value;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888))
							return PwmModeObderen3888Value;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884))
							return PwmModeObderen3884Value;
                        if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887))
                            return PwmModeObderen3887Value;
                        if (cmd.Equals(CltPmbusCommand.MFR_EIN_WATTS))
                            return EinWattsValue;
                        if (cmd.Equals(CltPmbusCommand.MFR_READ_ALL_IOUT_OBDEREN))
                            return AllIout8Value;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882))
							return PwmModeObderen3882Value;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1))
							return PwmModeObderen3882_1Value;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3883))
							return PwmModeObderen3883Value;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_MODE_LTM4676))
							return PwmModeLtm4676Value;
						if (cmd.Equals(CltPmbusCommand.GPIO1_CONFIG_OBDEREN2933))
							return TheObderen2933WdGpoi1ConfigValue;
						// The word is decoded as linear floating point and then cast to the enum,
						// so the enum's member values must equal the decoded numbers. A number
						// with no member still casts and gives an unnamed enum value.
						if (cmd.Equals(CltPmbusCommand.FREQUENCY_SWITCH_FENVANIX) || cmd.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3887))
							return (eFrequencySwitch3880_2_0)CltNumberTransforms.LinearFloatingPointValue(WordValue.EntireWord);
                        // These converters receive this whole value together with workingModes,
                        // because their scaling depends on the chip's current settings.
                        if (cmd.Equals(CltPmbusCommand.MFR_IOUT_SENSE_VOLTAGE_OBDEREN2974))
                            return CltObderenMfrReadIoutSenseVoltageConverter.GetIoutSenseVoltage(this, workingModes);
                        // The four power alarm limits, in both their plain and EE forms, share one
                        // converter.
                        if (cmd.Equals(CltPmbusCommand.POWER_ALARM_MAX_OBDEREN4281__SLASH__2)||cmd.Equals(CltPmbusCommand.EE_POWER_ALARM_MAX_OBDEREN4281__SLASH__2) 
                               || cmd.Equals(CltPmbusCommand.POWER_ALARM_MIN_OBDEREN4281__SLASH__2) || cmd.Equals(CltPmbusCommand.EE_POWER_ALARM_MIN_OBDEREN4281__SLASH__2))
                            return CltObderen4282PowerThresholdConverter.GetPower(this, workingModes);
                     
                        if (cmd.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3882))
							return (eFrequencySwitch3882)CltNumberTransforms.LinearFloatingPointValue(WordValue.EntireWord);
						if (cmd.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3886))
							return (eFrequencySwitch3886)CltNumberTransforms.LinearFloatingPointValue(WordValue.EntireWord);
						if (cmd.Equals(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3884))
							return (eFrequencySwitch3884)CltNumberTransforms.LinearFloatingPointValue(WordValue.EntireWord);
						if (cmd.Equals(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X))
							return MfrChanConfigLt718XDataValue;
                        if (cmd.Equals(CltPmbusCommand.MFR_CHAN_CONFIG_LT717X))
                            return MfrChanConfigLt717XDataValue;
                        if (cmd.Equals(CltPmbusCommand.VOUT_MODE_LT8665S))
                            return VoutModeLt8665SDataValue;
                        if (cmd.Equals(CltPmbusCommand.MFR_CHAN_CONFIG_LT8665S))
                            return MfrChanConfigLt8665SDataValue;
                        if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_ALL_LT8665S))
                            return MfrConfigAllLt8665SDataValue;
                        if (cmd.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT8665S))
                            return StatusMfrSpecificLt8665SDataValue;
                        if (cmd.Equals(CltPmbusCommand.MFR_ALERT_MASKING_LT8665S))
                            return MfrAlertMaskingLt8665SDataValue;
                        if (cmd.Equals(CltPmbusCommand.INTERLEAVE_LT8665S))
                            return InterleaveLt8665SValue; 
                        if (cmd.Equals(CltPmbusCommand.MFR_ADC_CONTROL_LT717X))
                            return MfrAdcControlLt717XDataValue;
                        if (cmd.Equals(CltPmbusCommand.MFR_FAULT_PROPAGATE_LT71XXS))
                            return MfrFaultPropagateLt71XXSDataValue;
                        if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX) || cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIXMPW))
							return MfrPhaseFenvanixValue;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_COMP))
							return MfrPwmCompValue;
						if (cmd.Equals(CltPmbusCommand.VOUT_SCALE_LOOP_OBDEREN3888_1))
							return MfrObderen3888_1VoutScaleLoopDataValue;
                        if (cmd.Equals(CltPmbusCommand.MFR_PWM_COMP_OBDEREN7132))
                            return MfrPwmCompObderen7132Value;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888))
							return MfrPwmCompObderen3888Value;
						if (cmd.Equals(CltPmbusCommand.MFR_DELAY_TIME_UNIT))
							return MfrDelayTimeUnitLtp8800Value;
						if (cmd.Equals(CltPmbusCommand.MFR_SR_SETTING))
							return MfrSRSettingLtp8800Value;
						if (cmd.Equals(CltPmbusCommand.INTERLEAVE))
							return InterleaveLtp8800Value;
						if (cmd.Equals(CltPmbusCommand.MFR_BLACKBOX_SETTING))
							return MfrBlackboxSettingLtp8800Value;
						if (cmd.Equals(CltPmbusCommand.MFR_SYNC_LTP88XX))
							return MfrSyncLtp8800Value;
						if (cmd.Equals(CltPmbusCommand.MFR_DOUBLE_UPD_RATE))
							return MfrDoubleUpdRateDataValue;
						if (cmd.Equals(CltPmbusCommand.MFR_TSNS_SETTING))
							return MfrTsnsSettingDataValue;
						if (cmd.Equals(CltPmbusCommand.MFR_DEEP_LLM_DISABLE_SETTING))
							return MfrDeepLLMDisableSettingLtp8800Value;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886))
							return MfrPhaseObderen3886Value;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3884))
							return MfrPhaseObderen3884Value;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888))
							return MfrPhaseObderen3888Value;
						if (cmd.Equals(CltPmbusCommand.MFR_LOAD_EMULATION_OBDEREN))
							return MfrLoadEmulationValue;
						if (cmd.Equals(CltPmbusCommand.MFR_VOUT_OV_FAST_SETTING))
							return MfrLtp8800FastFaultSettingDataValue;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3887))
							return MfrPhaseObderen3887Value;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882PRE))
							return MfrPhaseObderen3882PreValue;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882))
							return MfrPhaseObderen3882Value;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3883))
							return MfrPhaseObderen3883Value;
						if (cmd.Equals(CltPmbusCommand.MFR_EIN_CONFIG))
							return MfrEinConfigDataValue;
						if (cmd.Equals(CltPmbusCommand.MFR_EIN_CONFIG_V2))
							return MfrEinConfigV2DataValue;
						if (cmd.Equals(CltPmbusCommand.MFR_PG_CONFIG))
							return MfrPgConfigDataValue;
						if (cmd.Equals(CltPmbusCommand.MFR_PG_GPO))
							return MfrPgGpoDataValue;
						if (cmd.Equals(CltPmbusCommand.MFR_GPS_DATA))
                            return mMfrGpsDataValue;

                        #region Ackleys

                        if (cmd.Equals(CltPmbusCommand.CAPABILITY_DRAVELIO))
							return CapabilityDravelioValue;
						if (cmd.Equals(CltPmbusCommand.OPERATION_DRAVELIO))
							return OperationDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_DRAVELIO))
							return MfrConfigDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_CONFIG_ALL_DRAVELIO))
							return MfrConfigAllDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_CONFIG2_DRAVELIO))
							return MfrConfig2DravelioValue;
						if (cmd.Equals(CltPmbusCommand.POWER_MODE_DRAVELIO))
							return PowerModeDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_EVENT_LOG_CONTROL_DRAVELIO))
							return MfrEventLogControlDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_EVENT_LOG_INFO_DRAVELIO))
							return MfrEventLogInfoDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_USER_TRIM_DRAVELIO))
							return MfrUserTrimDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_HEALTH_DRAVELIO))
							return MfrHealthDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_READ_HEALTH_DRAVELIO))
							return MfrReadHealthDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_DEBUG_DRAVELIO))
							return MfrDebugDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_READ_DEBUG_DRAVELIO))
							return MfrReadDebugDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_CONFIG_DRAVELIO))
							return MfrPwmConfigDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_PHASE_CONFIG_DRAVELIO))
							return MfrPhaseConfigDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_EXTRA_ID_DRAVELIO))
							return MfrExtraIdDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_INFO_DRAVELIO))
							return MfrInfoDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_INFO_ALL_DRAVELIO))
							return MfrInfoAllDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_FIRST_FAULT_DRAVELIO))
							return MfrFirstFaultDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_CMD_MASK_DRAVELIO))
							return MfrCmdMaskDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_EVENT_LOG_CONFIG_DRAVELIO))
							return MfrEventLogConfigDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_SVID_DRAVELIO))
							return MfrSvidDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_TELEMETRY_DRAVELIO))
							return MfrTelemetryDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_TELEMETRY_ALL_DRAVELIO))
							return MfrTelemetryAllDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_ENABLE_DRAVELIO))
							return MfrEnableDravelioValue;
						if (cmd.Equals(CltPmbusCommand.READ_EIN_DRAVELIO))
							return ReadEinDravelioValue;
						if (cmd.Equals(CltPmbusCommand.READ_EOUT_DRAVELIO))
							return ReadEoutDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_READ_QIN_DRAVELIO))
							return MfrReadQinDravelioValue;
						if (cmd.Equals(CltPmbusCommand.MFR_READ_QOUT_DRAVELIO))
							return MfrReadQoutDravelioValue;

						#endregion

						if (cmd.IsBitFlagEnum)
							return this;
						// Each of these propagate flags is held in a single byte. Any nonzero byte
						// maps to true, so 0x01 and 0x80 both give true and only 0 gives false.
						if (cmd.Equals(CltPmbusCommand.MFR_FAULTBz0_PROPAGATE_OBDEREN2978)
							|| cmd.Equals(CltPmbusCommand.MFR_FAULTBz1_PROPAGATE_OBDEREN2978)
							|| cmd.Equals(CltPmbusCommand.MFR_FAULTB0_PROPAGATE_OBDEREN2974)
							|| cmd.Equals(CltPmbusCommand.MFR_FAULTB1_PROPAGATE_OBDEREN2974))
						{
							return (0 == Convert.ToInt32(ByteValue)) ? false : true;
						}

						// Fault-response commands return the decoded FaultResponseData view, not a
						// number.
						if (cmd.IsFaultResponse)
							return FaultResponseData;

						if (cmd.Equals(CltPmbusCommand.VOUT_MODE) || cmd.Equals(CltPmbusCommand.VOUT_MODE_LT8665S))
							return VoutModeData;

						// GetRegModel builds the model from this command's field-value pair only
						// on its first call. After that the cached model is returned.
						if (cmd.Equals(CltPmbusCommand.STATUS_ADC_CONTROL_OBDEREN4281__SLASH__2))
							return GetRegModel<Obderen4282StatusAdcControlRegModel>(workingModes.GetFieldValuePair(cmd.Name));
						if (cmd.Equals(CltPmbusCommand.STATUS_ALERT_CONTROL_OBDEREN4281__SLASH__2))
							return GetRegModel<Obderen4282StatusAlertControlRegModel>(workingModes.GetFieldValuePair(cmd.Name));
						if (cmd.Equals(CltPmbusCommand.STATUS_CONTROL_OBDEREN4281__SLASH__2))
							return GetRegModel<Obderen4282StatusControlRegModel>(workingModes.GetFieldValuePair(cmd.Name));

						// These converters work from this command's field-value pair in
						// workingModes, not from this instance's raw word, and their result is
						// cast to float.
						if (cmd.Equals(CltPmbusCommand.READ_IOUT)
							|| cmd.Equals(CltPmbusCommand.READ_IOUT_GLOBAL)
							|| cmd.Equals(CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN)
                            || cmd.Equals(CltPmbusCommand.MFR_IOUT_PEAK_GLOBAL)
							|| cmd.Equals(CltPmbusCommand.MFR_IOUT_MIN_OBDEREN)
                            || cmd.Equals(CltPmbusCommand.IOUT_OC_FAULT_LIMIT)
							|| cmd.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT)
							|| cmd.Equals(CltPmbusCommand.IOUT_UC_FAULT_LIMIT)
                            )
						{
							// only use this one on the currently selected chip or we don't get rsense scaling on all pages
							return (float)CltObderenL11ScaledIOutConverter.GetCurrent(workingModes.GetFieldValuePair(cmd.Name));
						}

						if (cmd.Equals(CltPmbusCommand.LT_ADC_FLOAT_VAL))
						{
							return (float)CltObderenScaledPseudoFloatADCConverter.GetScaledValue(workingModes.GetFieldValuePair(cmd.Name));
						}

						// Rail totals use the unscaled converter, unlike the per-page current
						// readings above.
						if (cmd.Equals(CltPmbusCommand.PMBUS_RAIL_CURRENT) || cmd.Equals(CltPmbusCommand.TOTAL_RAIL_CURRENT))
						{
							return (float)CltObderenL11UnscaledIOutConverter.GetCurrent(workingModes.GetFieldValuePair(cmd.Name));
						}

						if (cmd.Equals(CltPmbusCommand.EXT_POWER_STAGE_FAULT_OBDEREN3888))
							return (MfrObderen3888ExtPowerStageFaultValue);
						if (cmd.Equals(CltPmbusCommand.MFR_PWM_PHASE_LT717X))
							return (MfrPwmPhaseLt717xValue);
					}
				}

				// The switch uses the effective type, which can differ from mDataType when the
				// working modes call for a different float format.
				eDataType ourType = getDataType();
				switch (ourType)
				{
					// Block data is returned as the raw byte block, with no enum mapping or
					// scaling.
					case eDataType.FixedByteBlock:
					case eDataType.ByteBlockRead:
						return (ByteBlockValue);
					case eDataType.Byte:
						// Only a defined member is returned. If the byte is 7 and the enum has no
						// name for 7, GetName yields null and the plain byte comes back.
						if (t != typeof(byte))
						{
							String theName = Enum.GetName(t, ByteValue);
							if (!string.IsNullOrEmpty(theName))
							{
								return Enum.Parse(t, theName);
							}
						}
						theReturnObject = ByteValue;
						break;
					// In verify mode the decoded value is returned before percent scaling.
					case eDataType.LinearFloat16:
						theReturnObject = GetLinearFloatValue16(workingModes);
						if (formatOutputForVerify)
						{
							return theReturnObject;
						}
						if (cmd.ShowValueAsPercentOfVout)
						{
							// Example: a reading of 1.05 with VoutValue 1.0 gives 1.05 / 1.0 * 100
							// - 100, about 5, meaning 5 percent above Vout. A reading of 0.95
							// gives about -5.
							theReturnObject = ((float)theReturnObject) / workingModes.VoutValue * 100 - 100;
						}
						break;

					case eDataType.LinearFloat16s:
						theReturnObject = GetLinearFloatValue16s(workingModes);
						if (formatOutputForVerify)
						{
							return theReturnObject;
						}
						break;
					case eDataType.LinearFloat5_11:
						// This is the plain 5/11 decode. READ_VOUT replaces it with the overload
						// that also applies the total Vout scale factor and offset.
						theReturnObject = CltNumberTransforms.LinearFloatingPointValue(RawUShortVal);

						// Best conversion method appears to be to use manufacturer configured VOUT scale loop 
						if (cmd.Equals(CltPmbusCommand.READ_VOUT))
							theReturnObject = CltNumberTransforms.LinearFloatingPointValue(RawUShortVal, workingModes.TotalVoutScaleFactor, workingModes.VoutOffsetValue);
						break;

					// A fixed-exponent value uses the same plain decode, with no scale or offset.
					case eDataType.FixedExponentLinear11:
						theReturnObject = CltNumberTransforms.LinearFloatingPointValue(RawUShortVal);
						break;
					// This case is reached when getDataType has redirected a float type because
					// the working modes report half-precision representation.
					case eDataType.IEEEHalfFloat:
						theReturnObject = CltNumberTransforms.IEEEHalfFloatValue(RawUShortVal);
						if (cmd.ShowValueAsPercentOfVout)
						{
							theReturnObject = ((float)theReturnObject) / workingModes.VoutValue * 100 - 100;
						}
						break;

					case eDataType.Word:
						ushort valuetoshow = WordValue.EntireWord;
                        // This one command goes through _mfrReadIOutConverter before any enum
                        // handling.
                        if (cmd.Equals(CltPmbusCommand.MFR_READ_IOUT_OBDEREN2974))
                            return (float)_mfrReadIOutConverter.ConvertTo(valuetoshow, typeof(float));
                        // Unlike the Byte case, Enum.Parse accepts any numeric string. A word with
                        // no matching member still comes back as an enum value and does not fall
                        // back to ushort.
                        if (t != typeof(byte))
							return Enum.Parse(t, WordValue.EntireWord.ToString());
						theReturnObject = WordValue.EntireWord;
						break;
					case eDataType.PseudoFloat:
						// PseudoFloatValue is returned as a float whichever command asked for it.
						double retval = PseudoFloatValue;

						if (cmd.Equals(CltPmbusCommand.LT_ADC_FLOAT_VAL))
						{
							return ((float)retval);
						}
						return ((float)retval);
					case eDataType.Direct:
					case eDataType.DirectByte:
						// The coefficients and the value mask come from the command.
						// DirectConvertToFloat applies them to the raw word, treating it as two's
						// complement when TwosComp is set.
						float mcoefficient = cmd.DirectCoefs.M;
						float bcoefficient = cmd.DirectCoefs.B;
						int rExponentCoefficient = cmd.DirectCoefs.R;
						bool useTwosComplement = cmd.DirectCoefs.TwosComp;
						ushort bitMask = cmd.DirectCoefs.ValueMask;
						double theDirectValue = CltDirectModeConverter.DirectConvertToFloat(RawUShortVal, mcoefficient, bcoefficient, rExponentCoefficient, useTwosComplement, bitMask);

						if (cmd.Equals(CltPmbusCommand.READ_VOUT_DIRECT_OBDEREN3815) ||
							cmd.Equals(CltPmbusCommand.MFR_VOUT_PEAK_DIRECT_OBDEREN3815) ||
							cmd.Equals(CltPmbusCommand.READ_VOUT))
						{
							// The scale factor is applied before the offset, so the offset itself
							// is not scaled. Example: a direct value of 0.6 with scale 2 and
							// offset 0.05 gives 0.6 * 2 + 0.05 = 1.25.
							theDirectValue *= workingModes.TotalVoutScaleFactor;
							theDirectValue += workingModes.VoutOffsetValue;
						}
						else if (cmd.Equals(CltPmbusCommand.READ_IOUT_DIRECT_OBDEREN3815) ||
								 cmd.Equals(CltPmbusCommand.MFR_IOUT_PEAK_DIRECT_OBDEREN3815) ||
								 cmd.Equals(CltPmbusCommand.READ_IOUT))
						{
							// Current readings get the same multiply-then-add treatment, using the
							// Iout scale factor and offset.
							theDirectValue *= workingModes.IoutScaleFactor;
							theDirectValue += workingModes.IoutOffsetValue;
						}

						return ((float)theDirectValue);
					case eDataType.PmBusDirect:
						// The raw word is reinterpreted as a signed short, so 0xFFFF becomes -1
						// before the coefficients are applied.
						return CltNumberTransforms.PmBusDirectFloatingPointValue((short)RawUShortVal, cmd.PmBusDirectCoefficients);
					case eDataType.String:
						theReturnObject = StringValue;
						break;
				}
				// This rounding is reached only when the switch case broke instead of returning.
				// Example: 12.34567 becomes 12.346.
				if (cmd.Equals(CltPmbusCommand.IOUT_OC_FAULT_LIMIT))
				{
					if (global::PRINOMEX.ChipInfo.MfrIs388x(workingModes.MfrType))
						theReturnObject = (float)Math.Round((float)theReturnObject, 3);
				}
			}
			catch (Exception)
			{
				// Any failure lands here, such as a null workingModes, an enum that cannot be
				// parsed or a converter throwing, and null is returned.
				theReturnObject = null;
			}
			return (theReturnObject);
		}
        #endregion
        #region Private Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private eDataType getDataType()
        {
            // The stored type is adjusted using the instance's workingModes member, not the
            // parameter passed to ConvertToUIType. When that member is null the stored type is
            // returned unchanged.
            eDataType dt = mDataType;

            if (workingModes != null)
            {
                // A LinearFloat16 value becomes LinearFloat5_11 when the voltage format is
                // Linear5_11, so it is decoded with the plain 5/11 transform.
                if (dt == eDataType.LinearFloat16)
                {
                    // Is input voltage FP format safer than CHIP FP format?
                    dt = workingModes.VoltageFormat == FieldValuePair.eVoutFormat.Linear5_11 ? eDataType.LinearFloat5_11 : dt;
                }

                // IsFloatType tests the stored mDataType, while the representation lookup uses the
                // possibly remapped dt. Either linear kind becomes IEEEHalfFloat when that lookup
                // reports half-precision format.
                if (IsFloatType)
                {
                    if (workingModes.GetFloatingPointRepresentation(dt) == eFloatingPointRepresentation.IEEEHalfFloatFormat)
                    {
                        dt = eDataType.IEEEHalfFloat;
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// True for the four linear formats, and false for IEEEHalfFloat and for every non-float
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TypeIsLinearFloat(eDataType dataTypeToCheck)
        {
            switch (dataTypeToCheck)
            {
                case eDataType.LinearFloat16:
                case eDataType.LinearFloat16s:
                case eDataType.LinearFloat5_11:
                case eDataType.FixedExponentLinear11:
                {
                    return true;
                }
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TypeIsFloat(eDataType dataTypeToCheck)
        {
            // A float type is any linear format or IEEE half precision.
            return TypeIsLinearFloat(dataTypeToCheck) || dataTypeToCheck == eDataType.IEEEHalfFloat;
        }

        /// <summary>
        /// Based on the stored mDataType, not the effective type that getDataType returns.
        /// </summary>
        public bool IsFloatType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return TypeIsFloat(mDataType); }
        }

		/// <summary>
		/// Reads and writes the raw 16-bit word as half precision. A value set here may read back
		/// rounded, because the word holds fewer bits than a float.
		/// </summary>
		public float HalfFloatValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)] 
			get { return HalfFloat.halfFloatToSingle(RawUShortVal); }
			[MethodImpl(MethodImplOptions.NoInlining)] 
			set { RawUShortVal = HalfFloat.SingleToHalfFloat(value); }
		}
		#endregion

		#region Events
		/// <summary>
		/// Holds the combined delegate list for Changed. It is only replaced through the
		/// compare-exchange loops below.
		/// </summary>
		private EventHandler aec;

		public event EventHandler Changed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// The loop takes a snapshot of aec, builds the combined list, and stores it only
				// if aec still equals the snapshot. If another thread changed aec in between,
				// CompareExchange returns the newer list, which becomes the next snapshot, so
				// concurrent subscriptions are not lost.
				EventHandler handler2;
				EventHandler passedInEventObject = aec;
				do
				{
					handler2 = passedInEventObject;
					EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
					passedInEventObject = Interlocked.CompareExchange<EventHandler>(ref aec, handler3, handler2);
				}
				while ((object)passedInEventObject != handler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Works like add, but uses Delegate.Remove. Removing a handler that was never
				// added leaves the list unchanged, and removing the last handler stores null.
				EventHandler handler2;
				EventHandler passedInEventObject = aec;
				do
				{
					handler2 = passedInEventObject;
					EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
					passedInEventObject = Interlocked.CompareExchange<EventHandler>(ref aec, handler3, handler2);
				}
				while ((object)passedInEventObject != handler2);
			}
		}
		#endregion
		#region Getter Functions
		/// <summary>
		/// Builds T through its constructor that takes a FieldValuePair, only when _regModel is
		/// null. Later calls return that same model whatever T or fvp is passed. If T has no such
		/// public constructor, GetConstructor returns null and the Invoke call throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RegisterModelBase GetRegModel<T>(FieldValuePair fvp) where T : RegisterModelBase
		{
			if (_regModel == null)
			{
				T theModel = (T)typeof(T).GetConstructor(new Type[] { typeof(FieldValuePair) }).Invoke(new object[] { fvp });
				_regModel = theModel;
			}

			return (_regModel);

		}

        /// <summary>
        /// Reads the field from the 16-bit raw word. GetBitFieldLong does the same on the 64-bit
        /// raw value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ushort GetBitField(int startBit, int numBits)
		{
			return CltNumberTransforms.GetBitField(RawUShortVal, startBit, numBits);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ulong GetBitFieldLong(int startBit, int numBits)
		{
			return CltNumberTransforms.GetBitFieldLong(RawULongVal, startBit, numBits);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBitField(int startBit, int numBits, ushort value)
		{
			// The bit field is changed in a local copy and written back once through RawUShortVal.
			// fireChanged runs after the write, so handlers see the new value.
			ushort sampleVal = mData.EntireWord;
			CltNumberTransforms.SetBitField(ref sampleVal, startBit, numBits, value);
			RawUShortVal = sampleVal;
			fireChanged();
		}
		#endregion
	}
}
