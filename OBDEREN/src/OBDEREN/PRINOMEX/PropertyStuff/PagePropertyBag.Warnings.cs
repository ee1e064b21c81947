/*
 * Builds the list of configuration warnings for one page's property bag and answers status
 * questions about the device behind it. CheckGlobalWarnings first runs the live-status check, then
 * checks the stored value of each non-momentary global field, then runs chip-family checks that
 * read registers from the device over its transport and compare them with the values set in the
 * GUI. CheckPagedWarnings does the same per-field check for the paged fields. Get388XAllChansOff
 * reads each device page, writing PAGE as it goes, and is used to drop 388x warnings when every
 * channel is off. FaultLogPresent works only from values already held in the bag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Management.Dataflash;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.PmbusNumLib;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Class to keep track of a configuration solution.
    /// </summary>
    public partial class PagePropertyBag : PropertyBag, IWorkingModes, IVoutExponent, IChipInfo, ICommandPlusCapability, IIOutInfo
    {
        #region Methods

        /// <summary>
        /// Checks the global (non-paged) warnings.
        /// </summary>
        /// <param name="warnings">The list the warnings are added to.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckGlobalWarnings(List<IRegisterWarn> warnings)
        {
            // The live-status check runs before any field check, so its warnings come first in the
            // list.
            CheckLiveStatusWarnings(warnings);

            // Each non-momentary global field adds its own warnings through CheckCurrentValue;
            // paged fields are left to CheckPagedWarnings.
            foreach (FieldValuePair field in mFieldValues.Values)
            {
                if ((!field.IsMomentary) && (field.PmbusCommand.Global))
                {
                    field.CheckCurrentValue(warnings);
                }
            }

            // OBDEREN2937
            // FAULT_RESPONSE / sequencing changes while the outputs are on

            bool warning = false;
            // warning means a change was found while the chip is not sequenced off and names go
            // into the message; sequenceChangeWarning means a sequencing bit changed at all,
            // whatever the chip state.
            bool sequenceChangeWarning = false;
            // This whole block runs only for the Obderen2937; each check in it is turned on by its
            // own AppPreferences flag.
            if (_page.Chip.GetChipInfo.MfrType == eMfrType.Obderen2937)
            {
                warning = false;
                sequenceChangeWarning = false;
                string finalString = string.Empty;

                // Sequencing participation is held in bits 0..9 of all twelve SEQ_UP and SEQ_DOWN
                // position registers.
                List<CltPmbusCommand> sequenceCmds = new List<CltPmbusCommand>(new CltPmbusCommand[]
                {
                    CltPmbusCommand.SEQ_DOWN_POSITION_1_OBDEREN2937,
                    CltPmbusCommand.SEQ_DOWN_POSITION_2_OBDEREN2937,
                    CltPmbusCommand.SEQ_DOWN_POSITION_3_OBDEREN2937,
                    CltPmbusCommand.SEQ_DOWN_POSITION_4_OBDEREN2937,
                    CltPmbusCommand.SEQ_DOWN_POSITION_5_OBDEREN2937,
                    CltPmbusCommand.SEQ_DOWN_POSITION_6_OBDEREN2937,
                    CltPmbusCommand.SEQ_UP_POSITION_1_OBDEREN2937,
                    CltPmbusCommand.SEQ_UP_POSITION_2_OBDEREN2937,
                    CltPmbusCommand.SEQ_UP_POSITION_3_OBDEREN2937,
                    CltPmbusCommand.SEQ_UP_POSITION_4_OBDEREN2937,
                    CltPmbusCommand.SEQ_UP_POSITION_5_OBDEREN2937,
                    CltPmbusCommand.SEQ_UP_POSITION_6_OBDEREN2937
                });

                // The asynchronous on/off bit, bit 10, is checked only in the six SEQ_UP position
                // registers.
                List<CltPmbusCommand> asyncToggleCmds = new List<CltPmbusCommand>(new CltPmbusCommand[]
                {
                    CltPmbusCommand.SEQ_UP_POSITION_1_OBDEREN2937,
                    CltPmbusCommand.SEQ_UP_POSITION_2_OBDEREN2937,
                    CltPmbusCommand.SEQ_UP_POSITION_3_OBDEREN2937,
                    CltPmbusCommand.SEQ_UP_POSITION_4_OBDEREN2937,
                    CltPmbusCommand.SEQ_UP_POSITION_5_OBDEREN2937,
                    CltPmbusCommand.SEQ_UP_POSITION_6_OBDEREN2937
                });

                // Gathers one formatted message per changed register, and these are joined with ",
                // " into the final text.
                List<string> warningChannelNames = new List<string>();

                IPhysicalPageRegistry physicalPageRegistry = ObjectFactory.GetInstance<IPhysicalPageRegistry>();
                IChip currentChip = _page.Chip;

                foreach (FieldValuePair field in mFieldValues.Values)
                {
                    if (!field.IsMomentary && field.PmbusCommand.Global)
                    {
                        // Each check below runs a live device read for its matching field, so
                        // checking warnings causes bus traffic.
                        if (AppPreferences.Instance.EnableObderen2937SafetyLockoutForFaultResponseChangeWhileOn)
                        {
                            // Check FAULT_RESPONSE

                            if (field.PmbusCommand.Equals(CltPmbusCommand.FAULT_RESPONSE_OBDEREN2937))
                            {
                                // Compare GUI value versus device value
                                // Only warn if the values have changed

                                PmBusDataValue deviceFaultResponseDeviceValue = currentChip.Transport.ReadCommandValue(currentChip.Address, CltPmbusCommand.FAULT_RESPONSE_OBDEREN2937);
                                PmBusDataValue faultResponseGuiValue = field.CurrentValue;
                                // Only the low six bits are compared, so changes in higher bits of
                                // the word never raise this warning.
                                ushort mask = 0b_0000_0000_0011_1111;
                                // Example: device 0x0045 & 0x3F is 0x05 and GUI 0x0041 & 0x3F is
                                // 0x01, so the values differ.
                                if ((deviceFaultResponseDeviceValue.WordValue.EntireWord & mask) != (faultResponseGuiValue.WordValue.EntireWord & mask))
                                {
                                    // A changed FAULT_RESPONSE only gives a warning while the chip
                                    // is not sequenced off; there is no separate action-required
                                    // case for it.
                                    if (currentChip.Obderen2937NotSequencedOff)
                                    {
                                        warningChannelNames.Add(string.Format(Resources.WarningSstBusConfigCommandChanged, currentChip.Name, CltPmbusCommand.FAULT_RESPONSE_OBDEREN2937.Name));
                                        warning = true;
                                    }
                                }
                            }
                        }

                        // Only whether any bit in 0..9 is set is compared, not the position value
                        // itself. For example, GUI 0x0003 against device 0x0005 are both "on" and
                        // raise nothing, while 0x0000 against 0x0005 does.
                        if (AppPreferences.Instance.EnableObderen2937ChangeSequencingParticipationWhileOnLockout)
                        {
                            // Check bits 0..9 : sequencing position

                            foreach (CltPmbusCommand sequenceCmd in sequenceCmds)
                            {
                                // Is this sequencing command
                                if (field.PmbusCommand.Equals(sequenceCmd))
                                {
                                    // Compare GUI value versus device value

                                    bool deviceValue = (currentChip.Transport.ReadCommandValue(currentChip.Address, sequenceCmd).WordValue.EntireWord & 0b_0000_0011_1111_1111) != 0;
                                    bool guiValue = (field.CurrentValue.WordValue.EntireWord & 0b_0000_0011_1111_1111) != 0;

                                    // A change in participation always sets sequenceChangeWarning,
                                    // and it adds a named message only while the chip is not
                                    // sequenced off.
                                    if (deviceValue != guiValue)
                                    {
                                        if (currentChip.Obderen2937NotSequencedOff)
                                        {
                                            warningChannelNames.Add(string.Format(Resources.WarningSstSequencingCommandChanged, currentChip.Name, sequenceCmd.Name, deviceValue ? "ON" : "OFF", guiValue ? "ON" : "OFF"));
                                            warning = true;
                                        }

                                        sequenceChangeWarning = true;
                                    }
                                }
                            }
                        }

                        // Bit 10 is tested with mask 0x0400; for example, a word of 0x0403 gives
                        // true and 0x0003 gives false.
                        if (AppPreferences.Instance.EnableObderen2937AsyncToggleWhileOnLockout)
                        {
                            // Check bit 10 : VIOUT_Asynchronous On/Off

                            foreach (CltPmbusCommand asyncToggleCmd in asyncToggleCmds)
                            {
                                // Is this ASync On/Off command
                                if (field.PmbusCommand.Equals(asyncToggleCmd))
                                {
                                    // Compare GUI value versus device value

                                    bool deviceValue = (currentChip.Transport.ReadCommandValue(currentChip.Address, asyncToggleCmd).WordValue.EntireWord & 0b_0000_0100_0000_0000) != 0;
                                    bool guiValue = (field.CurrentValue.WordValue.EntireWord & 0b_0000_0100_0000_0000) != 0;

                                    // The same rule as the sequencing check applies: a named
                                    // message only while the chip is not sequenced off, and the
                                    // action-required flag in every case.
                                    if (guiValue != deviceValue)
                                    {
                                        if (currentChip.Obderen2937NotSequencedOff)
                                        {
                                            warningChannelNames.Add(string.Format(Resources.WarningSstSequencingCommandChanged, currentChip.Name, asyncToggleCmd.Name, deviceValue ? "OFF" : "ON", guiValue ? "OFF" : "ON"));
                                            warning = true;
                                        }

                                        sequenceChangeWarning = true;
                                    }
                                }
                            }
                        }

                        // The text is rebuilt for each matching field, so when the loop ends it
                        // reflects every name gathered so far.
                        if (warning)
                        {
                            // Once any named message exists, this joined text wins over the
                            // action-required text.
                            finalString = string.Format(Resources.WarningSstMultipleSequenceChangesDone, string.Join(", ", warningChannelNames.ToArray()));
                        }
                        else if (sequenceChangeWarning)
                        {
                            finalString = string.Format(Resources.WarningSstActionRequired);
                        }
                    }
                }

                // Either result returns at once, so the 388x and Obderen7106 checks below never
                // run when the Obderen2937 block adds a warning.
                if (warning)
                {
                    // The named-change warning is built with true, false and no chip attached.
                    warnings.Add(new RegisterWarn(finalString, true, false, null));
                    return;
                }
                else if (sequenceChangeWarning)
                {
                    // The action-required warning is built with false, true and the current chip,
                    // unlike the named-change warning above.
                    warnings.Add(new RegisterWarn(finalString, false, true, currentChip));
                    return;
                }
            }

            // 388X
            // MFR_PWM_CONFIG_FENVANIX/82/84/86
            // FREQUENCY_SWITCH

            if (_chipInfo.Is388xDevice)
            {
                // warning is reset here so that a value left over from the Obderen2937 block
                // cannot leak into this check.
                warning = false;
                string finalString;

                // These types keep the PWM config under the MFR_PWM_CONFIG_FENVANIX command and
                // read it from the chip address without a page switch.
                if ((_chipInfo.MfrType == eMfrType.Fenvanix) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4676) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4675) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4686) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4686B) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4685) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4676A) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4677) ||
                    (_chipInfo.MfrType == eMfrType.Obderen3884) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4699) ||
                    (_chipInfo.MfrType == eMfrType.Obderen7132) ||
                    (_chipInfo.MfrType == eMfrType.Obderen3887) ||
                    (_chipInfo.MfrType == eMfrType.Obderen3886) ||
                    (_chipInfo.MfrType == eMfrType.Obderen3886_1) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4766) ||
                    (_chipInfo.MfrType == eMfrType.Obderen3889) ||
                    (_chipInfo.MfrType == eMfrType.Obderen3888) ||
                    (_chipInfo.MfrType == eMfrType.Obderen3888_1) ||
                    (_chipInfo.MfrType == eMfrType.Obderen3888_9) ||
                    (_chipInfo.MfrType == eMfrType.Obderen7880) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4678) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4678A) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4683) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4682) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4681) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4680) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4664) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4700) ||
                    (_chipInfo.MfrType == eMfrType.Ltm4706))
                {
                    // GetFieldValue is used directly, so this command must exist in the bag for
                    // these chip types.
                    FieldValuePair fenvanixfvp = GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Command);
                    // A field marked Changed warns at once; otherwise the stored byte is compared
                    // with a fresh device read, which catches a GUI value that differs from the
                    // chip.
                    warning = fenvanixfvp.Changed;
                    if (!warning)
                    {
                        byte deviceValue = _page.Chip.Transport.ReadCommandValue(_page.Chip.Address, CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX).ByteValue;
                        if (fenvanixfvp.CurrentValue.ByteValue != deviceValue)
                        {
                            warning = true;
                        }
                    }
                }
                else if (_chipInfo.MfrType == eMfrType.Obderen3882Pre ||
                         _chipInfo.MfrType == eMfrType.Obderen3882 ||
                         _chipInfo.MfrType == eMfrType.Obderen3882_1 ||
                         _chipInfo.MfrType == eMfrType.Obderen3882_2 ||
                         _chipInfo.MfrType == eMfrType.Obderen7883)
                {
                    // The Obderen3882-family register is paged, which is why PAGE is written
                    // before the read below.
                    FieldValuePair fenvanixfvp = GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882.Command);
                    warning = fenvanixfvp.Changed;
                    if (!warning)
                    {
                        // Select this page before reading the paged register
                        _page.Chip.Transport.SmBusTransport.WriteByte(_page.Chip.Address, CltPmbusCommand.PAGE, (byte)_page.PageRef.PageNum);
                        // PAGE must be written first, or the read returns the register of whatever
                        // page was selected last.
                        byte deviceValue = _page.Chip.Transport.ReadCommandValueRaw(_page.Address, CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882).ByteValue;
                        if (fenvanixfvp.CurrentValue.ByteValue != deviceValue)
                        {
                            warning = true;
                        }
                    }
                }
                else if (_chipInfo.MfrType == eMfrType.Obderen3883)
                {
                    // The Obderen3883 field is looked up by command name rather than by command
                    // code.
                    FieldValuePair fenvanixfvp = GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3883.Name);
                    warning = fenvanixfvp.Changed;
                    if (!warning)
                    {
                        byte deviceValue = _page.Chip.Transport.ReadCommandValue(_page.Chip.Address, CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3883).ByteValue;
                        if (fenvanixfvp.CurrentValue.ByteValue != deviceValue)
                        {
                            warning = true;
                        }
                    }
                }
                else
                {
                    // Any 388x device not named above stops here with an assert in debug builds
                    // and an exception in every build, so a new 388x type must be added to one of
                    // the branches.
                    System.Diagnostics.Debug.Assert(false);
                    throw new NotImplementedException();
                }

                // The text stays empty when nothing changed; it is only used when warning is true.
                finalString = string.Empty;
                if (warning)
                {
                    finalString = string.Format(OBDEREN.PRINOMEX.PropertyStuff.Resources.pg3880Warn, _page.Chip.Name);
                }

                // FREQUENCY_SWITCH is checked only if the PWM config gave no warning, so at most
                // one of the two messages is used.
                if (HasFieldValue(CltPmbusCommand.FREQUENCY_SWITCH.Command) && (!warning))
                {
                    FieldValuePair freqSwitchFvp = GetFieldValue(CltPmbusCommand.FREQUENCY_SWITCH.Command);
                    if (freqSwitchFvp.Changed)
                    {
                        // Both raw words are turned into floats in the linear format before
                        // comparing. This way two encodings of the same frequency do not count as
                        // a change.
                        float deviceFloat = CltNumberTransforms.LinearFloatingPointValue(_page.Chip.Transport.SmBusTransport.ReadWord(_page.Chip.Address, CltPmbusCommand.FREQUENCY_SWITCH).EntireWord);
                        float guiFloat = CltNumberTransforms.LinearFloatingPointValue(freqSwitchFvp.CurrentValue.WordValue.EntireWord);
                        if (deviceFloat != guiFloat)
                        {
                            warning = true;
                            finalString = string.Format(OBDEREN.PRINOMEX.PropertyStuff.Resources.pg3880Warn2, _page.Chip.Name);
                        }
                    }
                }

                // 388x warnings are dropped when every channel is off, which costs several more
                // device reads and PAGE writes.
                if (warning && !Get388XAllChansOff())
                {
                    warnings.Add(new RegisterWarn(finalString, true, false, null));
                }
            }

            // This check runs on its own after the 388x block and can add several warnings at
            // once.
            if (_chipInfo.MfrType == eMfrType.Obderen7106)
            {
                FieldValuePair obderen7106fvp = GetFieldValue(CltPmbusCommand.MFR_DAC_CTRL_OBDEREN7106.Command);
                FieldValuePair obderen7106fvp2 = GetFieldValue(CltPmbusCommand.MFR_IOUT_MAX_OBDEREN7106.Command);
                FieldValuePair obderen7106fvp3 = GetFieldValue(CltPmbusCommand.MFR_IOUT_COMMAND_OBDEREN7106.Command);
                FieldValuePair obderen7106fvp4 = GetFieldValue(CltPmbusCommand.MFR_IOUT_MARGIN_HIGH_OBDEREN7106.Command);
                FieldValuePair obderen7106fvp5 = GetFieldValue(CltPmbusCommand.MFR_IOUT_MARGIN_LOW_OBDEREN7106.Command);
                // The chip is found through the physical page registry using the page reference of
                // the DAC control field, rather than through _page.
                IChip currentChip = ObjectFactory.GetInstance<IPhysicalPageRegistry>().GetPage(obderen7106fvp.WorkingModes.PageRef).Chip;

                PmBusDataValue deviceValue = currentChip.Transport.ReadCommandValue(currentChip.Address, CltPmbusCommand.MFR_DAC_CTRL_OBDEREN7106);
                PmBusDataValue guiValue = obderen7106fvp.CurrentValue;
                // Only the top two bits of MFR_DAC_CTRL are compared; for example, device 0x40
                // against GUI 0x80 differ under mask 0xC0.
                byte mask = 0b_1100_0000;
                if ((deviceValue.ByteValue & mask) != (guiValue.ByteValue & mask))
                {
                    // The three checks below run only when those top bits differ. Each one pairs a
                    // non-zero stored word with one exact OPERATION byte: 0x80, 0xA8 or 0x98.
                    FieldValuePair opFvp = GetFieldValue(CltPmbusCommand.OPERATION.Command);

                    ushort IoutMaxGuiValue     = obderen7106fvp3.CurrentValue.WordValue.EntireWord;
                    ushort IoutMarginHighValue = obderen7106fvp4.CurrentValue.WordValue.EntireWord;
                    ushort IoutMarginLowValue  = obderen7106fvp5.CurrentValue.WordValue.EntireWord;
                    byte operationValue = opFvp.CurrentValue.ByteValue;

                    // The operation byte must equal the value exactly, so other bits set in
                    // OPERATION prevent the warning.
                    if (IoutMaxGuiValue != 0 && operationValue == 0b_1000_0000)
                    {
                        string str = string.Format(OBDEREN.PRINOMEX.PropertyStuff.Resources.WarningChipIoutMaxValue, _page.Chip.Name);
                        warnings.Add(new RegisterWarn(str, true, false, null));
                    }

                    if (IoutMarginHighValue != 0 && operationValue == 0b_1010_1000)
                    {
                        string str = string.Format(OBDEREN.PRINOMEX.PropertyStuff.Resources.WarningChipIoutMarginHighValue, _page.Chip.Name);
                        warnings.Add(new RegisterWarn(str, true, false, null));
                    }

                    if (IoutMarginLowValue != 0 && operationValue == 0b_1001_1000)
                    {
                        string str = string.Format(OBDEREN.PRINOMEX.PropertyStuff.Resources.WarningChipIoutMarginLowValue, _page.Chip.Name);
                        warnings.Add(new RegisterWarn(str, true, false, null));
                    }
                }

                // These three comparisons run whatever the DAC control state is. Each one warns
                // when the MFR_IOUT_MAX field's float is greater than the compared field's float.
                if (obderen7106fvp2.FloatVal > obderen7106fvp3.FloatVal)
                {
                    string str = string.Format(OBDEREN.PRINOMEX.PropertyStuff.Resources.WarningChipIoutMaxLow, _page.Chip.Name);
                    warnings.Add(new RegisterWarn(str, true, false, null));
                }
                if (obderen7106fvp2.FloatVal > obderen7106fvp4.FloatVal)
                {
                    string str = string.Format(OBDEREN.PRINOMEX.PropertyStuff.Resources.WarningChipIoutMarginHighLow, _page.Chip.Name);
                    warnings.Add(new RegisterWarn(str, true, false, null));
                }
                if (obderen7106fvp2.FloatVal > obderen7106fvp5.FloatVal)
                {
                    string str = string.Format(OBDEREN.PRINOMEX.PropertyStuff.Resources.WarningChipIoutMarginLowLow, _page.Chip.Name);
                    warnings.Add(new RegisterWarn(str, true, false, null));
                }
            }
        }

        /// <summary>
        /// Determine whether all chan OFF
        /// </summary>
        /// <returns>True if all channels are off.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Get388XAllChansOff()
        {
            OBDEREN.PRINOMEX.Domain.Protocols.PmBus.MfrPadsFenvanix mfrPadsFenvanixRegister = null;
            // MFR_PADS is read once before the loop, and its RUN bits supply the run state for
            // each page.
            mfrPadsFenvanixRegister = MfrPadsFenvanix.Create(_page.Chip.Transport.SmBusTransport.ReadWord(_page.Chip.Address, CltPmbusCommand.MFR_PADS_FENVANIX).EntireWord);

            // The value starts as true, so a chip with no device pages reports all channels off.
            bool allChansOff = true;

            // The first channel found on stops the loop early, leaving PAGE set to that page's
            // index.
            for (var pageIndex = 0; pageIndex < _page.Chip.DevicePages.Length; pageIndex++)
            {
                // Selecting the page first makes the OPERATION and ON_OFF_CONFIG reads below
                // return that page's registers.
                _page.Chip.Transport.SmBusTransport.WriteByte(_page.Chip.Address, CltPmbusCommand.PAGE, (byte)pageIndex);

                var currentOperationRegisterValue = (eOperation)_page.Chip.Transport.SmBusTransport.ReadByte(_page.Chip.Address, CltPmbusCommand.OPERATION);
                var onOffConfigurationRegisterValue = (eOnOffConfig)_page.Chip.Transport.SmBusTransport.ReadByte(_page.Chip.Address, CltPmbusCommand.ON_OFF_CONFIG);

                var RUN = false;
                // Only pages 0 and 1 have RUN bits here; a third page asserts and throws.
                if (pageIndex == 0)
                {
                    RUN = mfrPadsFenvanixRegister.RUN0;
                }
                else if (pageIndex == 1)
                {
                    RUN = mfrPadsFenvanixRegister.RUN1;
                }
                else
                {
                    System.Diagnostics.Debug.Assert(false);
                    throw new System.NotImplementedException();
                }

                // The off decision combines the RUN pin, ON_OFF_CONFIG and OPERATION through
                // getFenvanixChanOff.
                if (!getFenvanixChanOff(RUN, onOffConfigurationRegisterValue, currentOperationRegisterValue))
                {
                    allChansOff = false;
                    break;
                }
            }

            return allChansOff;
        }

        /// <summary>
        /// Checks the paged warnings.
        /// </summary>
        /// <param name="warnings">The list the warnings are added to.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckPagedWarnings(List<IRegisterWarn> warnings)
        {
            // This is the paged half of the split used in CheckGlobalWarnings, and it makes no
            // device reads.
            foreach (FieldValuePair field in mFieldValues.Values)
            {
                if ((!field.IsMomentary) && (!field.PmbusCommand.Global))
                {
                    field.CheckCurrentValue(warnings);
                }
            }
        }

        /// <summary>
        /// Callback to allow field pair object to mark that they need to be checked for out-of-range, togglePage dependent for 309x margining OV_FAULT_RESPONSE.
        /// </summary>
        /// <param name="oldValue">The previous VOUT_COMMAND value.</param>
        /// <param name="newValue">The new VOUT_COMMAND value.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VoutCommandChange(float oldValue, float newValue)
        {
            // Example: old 1.0 and new 1.2 set both flags true; old 1.2 and new 1.0 give changed
            // true and positive false; equal values clear both.
            this._voutChanged = (oldValue != newValue);
            this._voutPositiveChange = (newValue > oldValue);
        }

        /// <summary>
        /// Determines whether or not a fault log is present.
        /// </summary>
        /// <returns>True if a fault log is present.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FaultLogPresent()
        {
            // Each chip family is tested in turn and the first match returns, so the order of
            // these tests matters for a device that fits more than one.
            if (this.Is4284slash3)
            {
                var ctrlStatus = (GetCurrentValue(CltPmbusCommand.FAULT_LOG_CONTROL_STATUS_OBDEREN4283__SLASH__4.Name) as PmBusDataValue).ByteValue;
                // The log counts as present when bit 4 (0x10) of the cached control status byte is
                // set.
                return ((ctrlStatus & 0b_0001_0000) == 0b_0001_0000);
            }

            if ((_chipInfo.MfrType == eMfrType.Obderen4286) ||
                (_chipInfo.MfrType == eMfrType.Obderen4287))
            {
                // A log is present when the read and write indices differ; for example, 5 and 5
                // give false, and 5 and 7 give true.
                var readdex = (GetCurrentValue(CltPmbusCommand.MFR_LOG_RIDX.Name) as PmBusDataValue).WordValue.EntireWord;
                var writedex = (GetCurrentValue(CltPmbusCommand.MFR_LOG_WIDX.Name) as PmBusDataValue).WordValue.EntireWord;
                return !((readdex - writedex) == 0);
            }

            if ((_chipInfo.MfrType == eMfrType.LT4201))
            {
                // The log counts as present once the cached length is at least 10.
                return ((GetCurrentValue(CltPmbusCommand.MFR_FAULT_LOG_LENGTH_LT4201.Name) as PmBusDataValue).RawUShortVal >= 10);
            }

            // Standard PMBus devices outside the 297x, 388x and LT718x groups, and all
            // non-standard devices not matched above, report no fault log.
            if (this.IsStandardPmbusDevice)
            {
                if (Is297x)
                {
                    // For 297x devices this depends on the EELogLocked flag of LogStatus.
                    return (this.LogStatus() & eLogStatus.EELogLocked) != 0;
                }

                if (Is388x)
                {
                    // The cached status byte is decoded and its FAULT_LOG_PRESENT flag is
                    // returned.
                    return (StatusMfrSpecificFenvanix_Rev2_0.Create((GetCurrentValue(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X.Name) as PmBusDataValue).ByteValue)).FAULT_LOG_PRESENT;
                }

                if (IsLT718x)
                {
                    return (StatusMfrSpecificLt7182S.Create((GetCurrentValue(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT7182S.Name) as PmBusDataValue).ByteValue)).FAULT_LOG_PRESENT;
                }

                return false;
            }

            return false;
        }
        #endregion
    }
}
