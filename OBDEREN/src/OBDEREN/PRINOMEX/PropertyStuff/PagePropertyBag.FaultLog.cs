/*
 * Reads a device's fault-log state, its address settings and its phase setting from this page's
 * property bag, and converts a saved page from one chip type to another. Most methods branch on
 * `_chipInfo` (a type flag or `MfrType`), pick the PMBus command that holds the setting on that
 * device and test bits in its current value. Unlisted device types get either a constant or
 * `NotImplementedException`. The two conversion methods first snapshot this bag's pairs by command
 * code and swap `_chipInfo`. They then have the project config state change and rebuild the page
 * and copy the saved values back, with per-command overrides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    #region PagePropertyBag
    public partial class PagePropertyBag : PropertyBag,
    FieldValuePair.IWorkingModes,
    IVoutExponent, IChipInfo, ICommandPlusCapability, FieldValuePair.IIOutInfo
    {
        //----------------------------------------------------------------------
        // Return the iLimit choices supported by the device
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<float> GetILimits()
        {
            // A new list is filled on each call, so callers may change the returned list without
            // touching the choice source. Its contents and order come from `GetILimitChoiceList`.
            List<float> iLimits = new List<float>();
            iLimits.AddRange(FenvanixILimitInfo.GetILimitChoiceList(this));
            return iLimits;
        }

        //----------------------------------------------------------------------
        // Return the current LogRunStatus, compensating for different devices.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public eLogStatus LogStatus()
        {
            // `Is297x` is checked before any `_chipInfo` branch, so a 297x device never reaches
            // the status-register decoding below.
            if (Is297x)
            {
                // Only bits 0 and 1 of the status byte survive the mask and are cast straight to
                // `eLogStatus`; for example 0x06 & 3 gives 2.
                return (eLogStatus)((GetCurrentValue(CltPmbusCommand.MFR_FAULT_LOG_STATUS_OBDEREN.Name) as OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue).ByteValue & 3);
            }

            //note: need to take into account different telemetry changes for different combos of Mfr and Rev
            if (_chipInfo.Is388xDevice)
            {
                // Starts with no flags set; this branch can add only `EELogLocked`.
                eLogStatus rvalue = 0;
                // Every 388x device decodes `STATUS_MFR_SPECIFIC` through the `Rev2_0` layout,
                // whatever its revision.
                OBDEREN.PRINOMEX.Domain.Protocols.PmBus.StatusMfrSpecificFenvanix_Rev2_0 x =
                         OBDEREN.PRINOMEX.Domain.Protocols.PmBus.StatusMfrSpecificFenvanix_Rev2_0.Create(
                            (GetCurrentValue(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X.Name) as OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue).ByteValue);
                // `FAULT_LOG_PRESENT` becomes `EELogLocked`; when it is clear the result stays 0.
                if (x.FAULT_LOG_PRESENT == true)
                {
                    rvalue |= eLogStatus.EELogLocked;
                }
                return rvalue;
            }
            else if (_chipInfo.IsLT718x)
            {
                eLogStatus rvalue = 0;
                // Same rule as the 388x branch, but through the LT7182S layout of its own status
                // register.
                OBDEREN.PRINOMEX.Domain.Protocols.PmBus.StatusMfrSpecificLt7182S x =
                         OBDEREN.PRINOMEX.Domain.Protocols.PmBus.StatusMfrSpecificLt7182S.Create(
                            (GetCurrentValue(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT7182S.Name) as OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue).ByteValue);
                if (x.FAULT_LOG_PRESENT == true)
                {
                    rvalue |= eLogStatus.EELogLocked;
                }

                return rvalue;
            }
            else if (_chipInfo.Is4284slash3)
            {
                eLogStatus rvalue = 0;
                // `empty` is true when bit 4 or bit 5 of the control/status byte is set; for
                // example 0x20 gives true and 0x0F gives false.
                bool empty = ((GetCurrentValue(CltPmbusCommand.FAULT_LOG_CONTROL_STATUS_OBDEREN4283__SLASH__4.Name) as PmBusDataValue).ByteValue & (1 << 5 | 1 << 4)) != 0;
                // `EELogLocked` is set only when bit 6 is clear and `empty` holds. For example,
                // 0x30 gives locked, while 0x70 gives 0 because bit 6 is set.
                if (((GetCurrentValue(CltPmbusCommand.FAULT_LOG_CONTROL_STATUS_OBDEREN4283__SLASH__4.Name) as PmBusDataValue).ByteValue & (1 << 6)) == 0 && empty)
                {
                    rvalue |= eLogStatus.EELogLocked;
                }
                return rvalue;
            }
            else if (_chipInfo.Is880x)
            {
                // The 880x, 4286/4287 and LT4201 branches read no register and always report
                // `EELogLocked`.
                return eLogStatus.EELogLocked;  // Not Empty, Full, or Overflowed
            }
            else if (_chipInfo.MfrType == eMfrType.Obderen4286 || _chipInfo.MfrType == eMfrType.Obderen4287)
            {
                return eLogStatus.EELogLocked;
            }
            else if (_chipInfo.MfrType == eMfrType.LT4201)
            {
                return eLogStatus.EELogLocked;  // Not Empty, Full, or Overflowed
            }
            // Any device not matched above reports no flags.
            return 0;
        }
        //----------------------------------------------------------------------
        // Return the current setting of FaultLogEnable
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FaultLogEnabled()
        {
            // Need to take into account different telemetry changes for different combos of Mfr and Rev. 
            // Start with most obvious to narrow down the search.
            if (_chipInfo.Is2978Equivalent)
            {
                // `Is2978Equivalent` is tested before `Is297x`, so a device that matches both uses
                // this byte. The result is bit 7, so 0x80 gives true and 0x7F gives false.
                return (((GetCurrentValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978.Name) as OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue).ByteValue & (1 << 7)) == (1 << 7));
            }
            else if (Is297x)
            {
                // The configuration register is chosen by exact `MfrType`; a 297x type missing
                // from these lists throws `NotImplementedException`.
                PmBusDataValue dataValue = null;
                switch (_chipInfo.MfrType)
                {
                    case eMfrType.Obderen2974:
                    case eMfrType.Obderen2975:
                    case eMfrType.Ltm4673:
                        dataValue = GetCurrentValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2974.Name) as OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue;
                        break;
                    case eMfrType.Obderen2972:
                    case eMfrType.Obderen2971:
                    case eMfrType.Obderen2971_1:
                    case eMfrType.Obderen2971_2:
                    case eMfrType.Obderen2971_3:
                        dataValue = GetCurrentValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2972.Name) as OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue;
                        break;
                    case eMfrType.Obderen2977:
                    case eMfrType.Ltm2987:
                    case eMfrType.Obderen2980:
                    case eMfrType.Obderen2980_24:
                    case eMfrType.Obderen2979:
                        dataValue = GetCurrentValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2977.Name) as OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue;
                        break;
                    default:
                        throw new NotImplementedException();
                }

                // The whole word is read, but only bit 7 is tested; 0x0180 gives true and 0x0100
                // gives false.
                const ushort FaultLogEnable = 1 << 7;
                return (dataValue.WordValue.EntireWord & FaultLogEnable) == FaultLogEnable;
            }
            else if (_chipInfo.Is388xDevice)
            {
                // The pair is found by command code rather than by name, and its byte is decoded
                // through the `Fenvanix` config layout.
                ushort command = CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX.Command;
                var rvalue =
                    CltMfrConfigAllFenvanixDataValue.Create(GetFieldValue(command).CurrentValue.ByteValue).FaultLogEnable;
                return rvalue;
            }
            else if (_chipInfo.IsLT718x)
            {
                // LT718x parts decode the full 16-bit word, not just the low byte.
                ushort tcommand = CltPmbusCommand.MFR_CONFIG_ALL_LT7182S.Command;
                var rvalue =
                    CltMfrConfigAllLt7182SDataValue.Create(GetFieldValue(tcommand).CurrentValue.WordValue.EntireWord).FaultLogEnable;
                return rvalue;
            }
            else if (_chipInfo.MfrType == eMfrType.Obderen4284 || _chipInfo.MfrType == eMfrType.Obderen4283)
            {
                // These two types are matched by exact `MfrType`, not by the `Is4284slash3` flag
                // that `LogStatus` uses. The enable bit is bit 7 of the same control/status
                // register.
                int command = CltPmbusCommand.FAULT_LOG_CONTROL_STATUS_OBDEREN4283__SLASH__4.Command;
                const byte FAULT_LOG_ENABLE  = 1 << 7;
                return (GetFieldValue(command).CurrentValue.ByteValue & FAULT_LOG_ENABLE) == FAULT_LOG_ENABLE;
            }
            else if (_chipInfo.Is880x)
            {
                // The 880x, 4286/4287 and LT4201 branches report enabled without reading anything.
                return true;  // No enable bit for 8800, always enabled
            }
            else if (_chipInfo.MfrType == eMfrType.Obderen4286 || _chipInfo.MfrType == eMfrType.Obderen4287)
            {
                return true;
            }
            else if (_chipInfo.MfrType == eMfrType.LT4201)
            {
                return true;  // no enable bit for LT4201
            }

            // Any other device throws, so callers must only ask for the types listed above.
            throw new NotImplementedException();
        }

        //----------------------------------------------------------------------
        // Return the framework's (LCS does its own logging for runtime logging) idea of whether fault logging is enabled.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HardwareFaultLogEnabled()
        {
            // Same bit-7 test as `FaultLogEnabled`, but against the live register.
            if (_chipInfo.Is2978Equivalent)
            {
                return (((GetCurrentValue(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN2978.Name) as OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue).ByteValue & (1 << 7)) == (1 << 7));
            }
            else if(_chipInfo.MfrType == eMfrType.Obderen2977 || _chipInfo.MfrType == eMfrType.Ltm2987 || 
                    _chipInfo.MfrType == eMfrType.Obderen2980 || _chipInfo.MfrType == eMfrType.Obderen2980_24 || _chipInfo.MfrType == eMfrType.Obderen2979)
            {
                // Matched by an explicit type list rather than `Is297x`; bit 7 of the live word
                // decides.
                return ((GetCurrentValue(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN2977.Name) as OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue).WordValue.EntireWord & (1 << 7)) == (1 << 7);
            }
            else if (_chipInfo.MfrType == eMfrType.Obderen2974 || _chipInfo.MfrType == eMfrType.Obderen2975 || _chipInfo.MfrType == eMfrType.Ltm4673 ||
                _chipInfo.IsDerivedFrom2972)
            {
                // The 2974/2975/4673 types and every 2972-derived type share the 2974 live
                // register, read by command code.
                return (GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN2974.Command).CurrentValue.WordValue.EntireWord & (1 << 7)) == (1 << 7);
            }
            else if (_chipInfo.IsLT718x)
            {
                // Same decoding as in `FaultLogEnabled`, but from the live LT7182S register,
                // looked up by name.
                return CltMfrConfigAllLt7182SDataValue.Create(GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_LT7182S.Name).CurrentValue.WordValue.EntireWord).
                    FaultLogEnable;
            }
            else if (_chipInfo.Is388xDevice)
            {
                // Raw bit 7 of the live byte; `FaultLogEnabled` reads the non-live register
                // through a decoder type instead.
                return (GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_OBDEREN388X.Command).CurrentValue.ByteValue & (1 << 7)) == (1 << 7);
            }
            else if (_chipInfo.Is4284slash3)
            {
                // This is the same register and bit as `FaultLogEnabled` uses, so the two methods
                // always agree for these parts.
                return (GetFieldValue(CltPmbusCommand.FAULT_LOG_CONTROL_STATUS_OBDEREN4283__SLASH__4.Command).CurrentValue.ByteValue & (1 << 7)) == (1 << 7);
            }
            else if (_chipInfo.Is880x)
            {
                // Constant true, as in `FaultLogEnabled`.
                return true;  // No enable bit for 8800, always enabled
            }
            else if (_chipInfo.MfrType == eMfrType.Obderen4286 || _chipInfo.MfrType == eMfrType.Obderen4287)
            {
                return true;
            }
            else if (_chipInfo.MfrType == eMfrType.LT4201)
            {
                return true;  // no enable bit for LT4201
            }
            // Unlisted devices throw, as in `FaultLogEnabled`.
            throw new NotImplementedException();
        }
        //----------------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MarkAllClean()
        {
            // Only clears each pair's changed flag; nothing is written to the device.
            foreach (FieldValuePair fv in AllCurrentValues)
            {
                fv.ResetChanged();
            }
        }
        //----------------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasFieldValue(ushort code)
        {
            // The lookup is by command code, and an absent code returns false. Callers use it to
            // guard `GetFieldValue` on commands a chip may lack.
            return mCommandIdLookup.ContainsKey(code);
        }
        //----------------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdatePagedAddresses()
        {
            // Only 388x devices write anything; on every other device this method does nothing.
            if (_chipInfo.Is388xDevice)
            {
                // The rail address is always written. The channel address below is written only
                // when the chip has one and the bag holds its pair, so `GetFieldValue` is never
                // asked for an absent command.
                WriteFvp(this.GetFieldValue(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN.Name), true);
                if (_chipInfo.HasChannelAddress && HasFieldValue(CltPmbusCommand.MFR_CHANNEL_ADDRESS_OBDEREN.Command))
                {
                    WriteFvp(this.GetFieldValue(CltPmbusCommand.MFR_CHANNEL_ADDRESS_OBDEREN.Name), true);
                }
            }
        }

        //----------------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte GetBaseAddress()
        {
            // Listed types map straight to one of two address commands. Unlisted types fall
            // through to probing which command the bag holds.
            switch (_chipInfo.MfrType)
            {
                case eMfrType.Obderen2978:
                case eMfrType.Obderen2974:
                case eMfrType.Obderen2975:
                case eMfrType.Ltm4673:
                case eMfrType.Obderen2972:
                case eMfrType.Obderen2971:
                case eMfrType.Obderen2971_1:
                case eMfrType.Obderen2971_2:
                case eMfrType.Obderen2971_3:
                case eMfrType.Obderen2977:
                case eMfrType.Ltm2987:
                case eMfrType.Obderen2980:
                case eMfrType.Obderen2980_24:
                case eMfrType.Obderen2979:
                case eMfrType.Dravelio:
                    // This group of types reads `MFR_I2C_BASE_ADDRESS_OBDEREN`.
                    return this.GetFieldValue(CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue;
                case eMfrType.Fenvanix:
                case eMfrType.Obderen3883:
                case eMfrType.Ltm4675:
                case eMfrType.Ltm4676:
                case eMfrType.Ltm4686:
                case eMfrType.Ltm4686B:
                case eMfrType.Ltm4685:
                case eMfrType.Ltm4676A:
                case eMfrType.Ltm4677:
                case eMfrType.Ltm4678:
                case eMfrType.Ltm4678A:
                case eMfrType.Ltm4681:
                case eMfrType.Ltm4682:
                case eMfrType.Ltm4683:
                case eMfrType.Ltm4680:
                case eMfrType.Ltm4700:
                case eMfrType.Ltm4706:
                case eMfrType.Ltm4664:
                case eMfrType.Obderen3882Pre:
                case eMfrType.Obderen3882:
                case eMfrType.Obderen3882_1:
                case eMfrType.Obderen3882_2:
                case eMfrType.Obderen7883:
                case eMfrType.Obderen3886:
                case eMfrType.Obderen3886_1:
                case eMfrType.Ltm4766:
                case eMfrType.Obderen3884:
                case eMfrType.Ltm4699:
                case eMfrType.Obderen7132:
                case eMfrType.Obderen3887:
                case eMfrType.Obderen3889:
                case eMfrType.Obderen3888:
                case eMfrType.Obderen3888_1:
                case eMfrType.Obderen3888_9:
                case eMfrType.Lt7182S:
                case eMfrType.Lt7184S:
                case eMfrType.Ltm4714:
                case eMfrType.Lt7171:
                case eMfrType.Lt7171_1:
                case eMfrType.Lt7173:
                case eMfrType.Lt7170:
                case eMfrType.Lt7170_1:
                case eMfrType.Lt7172:
                case eMfrType.Obderen7880:
                    // This group of types reads `MFR_ADDRESS_OBDEREN` instead.
                    return this.GetFieldValue(CltPmbusCommand.MFR_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue;
            }
            // When the bag holds both commands, the I2C base address wins.
            if (HasFieldValue(CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN.Command))
            {
                return this.GetFieldValue(CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue;
            }
            else if (HasFieldValue(CltPmbusCommand.MFR_ADDRESS_OBDEREN.Command))
            {
                return this.GetFieldValue(CltPmbusCommand.MFR_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue;
            }
            // Neither address command present means an exception rather than a default address.
            throw new NotImplementedException();
        }

        //----------------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MfrTelemetryIncludes(string pmbusCommand)
        {
            // Answered entirely by the chip info for this page.
            return _chipInfo.MfrTelemetryIncludes(pmbusCommand);
        }

        //--------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Convert78To77()
        {
            // `_chipInfo` is replaced before the page is looked up, so `ChangeChipType` below
            // receives this 2977 identity. The revision arguments are fixed.
            _chipInfo = new global::PRINOMEX.ChipInfo(eMfrType.Obderen2977, global::Linear.Common.Interfaces.eObderen2978Rev.Obderen2978Rev1_0, global::Linear.Common.Interfaces.eFenvanixRev.FenvanixRev2_0, global::Linear.Common.Interfaces.eObderen2974Rev.Rev1_0);

            // The page that is rebuilt and filled is fetched from this shared state by `PageRef`,
            // not used directly through `this`.
            IProjectConfigState projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
            // first save all of the FVP's
            Dictionary<ushort, FieldValuePair> dict78FVPs = new Dictionary<ushort, FieldValuePair>();
            // we need all necessary protocols
            foreach (FieldValuePair fvp in this.AllCurrentValues)
            {
                // The first pair for each command code is kept and later pairs with the same code
                // are ignored.
                if (!dict78FVPs.ContainsKey(fvp.PmbusCommand.Command))
                {
                    dict78FVPs.Add(fvp.PmbusCommand.Command, fvp);       // saved project file 78 fvp's
                }
            }
            // If the stored page is not a 2978, no type change happens, but the rebuild and copy
            // below still run on that page.
            var p78 = projectConfigState.GetBag(this.PageRef);
            // now cast to 2977
            if (p78.ChipInfo.MfrType == eMfrType.Obderen2978)
            {
                projectConfigState.ChangeChipType(p78.PageRef, _chipInfo);
            }

            // now copy back in the values from the earlier 2978 set,
            // if command id is usable
            var page = projectConfigState.GetBag(p78.PageRef);
            // The rebuild runs after the type change, so `AllCurrentValues` enumerates the 2977
            // command set.
            page.Rebuild(true);
            foreach (FieldValuePair fvp in page.AllCurrentValues)
            {
                // Values are copied only into writable pairs with a real command whose code was in
                // the snapshot; other pairs keep their rebuilt values.
                if (!fvp.IsReadOnly && fvp.HasRealCommand && dict78FVPs.ContainsKey(fvp.PmbusCommand.Command))
                {
                    fvp.CopyFrom(dict78FVPs[fvp.PmbusCommand.Command].CurrentValue);
                }
                // These overrides run after the copy, so they win over any value brought from the
                // snapshot.
                switch (fvp.PmbusCommand.Command)
                {
                    case 0xF7:
                        // A raw value of 7 is forced whatever the saved value was.
                        fvp.CurrentValue.RawUShortVal = 7;  // Force 80 mV - Hardware limitation
                        break;
                    case 0xB4:
                        // The 0xB4 value comes from the saved 2978 spare-0 pair. The dictionary
                        // indexer throws `KeyNotFoundException` if the snapshot has no such
                        // command.
                        fvp.CopyFrom(dict78FVPs[CltPmbusCommand.MFR_SPARE0_OBDEREN2978.Command].CurrentValue);  // Substitute Interleave value
                        break;
                    case 0xB3:
                        // The 0xB3 value comes from the saved spare-2 pair, under the same
                        // `KeyNotFoundException` rule.
                        fvp.CopyFrom(dict78FVPs[CltPmbusCommand.MFR_SPARE2_OBDEREN2978.Command].CurrentValue);  // Substitute PartID value
                        break;
                    case 0xD1:
                        // For 0xD1 the copied value is left as it is.
                        break;
                }
            }
        }
        //--------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Convert82PreTo82()
        {
            // _chipInfo is replaced before the bag is looked up, so ChangeChipType below receives
            // the 3882 identity.
            _chipInfo = new global::PRINOMEX.ChipInfo(eMfrType.Obderen3882, global::Linear.Common.Interfaces.eObderen2978Rev.Obderen2978Rev1_0, global::Linear.Common.Interfaces.eFenvanixRev.FenvanixRev2_0, global::Linear.Common.Interfaces.eObderen2974Rev.Rev1_0);

            // The page is fetched and rebuilt through this shared state, as in `Convert78To77`.
            IProjectConfigState projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
            // first save all of the FVP's
            Dictionary<ushort, FieldValuePair> dict82preFVPs = new Dictionary<ushort, FieldValuePair>();
            // we need all necessary protocols
            foreach (FieldValuePair fvp in this.AllCurrentValues)
            {
                // As in `Convert78To77`, the first pair seen for a command code wins.
                if (!dict82preFVPs.ContainsKey(fvp.PmbusCommand.Command))
                {
                    dict82preFVPs.Add(fvp.PmbusCommand.Command, fvp);       // saved project file 82pre fvp's
                }
            }

            // Only a stored `Obderen3882Pre` page is retyped; any other type is rebuilt and filled
            // as it stands.
            var p82pre = projectConfigState.GetBag(this.PageRef);
            // now cast to 3882
            if (p82pre.ChipInfo.MfrType == eMfrType.Obderen3882Pre)
            {
                projectConfigState.ChangeChipType(p82pre.PageRef, _chipInfo);
            }

            // Now copy back in the values from the earlier 3882Pre set, if command id is usable
            var page = projectConfigState.GetBag(p82pre.PageRef);
            // Rebuild must run after ChangeChipType, so that AllCurrentValues below enumerates the
            // 3882 command set.
            page.Rebuild(true);
            foreach (FieldValuePair fvp in page.AllCurrentValues)
            {
                // Only writable pairs with a real command found in the snapshot take a saved
                // value.
                if (!fvp.IsReadOnly && fvp.HasRealCommand && dict82preFVPs.ContainsKey(fvp.PmbusCommand.Command))
                {
                    fvp.CopyFrom(dict82preFVPs[fvp.PmbusCommand.Command].CurrentValue);
                }

                // The per-command fix-ups below apply after the copy, so they override the saved
                // value.
                var command = fvp.PmbusCommand.Command;
                switch (command)
                {
                    case 0xD1:
                        // The mask 0xE7 clears bits 3 and 4 and everything above bit 7. For
                        // example 0x1F becomes 0x07 and 0x1FF becomes 0xE7.
                        fvp.CurrentValue.RawUShortVal &= 0xE7; // Remove any IDsirect bits left over from 82Pre
                        break;
                }
                // The pair is matched by command equality rather than by code, and is set
                // unconditionally, whatever was copied into it.
                if (fvp.PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X))
                {
                    fvp.CurrentValue.RawUShortVal = 0x0010;  // 0x0010 represents mask value after 82.
                    // This value will filter out FAULT_LOG_PRESENT from contributing to the STATUS_MFR_SPECIFIC SMBAlert
                }
            }

            // The PHASE field this page copied is read through the pre-82 layout and rewritten
            // through the 82 layout of the same register, once per page.
            if (page.MfrType == eMfrType.Obderen3882 || page.MfrType == eMfrType.Obderen3882_1 || page.MfrType == eMfrType.Obderen3882_2 || page.MfrType == eMfrType.Obderen7883)
            {
                // Handle old PWM CONFIG
                var phasePre82 = page.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882.Command).CurrentValue.MfrPhaseObderen3882PreValue.PHASE;

                // `phase3882PreTo3882` maps the pre-82 phase enum to the 82 enum. This runs only
                // for the 3882, 3882_1, 3882_2 and 7883 types of the rebuilt page.
                OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3882 phase82 = phase3882PreTo3882(phasePre82);
                // The new phase goes into the same pair's value through the 82 layout, replacing
                // the field that was read through the pre-82 layout.
                page.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882.Command).CurrentValue.MfrPhaseObderen3882Value.PHASE = phase82;
            }
        }
        //----------------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAllFaultResponseTypes(eFaultRetryAction retryAction)
        {
            // Only the pairs in `allFaultResponses` are visited, not every value in the bag.
            foreach (FieldValuePair fvp in this.allFaultResponses)
            {
                if (fvp.IsReadOnly)
                {
                    continue;
                }
                // Each writable pair's command, this page and its current byte are wrapped so the
                // action and retry fields can be read and set.
                CltFaultResponseBase faultResponse = new CltFaultResponseBase(fvp.PmbusCommand, this._page, fvp.CurrentValue.ByteValue);
                // The byte is assigned to `DataValue` again after construction, so the wrapper
                // starts from the pair's current byte.
                faultResponse.DataValue.ByteValue = fvp.CurrentValue.ByteValue;
                // Responses whose action is Ignore keep their byte unchanged, so ignored
                // faults never gain a retry setting. Read-only pairs are also skipped.
                if (faultResponse.action != eFaultShutdownAction.Ignore)
                {
                    // The retry is set on the wrapper, and the byte then read back from
                    // `DataValue` is stored in the pair.
                    faultResponse.retry = retryAction;
                    fvp.CurrentValue.ByteValue = faultResponse.DataValue.ByteValue;
                }
            }
        }
        //----------------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FieldValuePair GetFieldValuePair(string name)
        {
            // Name lookup through `GetFieldValue`, returning the pair itself.
            return this.GetFieldValue(name);
        }
        //----------------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetChipPhaseValue(ushort chipPhaseValue)
        {
            // Only 3888-derived chips are supported; any other chip throws before anything is
            // written.
            if (ChipInfo.IsDerivedFrom3888 == false) { throw new NotImplementedException(); }
            // The `ushort` is cast to `eMfrPhase3888` with no range check, so any number is stored
            // as given.
            GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888.Name).CurrentValue.MfrPhaseObderen3888Value.PHASE = (eMfrPhase3888)chipPhaseValue;
        }

    } //end of class PagePropertyBag
    #endregion
}
