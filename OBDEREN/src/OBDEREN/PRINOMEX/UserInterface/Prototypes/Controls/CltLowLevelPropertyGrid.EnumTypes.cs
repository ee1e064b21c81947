/*
 * Picks the enum type that the property grid uses to show a flag or bit-field value of a PMBus
 * command, for one grid node (PropertyEnumerator). The node's value type is tested first, against
 * a fixed list of status-flag enums, by exact Type equality. If none fits, the node's property
 * name is compared through mPropNameEquals with CltPmbusCommand names in a fixed order. The first
 * test that matches returns, so the order decides the answer when a node could match more than one
 * test. Most results are typeof constants, but the pads entry for two commands reads a type from
 * the AppPreferences singleton, and a node that matches nothing ends in NotSupportedException.
 */
using System;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using PropertyEnumerator = VisualHint.SmartPropertyGrid.PropertyEnumerator;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    public partial class CltLowLevelPropertyGrid : PropertyGrid
    {
        /// <summary>
        /// Returns the enum Type for the grid node given as parent, reading
        /// parent.Property.Value.UnderlyingType and, through mPropNameEquals, the node's property
        /// name. NoInlining keeps the JIT from merging this method into its callers, so it keeps
        /// its own stack frame, including when the final NotSupportedException is raised.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Type mGetEnumType(PropertyEnumerator parent)
        {
            // First check by [data type]
            if (parent.Property.Value.UnderlyingType == typeof(LT4201MfrPadsLiveStatus.eStatusFlags))
            {
                // Matching on the exact underlying type means a value declared with any other type
                // silently does not match this branch. Control then
                // falls through to the property-name checks below, which may pick another enum or
                // throw.
                return typeof(LT4201MfrPadsLiveStatus.eStatusFlags);
            }
            // Each type test compares for exact equality, not assignability, so the value must be
            // declared with that very enum. For example, a value typed as int that holds the same
            // bits fails every test here and goes on to the name checks.
            if (parent.Property.Value.UnderlyingType == typeof(LT4201StatusMfrSpecific.eStatusFlags))
            {
                return typeof(LT4201StatusMfrSpecific.eStatusFlags);
            }
            if (parent.Property.Value.UnderlyingType == typeof(LT4201HysteresisStatus.eStatusFlags))
            {
                return typeof(LT4201HysteresisStatus.eStatusFlags);
            }
            if (parent.Property.Value.UnderlyingType == typeof(LT4201MfrSystemStatus.eStatusFlags))
            {
                return typeof(LT4201MfrSystemStatus.eStatusFlags);
            }
            // HotswapMfrCommon.eStatusFlags is matched here by type, ahead of any name test, so a
            // property of this type gets this enum even if its name is one of the command names
            // further down.
            if (parent.Property.Value.UnderlyingType == typeof(HotswapMfrCommon.eStatusFlags))
            {
                return typeof(HotswapMfrCommon.eStatusFlags);
            }
            // The three Max20860 status enums and the DPLL flags enum below are told apart only by
            // the value's type, since each has its own exact Type to compare against.
            if (parent.Property.Value.UnderlyingType == typeof(StatusMfrSpecificLt3074.eStatusMfrSpecific))
            {
                return typeof(StatusMfrSpecificLt3074.eStatusMfrSpecific);
            }
            if (parent.Property.Value.UnderlyingType == typeof(StatusMfrSpecificMax20860.eStatusMfrSpecific))
            {
                return typeof(StatusMfrSpecificMax20860.eStatusMfrSpecific);
            }
            if (parent.Property.Value.UnderlyingType == typeof(StatusMfrSpecific2Max20860.eStatusMfrSpecific))
            {
                return typeof(StatusMfrSpecific2Max20860.eStatusMfrSpecific);
            }
            if (parent.Property.Value.UnderlyingType == typeof(StatusMfrSpecific3Max20860.eStatusMfrSpecific))
            {
                return typeof(StatusMfrSpecific3Max20860.eStatusMfrSpecific);
            }
            if (parent.Property.Value.UnderlyingType == typeof(DpllFlagsMax20860.eDpllFlags))
            {
                return typeof(DpllFlagsMax20860.eDpllFlags);
            }
            // None of the enums in this type list is returned by any name check below. A node
            // whose value carries another type can never get one of them, whatever its name.
            if (parent.Property.Value.UnderlyingType == typeof(Max16550StatusMfrSpecific.eStatusFlags))
            {
                return typeof(Max16550StatusMfrSpecific.eStatusFlags);
            }
            if (parent.Property.Value.UnderlyingType == typeof(Max16545StatusMfrSpecific.eStatusFlags))
            {
                return typeof(Max16545StatusMfrSpecific.eStatusFlags);
            }
            if (parent.Property.Value.UnderlyingType == typeof(Max165XXHystStatus.eStatusFlags))
            {
                return typeof(Max165XXHystStatus.eStatusFlags);
            }
            // Max17616 has two entries, one for its manufacturer-specific status and one for its
            // other status, and each returns its own enum.
            if (parent.Property.Value.UnderlyingType == typeof(Max17616StatusMfrSpecific.eStatusFlags))
            {
                return typeof(Max17616StatusMfrSpecific.eStatusFlags);
            }
            if (parent.Property.Value.UnderlyingType == typeof(Max17616StatusOther.eStatusFlags))
            {
                return typeof(Max17616StatusOther.eStatusFlags);
            }

            // Now start checking by property [name] - some types overlap
            if (mPropNameEquals(parent, CltPmbusCommand.ON_OFF_CONFIG)) return typeof(eOnOffConfig);
            // From here on the result depends only on the property name, and the value's type
            // plays no further part. A node whose type is an enum not listed above, but whose name
            // matches here, gets the enum chosen by name.
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X)) return typeof(eFenvanixChanConfig);
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN3886_1))
                return typeof(eObderen3886_1ChanConfig);
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN3888)) return typeof(eObderen3888ChanConfig);
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX)) return typeof(eLt7182SSyncConfig);
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_ADC_CONTROL_LT7182S))
                return typeof(eLt7182SMfrAdcControl);
            // MFR_CONFIG_ALL has a separate bit enum per device, each nested in that device's
            // data-value class, so the name constant alone decides which bit layout is shown.
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978))
                return typeof(CltObderen2978MfrConfigAllDataValue.eObderen2978MfrConfigAllBit);
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2977))
                return typeof(CltObderen2977MfrConfigAllDataValue.eObderen2977MfrConfigAllBit);
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2974))
                return typeof(CltObderen2974MfrConfigAllDataValue.eObderen2974MfrConfigAllBit);
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2972))
                return typeof(CltObderen2972MfrConfigAllDataValue.eObderen2972MfrConfigAllBit);
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX))
                return typeof(CltMfrConfigAllFenvanixDataValue.eMfrConfigAllFenvanixBit);
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3883))
                return typeof(CltMfrConfigAllObderen3883DataValue.eMfrConfigAllObderen3883Bit);
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886))
                return typeof(CltMfrConfigAllObderen3886DataValue.eMfrConfigAllObderen3886Bit);
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CONFIG_ALL_LT717X))
                return typeof(CltMfrConfigAllLt717xDataValue.eMfrConfigAllLt717xBit);
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CONFIG_ALL_LT7182S))
                return typeof(CltMfrConfigAllLt7182SDataValue.eMfrConfigAllLt7182SBit);
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3882))
                return typeof(CltMfrConfigAllObderen3882DataValue.eMfrConfigAllObderen3882Bit);
            // The PAGE_FF mask commands for 2978, 2974 and 2972 return the e8Channel, e4Channel
            // and e2Channel enums in that order.
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2978)) return typeof(e8ChannelPageFFBitMask);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2974)) return typeof(e4ChannelPageFFBitMask);


            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2972)) return typeof(e2ChannelPageFFBitMask);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978))
                return typeof(e8ChannelVinenOvFaultResponseBitMask);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978))
                return typeof(e8ChannelVinenUvFaultResponseBitMask);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CONFIG2_OBDEREN2974)) return typeof(eObderen2974MfrConfig2BitMask);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CONFIG3_OBDEREN2974)) return typeof(eObderen2974MfrConfig3BitMask);


            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CONFIG2_OBDEREN2972)) return typeof(eObderen2972MfrConfig2BitMask);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_CONFIG3_OBDEREN2972)) return typeof(eObderen2972MfrConfig3BitMask);


            // The four FAULTB response commands of the 2978 share two enums. The 00 and 01
            // commands return e4LoChannelFaultBResponseBitMask, and the 10 and 11 commands return
            // e4HiChannelFaultBResponseBitMask.
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978))
                return typeof(e4LoChannelFaultBResponseBitMask);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_FAULTB01_RESPONSE_OBDEREN2978))
                return typeof(e4LoChannelFaultBResponseBitMask);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_FAULTB10_RESPONSE_OBDEREN2978))
                return typeof(e4HiChannelFaultBResponseBitMask);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_FAULTB11_RESPONSE_OBDEREN2978))
                return typeof(e4HiChannelFaultBResponseBitMask);

            // Both 2974 FAULTB commands return the same low-channel enum that the 2978's 00 and 01
            // commands use, so a change to that enum shows in all four.
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2974) ||
                mPropNameEquals(parent, CltPmbusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2974))
                return typeof(e4LoChannelFaultBResponseBitMask);

            // The 2972 pair uses its own e2LoChannel enum rather than the four-channel one above.
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2972) ||
                mPropNameEquals(parent, CltPmbusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2972))
                return typeof(e2LoChannelFaultBResponseBitMask);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_FAULT_RESPONSE_OBDEREN7131))
                return typeof(eMfrFaultResponseObderen7131);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978))
                return typeof(e8ChannelPowerGoodEnBitMask);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2974))
                return typeof(e4ChannelPowerGoodEnBitMask);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2972))
                return typeof(e2ChannelPowerGoodEnBitMask);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PADS_OBDEREN2978))
                return typeof(Obderen2978MfrStatusPads.eStatusPads);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PADS_OBDEREN2974))
                return typeof(Obderen2974MfrStatusPads.eStatusPads);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PADS_OBDEREN2972))
                return typeof(Obderen2972MfrStatusPads.eStatusPads);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PADS_LT717X)) return typeof(CltMfrPadsLt717x.eMfrPads);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PADS_LT7182S)) return typeof(MfrPadsLt7182S.eMfrPads);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PIN_CONFIG_STATUS_LT717X))
                return typeof(CltMfrPinConfigStatusLt717x.eMfrPinConfigStatus);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PIN_CONFIG_STATUS_LT7182S))
                return typeof(MfrPinConfigStatusLt718x.eMfrPinConfigStatus);

            // A status register and its MASK_ counterpart are matched in one condition here, so
            // both are shown with StatusByte.eStatusByte. The same pairing appears later for
            // STATUS_WORD and MASK_STATUS_WORD.
            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_BYTE) ||
                mPropNameEquals(parent, CltPmbusCommand.MASK_STATUS_BYTE)) return typeof(StatusByte.eStatusByte);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_COMMON)) return typeof(MfrCommon.eMfrCommon);

            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_CML)) return typeof(StatusCml.eStatusCml);

            // STATUS_INPUT, STATUS_INPUT_PAGED and, further down, MASK_STATUS_INPUT and
            // MASK_STATUS_INPUT_PAGED all resolve to StatusInput.eStatusInput.
            // STATUS_INPUT_7880_PAGED gets its own StatusInput7880 enum instead.
            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_INPUT)) return typeof(StatusInput.eStatusInput);

            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_INPUT_PAGED)) return typeof(StatusInput.eStatusInput);

            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_INPUT_7880_PAGED)) return typeof(StatusInput7880.eStatusInput);

            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_IOUT)) return typeof(StatusIOut.eStatusIOut);

            // Manufacturer-specific status enums are matched per device. The 2978 and 2974 have
            // separate entries, while MFR_STATUS_2_OBDEREN297X returns one enum for every command
            // that name covers.
            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978))
                return typeof(StatusMfrSpecificObderen2978.eStatusMfrSpecific);

            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_MFR_SPECIFIC_LTP88XX))
                return typeof(StatusMfrSpecificLtp8800.eStatusMfrSpecific);

            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_MFR_SPECIFIC_LT717X))
                return typeof(StatusMfrSpecificLt717x.eStatusMfrSpecific);

            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_MFR_SPECIFIC_LT7182S))
                return typeof(StatusMfrSpecificLt7182S.eStatusMfrSpecific);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_STATUS_2_OBDEREN297X))
                return typeof(StatusMfrSpecific2Obderen297x.eStatusMfrSpecific2);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_STATUS_UNKNOWN_LTP88XX))
                return typeof(StatusMfrUnknownLtp8800.eStatusUnknown);

            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2974))
                return typeof(StatusMfrSpecificObderen2974.eStatusMfrSpecific);

            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_MFR_SPECIFIC_LTCUBER))
                return typeof(StatusMfrSpecificUberLinTMon.eStatusMfrSpecificUberLinTMon);

            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X))
                return typeof(StatusMfrSpecificFenvanix_Rev2_0.eStatusMfrSpecificFenvanix_Rev2_0);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_FAULT_LOG_STATUS_OBDEREN))
                return typeof(MfrFaultLogStatusObderen.eMfrFaultLogStatusObderen);

            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_MFR_SPECIFIC_FENVANIXMPW))
                return typeof(StatusMfrSpecificFenvanix.eStatusMfrSpecificFenvanix);

            // Unlike the other branches, this result is read from AppPreferences.Instance at call
            // time. What the two pads commands show therefore depends on that preference when the
            // grid asks, and this method returns whatever Type the preference holds.
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PADS_FENVANIX) ||
                mPropNameEquals(parent, CltPmbusCommand.MFR_PADS_FENVANIXMPW))
                return AppPreferences.Instance.Mfr3880PadsEnumType;

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PADS_OBDEREN3882)) return typeof(MfrPadsObderen3882.eMfrPadsObderen3882);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PADS_OBDEREN3886)) return typeof(MfrPadsObderen3886.eMfrPadsObderen3886);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PADS_OBDEREN3888)) return typeof(MfrPadsObderen3888.eMfrPadsObderen3888);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PADS_OBDEREN3883)) return typeof(MfrPadsObderen3883.eMfrPadsObderen3883);

            // Paged and global temperature status share one enum, as do their masks at
            // MASK_STATUS_TEMP and MASK_STATUS_TEMP_GLOBAL.
            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_TEMP_PAGED) ||
                mPropNameEquals(parent, CltPmbusCommand.STATUS_TEMP_GLOBAL))
                return typeof(StatusTemperature.eStatusTemperature);

            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_VOUT)) return typeof(StatusVOut.eStatusVOut);

            // The MASK_ commands from here on reuse the enums of the matching status commands
            // above, so mask bits are shown with the same layout as the status bits.
            if (mPropNameEquals(parent, CltPmbusCommand.MASK_STATUS_CML)) return typeof(StatusCml.eStatusCml);

            if (mPropNameEquals(parent, CltPmbusCommand.MASK_STATUS_INPUT)) return typeof(StatusInput.eStatusInput);

            if (mPropNameEquals(parent, CltPmbusCommand.MASK_STATUS_INPUT_PAGED))
                return typeof(StatusInput.eStatusInput);

            if (mPropNameEquals(parent, CltPmbusCommand.MASK_STATUS_IOUT)) return typeof(StatusIOut.eStatusIOut);

            if (mPropNameEquals(parent, CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X))
                return typeof(StatusMfrSpecificFenvanix_Rev2_0.eStatusMfrSpecificFenvanix_Rev2_0);

            if (mPropNameEquals(parent, CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LTP88XX))
                return typeof(StatusMfrSpecificLtp8800.eStatusMfrSpecific);

            if (mPropNameEquals(parent, CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LT717X))
                return typeof(StatusMfrSpecificLt717x.eStatusMfrSpecific);

            if (mPropNameEquals(parent, CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LT7182S))
                return typeof(StatusMfrSpecificLt7182S.eStatusMfrSpecific);

            if (mPropNameEquals(parent, CltPmbusCommand.MASK_STATUS_TEMP) ||
                mPropNameEquals(parent, CltPmbusCommand.MASK_STATUS_TEMP_GLOBAL))
                return typeof(StatusTemperature.eStatusTemperature);

            if (mPropNameEquals(parent, CltPmbusCommand.MASK_STATUS_VOUT)) return typeof(StatusVOut.eStatusVOut);

            // STATUS_WORD and MASK_STATUS_WORD both map to StatusWordHigh.eStatusWord.
            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_WORD) ||
                mPropNameEquals(parent, CltPmbusCommand.MASK_STATUS_WORD)) return typeof(StatusWordHigh.eStatusWord);

            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_MFR_SPECIFIC_LTCUBER))
                return typeof(StatusMfrSpecificUberLinTMon.eStatusMfrSpecificUberLinTMon);

            // The 388X GPIO fault-propagate command and the MPW GPIO enable command share
            // eMfrGpioFaultEnableFenvanix. The 7880 propagate command after them has its own enum.
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X) ||
                mPropNameEquals(parent, CltPmbusCommand.MFR_GPIO_FEN_FENVANIXMPW))
                return typeof(eMfrGpioFaultEnableFenvanix);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_GPIO_PROPAGATE_OBDEREN7880))
                return typeof(eMfrGpioFaultEnableObderen7880);

            // The status, backup and history words of this device each map to a separate enum
            // nested in the same StatusWordObderen2933 type.
            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_WORD_OBDEREN2933))
                return typeof(StatusWordObderen2933.eObderen2933StatusWord);
            if (mPropNameEquals(parent, CltPmbusCommand.FAULT_OBDEREN2970)) return typeof(FaultObderen2970.eObderen2970Fault);

            if (mPropNameEquals(parent, CltPmbusCommand.FAULT_LTM4708)) return typeof(FaultLtm4708.eLtm4708Fault);

            if (mPropNameEquals(parent, CltPmbusCommand.BACKUP_WORD_OBDEREN2933))
                return typeof(StatusWordObderen2933.eObderen2933BackupWord);
            if (mPropNameEquals(parent, CltPmbusCommand.HISTORY_WORD_OBDEREN2933))
                return typeof(StatusWordObderen2933.eObderen2933HistoryWord);

            if (mPropNameEquals(parent, CltPmbusCommand.PADS_OBDEREN2936)) return typeof(MfrPadsObderen2936.eMfrPadsObderen2936);

            if (mPropNameEquals(parent, CltPmbusCommand.ADC_MON_OBDEREN2970)) return typeof(eObderen2970AdcMon);

            if (mPropNameEquals(parent, CltPmbusCommand.ADC_MON_LTM4708)) return typeof(eLtm4708AdcMon);

            // These command constants cover a pair of devices each, as their __SLASH__ names show,
            // and return enums nested in the 4282 and 4284 types. One enum therefore serves both
            // devices of each pair.
            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_OBDEREN4281__SLASH__2)) return typeof(StatusObderen4282.eObderen4282Status);

            if (mPropNameEquals(parent, CltPmbusCommand.SYSTEM_STATUS_OBDEREN4283__SLASH__4))
                return typeof(SystemStatusObderen4284.eObderen4284SystemStatus);

            if (mPropNameEquals(parent, CltPmbusCommand.FAULT_LOG_OBDEREN4281__SLASH__2))
                return typeof(FaultLogObderen4282.eObderen4282FaultLog);

            if (mPropNameEquals(parent, CltPmbusCommand.ADC_ALERT_LOG_OBDEREN4281__SLASH__2))
                return typeof(AdcAlertLogObderen4282.eObderen4282AdcAlertLog);

            // MFR_PADS_LIVE_STATUS is matched by name to MfrPadsLiveObderen4286, which is a
            // different enum from the LT4201 live-status enum matched by type at the top. A node
            // of that LT4201 type returns before it reaches this test.
            if (mPropNameEquals(parent, CltPmbusCommand.MFR_PADS_LIVE_STATUS))
                return typeof(MfrPadsLiveObderen4286.eMfrPadsObderen4286);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_COMMON_OBDEREN4286__SLASH__7))
                return typeof(MfrCommonObderen4286.eMfrCommonObderen4286);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_COMMON_DRAVELIO)) return typeof(MfrCommonDravelio.eMfrCommon);

            // For the Dravelio registers, each status or diagnostic register and its mask are
            // matched in the same condition, so both always resolve to one enum.
            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_MFR_SPECIFIC_DRAVELIO) ||
                mPropNameEquals(parent, CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_DRAVELIO))
                return typeof(StatusMfrSpecificDravelio.eStatusMfrSpecific);

            if (mPropNameEquals(parent, CltPmbusCommand.STATUS_OTHER_DRAVELIO) ||
                mPropNameEquals(parent, CltPmbusCommand.MASK_STATUS_OTHER_DRAVELIO))
                return typeof(StatusOtherDravelio.eStatusOther);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_STATUS_ALL_DRAVELIO) ||
                mPropNameEquals(parent, CltPmbusCommand.MASK_MFR_STATUS_ALL_DRAVELIO))
                return typeof(CltMfrStatusAllDravelio.eStatusAll);

            if (mPropNameEquals(parent, CltPmbusCommand.MFR_STATUS_DIAG_DRAVELIO) ||
                mPropNameEquals(parent, CltPmbusCommand.MASK_MFR_STATUS_DIAG_DRAVELIO))
                return typeof(MfrStatusDiagDravelio.eMfrStatusDiag);

            // This is reached only when no type or name test matched. The exception carries no
            // message, so the caller gets a bare NotSupportedException and must either handle it
            // or ask only for nodes this list covers.
            throw new NotSupportedException();
        }
    }
}
