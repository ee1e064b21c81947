/*
 * Maps PMBus command objects to the TypeConverter type that presents their bit flags, and adds two
 * yes/no checks on whether a command belongs to a fixed group. The core is a property getter that
 * compares the current command against a long chain of known command constants with Equals. Each
 * matching branch returns the closed generic converter type built from that command's flag
 * definition, so callers get a Type, not a converter instance. One branch reads a global
 * application preference, so its answer can depend on shared state and not on the command alone.
 * The other two members are plain predicates: one tests a command together with a manufacturer
 * type, the other compares the current command's Name.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;
using PRINOMEX;
using PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class CltPmbusCommand : SmBusCommand, IEquatable<CltPmbusCommand>, ISerializable
    {
        #region Support methods for PMBus commands that return BitFlagAttribute or NumeratorDataValues

        /// <summary>
        /// Tells whether the command is one of the VOUT value commands of a 7182S, 7184S or 4714 device.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Is7182EE24BitValue(CltPmbusCommand command, eMfrType mfrAndRef)
        {
            // The manufacturer test runs first and && short-circuits, so for any eMfrType other
            // than Lt7182S, Lt7184S or Ltm4714 the result is false and command is never examined.
            // Only when the device matches must command be non-null, since calling command.Equals
            // on null throws. Example: VOUT_MAX with Lt7184S gives true; VOUT_MAX with any other
            // type gives false; READ_VOUT with Lt7182S gives false because it is not one of the
            // eight. The method reads its parameter, not this instance, so it answers the same on
            // whichever command object it is called.
            return ((mfrAndRef == eMfrType.Lt7182S || mfrAndRef == eMfrType.Lt7184S || mfrAndRef == eMfrType.Ltm4714) &&
                    (command.Equals(VOUT_COMMAND) ||
                        command.Equals(VOUT_MAX) ||
                        command.Equals(VOUT_MARGIN_HIGH) ||
                        command.Equals(VOUT_MARGIN_LOW) ||
                        command.Equals(VOUT_OV_FAULT_LIMIT) ||
                        command.Equals(VOUT_OV_WARN_LIMIT) ||
                        command.Equals(VOUT_UV_WARN_LIMIT) ||
                        command.Equals(VOUT_UV_FAULT_LIMIT)));
        }


        /// <summary>
        /// Unlike the converter lookup below, this check compares Name values rather than calling
        /// the command's own Equals. Any command whose Name matches one of the listed commands'
        /// names therefore counts, even if it is a different object.
        /// </summary>
        private bool IsStatusReadVoutPercent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Name must be non-null, because Equals is called on it directly. The chain of ||
                // stops at the first matching name.
                return Name.Equals(READ_VOUT_PERCENT.Name) ||
                       Name.Equals(MFR_VOUT_MIN_OBDEREN_PERCENT.Name) ||
                       Name.Equals(MFR_VOUT_PEAK_OBDEREN_PERCENT.Name) ||
                       Name.Equals(MFR_VOUT_PEAK_OBDEREN_PERCENT.Name);
            }
        }

        /// <summary>
        /// Determines the right Bit Flags Converter to use for a command that has Bit Flags.
        /// This is what enables commands with BitFlagAttribute to have a convincing TypeConverter.
        /// </summary>
        private Type mBitFlagConverterType
        {
            // The getter returns a Type and never builds a converter, so creating the converter is
            // left to whoever reads this property. Every call walks the chain again from the top,
            // and nothing is cached between calls.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Branches are tested top to bottom and each returns at once. If a command ever
                // compared equal to more than one constant, the earlier branch would decide, so
                // reordering branches matters only in that case.
                if (Equals(ON_OFF_CONFIG))
                    return typeof(OnOffConfigFlagsConverter<eOnOffConfig>);

                // Each device's MFR_CONFIG_ALL command gets the type nested in its own data value
                // class, so no two of these MFR_CONFIG_ALL branches share a type argument.
                if (Equals(MFR_CONFIG_ALL_OBDEREN2978))
                    return typeof(OnOffConfigFlagsConverter<CltObderen2978MfrConfigAllDataValue.
                        eObderen2978MfrConfigAllBit>);

                if (Equals(MFR_CONFIG_ALL_OBDEREN2974))
                    return typeof(OnOffConfigFlagsConverter<CltObderen2974MfrConfigAllDataValue.
                        eObderen2974MfrConfigAllBit>);

                if (Equals(MFR_CONFIG_ALL_OBDEREN2972))
                    return typeof(OnOffConfigFlagsConverter<CltObderen2972MfrConfigAllDataValue.
                        eObderen2972MfrConfigAllBit>);

                if (Equals(MFR_CONFIG_ALL_OBDEREN2977))
                    return typeof(OnOffConfigFlagsConverter<CltObderen2977MfrConfigAllDataValue.
                        eObderen2977MfrConfigAllBit>);

                if (Equals(MFR_CONFIG_ALL_FENVANIX))
                    return typeof(OnOffConfigFlagsConverter<CltMfrConfigAllFenvanixDataValue.
                        eMfrConfigAllFenvanixBit>);

                if (Equals(MFR_CONFIG_ALL_OBDEREN3883))
                    return typeof(OnOffConfigFlagsConverter<CltMfrConfigAllObderen3883DataValue.
                        eMfrConfigAllObderen3883Bit>);

                if (Equals(MFR_CONFIG_ALL_OBDEREN3886))
                    return typeof(OnOffConfigFlagsConverter<CltMfrConfigAllObderen3886DataValue.
                        eMfrConfigAllObderen3886Bit>);

                if (Equals(MFR_CONFIG_ALL_LT717X))
                    return typeof(OnOffConfigFlagsConverter<CltMfrConfigAllLt717xDataValue.
                        eMfrConfigAllLt717xBit>);

                if (Equals(MFR_CONFIG_ALL_LT7182S))
                    return typeof(OnOffConfigFlagsConverter<CltMfrConfigAllLt7182SDataValue.
                        eMfrConfigAllLt7182SBit>);

                if (Equals(MFR_CONFIG_ALL_OBDEREN3882))
                    return typeof(OnOffConfigFlagsConverter<CltMfrConfigAllObderen3882DataValue.
                        eMfrConfigAllObderen3882Bit>);

                // The page FF mask branches differ only in the mask type: 8-channel for the 2978,
                // 4-channel for the 2974 and 2-channel for the 2972.
                if (Equals(MFR_PAGE_FF_MASK_OBDEREN2978))
                    return typeof(OnOffConfigFlagsConverter<e8ChannelPageFFBitMask>);

                if (Equals(MFR_PAGE_FF_MASK_OBDEREN2974))
                    return typeof(OnOffConfigFlagsConverter<e4ChannelPageFFBitMask>);

                if (Equals(MFR_PAGE_FF_MASK_OBDEREN2972))
                    return typeof(OnOffConfigFlagsConverter<e2ChannelPageFFBitMask>);

                if (Equals(MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978))
                    return typeof(OnOffConfigFlagsConverter<e8ChannelVinenOvFaultResponseBitMask>);

                if (Equals(MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978))
                    return typeof(OnOffConfigFlagsConverter<e8ChannelVinenUvFaultResponseBitMask>);

                // The 2974 and 2972 each have separate CONFIG2 and CONFIG3 bit masks, four
                // distinct type arguments in all, so none of these commands can share a converter.
                if (Equals(MFR_CONFIG2_OBDEREN2974))
                    return typeof(OnOffConfigFlagsConverter<eObderen2974MfrConfig2BitMask>);

                if (Equals(MFR_CONFIG3_OBDEREN2974))
                    return typeof(OnOffConfigFlagsConverter<eObderen2974MfrConfig3BitMask>);

                if (Equals(MFR_CONFIG2_OBDEREN2972))
                    return typeof(OnOffConfigFlagsConverter<eObderen2972MfrConfig2BitMask>);

                if (Equals(MFR_CONFIG3_OBDEREN2972))
                    return typeof(OnOffConfigFlagsConverter<eObderen2972MfrConfig3BitMask>);

                // For the four 2978 FAULTB commands the type argument follows the first digit
                // after FAULTB: FAULTB00 and FAULTB01 take the low-channel mask, while FAULTB10
                // and FAULTB11 further down take the high-channel mask.
                if (Equals(MFR_FAULTB00_RESPONSE_OBDEREN2978))
                    return typeof(OnOffConfigFlagsConverter<e4LoChannelFaultBResponseBitMask>);

                if (Equals(MFR_CHAN_CONFIG_OBDEREN388X))
                    return typeof(OnOffConfigFlagsConverter<eFenvanixChanConfig>);

                if (Equals(MFR_CHAN_CONFIG_OBDEREN3886_1))
                    return typeof(OnOffConfigFlagsConverter<eObderen3886_1ChanConfig>);

                if (Equals(MFR_CHAN_CONFIG_OBDEREN3888))
                    return typeof(OnOffConfigFlagsConverter<eObderen3888ChanConfig>);

                // Here the type argument is CltMfrChanConfigLt718xDataValue itself, not a type
                // nested inside it as in the MFR_CONFIG_ALL branches, so OnOffConfigFlagsConverter
                // is closed over both kinds of argument in this getter.
                if (Equals(MFR_CHAN_CONFIG_LT718X))
                    return typeof(OnOffConfigFlagsConverter<CltMfrChanConfigLt718xDataValue>);

                if (Equals(MFR_CHAN_CONFIG_LT717X))
                    return typeof(OnOffConfigFlagsConverter<CltMfrChanConfigLt717xDataValue>);

                // The four LT8665S commands are the only ones here that map to
                // CltExpandableByteWrapperConverter rather than OnOffConfigFlagsConverter. A new
                // LT8665S flag command therefore has to pick which of the two converter families
                // it belongs to.
                if (Equals(MFR_CHAN_CONFIG_LT8665S))
                    return typeof(CltExpandableByteWrapperConverter<CltMfrChanConfigLt8665SDataValue>);

                if (Equals(MFR_CONFIG_ALL_LT8665S))
                    return typeof(CltExpandableByteWrapperConverter<CltMfrConfigAllLt8665SDataValue>);

                if (Equals(STATUS_MFR_SPECIFIC_LT8665S))
                    return typeof(CltExpandableByteWrapperConverter<StatusMfrSpecificLt8665SDataValue>);

                if (Equals(MFR_ALERT_MASKING_LT8665S))
                    return typeof(CltExpandableByteWrapperConverter<CltMfrAlertMaskingLt8665sDataValue>);

                if (Equals(MFR_ADC_CONTROL_LT717X))
                    return typeof(OnOffConfigFlagsConverter<CltMfrAdcControlLt717xDataValue>);

                // MFR_SYNC_CONFIG_LT71XX covers a device family but takes the eLt7182SSyncConfig
                // type, so every command matching it gets the same converter.
                if (Equals(MFR_SYNC_CONFIG_LT71XX))
                    return typeof(OnOffConfigFlagsConverter<eLt7182SSyncConfig>);

                if (Equals(MFR_ADC_CONTROL_LT7182S))
                    return typeof(OnOffConfigFlagsConverter<eLt7182SMfrAdcControl>);

                if (Equals(MFR_FAULTB01_RESPONSE_OBDEREN2978))
                    return typeof(OnOffConfigFlagsConverter<e4LoChannelFaultBResponseBitMask>);

                if (Equals(MFR_FAULTB10_RESPONSE_OBDEREN2978))
                    return typeof(OnOffConfigFlagsConverter<e4HiChannelFaultBResponseBitMask>);

                if (Equals(MFR_FAULTB11_RESPONSE_OBDEREN2978))
                    return typeof(OnOffConfigFlagsConverter<e4HiChannelFaultBResponseBitMask>);

                // Each of these conditions pairs two commands that resolve to one converter. Both
                // 2974 commands reuse the same low-channel mask as the 2978's FAULTB00, and both
                // 2972 commands take a 2-channel mask.
                if (Equals(MFR_FAULTB0_RESPONSE_OBDEREN2974) || Equals(MFR_FAULTB1_RESPONSE_OBDEREN2974))
                    return typeof(OnOffConfigFlagsConverter<e4LoChannelFaultBResponseBitMask>);

                if (Equals(MFR_FAULTB0_RESPONSE_OBDEREN2972) || Equals(MFR_FAULTB1_RESPONSE_OBDEREN2972))
                    return typeof(OnOffConfigFlagsConverter<e2LoChannelFaultBResponseBitMask>);

                if (Equals(MFR_FAULT_RESPONSE_OBDEREN7131))
                    return typeof(OnOffConfigFlagsConverter<eMfrFaultResponseObderen7131>);

                if (Equals(MFR_PWRGD_EN_OBDEREN2978))
                    return typeof(OnOffConfigFlagsConverter<e8ChannelPowerGoodEnBitMask>);

                if (Equals(MFR_PWRGD_EN_OBDEREN2974))
                    return typeof(OnOffConfigFlagsConverter<e4ChannelPowerGoodEnBitMask>);

                if (Equals(MFR_PWRGD_EN_OBDEREN2972))
                    return typeof(OnOffConfigFlagsConverter<e2ChannelPowerGoodEnBitMask>);

                if (Equals(MFR_PADS_OBDEREN2978))
                    return typeof(OnOffConfigFlagsConverter<Obderen2978MfrStatusPads.eStatusPads>);

                if (Equals(MFR_PADS_OBDEREN2974))
                    return typeof(OnOffConfigFlagsConverter<Obderen2974MfrStatusPads.eStatusPads>);

                if (Equals(MFR_PADS_OBDEREN2972))
                    return typeof(OnOffConfigFlagsConverter<Obderen2972MfrStatusPads.eStatusPads>);

                if (Equals(MFR_PADS_LT717X))
                    return typeof(OnOffConfigFlagsConverter<CltMfrPadsLt717x.eMfrPads>);

                if (Equals(MFR_PADS_LT7182S))
                    return typeof(OnOffConfigFlagsConverter<MfrPadsLt7182S.eMfrPads>);

                if (Equals(MFR_PIN_CONFIG_STATUS_LT717X))
                    return typeof(OnOffConfigFlagsConverter<CltMfrPinConfigStatusLt717x.eMfrPinConfigStatus>);

                if (Equals(MFR_PIN_CONFIG_STATUS_LT7182S))
                    return typeof(OnOffConfigFlagsConverter<MfrPinConfigStatusLt718x.eMfrPinConfigStatus>);

                // A status register and its MASK_ counterpart resolve to the same flag definition,
                // so the mask shows the same bit names as the register it masks. The same pairing
                // recurs for CML, INPUT, IOUT, VOUT, WORD, temperature and several
                // manufacturer-specific registers below.
                if (Equals(STATUS_BYTE) || Equals(MASK_STATUS_BYTE))
                    return typeof(OnOffConfigFlagsConverter<StatusByte.eStatusByte>);

                if (Equals(MFR_COMMON))
                    return typeof(OnOffConfigFlagsConverter<MfrCommon.eMfrCommon>);

                if (Equals(STATUS_CML) || Equals(MASK_STATUS_CML))
                    return typeof(OnOffConfigFlagsConverter<StatusCml.eStatusCml>);

                // Paged and unpaged INPUT registers and their masks, four commands in all, share
                // one definition. Only the 7880 paged variant just below gets its own type.
                if (Equals(STATUS_INPUT) || Equals(MASK_STATUS_INPUT) ||
                    Equals(STATUS_INPUT_PAGED) || Equals(MASK_STATUS_INPUT_PAGED))
                    return typeof(OnOffConfigFlagsConverter<StatusInput.eStatusInput>);

                if (Equals(STATUS_INPUT_7880_PAGED))
                    return typeof(OnOffConfigFlagsConverter<StatusInput7880.eStatusInput>);

                if (Equals(STATUS_IOUT) || Equals(MASK_STATUS_IOUT))
                    return typeof(OnOffConfigFlagsConverter<StatusIOut.eStatusIOut>);

                if (Equals(STATUS_MFR_SPECIFIC_OBDEREN2978))
                    return typeof(OnOffConfigFlagsConverter<StatusMfrSpecificObderen2978.eStatusMfrSpecific>);

                // The LTP88XX, LT717X and LT7182S manufacturer-specific registers each pair with
                // their masks. Each device, however, has its own nested eStatusMfrSpecific type,
                // so the three families stay apart.
                if (Equals(STATUS_MFR_SPECIFIC_LTP88XX) ||
                    Equals(MASK_STATUS_MFR_SPECIFIC_LTP88XX))
                    return typeof(OnOffConfigFlagsConverter<StatusMfrSpecificLtp8800.eStatusMfrSpecific>);

                if (Equals(STATUS_MFR_SPECIFIC_LT717X) ||
                    Equals(MASK_STATUS_MFR_SPECIFIC_LT717X))
                    return typeof(OnOffConfigFlagsConverter<StatusMfrSpecificLt717x.eStatusMfrSpecific>);

                if (Equals(STATUS_MFR_SPECIFIC_LT7182S) ||
                    Equals(MASK_STATUS_MFR_SPECIFIC_LT7182S))
                    return typeof(OnOffConfigFlagsConverter<StatusMfrSpecificLt7182S.eStatusMfrSpecific>);

                if (Equals(MFR_STATUS_2_OBDEREN297X))
                    return typeof(OnOffConfigFlagsConverter<StatusMfrSpecific2Obderen297x.eStatusMfrSpecific2>);

                if (Equals(MFR_STATUS_UNKNOWN_LTP88XX))
                    return typeof(OnOffConfigFlagsConverter<StatusMfrUnknownLtp8800.eStatusUnknown>);

                if (Equals(STATUS_MFR_SPECIFIC_OBDEREN2974))
                    return typeof(OnOffConfigFlagsConverter<StatusMfrSpecificObderen2974.eStatusMfrSpecific>);

                // The type argument here is the type nested in StatusMfrSpecificUberLinTMon, even
                // though the command constant carries a different suffix.
                if (Equals(STATUS_MFR_SPECIFIC_LTCUBER))
                    return typeof(OnOffConfigFlagsConverter<StatusMfrSpecificUberLinTMon.
                        eStatusMfrSpecificUberLinTMon>);

                if (Equals(STATUS_MFR_SPECIFIC_OBDEREN388X) ||
                    Equals(MASK_STATUS_MFR_SPECIFIC_OBDEREN388X))
                    return typeof(
                        OnOffConfigFlagsConverter<StatusMfrSpecificFenvanix_Rev2_0.
                            eStatusMfrSpecificFenvanix_Rev2_0>);

                if (Equals(MFR_FAULT_LOG_STATUS_OBDEREN))
                    return typeof(OnOffConfigFlagsConverter<MfrFaultLogStatusObderen.eMfrFaultLogStatusObderen>);

                if (Equals(STATUS_MFR_SPECIFIC_FENVANIXMPW))
                    return typeof(OnOffConfigFlagsConverter<StatusMfrSpecificFenvanix.eStatusMfrSpecificFenvanix>);

                // Both FENVANIX pad commands read the global AppPreferences singleton on every
                // access, so the converter chosen here follows that preference and not the command
                // alone. Only the FenvanixRev2_0 setting maps to a converter type in this branch.
                if (Equals(MFR_PADS_FENVANIX) || Equals(MFR_PADS_FENVANIXMPW))
                {
                    var rev = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SingleSupportedFenvanixRev;
                    //Fast Track to getting up and running for FENVANIX users.
                    if (rev == eFenvanixRev.FenvanixRev2_0)
                        return typeof(OnOffConfigFlagsConverter<MfrPadsFenvanix_Rev2_0.eMfrPadsFenvanix_Rev2_0>);

                    throw new NotImplementedException();
                }

                // Each of the 3882, 3886, 3888 and 3883 pad commands has its own nested pads type,
                // unlike the FENVANIX pads above, which share a branch.
                if (Equals(MFR_PADS_OBDEREN3882))
                    return typeof(OnOffConfigFlagsConverter<MfrPadsObderen3882.eMfrPadsObderen3882>);

                if (Equals(MFR_PADS_OBDEREN3886))
                    return typeof(OnOffConfigFlagsConverter<MfrPadsObderen3886.eMfrPadsObderen3886>);

                if (Equals(MFR_PADS_OBDEREN3888))
                    return typeof(OnOffConfigFlagsConverter<MfrPadsObderen3888.eMfrPadsObderen3888>);

                if (Equals(MFR_PADS_OBDEREN3883))
                    return typeof(OnOffConfigFlagsConverter<MfrPadsObderen3883.eMfrPadsObderen3883>);

                //Note that next few commands return the SAME TYPE (from PMBus spec), but are DEFINED individually.

                if (Equals(STATUS_TEMP_PAGED) || Equals(STATUS_TEMP_GLOBAL) ||
                    Equals(MASK_STATUS_TEMP) || Equals(MASK_STATUS_TEMP_GLOBAL))
                    return typeof(OnOffConfigFlagsConverter<StatusTemperature.eStatusTemperature>);

                // STATUS_VOUT and MASK_STATUS_VOUT share one definition, in the same way the four
                // temperature commands just above share theirs.
                if (Equals(STATUS_VOUT) ||
                    Equals(MASK_STATUS_VOUT))
                    return typeof(OnOffConfigFlagsConverter<StatusVOut.eStatusVOut>);

                // STATUS_WORD and its mask resolve to the eStatusWord type nested in
                // StatusWordHigh, so both are presented with that one set of flags.
                if (Equals(STATUS_WORD) ||
                    Equals(MASK_STATUS_WORD))
                    return typeof(OnOffConfigFlagsConverter<StatusWordHigh.eStatusWord>);

                // Two commands from different device families share one GPIO fault-enable
                // definition here, while the 7880 GPIO propagate command below gets a separate
                // type.
                if (Equals(MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X) ||
                    Equals(MFR_GPIO_FEN_FENVANIXMPW))
                    return typeof(OnOffConfigFlagsConverter<eMfrGpioFaultEnableFenvanix>);

                if (Equals(MFR_GPIO_PROPAGATE_OBDEREN7880))
                    return typeof(OnOffConfigFlagsConverter<eMfrGpioFaultEnableObderen7880>);

                // As with the LT718x and LT717x channel config branches, the type argument is the
                // data value type directly rather than a type nested inside it.
                if (Equals(MFR_FAULT_PROPAGATE_LT71XXS))
                    return typeof(OnOffConfigFlagsConverter<CltMfrFaultPropagateLt71XXSDataValue>);

                // The 2933 status, backup and history words are three separate commands, and each
                // takes a different type nested in StatusWordObderen2933.
                if (Equals(STATUS_WORD_OBDEREN2933))
                    return typeof(OnOffConfigFlagsConverter<StatusWordObderen2933.eObderen2933StatusWord>);

                // The 2970 and LTM4708 each have their own FAULT definition, and their ADC_MON
                // commands below likewise take separate types.
                if (Equals(FAULT_OBDEREN2970))
                    return typeof(OnOffConfigFlagsConverter<FaultObderen2970.eObderen2970Fault>);

                if (Equals(FAULT_LTM4708))
                    return typeof(OnOffConfigFlagsConverter<FaultLtm4708.eLtm4708Fault>);

                if (Equals(BACKUP_WORD_OBDEREN2933))
                    return typeof(OnOffConfigFlagsConverter<StatusWordObderen2933.eObderen2933BackupWord>);

                if (Equals(HISTORY_WORD_OBDEREN2933))
                    return typeof(OnOffConfigFlagsConverter<StatusWordObderen2933.eObderen2933HistoryWord>);

                if (Equals(PADS_OBDEREN2936))
                    return typeof(OnOffConfigFlagsConverter<MfrPadsObderen2936.eMfrPadsObderen2936>);

                if (Equals(ADC_MON_OBDEREN2970))
                    return typeof(OnOffConfigFlagsConverter<eObderen2970AdcMon>);

                if (Equals(ADC_MON_LTM4708))
                    return typeof(OnOffConfigFlagsConverter<eLtm4708AdcMon>);

                // Each of the four 4281/2 and 4283/4 commands maps to its own nested type, and no
                // mask command is paired with them in this getter.
                if (Equals(STATUS_OBDEREN4281__SLASH__2))
                    return typeof(OnOffConfigFlagsConverter<StatusObderen4282.eObderen4282Status>);

                if (Equals(SYSTEM_STATUS_OBDEREN4283__SLASH__4))
                    return typeof(OnOffConfigFlagsConverter<SystemStatusObderen4284.eObderen4284SystemStatus>);

                if (Equals(FAULT_LOG_OBDEREN4281__SLASH__2))
                    return typeof(OnOffConfigFlagsConverter<FaultLogObderen4282.eObderen4282FaultLog>);

                if (Equals(ADC_ALERT_LOG_OBDEREN4281__SLASH__2))
                    return typeof(OnOffConfigFlagsConverter<AdcAlertLogObderen4282.eObderen4282AdcAlertLog>);

                // MFR_COMMON_DRAVELIO uses the eMfrCommon nested in MfrCommonDravelio, separate
                // from the MFR_COMMON branch earlier, so the two commands never share a converter.
                if (Equals(MFR_COMMON_DRAVELIO))
                    return typeof(OnOffConfigFlagsConverter<MfrCommonDravelio.eMfrCommon>);

                // The Dravelio status registers and their masks are paired in the same way as the
                // standard status registers.
                if (Equals(STATUS_OTHER_DRAVELIO) ||
                    Equals(MASK_STATUS_OTHER_DRAVELIO))
                    return typeof(OnOffConfigFlagsConverter<StatusOtherDravelio.eStatusOther>);

                // Like the other Dravelio pairs, the register and its mask return one converter
                // type, so a change to this definition affects both commands.
                if (Equals(STATUS_MFR_SPECIFIC_DRAVELIO) ||
                    Equals(MASK_STATUS_MFR_SPECIFIC_DRAVELIO))
                    return typeof(OnOffConfigFlagsConverter<StatusMfrSpecificDravelio.eStatusMfrSpecific>);

                if (Equals(MFR_STATUS_ALL_DRAVELIO) ||
                    Equals(MASK_MFR_STATUS_ALL_DRAVELIO))
                    return typeof(OnOffConfigFlagsConverter<CltMfrStatusAllDravelio.eStatusAll>);

                if (Equals(MFR_STATUS_DIAG_DRAVELIO) ||
                    Equals(MASK_MFR_STATUS_DIAG_DRAVELIO))
                    return typeof(OnOffConfigFlagsConverter<MfrStatusDiagDravelio.eMfrStatusDiag>);

                // Any command not matched by a branch above reaches this throw, so reading the
                // property for such a command raises an exception instead of yielding a type. A
                // new bit-flag command needs its own branch above to get a converter.
                throw new NotImplementedException();
            }
        }

        #endregion
    }
}
