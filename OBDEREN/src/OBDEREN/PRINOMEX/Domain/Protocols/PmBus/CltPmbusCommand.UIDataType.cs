/*
 * Chooses the .NET type that a grid or property editor should use for a PM bus command's value.
 * UIDataType runs one long first-match-wins chain, in this order: a bit-flag test, a string test,
 * equality tests against the class's own predefined commands, a group test for fault-response
 * commands, and finally a switch on the raw data format held in mDataType. The private IsString
 * and the public IsFaultResponse are helper predicates, and both are called from inside that
 * chain. Nothing is cached, so every read of UIDataType runs the chain again. One branch reads a
 * shared preferences singleton, so the answer for that command can differ between reads.
 */
using System;
using PmBusCommand = OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Domain;



namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    [DebuggerDisplay("{Name}")]
    public partial class CltPmbusCommand : SmBusCommand, IEquatable<CltPmbusCommand>, ISerializable
    {
        #region Instance Variables

        #endregion


        #region Methods


        #region Properties referenced in PmBusApplication.  For PmBusViewItem to GridView

        /// <summary>
        /// <para>The PmBus specifies understood command formats, defined in PMBusDataTypes, AND free-space 
        /// commands such as [FixedByteBlock] - where TI has defined a 6 byte block, with its format specified in the 
        /// command's properties - similarly, the data can get broken down into further tokens.</para>
        /// <para>This function takes that info, and derives the appropriate Type for any UI needing it.
        /// So far it's used in PmbusApplicationView/GridView, except for Strings and Enums, which is
        /// indicated by the PropertyGrid's Converter (and eventual editor?)</para>
        /// </summary>
        /// <returns>System.Type, to be used in creating a UI and Converter for any given command.</returns>
        public System.Type UIDataType
        {
            // NoInlining stops the JIT from folding this getter into its callers, so it stays a
            // separate method in stack traces and profiles. The branches are tested top to bottom
            // and the first match returns. Order therefore decides the result whenever a command
            // would pass more than one test. A new mapping must sit above any broader test that
            // would otherwise catch it, such as the bit-flag, string, fault-response and
            // data-format checks.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The bit-flag test runs ahead of every per-command test. A command flagged as a
                // bit-flag enum therefore always yields PmBusDataValue, even if it also equals one
                // of the named commands further down, and none of those later branches is reached
                // for it.
                if (IsBitFlagEnum)
                {
                    return typeof(PmBusDataValue);
                }
                else if (IsString)
                {
                    // String-format commands stop here. The switch default at the bottom would
                    // also answer string, but only after every Equals test below had been run and
                    // had failed. Returning early skips that whole chain.
                    return typeof(string);
                }
                else if (Equals(PmBusCommand.OPERATION))
                {
                    // PmBusCommand is an alias for this same class, so each branch compares this
                    // instance with one of its own predefined commands through IEquatable Equals.
                    // The first equal command decides the result, and later branches are not
                    // evaluated.
                    return typeof(eOperation);
                }
                else if (Equals(PmBusCommand.MFR_FIRST_FAULT_ID_LTP88XX))
                {
                    // Each chip-specific command gets its own enum, so the editor can offer that
                    // chip's named values instead of a raw byte or word.
                    return typeof(eMfrLtp8800FirstFault);
                }
                else if (Equals(PmBusCommand.MFR_RETRY_COUNT_OBDEREN))
                {
                    return typeof(eMfrObderen2974RetryCount);
                }
                else if (Equals(PmBusCommand.FREQUENCY_SWITCH_FENVANIX) || Equals(PmBusCommand.FREQUENCY_SWITCH_OBDEREN3887))
                {
                    // Two commands from different chip families share one enum and are tested with
                    // a short-circuit OR. The second Equals runs only when the first one fails.
                    // Either match returns the same type.
                    return typeof(eFrequencySwitch3880_2_0);
                }
                else if (Equals(PmBusCommand.FREQUENCY_SWITCH_OBDEREN3886))
                {
                    return typeof(eFrequencySwitch3886);
                }
                else if (Equals(PmBusCommand.FREQUENCY_SWITCH_OBDEREN3884))
                {
                    return typeof(eFrequencySwitch3884);
                }
                else if (Equals(PmBusCommand.FREQUENCY_SWITCH_OBDEREN3882))
                {
                    return typeof(eFrequencySwitch3882);
                }
                else if (Equals(PmBusCommand.MFR_OT_FAULT_RESPONSE_OBDEREN388X) || Equals(PmBusCommand.MFR_OT_FAULT_RESPONSE_FENVANIXMPW))
                {
                    // Two fault-response commands with chip suffixes are caught here by equality.
                    // IsFaultResponse does not list either of them, so without this branch they
                    // would fall through to the data-format switch.
                    return typeof(eMfrOTFaultResponseFenvanix);
                }
                else if (Equals(PmBusCommand.WRITE_PROTECT))
                {
                    return typeof(eWriteProtect);
                }
                else if (Equals(PmBusCommand.MFR_DISABLE_OUTPUT_OBDEREN))
                {
                    return typeof(eLt7182SDisableOutput);
                }
                else if (Equals(PmBusCommand.MFR_EE_USER_WP_LT7182S))
                {
                    return typeof(eLt7182SEEWriteProtect);
                }
                else if (Equals(PmBusCommand.MFR_NVM_USER_WP_LT717X))
                {
                    return typeof(eLt717xNvmWriteProtect);
                }
                else if (Equals(PmBusCommand.MFR_CONFIG_OBDEREN2978))
                {
                    // Each chip variant of MFR_CONFIG maps to its own value class rather than to a
                    // shared enum. A new chip variant needs its own branch here. If it is missing,
                    // the command falls through to the data-format switch and the UI gets only a
                    // primitive type or a string.
                    return typeof(CltObderen2978MfrConfigDataValue);
                }
                else if (Equals(PmBusCommand.MFR_CONFIG_OBDEREN2977))
                {
                    return typeof(CltObderen2977MfrConfigDataValue);
                }
                else if (Equals(PmBusCommand.MFR_CONFIG_OBDEREN2974))
                {
                    return typeof(CltObderen2974MfrConfigDataValue);
                }
                else if (Equals(PmBusCommand.MFR_CONFIG_OBDEREN2972))
                {
                    return typeof(CltObderen2972MfrConfigDataValue);
                }
                else if (Equals(PmBusCommand.MFR_CONFIG_OBDEREN7841))
                {
                    return typeof(CltObderen7841MfrConfigDataValue);
                }
                else if (Equals(PmBusCommand.MFR_CHAN_CONFIG_LT718X))
                {
                    return typeof(CltMfrChanConfigLt718xDataValue);
                }
                else if (Equals(PmBusCommand.MFR_CHAN_CONFIG_LT717X))
                {
                    return typeof(CltMfrChanConfigLt717xDataValue);
                }
                else if (Equals(PmBusCommand.MFR_CHAN_CONFIG_LT8665S))
                {
                    // The global:: prefix makes the compiler resolve the name from the root
                    // namespace. Otherwise it is looked up relative to the enclosing
                    // OBDEREN.PRINOMEX namespace, where a PRINOMEX-rooted path would not be found.
                    return typeof(global::PRINOMEX.Domain.Protocols.PmBus.CltMfrChanConfigLt8665SDataValue);
                }
                else if (Equals(PmBusCommand.MFR_CONFIG_ALL_LT8665S))
                {
                    return typeof(global::PRINOMEX.Domain.Protocols.PmBus.CltMfrConfigAllLt8665SDataValue);
                }
                else if (Equals(PmBusCommand.STATUS_MFR_SPECIFIC_LT8665S))
                {
                    return typeof(global::PRINOMEX.Domain.Protocols.PmBus.StatusMfrSpecificLt8665SDataValue);
                }
                else if (Equals(PmBusCommand.MFR_ALERT_MASKING_LT8665S))
                {
                    return typeof(CltMfrAlertMaskingLt8665sDataValue);
                }
                else if (Equals(PmBusCommand.INTERLEAVE_LT8665S))
                {
                    return typeof(CltInterleaveLt8665SDataValue);
                }
                else if (Equals(PmBusCommand.MFR_ADC_CONTROL_LT717X))
                {
                    return typeof(CltMfrAdcControlLt717xDataValue);
                }
                else if (Equals(PmBusCommand.MFR_SHARE_CLK_RESPONSE_FENVANIX))
                {
                    return typeof(eFenvanixShareClockFaultResponse);
                }
                else if (Equals(PmBusCommand.MFR_PWM_MODE_FENVANIX) || Equals(PmBusCommand.MFR_PWM_MODE_FENVANIXMPW))
                {
                    // Two PWM mode commands share one value class and are caught together. Every
                    // other PWM mode command below maps to its own class.
                    return typeof(CltPwmModeFenvanixDataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_MODE_OBDEREN3882))
                {
                    return typeof(CltPwmModeObderen3882DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_MODE_OBDEREN3882_1))
                {
                    return typeof(CltPwmModeObderen3882_1DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_MODE_OBDEREN3883))
                {
                    return typeof(CltPwmModeObderen3883DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_MODE_OBDEREN3886))
                {
                    return typeof(CltPwmModeObderen3886DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_MODE_LT717X))
                {
                    return typeof(CltPwmModeLt717xDataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_MODE_LT7182S))
                {
                    return typeof(CltPwmModeLt7182SDataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_MODE_LT7184S))
                {
                    return typeof(CltPwmModeLt7184SDataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_MODE_OBDEREN7880))
                {
                    return typeof(CltPwmModeObderen7880DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_MODE_OBDEREN3889))
                {
                    return typeof(CltPwmModeObderen3889DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_MODE_OBDEREN3888))
                {
                    return typeof(CltPwmModeObderen3888DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_MODE_OBDEREN3884))
                {
                    return typeof(CltPwmModeObderen3884DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_MODE_OBDEREN3887))
                {
                    return typeof(CltPwmModeObderen3887DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_MODE_LTM4676))
                {
                    return typeof(CltPwmModeLtm4676DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_CONFIG_FENVANIX) || Equals(PmBusCommand.MFR_PWM_CONFIG_FENVANIXMPW))
                {
                    return typeof(CltMfrPhaseFenvanixDataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_COMP))
                {
                    return typeof(CltMfrPwmCompDataValue);
                }
                else if (Equals(PmBusCommand.VOUT_SCALE_LOOP_OBDEREN3888_1))
                {
                    return typeof(CltMfrObderen3888_1VoutScaleLoopDataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_COMP_OBDEREN7132))
                {
                    return typeof(CltMfrPwmCompObderen7132DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_COMP_OBDEREN3888))
                {
                    return typeof(CltMfrPwmCompObderen3888DataValue);
                }
                else if (Equals(PmBusCommand.MFR_DELAY_TIME_UNIT))
                {
                    return typeof(CltMfrDelayTimeUnitLtp8800DataValue);
                }
                else if (Equals(PmBusCommand.MFR_SR_SETTING))
                {
                    return typeof(CltMfrSRSettingLtp8800DataValue);
                }
                else if (Equals(PmBusCommand.INTERLEAVE))
                {
                    // Some commands resolve to a DataValue type nested inside a command-specific
                    // class instead of a top-level value class. Callers receive that nested Type
                    // as is.
                    return typeof(CltInterleaveLtp8800.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_BLACKBOX_SETTING))
                {
                    return typeof(CltMfrBlackboxSettingLtp8800.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_SYNC_LTP88XX))
                {
                    return typeof(CltMfrSyncLtp8800.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_DOUBLE_UPD_RATE))
                {
                    return typeof(CltMfrDoubleUpdRateDataValue);
                }
                else if (Equals(PmBusCommand.MFR_TSNS_SETTING))
                {
                    return typeof(CltMfrTsnsSettingDataValue);
                }
                else if (Equals(PmBusCommand.MFR_DEEP_LLM_DISABLE_SETTING))
                {
                    return typeof(CltMfrDeepLLMDisableSettingLtp8800Value);
                }
                else if (Equals(PmBusCommand.MFR_PWM_CONFIG_OBDEREN3886))
                {
                    return typeof(CltMfrPhaseObderen3886DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_CONFIG_OBDEREN3884))
                {
                    return typeof(CltMfrPhaseObderen3884DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_CONFIG_OBDEREN3888))
                {
                    return typeof(CltMfrPhaseObderen3888DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_PHASE_LT717X))
                {
                    return typeof(CltMfrPwmPhaseLt717xDataValue);
                }
                else if (Equals(PmBusCommand.MFR_LOAD_EMULATION_OBDEREN))
                {
                    return typeof(CltMfrLoadEmulationDataValue);
                }
                else if (Equals(PmBusCommand.MFR_VOUT_OV_FAST_SETTING))
                {
                    return typeof(CltLtp8800MfrFastFaultSettingDataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_CONFIG_OBDEREN3887))
                {
                    return typeof(CltMfrPhaseObderen3887DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_CONFIG_OBDEREN3883))
                {
                    return typeof(CltMfrPhaseObderen3883DataValue);
                }
                else if (Equals(PmBusCommand.MFR_EIN_CONFIG))
                {
                    // Separate value classes for the two MFR_EIN_CONFIG variants keep each
                    // version's field layout apart, even though the command names differ only by
                    // the V2 suffix.
                    return typeof(CltMfrEinConfigV1DataValue);
                }
                else if (Equals(PmBusCommand.MFR_EIN_CONFIG_V2))
                {
                    return typeof(CltMfrEinConfigV2DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PG_CONFIG))
                {
                    return typeof(CltMfrPgConfigDataValue);
                }
                else if (Equals(PmBusCommand.MFR_PG_GPO))
                {
                    return typeof(CltMfrPgGpoDataValue);
                }
                else if (Equals(PmBusCommand.mfr_EEPROM_STATUS_FENVANIXMPW))
                {
                    return typeof(CltMfrGpsDataValue);
                }
                else if (Equals(PmBusCommand.GPIO1_CONFIG_OBDEREN2933))
                {
                    // The returned type is not always an enum. Value classes, wrappers, primitives
                    // such as bool or UInt16, and in one branch a converter type all come back
                    // from this getter, so callers must handle any System.Type.
                    return typeof(Obderen2933WdGpio1ConfigValueWrapper);
                }
                else if (Equals(PmBusCommand.STATUS_CML) || Equals(PmBusCommand.MASK_STATUS_CML))
                {
                    // A status command and its MASK_ counterpart map to the same enum, so both are
                    // shown with the same bit names. This pattern repeats for the other
                    // STATUS_/MASK_ pairs below.
                    return typeof(StatusCml.eStatusCml);
                }
                else if (Equals(PmBusCommand.STATUS_INPUT) || Equals(PmBusCommand.MASK_STATUS_INPUT) || Equals(PmBusCommand.STATUS_INPUT_PAGED) || Equals(PmBusCommand.MASK_STATUS_INPUT_PAGED))
                {
                    // Four commands, covering paged and unpaged input status and their masks, all
                    // share one input-status enum.
                    return typeof(StatusInput.eStatusInput);
                }
                else if (Equals(PmBusCommand.STATUS_INPUT_7880_PAGED))
                {
                    // The paged input status of one chip gets its own StatusInput7880 enum. It is
                    // tested after the shared STATUS_INPUT_PAGED branch, so this branch only
                    // decides for this one command.
                    return typeof(StatusInput7880.eStatusInput);
                }
                else if (Equals(PmBusCommand.STATUS_IOUT) || Equals(PmBusCommand.MASK_STATUS_IOUT))
                {
                    return typeof(StatusIOut.eStatusIOut);
                }
                else if (Equals(PmBusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978))
                {
                    return typeof(StatusMfrSpecificObderen2978.eStatusMfrSpecific);
                }
                else if (Equals(PmBusCommand.STATUS_MFR_SPECIFIC_LTP88XX) || Equals(PmBusCommand.MASK_STATUS_MFR_SPECIFIC_LTP88XX))
                {
                    return typeof(StatusMfrSpecificLtp8800.eStatusMfrSpecific);
                }
                else if (Equals(PmBusCommand.STATUS_MFR_SPECIFIC_LT717X) || Equals(PmBusCommand.MASK_STATUS_MFR_SPECIFIC_LT717X))
                {
                    return typeof(StatusMfrSpecificLt717x.eStatusMfrSpecific);
                }
                else if (Equals(PmBusCommand.STATUS_MFR_SPECIFIC_LT7182S) || Equals(PmBusCommand.MASK_STATUS_MFR_SPECIFIC_LT7182S))
                {
                    return typeof(StatusMfrSpecificLt7182S.eStatusMfrSpecific);
                }
                else if (Equals(PmBusCommand.MFR_STATUS_2_OBDEREN297X))
                {
                    return typeof(StatusMfrSpecific2Obderen297x.eStatusMfrSpecific2);
                }
                else if (Equals(PmBusCommand.MFR_STATUS_UNKNOWN_LTP88XX))
                {
                    return typeof(StatusMfrUnknownLtp8800.eStatusUnknown);
                }
                else if (Equals(PmBusCommand.STATUS_MFR_SPECIFIC_OBDEREN2974))
                {
                    return typeof(StatusMfrSpecificObderen2974.eStatusMfrSpecific);
                }
                else if (Equals(PmBusCommand.STATUS_MFR_SPECIFIC_LTCUBER))
                {
                    return typeof(StatusMfrSpecificUberLinTMon.eStatusMfrSpecificUberLinTMon);
                }
                else if (Equals(PmBusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X) || Equals(PmBusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X))
                {
                    // this is safe because -3880 doesn't use the extended bit in this register.
                    return typeof(StatusMfrSpecificFenvanix_Rev2_0.eStatusMfrSpecificFenvanix_Rev2_0);
                }
                else if (Equals(PmBusCommand.MFR_FAULT_LOG_STATUS_OBDEREN))
                {
                    // This branch returns a closed generic converter type over an enum, not the
                    // enum itself. Code that expects an enum from UIDataType gets the converter
                    // type for this command.
                    return typeof(OnOffConfigFlagsConverter<MfrFaultLogStatusObderen.eMfrFaultLogStatusObderen>);
                }
                else if (Equals(PmBusCommand.STATUS_MFR_SPECIFIC_FENVANIXMPW))
                {
                    // this is safe because -3880 doesn't use the extended bit in this register.
                    return typeof(StatusMfrSpecificFenvanix.eStatusMfrSpecificFenvanix);
                }
                else if (Equals(PmBusCommand.MFR_PADS_FENVANIX) || Equals(PmBusCommand.MFR_PADS_FENVANIXMPW))
                {
                    // different versions in different chips
                    return global::PRINOMEX.PropertyStuff.AppPreferences.Instance.Mfr3880PadsEnumType;
                }
                else if (Equals(PmBusCommand.MFR_PADS_OBDEREN3882))
                {
                    return typeof(MfrPadsObderen3882.eMfrPadsObderen3882);
                }
                else if (Equals(PmBusCommand.MFR_PADS_OBDEREN3886))
                {
                    return typeof(MfrPadsObderen3886.eMfrPadsObderen3886);
                }
                else if (Equals(PmBusCommand.MFR_PADS_OBDEREN3888))
                {
                    return typeof(MfrPadsObderen3888.eMfrPadsObderen3888);
                }
                else if (Equals(PmBusCommand.MFR_PADS_OBDEREN3883))
                {
                    return typeof(MfrPadsObderen3883.eMfrPadsObderen3883);
                }
                else if (Equals(PmBusCommand.STATUS_TEMP_PAGED) || Equals(PmBusCommand.STATUS_TEMP_GLOBAL) || Equals(PmBusCommand.MASK_STATUS_TEMP) || Equals(PmBusCommand.MASK_STATUS_TEMP_GLOBAL))
                {
                    return typeof(StatusTemperature.eStatusTemperature);
                }
                else if (Equals(PmBusCommand.STATUS_VOUT) || Equals(PmBusCommand.MASK_STATUS_VOUT))
                {
                    return typeof(StatusVOut.eStatusVOut);
                }
                else if (Equals(PmBusCommand.STATUS_BYTE) || Equals(PmBusCommand.MASK_STATUS_BYTE))
                {
                    return typeof(StatusByte.eStatusByte);
                }
                else if (Equals(PmBusCommand.MFR_COMMON))
                {
                    return typeof(MfrCommon.eMfrCommon);
                }
                else if (Equals(PmBusCommand.MFR_INFO))
                {
                    // no Enum or Type particular to this command
                    return typeof(UInt16);
                }
                else if (Equals(PmBusCommand.STATUS_WORD) || Equals(PmBusCommand.MASK_STATUS_WORD))
                {
                    // STATUS_WORD and its mask both use the enum nested in StatusWordHigh, so the
                    // full status word is shown with that one set of bit names.
                    return typeof(StatusWordHigh.eStatusWord);
                }
                else if (Equals(PmBusCommand.STATUS_MFR_SPECIFIC_LTCUBER))
                {
                    return typeof(StatusMfrSpecificUberLinTMon.eStatusMfrSpecificUberLinTMon);
                }
                else if (Equals(PmBusCommand.MFR_PADS_OBDEREN2978))
                {
                    // The MFR_PADS commands for the 2978, 2974 and 2972 variants each map to a
                    // pads enum nested in a per-chip status class.
                    return typeof(Obderen2978MfrStatusPads.eStatusPads);
                }
                else if (Equals(PmBusCommand.MFR_PADS_OBDEREN2974))
                {
                    return typeof(Obderen2974MfrStatusPads.eStatusPads);
                }
                else if (Equals(PmBusCommand.MFR_PADS_OBDEREN2972))
                {
                    return typeof(Obderen2972MfrStatusPads.eStatusPads);
                }
                else if (Equals(PmBusCommand.MFR_PADS_LT717X))
                {
                    // Different Master TSD inhibit states, so different definition...
                    return typeof(CltMfrPadsLt717x.eMfrPads);
                }
                else if (Equals(PmBusCommand.MFR_PADS_LT7182S))
                {
                    return typeof(MfrPadsLt7182S.eMfrPads);
                }
                else if (Equals(PmBusCommand.MFR_PIN_CONFIG_STATUS_LT717X))
                {
                    return typeof(CltMfrPinConfigStatusLt717x.eMfrPinConfigStatus);
                }
                else if (Equals(PmBusCommand.MFR_PIN_CONFIG_STATUS_LT7182S))
                {
                    return typeof(MfrPinConfigStatusLt718x.eMfrPinConfigStatus);
                }
                else if (Equals(PmBusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978)
                    || Equals(PmBusCommand.MFR_FAULTB01_RESPONSE_OBDEREN2978)
                    || Equals(PmBusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2974)
                    || Equals(PmBusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2974)
                    || Equals(PmBusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2972)
                    || Equals(PmBusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2972)
                    )
                {
                    // Six fault-B response commands across three chip variants share one
                    // low-channel bitmask enum. Only two commands use the high-channel enum
                    // further down.
                    return typeof(e4LoChannelFaultBResponseBitMask);
                }
                else if (Equals(PmBusCommand.MFR_CHAN_CONFIG_OBDEREN388X))
                {
                    return typeof(eFenvanixChanConfig);
                }
                else if (Equals(PmBusCommand.MFR_CHAN_CONFIG_OBDEREN3886_1))
                {
                    return typeof(eObderen3886_1ChanConfig);
                }
                else if (Equals(PmBusCommand.MFR_CHAN_CONFIG_OBDEREN3888))
                {
                    return typeof(eObderen3888ChanConfig);
                }
                else if (Equals(PmBusCommand.MFR_CHAN_CONFIG_LT718X))
                {
                    return typeof(CltMfrChanConfigLt718xDataValue);
                }
                else if (Equals(PmBusCommand.MFR_CHAN_CONFIG_LT717X))
                {
                    return typeof(CltMfrChanConfigLt717xDataValue);
                }
                else if (Equals(PmBusCommand.MFR_CHAN_CONFIG_LT8665S))
                {
                    return typeof(global::PRINOMEX.Domain.Protocols.PmBus.CltMfrChanConfigLt8665SDataValue);
                }
                else if (Equals(PmBusCommand.MFR_CONFIG_ALL_LT8665S))
                {
                    return typeof(global::PRINOMEX.Domain.Protocols.PmBus.CltMfrConfigAllLt8665SDataValue);
                }
                else if (Equals(PmBusCommand.STATUS_MFR_SPECIFIC_LT8665S))
                {
                    return typeof(global::PRINOMEX.Domain.Protocols.PmBus.StatusMfrSpecificLt8665SDataValue);
                }
                else if (Equals(PmBusCommand.MFR_ALERT_MASKING_LT8665S))
                {
                    return typeof(CltMfrAlertMaskingLt8665sDataValue);
                }
                else if (Equals(PmBusCommand.MFR_ADC_CONTROL_LT717X))
                {
                    return typeof(CltMfrAdcControlLt717xDataValue);
                }
                else if (Equals(PmBusCommand.MFR_SYNC_CONFIG_LT71XX))
                {
                    return typeof(eLt7182SSyncConfig);
                }
                else if (Equals(PmBusCommand.MFR_ADC_CONTROL_LT7182S))
                {
                    return typeof(eLt7182SMfrAdcControl);
                }
                else if (Equals(PmBusCommand.MFR_FAULTB10_RESPONSE_OBDEREN2978)
                    || Equals(PmBusCommand.MFR_FAULTB11_RESPONSE_OBDEREN2978))
                {
                    // Only the two B1x fault-B response commands use the high-channel bitmask. The
                    // B0x and single-digit ones above use the low-channel mask.
                    return typeof(e4HiChannelFaultBResponseBitMask);
                }
                else if (Equals(PmBusCommand.MFR_FAULT_RESPONSE_OBDEREN7131))
                {
                    return typeof(eMfrFaultResponseObderen7131);
                }
                else if (Equals(PmBusCommand.MFR_PWRGD_EN_OBDEREN2978))
                {
                    // The power-good enable masks differ by chip: the 2978 command gets an
                    // 8-channel mask, the 2974 command a 4-channel mask and the 2972 command a
                    // 2-channel mask.
                    return typeof(e8ChannelPowerGoodEnBitMask);
                }
                else if (Equals(PmBusCommand.MFR_PWRGD_EN_OBDEREN2974))
                {
                    return typeof(e4ChannelPowerGoodEnBitMask);
                }
                else if (Equals(PmBusCommand.MFR_PWRGD_EN_OBDEREN2972))
                {
                    return typeof(e2ChannelPowerGoodEnBitMask);
                }
                else if (Equals(PmBusCommand.MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978))
                {
                    return typeof(e8ChannelVinenOvFaultResponseBitMask);
                }
                else if (Equals(PmBusCommand.MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978))
                {
                    return typeof(e8ChannelVinenUvFaultResponseBitMask);
                }
                else if (Equals(PmBusCommand.MFR_CONFIG2_OBDEREN2974))
                {
                    return typeof(eObderen2974MfrConfig2BitMask);
                }
                else if (Equals(PmBusCommand.MFR_CONFIG3_OBDEREN2974))
                {
                    return typeof(eObderen2974MfrConfig3BitMask);
                }
                else if (Equals(PmBusCommand.MFR_CONFIG2_OBDEREN2972))
                {
                    return typeof(eObderen2972MfrConfig2BitMask);
                }
                else if (Equals(PmBusCommand.MFR_CONFIG3_OBDEREN2972))
                {
                    return typeof(eObderen2972MfrConfig3BitMask);
                }
                else if (Equals(PmBusCommand.MFR_FAULTBz0_PROPAGATE_OBDEREN2978)
                    || Equals(PmBusCommand.MFR_FAULTBz1_PROPAGATE_OBDEREN2978)
                    || Equals(PmBusCommand.MFR_FAULTB0_PROPAGATE_OBDEREN2974)
                    || Equals(PmBusCommand.MFR_FAULTB1_PROPAGATE_OBDEREN2974))
                {
                    // Fault propagate commands for these two chip variants are edited as a single
                    // bool rather than as a bitmask or an enum.
                    return typeof(bool);
                }
                else if (Equals(PmBusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X) || Equals(PmBusCommand.MFR_GPIO_FEN_FENVANIXMPW))
                {
                    // The GPIO fault propagate command and the GPIO_FEN command share one
                    // fault-enable enum. The 7880 variant on the next branch has its own.
                    return typeof(eMfrGpioFaultEnableFenvanix);
                }
                else if (Equals(PmBusCommand.MFR_GPIO_PROPAGATE_OBDEREN7880))
                {
                    return typeof(eMfrGpioFaultEnableObderen7880);
                }
                else if (Equals(PmBusCommand.MFR_FAULT_PROPAGATE_LT71XXS))
                {
                    return typeof(CltMfrFaultPropagateLt71XXSDataValue);
                }
                // OBDEREN2933 Watchdog:
                else if (Equals(PmBusCommand.STATUS_WORD_OBDEREN2933))
                {
                    // The watchdog status, backup and history words each map to a different enum
                    // nested in StatusWordObderen2933.
                    return typeof(StatusWordObderen2933.eObderen2933StatusWord);
                }
                else if (Equals(PmBusCommand.FAULT_OBDEREN2970))
                {
                    return typeof(FaultObderen2970.eObderen2970Fault);
                }
                else if (Equals(PmBusCommand.FAULT_LTM4708))
                {
                    return typeof(FaultLtm4708.eLtm4708Fault);
                }
                else if (Equals(PmBusCommand.BACKUP_WORD_OBDEREN2933))
                {
                    return typeof(StatusWordObderen2933.eObderen2933BackupWord);
                }
                else if (Equals(PmBusCommand.HISTORY_WORD_OBDEREN2933))
                {
                    return typeof(StatusWordObderen2933.eObderen2933HistoryWord);
                }
                else if (Equals(PmBusCommand.PADS_OBDEREN2936))
                {
                    return typeof(MfrPadsObderen2936.eMfrPadsObderen2936);
                }
                // OBDEREN4282
                else if (Equals(PmBusCommand.STATUS_OBDEREN4281__SLASH__2))
                {
                    // Status and system-status commands map to enums nested in single-chip
                    // classes, even though each command name covers two chip numbers joined by
                    // __SLASH__.
                    return typeof(StatusObderen4282.eObderen4282Status);
                }
                else if (Equals(PmBusCommand.SYSTEM_STATUS_OBDEREN4283__SLASH__4))
                {
                    return typeof(SystemStatusObderen4284.eObderen4284SystemStatus);
                }
                else if (Equals(PmBusCommand.FAULT_LOG_OBDEREN4281__SLASH__2))
                    return typeof(FaultLogObderen4282.eObderen4282FaultLog);
                else if (Equals(PmBusCommand.ADC_ALERT_LOG_OBDEREN4281__SLASH__2))
                    return typeof(AdcAlertLogObderen4282.eObderen4282AdcAlertLog);
                else if (IsFaultResponse)
                {
                    // The fault-response group test sits after all the specific command tests. A
                    // command that IsFaultResponse lists but that also equals an earlier command
                    // takes that earlier type. Any remaining member of the group, for example
                    // MFR_VOUT_OV_FAST_FAULT_RESPONSE, gets the CltFaultResponseBase type.
                    return typeof(CltFaultResponseBase);
                }
                else if (Equals(PmBusCommand.VOUT_MODE))
                {
                    // VOUT_MODE is tested only after the fault-response group, so it reaches this
                    // branch only when IsFaultResponse is false for it.
                    return typeof(CltVOutModeValue);
                }
                else if (Equals(PmBusCommand.VOUT_MODE_LT8665S))
                {
                    return typeof(VoutModeLt8665SDataValue);
                }
                else if (Equals(PmBusCommand.MFR_FIRST_FAULT))
                {
                    return typeof(CltMfrFirstFaultValue);
                }
                else if (Equals(PmBusCommand.EXT_POWER_STAGE_FAULT_OBDEREN3888))
                {
                    return typeof(CltMfrObderen3888ExtPowerStageFaultValue);
                }


                #region Dravelio

                else if (Equals(PmBusCommand.CAPABILITY_DRAVELIO))
                {
                    // In the Dravelio region, every command maps to a DataValue type nested in
                    // that command's own class. A new Dravelio command follows the same pattern
                    // with one more else-if.
                    return typeof(CltCapabilityDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.OPERATION_DRAVELIO))
                {
                    return typeof(CltOperationDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_CONFIG_DRAVELIO))
                {
                    return typeof(CltMfrConfigDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_CONFIG_ALL_DRAVELIO))
                {
                    return typeof(CltMfrConfigAllDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_CONFIG2_DRAVELIO))
                {
                    return typeof(CltMfrConfig2Dravelio.DataValue);
                }
                else if (Equals(PmBusCommand.POWER_MODE_DRAVELIO))
                {
                    return typeof(CltPowerModeDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_EVENT_LOG_CONTROL_DRAVELIO))
                {
                    return typeof(CltMfrEventLogControlDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_EVENT_LOG_INFO_DRAVELIO))
                {
                    return typeof(CltMfrEventLogInfoDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_DEBUG_DRAVELIO))
                {
                    return typeof(CltMfrDebugDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_READ_DEBUG_DRAVELIO))
                {
                    return typeof(CltMfrReadDebugDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PWM_CONFIG_DRAVELIO))
                {
                    return typeof(CltMfrPwmConfigDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_PHASE_CONFIG_DRAVELIO))
                {
                    return typeof(CltMfrPhaseConfigDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_EXTRA_ID_DRAVELIO))
                {
                    return typeof(CltMfrExtraIdDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_INFO_DRAVELIO))
                {
                    return typeof(CltMfrInfoDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_INFO_ALL_DRAVELIO))
                {
                    return typeof(CltMfrInfoAllDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_FIRST_FAULT_DRAVELIO))
                {
                    return typeof(CltMfrFirstFaultDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_CMD_MASK_DRAVELIO))
                {
                    return typeof(CltMfrCmdMaskDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_EVENT_LOG_CONFIG_DRAVELIO))
                {
                    return typeof(CltMfrEventLogConfigDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_SVID_DRAVELIO))
                {
                    return typeof(CltMfrSvidDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_TELEMETRY_DRAVELIO))
                {
                    return typeof(CltMfrTelemetryDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_TELEMETRY_ALL_DRAVELIO))
                {
                    return typeof(CltMfrTelemetryAllDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_ENABLE_DRAVELIO))
                {
                    return typeof(CltMfrEnableDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.READ_EIN_DRAVELIO))
                {
                    return typeof(CltReadEinDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.READ_EOUT_DRAVELIO))
                {
                    return typeof(CltReadEoutDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_READ_QIN_DRAVELIO))
                {
                    return typeof(CltMfrReadQinDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_READ_QOUT_DRAVELIO))
                {
                    return typeof(CltMfrReadQoutDravelio.DataValue);
                }
                else if (Equals(PmBusCommand.MFR_COMMON_DRAVELIO))
                {
                    // The last few Dravelio commands map to nested enums rather than DataValue
                    // classes, and each status command shares its enum with its MASK_ counterpart.
                    return typeof(MfrCommonDravelio.eMfrCommon);
                }
                else if (Equals(PmBusCommand.STATUS_MFR_SPECIFIC_DRAVELIO) || Equals(PmBusCommand.MASK_STATUS_MFR_SPECIFIC_DRAVELIO))
                {
                    return typeof(StatusMfrSpecificDravelio.eStatusMfrSpecific);
                }
                else if (Equals(PmBusCommand.STATUS_OTHER_DRAVELIO) || Equals(PmBusCommand.MASK_STATUS_OTHER_DRAVELIO))
                {
                    return typeof(StatusOtherDravelio.eStatusOther);
                }
                else if (Equals(PmBusCommand.MFR_STATUS_ALL_DRAVELIO) || Equals(PmBusCommand.MASK_MFR_STATUS_ALL_DRAVELIO))
                {
                    return typeof(CltMfrStatusAllDravelio.eStatusAll);
                }
                else if (Equals(PmBusCommand.MFR_STATUS_DIAG_DRAVELIO) || Equals(PmBusCommand.MASK_MFR_STATUS_DIAG_DRAVELIO))
                {
                    return typeof(MfrStatusDiagDravelio.eMfrStatusDiag);
                }
                #endregion Dravelio


                // The switch is reached only when no earlier test matched. It picks a type from
                // the command's raw data format alone, so commands without a dedicated mapping are
                // still given a usable editor type.
                switch (mDataType)
                {
                    // Both fixed-size and read-length byte blocks are edited as a byte array,
                    // whatever their length.
                    case PmBusDataValue.eDataType.FixedByteBlock:
                    case PmBusDataValue.eDataType.ByteBlockRead:
                        return typeof(byte[]);
                    // A Byte-format command with no specific mapping is edited as a plain byte,
                    // with a range of 0 to 255.
                    case PmBusDataValue.eDataType.Byte:
                        return typeof(Byte);
                    // A Word-format command with no specific mapping is edited as UInt16. For
                    // example, an unlisted command whose mDataType is Word, and which is neither a
                    // bit-flag nor a fault response, returns typeof(UInt16).
                    case PmBusDataValue.eDataType.Word:
                        return typeof(UInt16);
                    // All numeric encodings map to Single, because their raw bits stand for a
                    // scaled value. In the PMBus Linear11 format, the word 0xF064 has exponent -2
                    // and mantissa 100, which stands for 25.0. A floating type can hold that value
                    // and UInt16 cannot.
                    case PmBusDataValue.eDataType.Direct:
                    case PmBusDataValue.eDataType.DirectByte:
                    case PmBusDataValue.eDataType.LinearFloat5_11:
                    case PmBusDataValue.eDataType.LinearFloat16:
                    case PmBusDataValue.eDataType.FixedExponentLinear11:
                    case PmBusDataValue.eDataType.PmBusDirect:
                        return typeof(Single);
                    // The default covers the String format, which IsString has already returned
                    // for, and any data format not named in the cases above. An unhandled format
                    // is therefore shown as text rather than causing an error.
                    default:
                        return typeof(string);
                }
            }
        }


        /// <summary>
        /// IsString is a private predicate that compares only mDataType. UIDataType calls it as its
        /// second test.
        /// </summary>
        private bool IsString
        {
            // NoInlining keeps this getter out of its callers, in the same way as on UIDataType.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (this.mDataType == PmBusDataValue.eDataType.String); }
        }

        /// <summary>
        /// Whether this command is one of the fault response commands.
        /// </summary>
        public bool IsFaultResponse
        {
            // IsFaultResponse is public, so code outside this class can use it as well. UIDataType
            // uses it to send the listed fault-response commands to CltFaultResponseBase.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is a membership test over a fixed set of fault-response commands, joined by
                // short-circuit OR so that evaluation stops at the first equal command. A new
                // fault-response command must be added here to get CltFaultResponseBase from
                // UIDataType, unless an earlier branch already maps it. Any command not listed
                // returns false.
                return (this.Equals(PmBusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL) || this.Equals(PmBusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL) || this.Equals(PmBusCommand.VIN_OV_FAULT_RESPONSE_PAGED) || this.Equals(PmBusCommand.VIN_UV_FAULT_RESPONSE_PAGED) || this.Equals(PmBusCommand.VOUT_OV_FAULT_RESPONSE) || this.Equals(PmBusCommand.VOUT_OV_FAULT_RESPONSE_READ_ONLY) || this.Equals(PmBusCommand.VOUT_UV_FAULT_RESPONSE) || this.Equals(PmBusCommand.UT_FAULT_RESPONSE_PAGED) || this.Equals(PmBusCommand.UT_FAULT_RESPONSE_GLOBAL) || this.Equals(PmBusCommand.TON_MAX_FAULT_RESPONSE) || this.Equals(PmBusCommand.POUT_OP_FAULT_RESPONSE) || this.Equals(PmBusCommand.IOUT_OC_FAULT_RESPONSE) || this.Equals(PmBusCommand.IOUT_OC_LV_FAULT_RESPONSE) || this.Equals(PmBusCommand.MFR_VOUT_OV_FAST_FAULT_RESPONSE) || this.Equals(PmBusCommand.MFR_IOUT_OC_FAST_FAULT_RESPONSE) || this.Equals(PmBusCommand.MFR_IOUT_UC_FAST_FAULT_RESPONSE) || this.Equals(PmBusCommand.MFR_IIN_OC_FAST_FAULT_RESPONSE) || this.Equals(PmBusCommand.MFR_ISHARE_FAULT_RESPONSE) || this.Equals(PmBusCommand.MFR_GPIO1_FAULT_RESPONSE) || this.Equals(PmBusCommand.MFR_GPIO2_FAULT_RESPONSE) || this.Equals(PmBusCommand.MFR_GPIO3_FAULT_RESPONSE) || this.Equals(PmBusCommand.MFR_GPIO4_FAULT_RESPONSE) || this.Equals(PmBusCommand.IIN_OC_FAULT_RESPONSE) || this.Equals(PmBusCommand.IOUT_UC_FAULT_RESPONSE) || this.Equals(PmBusCommand.OT_FAULT_RESPONSE_PAGED) || this.Equals(PmBusCommand.OT_FAULT_RESPONSE_GLOBAL) || this.Equals(PmBusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X) || this.Equals(PmBusCommand.MFR_GPIO_RESPONSE_FENVANIXMPW) || this.Equals(PmBusCommand.SLV_FAULT_RESPONSE_MAX20860) || this.Equals(PmBusCommand.LX_FAULT_RESPONSE_MAX20860)
                                   || this.Equals(PmBusCommand.SNSP_FAULT_RESPONSE_MAX20860));
            }
        }

        #endregion Properties referenced in PmBusApplication.  For PmBusViewItem to GridView


        #endregion Methods
    }
}
