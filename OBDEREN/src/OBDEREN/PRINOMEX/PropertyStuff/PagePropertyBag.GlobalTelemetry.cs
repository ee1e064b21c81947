/*
 * Polls a page's global status and telemetry fields from the device in one batch and turns each
 * one into a number. Each number is passed through the shared CltParameterDataManager store,
 * reported in paramData and, for averagable fields, written back into the field's raw value. The
 * method first captures the previous MFR_EIN energy and time and checks the KEYCODE_LIVE_LT3074
 * word, then builds the poll list from TelemetryPollStrategy and reads it with BatchReadFvps,
 * stopping with false if that read fails. After a good read it records the read time, hands the
 * status commands to updatePseudoCommands, and walks the list again: a converter or reg model per
 * command yields a display value, and a matching inverse writes the smoothed value back. It shares
 * state with the rest of the partial class through _statusIsKnown, _whenGlobalTelemetryRead,
 * _chipInfo, _page and the bag's field values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

using PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.PropertyStuff;

using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public partial class PagePropertyBag : PropertyBag, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IWorkingModes, IVoutExponent, IChipInfo, ICommandPlusCapability, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IIOutInfo
    {
        /// <summary>
        /// Returns false when the batch read fails, before this method has added anything to
        /// paramData. Otherwise it returns true after adding one ParamData entry for each field
        /// that passes the status test. paramData must not be null, since Add is called on it. The
        /// steps run in a fixed order: previous EIN sample, key-code check, list build, batch read,
        /// pseudo commands, then per-field conversion and write-back. Moving the EIN capture after
        /// the read would make the power delta below always compare a reading with itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadGlobalTelemetryLoopDataFromDevice(PollFilter pollFilter, List<ParamData> paramData)
        {
            // Set at entry, before any device access, so it stays true even when the batch read
            // fails and the method returns false.
            _statusIsKnown = true;
            //snag EIN values before updating (for use in EIN-power-calculations)
            double einBeforeMj = 0;
            // Both previous-sample values stay 0 when the bag has no MFR_EIN field; the first
            // power figure is then measured against zero energy at time zero.
            double timeBeforeMs = 0;
            // Gates READ_ADC_LT3074 in the poll list and stays false unless the key-code word read
            // below matches exactly.
            bool keyCodeLive = false;
            if (HasFieldValue(CltPmbusCommand.MFR_EIN.Name))
            {
                FieldValuePair fvp = GetFieldValue(CltPmbusCommand.MFR_EIN.Name);
                // Energy and time are decoded by CltMfrEinConverter from the same stored block,
                // the same pair the EIN branch decodes after the read, so the two samples are
                // directly comparable.
                einBeforeMj = CltMfrEinConverter.GetEnergyMJ(fvp);
                timeBeforeMs = CltMfrEinConverter.GetTimeMs(fvp);
            }

            // The key-code word is read straight from the device through _page on each call,
            // outside the batch, so its result is known before the poll list is built.
            if (HasFieldValue(CltPmbusCommand.KEYCODE_LIVE_LT3074.Name))
            {
                FieldValuePair fvp = GetFieldValue(CltPmbusCommand.KEYCODE_LIVE_LT3074.Name);
                // CopyFrom stores the fresh reading in the bag's own field value, so that field
                // reflects this read as well.
                fvp.CopyFrom(_page.ReadCommandValue(CltPmbusCommand.KEYCODE_LIVE_LT3074));
                ushort keyCode = fvp.CurrentValue.WordValue.EntireWord;
                // Only a whole 16-bit word equal to 0x3074 sets keyCodeLive; any other word,
                // including 0, leaves READ_ADC_LT3074 out of this poll.
                keyCodeLive = keyCode.Equals((ushort)0x3074);
            }

            // The fields to batch-read, in order; the same list drives both loops after the read,
            // so its order is also the order of the entries added to paramData.
            List<FieldValuePair> referToCommands = new List<FieldValuePair>();

            // TelemetryPollStrategy supplies the candidate set for this bag; the test below
            // narrows it to global status fields that have a real command and are marked for
            // polling.
            foreach (FieldValuePair fvp in global::PRINOMEX.Engine.TelemetryPollStrategy.Instance.GetFvpsToPoll(this))
            {
                // ShouldPoll is checked only here; the loops after the read do not test it again.
                if (fvp.IsStatus && fvp.PmbusCommand.Global && fvp.HasRealCommand && fvp.ShouldPoll)
                {
                    // READ_ADC_LT3074 passes only when keyCodeLive is true; every other command
                    // passes this check unconditionally.
                    if (!fvp.PmbusCommand.Equals(CltPmbusCommand.READ_ADC_LT3074) || keyCodeLive)
                    {
                        if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_LT7182S))
                        {
                            // Inserting at index 0 puts MFR_CONFIG_ALL_LIVE_LT7182S first in the
                            // batch and first in both loops after the read.
                            referToCommands.Insert(0, fvp);
                        }
                        else
                        {
                            // All other fields keep the order in which the poll strategy returned
                            // them.
                            referToCommands.Add(fvp);
                        }
                    }
                }
            }

            //modifications to the FVPs that we will use to globally poll for telemetry
            if (AppPreferences.Instance.UseMfrTelemetryToPollTelemetry && _chipInfo.SupportsMfrTelemetry)
            {
                // The MFR telemetry command is looked up through CustomCommandRegistry by the
                // chip's MfrAndRev. It is appended without the IsStatus, Global, HasRealCommand or
                // ShouldPoll checks, so it joins the batch but is processed below only if it also
                // passes the status test there.
                FieldValuePair fvp = GetFieldValue(CustomCommandRegistry.Instance[_chipInfo.MfrAndRev].MfrTelemetryCommand);
                // Appended after the strategy's fields, so it is the last field in the batch and
                // in both later loops.
                referToCommands.Add(fvp);
            }

            // On failure nothing after this point runs: _whenGlobalTelemetryRead keeps the
            // previous timestamp and neither the pseudo commands nor paramData are updated.
            if (!BatchReadFvps(pollFilter, referToCommands))
            {
                return false;
            }
            // DateTime.Now is local time, taken after the batch completes, so it marks the end of
            // the read rather than its start.
            _whenGlobalTelemetryRead = DateTime.Now;

            // Keyed by command name. Dictionary.Add throws ArgumentException if two listed fields
            // share a command name, so the list must hold each global status command only once.
            Dictionary<string, FieldValuePair> statusCommandsRead = new Dictionary<string, FieldValuePair>();
            foreach (FieldValuePair fvp in referToCommands)
            {
                // Fields from the strategy loop already passed this test, so it can only drop the
                // appended MFR telemetry field, unless these flags changed during the read.
                if (fvp.IsStatus && fvp.PmbusCommand.Global && fvp.HasRealCommand)
                {
                    // The map is local to this call, so it holds only the fields read in this
                    // poll.
                    statusCommandsRead.Add(fvp.PmbusCommand.Name, fvp);
                }
            }
            // Runs before the per-field loop, so it sees the values as read, before the
            // OBDEREN2933 upper-bit masking and before any smoothed value is written back into raw
            // values.
            updatePseudoCommands(statusCommandsRead, true, paramData);

            // Second pass over the same list, adding one ParamData entry for each field that
            // passes the test below, whether it is plottable or not.
            foreach (FieldValuePair fvp in referToCommands)
            {
                // Same test as the map-building loop, so the fields processed here are exactly
                // those handed to updatePseudoCommands.
                if (fvp.IsStatus && fvp.PmbusCommand.Global && fvp.HasRealCommand)
                {
                    // Keeps only bits 0 to 12 of these three words; for example 0xE123 & 0x1FFF
                    // gives 0x0123. The plottable path and the raw ParamData below both see the
                    // masked word.
                    if (fvp.PmbusCommand.Equals(CltPmbusCommand.HISTORY_WORD_OBDEREN2933)
                        || fvp.PmbusCommand.Equals(CltPmbusCommand.STATUS_WORD_OBDEREN2933)
                        || fvp.PmbusCommand.Equals(CltPmbusCommand.BACKUP_WORD_OBDEREN2933))
                    {
                        //mask off the upper bits
                        fvp.CurrentValue.WordValue.EntireWord = (ushort)(fvp.CurrentValue.WordValue.EntireWord & 0x1fff);
                    }

                    // Plottable fields go through conversion, smoothing and optional write-back;
                    // the final else reports the raw 16-bit value unchanged.
                    if (fvp.IsPlottable)
                    {
                        // Stays 0 when no branch below sets it, for example a polymorphic command
                        // whose RegModel has another type, or a fallback data type that is not
                        // handled; that 0 is then passed to AddOne like any reading.
                        float smoothable = 0;

                        #region If we're here because of a polymorphic status command, we use that regModel
                        // These two commands are tested before the generic status test below, so
                        // their reg-model value is used even though they are status fields.
                        if (fvp.PmbusCommand.Equals(CltPmbusCommand.BATTERY_STATUS_LTM4719))
                        {
                            // If the RegModel is some other type, smoothable stays 0 rather than
                            // falling back to the raw word.
                            if (fvp.RegModel is Ltm4719AccumChargeRegModel)
                            {
                                smoothable = (float)(fvp.RegModel as Ltm4719AccumChargeRegModel).GetBatteryPercentage(true);
                            }
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.ADC_OUTPUT_LTM3360))
                        {
                            if (fvp.RegModel is LTM3360AdcOutputRegModel)
                            {
                                // Decoded through RealWorldValue(); a RegModel of another type
                                // leaves 0, as in the battery branch.
                                smoothable = (float)(fvp.RegModel as LTM3360AdcOutputRegModel).RealWorldValue();
                            }
                        }
                        #endregion

                        else if (fvp.IsStatus && !fvp.IsTelemetry)
                        {
                            // Every field in this loop already has IsStatus set, so this test
                            // reduces to !IsTelemetry. Any non-telemetry field is smoothed as its
                            // raw 16-bit value, and only telemetry fields reach the converter
                            // branches that follow.
                            smoothable = fvp.CurrentValue.RawUShortVal;
                        }
                        #region EIN Portals
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_EIN))
                        {
                            // Energy from this read. The power estimate below divides the change
                            // in energy by the change in time since the sample captured before the
                            // batch read.
                            double dblEnergyMJ = CltMfrEinConverter.GetEnergyMJ(fvp);
                            smoothable = (float)dblEnergyMJ;

                            // MFR_EIN_TIME receives the same raw byte block as MFR_EIN, so both
                            // fields decode one and the same reading.
                            GetFieldValue(CltPmbusCommand.MFR_EIN_TIME.Name).CurrentValue.ByteBlockValue = fvp.CurrentValue.ByteBlockValue;

                            FieldValuePair fvpWatts = GetFieldValue(CltPmbusCommand.MFR_EIN_WATTS.Name);
                            // Time is decoded from the same MFR_EIN block, matching how
                            // timeBeforeMs was taken before the read.
                            double dblTimeMs = CltMfrEinConverter.GetTimeMs(fvp);

                            //divide-by-zero check
                            if (dblTimeMs - timeBeforeMs > 0)
                            {
                                // Runs only when time moved forward; an equal or earlier time
                                // leaves EinWattsValue at its prior value. Example: energy 12.5
                                // after 12.0 and time 3000 after 2000 gives 0.5 / 1000 = 0.0005.
                                double dblPowerW = (dblEnergyMJ - einBeforeMj) / (dblTimeMs - timeBeforeMs);
                                // The raw ratio is stored first and then replaced by the value
                                // returned from AddOne, so EinWattsValue ends up holding AddOne's
                                // result.
                                fvpWatts.CurrentValue.EinWattsValue = dblPowerW;
                                GroupPropertyBag.PropertyIdentifier pi =
                                    GroupPropertyBag.PropertyIdentifiers.Get(
                                        PageRef, fvpWatts.PmbusCommand.Name, fvpWatts.PmbusCommand.Global);
                                // The watts field is passed to AddOne under its own fully
                                // qualified name, always with the averagable flag set to true;
                                // this branch adds no ParamData entry for it.
                                float gdValue1 = CltParameterDataManager<string>.Instance.AddOne(pi.FullyQualifiedName, (float)dblPowerW, true);
                                fvpWatts.CurrentValue.EinWattsValue = gdValue1;
                            }
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_EIN_TIME))
                        {
                            // MFR_EIN_TIME reports a constant 0 here; its byte block is filled
                            // from MFR_EIN in the branch above.
                            smoothable = 0;
                        }
                        #endregion

                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_READ_EIN_OBDEREN4286__SLASH__7))
                        {
                            // The energy-meter and tick-counter branches decode the block to a
                            // single number, then store that same block into the bag's field value
                            // for the command's name.
                            smoothable = (float)CltObderen4286EnergyMeterConverter.GetEnergyJoules(fvp);

                            GetFieldValue(CltPmbusCommand.MFR_READ_EIN_OBDEREN4286__SLASH__7.Name).CurrentValue.ByteBlockValue = fvp.CurrentValue.ByteBlockValue;
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.USER_TIME_OBDEREN4286__SLASH__7))
                        {
                            smoothable = (float)(float)CltObderen4286UserTimeConverter.GetTickCount(fvp);

                            GetFieldValue(CltPmbusCommand.USER_TIME_OBDEREN4286__SLASH__7.Name).CurrentValue.ByteBlockValue = fvp.CurrentValue.ByteBlockValue;
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_READ_EIN_EXT_LT4201))
                        {
                            smoothable = (float)LT4201EnergyMeterConverter.GetEnergyJoules(fvp);

                            GetFieldValue(CltPmbusCommand.MFR_READ_EIN_EXT_LT4201.Name).CurrentValue.ByteBlockValue = fvp.CurrentValue.ByteBlockValue;
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_EIN_EXT_ADM127X))
                        {
                            // The reg model's TotalEnergy is used when the field carries an
                            // Adm127XEnergyMeterRegModel.
                            if (fvp.RegModel is Adm127XEnergyMeterRegModel)
                            {
                                smoothable = (float)(fvp.RegModel as Adm127XEnergyMeterRegModel).TotalEnergy;
                            }
                            else
                            {
                                // Without that reg model, the converter decodes the block
                                // directly, with 0d as its second argument.
                                smoothable = (float)Adm127XEnergyMeterConverter.GetEnergyJoules(fvp, 0d);
                            }

                            GetFieldValue(CltPmbusCommand.READ_EIN_EXT_ADM127X.Name).CurrentValue.ByteBlockValue = fvp.CurrentValue.ByteBlockValue;
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.METER_OBDEREN4281__SLASH__2))
                        {
                            // The OBDEREN4281/2 and 4283/4 meter-energy and tick-counter branches
                            // follow the same decode-then-store pattern as the other energy
                            // branches.
                            smoothable = (float)CltObderen4282MeterEnergyConverter.GetEnergyJoules(fvp);

                            GetFieldValue(CltPmbusCommand.METER_OBDEREN4281__SLASH__2.Name).CurrentValue.ByteBlockValue = fvp.CurrentValue.ByteBlockValue;
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.ENERGY_OBDEREN4283__SLASH__4))
                        {
                            smoothable = (float)CltObderen4284MeterEnergyConverter.GetEnergyJoules(fvp);

                            GetFieldValue(CltPmbusCommand.ENERGY_OBDEREN4283__SLASH__4.Name).CurrentValue.ByteBlockValue = fvp.CurrentValue.ByteBlockValue;
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.TICK_COUNTER_OBDEREN4281__SLASH__2))
                        {
                            smoothable = (float)CltObderen4282TickCounterConverter.GetTickCount(fvp);

                            GetFieldValue(CltPmbusCommand.TICK_COUNTER_OBDEREN4281__SLASH__2.Name).CurrentValue.ByteBlockValue = fvp.CurrentValue.ByteBlockValue;
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.TICK_COUNTER_OBDEREN4283__SLASH__4))
                        {
                            smoothable = CltObderen4284TickCounterConverter.GetTickCount(fvp);

                            GetFieldValue(CltPmbusCommand.TICK_COUNTER_OBDEREN4283__SLASH__4.Name).CurrentValue.ByteBlockValue = fvp.CurrentValue.ByteBlockValue;
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_A_ADC_OBDEREN2970))
                        {
                            // Each of the four OBDEREN2970 ADC channels uses its own converter
                            // with the field's working modes; the same converters turn the
                            // smoothed value back into raw in the write-back section.
                            smoothable = (float)CltObderen2970Ch0ATelemetryConverter.GetScaledValue(fvp.CurrentValue, fvp.WorkingModes);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_B_ADC_OBDEREN2970))
                        {
                            smoothable = (float)CltObderen2970Ch0BTelemetryConverter.GetScaledValue(fvp.CurrentValue, fvp.WorkingModes);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_A_ADC_OBDEREN2970))
                        {
                            smoothable = (float)CltObderen2970Ch1ATelemetryConverter.GetScaledValue(fvp.CurrentValue, fvp.WorkingModes);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_B_ADC_OBDEREN2970))
                        {
                            smoothable = (float)CltObderen2970Ch1BTelemetryConverter.GetScaledValue(fvp.CurrentValue, fvp.WorkingModes);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.POWER_OBDEREN4281__SLASH__2) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.POWER_MAX_OBDEREN4281__SLASH__2) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.POWER_MIN_OBDEREN4281__SLASH__2))
                        {
                            // Each group of value, max and min commands shares one converter, and
                            // the write-back section has the matching inverse for each group.
                            smoothable = (float)CltObderen4282PowerConverter.GetPower(fvp);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.VSENSE_OBDEREN4281__SLASH__2) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.VSENSE_MAX_OBDEREN4281__SLASH__2) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.VSENSE_MIN_OBDEREN4281__SLASH__2))
                        {
                            smoothable = (float)CltObderen4282VSenseTelemetryConverter.GetCurrent(fvp);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.SENSE_OBDEREN4283__SLASH__4) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.SENSE_MAX_OBDEREN4283__SLASH__4) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.SENSE_MIN_OBDEREN4283__SLASH__4))
                        {
                            smoothable = (float)CltObderen4284VSenseTelemetryConverter.GetCurrent(fvp);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.SENSE_OBDEREN4151))
                        {
                            smoothable = (float)CltObderen4151SenseTelemetryConverter.GetCurrent(fvp);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_IIN_DIRECT_OBDEREN7841) ||
                               fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IIN_PEAK_DIRECT_OBDEREN7841))
                        {
                            // The OBDEREN7841 direct-format input current, output current and
                            // temperature each use a converter that returns a display-unit value,
                            // and each has a ConvertDisplay…ToRaw inverse below.
                            smoothable = (float)CltObderen7841IInTelemetryConverter.GetDisplayUnitValue(fvp);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_IOUT_DIRECT_OBDEREN7841) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_PEAK_DIRECT_OBDEREN7841))
                        {
                            smoothable = (float)CltObderen7841IoutTelemetryConverter.GetDisplayUnitValue(fvp);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_TEMPERATURE_1_DIRECT_OBDEREN7841) ||
                          fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN7841))
                        {
                            smoothable = (float)CltObderen7841TemperatureTelemetryConverter.GetTempDispayValue(fvp);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.VSOURCE_OBDEREN4281__SLASH__2) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.VSOURCE_MAX_OBDEREN4281__SLASH__2) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.VSOURCE_MIN_OBDEREN4281__SLASH__2))
                        {
                            smoothable = (float)CltObderen4282VSourceTelemetryConverter.GetVoltage(fvp);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.VGPIO_OBDEREN4281__SLASH__2) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.VGPIO_MAX_OBDEREN4281__SLASH__2) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.VGPIO_MIN_OBDEREN4281__SLASH__2))
                        {
                            smoothable = (float)CltObderen4282VGpioTelemetryConverter.GetVoltage(fvp);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_IOUT) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.READ_IOUT_GLOBAL) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_PEAK_GLOBAL) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_MIN_OBDEREN) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_FAULT_LIMIT) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.IOUT_UC_FAULT_LIMIT))
                        {
                            // Output-current readings, peaks and IOUT limits share the scaled
                            // converter; the rail-current totals below use the unscaled one.
                            smoothable = (float)CltObderenL11ScaledIOutConverter.GetCurrent(fvp);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.PMBUS_RAIL_CURRENT) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.TOTAL_RAIL_CURRENT))
                        {
                            smoothable = (float)CltObderenL11UnscaledIOutConverter.GetCurrent(fvp);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.LT_ADC_FLOAT_VAL))
                        {
                            // Pseudo-float ADC values are scaled here and turned back into a raw
                            // float with ScaledValueToRawFloat during write-back.
                            smoothable = (float)CltObderenScaledPseudoFloatADCConverter.GetScaledValue(fvp);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.VIN_PEAK_ON_LTM4719) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.VIN_PEAK_OFF_LTM4719) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_PEAK_ON_LTM4719) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_PEAK_OFF_LTM4719))
                        {
                            // LTM4719 and OBDEREN4286/7 fields are decoded through a reg model
                            // constructed over the field value; write-back sets RealWorldValue on
                            // a fresh model of the same type.
                            smoothable = (float)(new Ltm4719VoltageRegModel(fvp).RealWorldValue);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_VOUT_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VOUT_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VOUT_MIN_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VOUT_MAX_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VOUT_AVG_OBDEREN4286__SLASH__7))
                        {
                            // The VOUT and VIN groups both use Obderen4286VInOutRegModel; CH1,
                            // CH2, VDS, ADIN, IOUT, PIN and temperature each have their own model.
                            smoothable = (float)(new Obderen4286VInOutRegModel(fvp).RealWorldValue);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH1_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH1_MIN_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH1_MAX_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH1_AVG_OBDEREN4286__SLASH__7))
                        {
                            smoothable = (float)(new Obderen4286Ch1CurrentRegModel(fvp).RealWorldValue);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH2_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH2_MIN_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH2_MAX_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH2_AVG_OBDEREN4286__SLASH__7))
                        {
                            smoothable = (float)(new Obderen4286Ch2CurrentRegModel(fvp).RealWorldValue);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VDS_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VDS_MIN_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VDS_MAX_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VDS_AVG_OBDEREN4286__SLASH__7))
                        {
                            smoothable = (float)(new Obderen4286VdsRegModel(fvp).RealWorldValue);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN1_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN1_MIN_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN1_MAX_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN1_AVG_OBDEREN4286__SLASH__7))
                        {
                            // ADIN1 and ADIN2 share one reg model type, both here and in
                            // write-back.
                            smoothable = (float)(new Obderen4286AdinRegModel(fvp).RealWorldValue);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN2_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN2_MIN_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN2_MAX_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN2_AVG_OBDEREN4286__SLASH__7))
                        {
                            smoothable = (float)(new Obderen4286AdinRegModel(fvp).RealWorldValue);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_VIN_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VIN_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VIN_MIN_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VIN_MAX_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VIN_AVG_OBDEREN4286__SLASH__7))
                        {
                            smoothable = (float)(new Obderen4286VInOutRegModel(fvp).RealWorldValue);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_IOUT_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_MIN_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_MAX_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_AVG_OBDEREN4286__SLASH__7))
                        {
                            smoothable = (float)(new Obderen4286AdcCurrentRegModel(fvp).RealWorldValue);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_PIN_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PIN_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PIN_MIN_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PIN_MAX_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PIN_AVG_OBDEREN4286__SLASH__7))
                        {
                            smoothable = (float)(new Obderen4286PinRegModel(fvp).RealWorldValue);
                        }
                        else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_TEMPERATURE_1_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_TEMP_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_TEMP_MIN_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_TEMP_MAX_OBDEREN4286__SLASH__7) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_TEMP_AVG_OBDEREN4286__SLASH__7))
                        {
                            smoothable = (float)(new Obderen4286TempRegModel(fvp).RealWorldValue);
                        }
                        else if (!getRegModelRealWorldValue(fvp, ref smoothable))
                        {
                            // Reached only when getRegModelRealWorldValue returns false; when it
                            // returns true, smoothable keeps whatever it wrote through the ref
                            // argument.
                            if (fvp.IsFloatType)
                            {
                                smoothable = fvp.FloatVal;
                            }
                            else if (fvp.CurrentValue.DataType == PmBusDataValue.eDataType.Word)
                            {
                                // A plain word is smoothed as its unsigned integer value, from 0
                                // to 65535.
                                smoothable = fvp.CurrentValue.WordValue.EntireWord;
                            }
                            else if (fvp.CurrentValue.DataType == PmBusDataValue.eDataType.PmBusDirect ||
                                fvp.CurrentValue.DataType == PmBusDataValue.eDataType.Direct ||
                                fvp.CurrentValue.DataType == PmBusDataValue.eDataType.DirectByte)
                            {
                                smoothable = (float)Convert.ToDouble(fvp.CurrentValue.ConvertToUIType(fvp.PmbusCommand, fvp.WorkingModes));
                            }
                        }

                        // Identifies the field by page, field name and global flag; its
                        // FullyQualifiedName is the key passed to AddOne and is also carried in
                        // the ParamData entry.
                        GroupPropertyBag.PropertyIdentifier fieldDescriptor =
                            GroupPropertyBag.PropertyIdentifiers.Get(
                                PageRef,
                                fvp.FieldInformation.Name,
                                fvp.PmbusCommand.Global
                            );


                        // When Celsius display is off, temperature telemetry is converted to
                        // Fahrenheit before AddOne, so both the stored history and the reported
                        // value are in the display unit; 25 °C becomes 25 * 9 / 5 + 32 = 77.
                        if (fvp.IsTelemetry && fvp.IsTemperature && !AppPreferences.Instance.DisplayTemperaturesInC)
                        {
                            smoothable = smoothable * 9 / 5 + 32;
                        }
                        // AddOne takes the reading under the field's key together with its
                        // IsAveragable flag; its return value, not the raw reading, is what goes
                        // to paramData and to write-back.
                        float gdValue = CltParameterDataManager<string>.Instance.AddOne(fieldDescriptor.FullyQualifiedName, smoothable, fvp.IsAveragable);

                        paramData.Add(new ParamData(fieldDescriptor, gdValue));



                        // Undoes the Fahrenheit step after reporting, so write-back stores
                        // Celsius: 77 gives (77 - 32) * 5 / 9 = 25. The preference is read a
                        // second time here, so both tests must see the same setting.
                        if (fvp.IsTelemetry && fvp.IsTemperature && !AppPreferences.Instance.DisplayTemperaturesInC)
                        { //converts the smoothed value back to Celsius
                            gdValue = (gdValue - 32) * 5 / 9;
                        }

                        // Only averagable fields get the returned value written back into their
                        // raw value; other plottable fields keep the value as read.
                        if (fvp.IsAveragable)
                        {
                            #region Write the smoothed value back to the raw value
                            // For these two manufacturer types this block handles every command,
                            // so none of the command branches after it are reached for them.
                            if (fvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Obderen2970 ||
                                fvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Ltm4708)
                            {
                                if (fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_A_ADC_OBDEREN2970))
                                {
                                    // Each channel is written back with the inverse of the
                                    // converter used to read it, using the same working modes.
                                    fvp.CurrentValue.RawUShortVal = CltObderen2970Ch0ATelemetryConverter.ConvertVoltageToRaw(gdValue, fvp.WorkingModes);
                                }
                                else if (fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_B_ADC_OBDEREN2970))
                                {
                                    fvp.CurrentValue.RawUShortVal = CltObderen2970Ch0BTelemetryConverter.ConvertVoltageToRaw(gdValue, fvp.WorkingModes);
                                }
                                else if (fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_A_ADC_OBDEREN2970))
                                {
                                    fvp.CurrentValue.RawUShortVal = CltObderen2970Ch1ATelemetryConverter.ConvertVoltageToRaw(gdValue, fvp.WorkingModes);
                                }
                                else if (fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_B_ADC_OBDEREN2970))
                                {
                                    fvp.CurrentValue.RawUShortVal = CltObderen2970Ch1BTelemetryConverter.ConvertVoltageToRaw(gdValue, fvp.WorkingModes);
                                }
                                else
                                {
                                    // Any other command of these two manufacturer types goes
                                    // through ConvertFromFromUIType, whatever branch decoded it
                                    // above.
                                    fvp.CurrentValue.ConvertFromFromUIType(fvp.PmbusCommand, fvp.WorkingModes, gdValue);
                                }
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.POWER_OBDEREN4281__SLASH__2) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.POWER_MAX_OBDEREN4281__SLASH__2) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.POWER_MIN_OBDEREN4281__SLASH__2))
                            {
                                // The remaining branches pair each read-side converter group with
                                // its inverse, which returns the raw encoding of the value from
                                // AddOne.
                                fvp.CurrentValue.RawUShortVal = CltObderen4282PowerConverter.ConvertPowerToRaw(fvp, gdValue);
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.VSENSE_OBDEREN4281__SLASH__2) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.VSENSE_MAX_OBDEREN4281__SLASH__2) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.VSENSE_MIN_OBDEREN4281__SLASH__2))
                            {
                                fvp.CurrentValue.RawUShortVal = CltObderen4282VSenseTelemetryConverter.ConvertCurrentToRaw(fvp, gdValue);
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.SENSE_OBDEREN4283__SLASH__4) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.SENSE_MAX_OBDEREN4283__SLASH__4) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.SENSE_MIN_OBDEREN4283__SLASH__4))
                            {
                                fvp.CurrentValue.RawUShortVal = CltObderen4284VSenseTelemetryConverter.ConvertCurrentToRaw(fvp, gdValue);
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.SENSE_OBDEREN4151))
                            {
                                fvp.CurrentValue.RawUShortVal = CltObderen4151SenseTelemetryConverter.ConvertCurrentToRaw(fvp, gdValue);
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_IIN_DIRECT_OBDEREN7841) ||
                                    fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IIN_PEAK_DIRECT_OBDEREN7841))
                            {
                                fvp.CurrentValue.RawUShortVal = CltObderen7841IInTelemetryConverter.ConvertDisplayUnitValueToRaw(fvp, gdValue);
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_IOUT_DIRECT_OBDEREN7841) ||
                                 fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_PEAK_DIRECT_OBDEREN7841))
                            {
                                fvp.CurrentValue.RawUShortVal = CltObderen7841IoutTelemetryConverter.ConvertDisplayUnitValueToRaw(fvp, gdValue);
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_TEMPERATURE_1_DIRECT_OBDEREN7841) ||
                                fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN7841))
                            {
                                fvp.CurrentValue.RawUShortVal = CltObderen7841TemperatureTelemetryConverter.ConvertDisplayTempToRaw(fvp, gdValue);
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.VSOURCE_OBDEREN4281__SLASH__2) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.VSOURCE_MAX_OBDEREN4281__SLASH__2) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.VSOURCE_MIN_OBDEREN4281__SLASH__2))
                            {
                                fvp.CurrentValue.RawUShortVal = CltObderen4282VSourceTelemetryConverter.ConvertVoltageToRaw(fvp, gdValue);
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.VGPIO_OBDEREN4281__SLASH__2) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.VGPIO_MAX_OBDEREN4281__SLASH__2) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.VGPIO_MIN_OBDEREN4281__SLASH__2))
                            {
                                fvp.CurrentValue.RawUShortVal = CltObderen4282VGpioTelemetryConverter.ConvertVoltageToRaw(fvp, gdValue);
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_IOUT) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.READ_IOUT_GLOBAL) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_PEAK_OBDEREN) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_PEAK_GLOBAL) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_MIN_OBDEREN) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_FAULT_LIMIT) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_WARN_LIMIT) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.IOUT_UC_FAULT_LIMIT))
                            {
                                // The scaled and unscaled IOut converters each produce the raw
                                // word through GetRawValue, the counterpart of GetCurrent above.
                                fvp.CurrentValue.RawUShortVal = CltObderenL11ScaledIOutConverter.GetRawValue(fvp, gdValue);
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.LT_ADC_FLOAT_VAL))
                            {
                                // LT_ADC_FLOAT_VAL is written into PseudoFloatValue rather than
                                // RawUShortVal.
                                fvp.CurrentValue.PseudoFloatValue = CltObderenScaledPseudoFloatADCConverter.ScaledValueToRawFloat(fvp, gdValue);
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.PMBUS_RAIL_CURRENT) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.TOTAL_RAIL_CURRENT))
                            {
                                fvp.CurrentValue.RawUShortVal = CltObderenL11UnscaledIOutConverter.GetRawValue(fvp, gdValue);
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.VIN_PEAK_ON_LTM4719) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.VIN_PEAK_OFF_LTM4719) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_PEAK_ON_LTM4719) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_PEAK_OFF_LTM4719))
                            {
                                // Only the RealWorldValue setter is called on this model; the
                                // model is not kept, so any stored result has to live in what it
                                // shares with fvp.
                                Ltm4719VoltageRegModel rm = new Ltm4719VoltageRegModel(fvp);
                                rm.RealWorldValue = gdValue;
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_VOUT_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VOUT_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VOUT_MIN_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VOUT_MAX_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VOUT_AVG_OBDEREN4286__SLASH__7))
                            {
                                Obderen4286VInOutRegModel rm = new Obderen4286VInOutRegModel(fvp);
                                rm.RealWorldValue = gdValue;
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH1_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH1_MIN_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH1_MAX_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH1_AVG_OBDEREN4286__SLASH__7))
                            {
                                Obderen4286Ch1CurrentRegModel rm = new Obderen4286Ch1CurrentRegModel(fvp);
                                rm.RealWorldValue = gdValue;
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH2_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH2_MIN_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH2_MAX_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CH2_AVG_OBDEREN4286__SLASH__7))
                            {
                                Obderen4286Ch2CurrentRegModel rm = new Obderen4286Ch2CurrentRegModel(fvp);
                                rm.RealWorldValue = gdValue;
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VDS_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VDS_MIN_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VDS_MAX_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VDS_AVG_OBDEREN4286__SLASH__7))
                            {
                                Obderen4286VdsRegModel rm = new Obderen4286VdsRegModel(fvp);
                                rm.RealWorldValue = gdValue;
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN1_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN1_MIN_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN1_MAX_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN1_AVG_OBDEREN4286__SLASH__7))
                            {
                                Obderen4286AdinRegModel rm = new Obderen4286AdinRegModel(fvp);
                                rm.RealWorldValue = gdValue;
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN2_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN2_MIN_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN2_MAX_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADIN2_AVG_OBDEREN4286__SLASH__7))
                            {
                                Obderen4286AdinRegModel rm = new Obderen4286AdinRegModel(fvp);
                                rm.RealWorldValue = gdValue;
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_VIN_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VIN_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VIN_MIN_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VIN_MAX_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_VIN_AVG_OBDEREN4286__SLASH__7))
                            {
                                Obderen4286VInOutRegModel rm = new Obderen4286VInOutRegModel(fvp);
                                rm.RealWorldValue = gdValue;
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_IOUT_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_MIN_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_MAX_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_AVG_OBDEREN4286__SLASH__7))
                            {
                                Obderen4286AdcCurrentRegModel rm = new Obderen4286AdcCurrentRegModel(fvp);
                                rm.RealWorldValue = gdValue;
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_PIN_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PIN_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PIN_MIN_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PIN_MAX_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PIN_AVG_OBDEREN4286__SLASH__7))
                            {
                                Obderen4286PinRegModel rm = new Obderen4286PinRegModel(fvp);
                                rm.RealWorldValue = gdValue;
                            }
                            else if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_TEMPERATURE_1_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_TEMP_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_TEMP_MIN_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_TEMP_MAX_OBDEREN4286__SLASH__7) ||
                                     fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_TEMP_AVG_OBDEREN4286__SLASH__7))
                            {
                                Obderen4286TempRegModel rm = new Obderen4286TempRegModel(fvp);
                                rm.RealWorldValue = gdValue;
                            }
                            else if (!setRegModelRealWorldValue(fvp, gdValue))
                            {
                                // Fields with no specific branch, including the energy,
                                // tick-counter and polymorphic status commands and every
                                // non-telemetry status field, come here if
                                // setRegModelRealWorldValue returns false.
                                if (fvp.IsFloatType)
                                {
                                    // Float-typed fields take the value directly through FloatVal,
                                    // the same property the read side used.
                                    fvp.FloatVal = gdValue;
                                }
                                else if (fvp.CurrentValue.DataType == PmBusDataValue.eDataType.PmBusDirect ||
                                    fvp.CurrentValue.DataType == PmBusDataValue.eDataType.Direct ||
                                    fvp.CurrentValue.DataType == PmBusDataValue.eDataType.DirectByte)
                                {
                                    // Direct formats are converted back with
                                    // ConvertFromFromUIType, the counterpart of ConvertToUIType on
                                    // the read side.
                                    fvp.CurrentValue.ConvertFromFromUIType(fvp.PmbusCommand, fvp.WorkingModes, gdValue);
                                }
                                else if (fvp.CurrentValue.DataType == PmBusDataValue.eDataType.Word)
                                {
                                    // The cast truncates toward zero, so 1234.7 is stored as 1234;
                                    // a data type matched by no branch leaves the raw value
                                    // unchanged.
                                    fvp.CurrentValue.RawUShortVal = (ushort)gdValue;
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        // Non-plottable fields are neither converted nor passed to AddOne; they
                        // get the same page, name and global key as plottable ones.
                        GroupPropertyBag.PropertyIdentifier fieldDescriptor =
                            GroupPropertyBag.PropertyIdentifiers.Get(
                                PageRef,
                                fvp.FieldInformation.Name,
                                fvp.PmbusCommand.Global
                            );
                        // For the three OBDEREN2933 words this is the value after the upper-bit
                        // masking above.
                        paramData.Add(new ParamData(fieldDescriptor, fvp.CurrentValue.RawUShortVal));
                    }
                }
            }

            // Reached after every listed field is processed; true means the batch read succeeded,
            // not that each field produced a nonzero value.
            return true;
        }
    }
}
