/*
 * Converts a chip's two pages from one chip type to another while keeping their settings, writes
 * bus-mux register values, and answers lookups about number formats and write order. Both
 * conversion methods follow the same sequence. First they take snapshots of pages 0 and 1, keyed
 * by command code, and of page 0, keyed by command name. Then they change the chip type and
 * rebuild each page, copy old writable values into matching commands, adjust specific bits, and
 * mark each page clean. GetFloatingPointRepresentation picks a number format from the chip family
 * and its configuration bits. The two private helpers fill the command-code index and the
 * first-to-write and last-to-write name lists that the bag keeps as fields.
 */
using System;
using System.Collections.Generic;
using Linear.Common;
using Linear.Common.Interfaces;
using System.Linq;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

using System.Windows.Forms;
using PRINOMEX;
using OBDEREN.PRINOMEX;
using OBDEREN.PRINOMEX.Domain.Protocols;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public partial class PagePropertyBag : PropertyBag, IWorkingModes, IVoutExponent, IChipInfo, ICommandPlusCapability, IIOutInfo
    {
        /// <summary>
        /// Works on pages 0 and 1 of this bag's chip id, whichever page it is called on. The
        /// snapshots built first keep the old pair objects, and later steps read pre-conversion
        /// values through them after each page has been rebuilt under the new chip type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConvertFenvanixToObderen3887()
        {

            //until real obderen3887 exists, doing the next best thing...

            ChipInfo obderen3887ChipInfo = new ChipInfo(eMfrType.Obderen3887, eObderen2978Rev.Obderen2978Rev1_0,eFenvanixRev.FenvanixRev2_0, eObderen2974Rev.Rev1_0);


            // Only a page-0 bag runs the conversion, so calling this on every page converts each
            // chip once. Any other page returns with nothing changed.
            if (this.PageRef.PageNum != 0) return;


            // The config state is resolved through ObjectFactory and is the source of every bag by
            // PageRef, both before and after the chip type changes.
            IProjectConfigState config=ObjectFactory.GetInstance<IProjectConfigState>();
            List<PagePropertyBag> bags = new List<PagePropertyBag>();
            List<Dictionary<ushort,FieldValuePair>> cmdToFvp=new List<Dictionary<ushort, FieldValuePair>>();
            // For each page, index its current values by command code. When several values share a
            // code, only the first one enumerated is kept, so later lookups by code return that
            // one.
            for (int i = 0; i < 2; i++)
            {
                bags.Add(config.GetBag(new global::PRINOMEX.PropertyStuff.PageRef(this.PageRef.ChipId, pageNum: i)));
                Dictionary<ushort, FieldValuePair> fvpsByCmd = new Dictionary<ushort, FieldValuePair>();
                cmdToFvp.Add(fvpsByCmd);
                foreach (FieldValuePair fvp in bags[i].AllCurrentValues)
                {
                    if (!fvpsByCmd.ContainsKey(fvp.PmbusCommand.Command))
                    {
                        fvpsByCmd.Add(fvp.PmbusCommand.Command, fvp);
                    }
                }
            }

            // At this point devrootBag is the same page-0 bag as bags[0]. Its values are indexed
            // again by name because the page-0 FENVANIX commands are read by name below.
            PagePropertyBag devrootBag = config.GetBag(new global::PRINOMEX.PropertyStuff.PageRef(this.PageRef.ChipId, pageNum: 0));
            // Old page-0 values are also kept by command name, because the FENVANIX commands
            // read below are looked up by name after the rebuild.
            Dictionary<string,FieldValuePair> parentFvpsByName=new Dictionary<string, FieldValuePair>();
            foreach (FieldValuePair fvp in devrootBag.AllCurrentValues)
            {
                if (!parentFvpsByName.ContainsKey(fvp.PmbusCommand.Name))
                {
                    parentFvpsByName.Add(fvp.PmbusCommand.Name,fvp);
                }
            }

            // The bag is fetched again after the rebuild so the list holds whatever config returns
            // for the page under the new chip type.
            for (int i = 0; i < 2; i++)
            {
                config.ChangeChipType(bags[i].PageRef,obderen3887ChipInfo);
                bags[i].Rebuild(false);
                bags[i] = config.GetBag(bags[i].PageRef);
            }
            // Fetched again so the page-0 MFR_CONFIG_ALL edit below lands in the bag of the new
            // chip type, not the pre-conversion one.
            devrootBag = config.GetBag(new global::PRINOMEX.PropertyStuff.PageRef(this.PageRef.ChipId, pageNum: 0));

            // Carry over values: each writable value with a real command takes the old value that
            // had the same command code on the same page. Read-only values, and commands the old
            // page lacked, keep whatever Rebuild left.
            for (int i = 0; i < 2; i++)
            {
                foreach (FieldValuePair fvp in bags[i].AllCurrentValues)
                {
                    if (!fvp.IsReadOnly && fvp.HasRealCommand)
                    {
                        if (cmdToFvp[i].ContainsKey(fvp.PmbusCommand.Command))
                            fvp.CopyFrom(cmdToFvp[i][fvp.PmbusCommand.Command].CurrentValue);
                    }
                }
             }


            // Clears bits 5 and 3 of the new page-0 configuration. For example, 0x002C becomes
            // 0x000C after the first mask and 0x0004 after the second.
            FieldValuePair mfrConfigAllObderen3886Fvp = devrootBag.GetFieldValuePair(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886.Name);
            mfrConfigAllObderen3886Fvp.CurrentValue.RawUShortVal = (ushort)(mfrConfigAllObderen3886Fvp.CurrentValue.RawUShortVal & ~(1 << 5));//not duplicating pwm_clk_on
            mfrConfigAllObderen3886Fvp.CurrentValue.RawUShortVal = (ushort)(mfrConfigAllObderen3886Fvp.CurrentValue.RawUShortVal & ~(1 << 3));//not duplicating spread spectrum

            
            for (int i = 0; i < 2; i++)
            {
                PagePropertyBag bag = bags[i];

                // These clears run on the copied values, so a bit carried over from the old chip
                // is removed. For example, a channel config of 0x0003 becomes 0x0001.
                FieldValuePair fvp=bag.GetFieldValuePair(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X.Name);
                fvp.CurrentValue.RawUShortVal = (ushort)(fvp.CurrentValue.RawUShortVal & ~(1 << 1));//not duplicating PSON_inverted

                fvp = bag.GetFieldValuePair(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3887.Name);
                fvp.CurrentValue.RawUShortVal = (ushort)(fvp.CurrentValue.RawUShortVal & ~(1 << 7)); //not duplicating clock_enable

                // The old MFR_CONFIG_ALL_FENVANIX is read through the page-0 snapshot taken
                // before the rebuild, so both pages follow the same page-0 setting. If bit 3 was
                // set there, each page gets bit 4 of its status mask. The indexer throws
                // KeyNotFoundException if the old page 0 had no such command.
                if ((parentFvpsByName[CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX.Name].CurrentValue.RawUShortVal & (1 << 3)) != 0)
                {
                    fvp = bag.GetFieldValuePair(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X.Name);
                    fvp.CurrentValue.RawUShortVal = (ushort)(fvp.CurrentValue.RawUShortVal | (1 << 4));
                }
                if ((cmdToFvp[i][CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X.Command].CurrentValue.RawUShortVal & (1 << 1)) != 0)
                {
                    fvp = bag.GetFieldValuePair(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X.Name);
                    fvp.CurrentValue.RawUShortVal = (ushort)(fvp.CurrentValue.RawUShortVal | (1 << 0));
                }

                // Both pages read the old page-0 MFR_PWM_CONFIG_FENVANIX, with bit 6 for page
                // 0 and bit 5 for page 1. When the bit is set, bit 1 (0x02) of the new PWM mode is
                // set, otherwise it is cleared.
                if (i == 0)
                {
                    if ((parentFvpsByName[CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name].CurrentValue.RawUShortVal & (1 << 6)) == 0)
                    {//not forced continuous!
                        fvp = bag.GetFieldValuePair(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name);
                        fvp.CurrentValue.RawUShortVal = (ushort)(fvp.CurrentValue.RawUShortVal & ~(0x02));//not current sharing
                    }
                    else
                    {//forced to always have cs!
                        fvp = bag.GetFieldValuePair(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name);
                        fvp.CurrentValue.RawUShortVal = (ushort)(fvp.CurrentValue.RawUShortVal | 0x02);//has current sharing
                    }
                }
                else if (i == 1)
                {
                    if ((parentFvpsByName[CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name].CurrentValue.RawUShortVal & (1 << 5)) == 0)
                    {//not forced continuous!
                        fvp = bag.GetFieldValuePair(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name);
                        fvp.CurrentValue.RawUShortVal = (ushort)(fvp.CurrentValue.RawUShortVal & ~(0x02));//not current sharing
                    }
                    else
                    {//forced to always have cs!
                        fvp = bag.GetFieldValuePair(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name);
                        fvp.CurrentValue.RawUShortVal = (ushort)(fvp.CurrentValue.RawUShortVal | 0x02);//has current sharing
                    }
                }

                // The old page's PWM mode is taken from the snapshot by the FENVANIX command code.
                // This throws KeyNotFoundException if the old page lacked it.
                FieldValuePair oldPwmModeValue=cmdToFvp[i][CltPmbusCommand.MFR_PWM_MODE_FENVANIX.Command];

                fvp = bag.GetFieldValuePair(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name);
                // Burst and forced continuous set bit 0, and discontinuous clears it. For example,
                // 0x02 becomes 0x03 under Burst_Mode. Any other mode throws after the chip type
                // has already changed, and the edits made before the throw stay in place.
                switch (oldPwmModeValue.CurrentValue.PwmModeFenvanixValue.PWM_MODE)
                {
                    case CltPwmModeFenvanixDataValue.ePwmMode.Burst_Mode:
                    case CltPwmModeFenvanixDataValue.ePwmMode.Forced_Continuous:
                        fvp.CurrentValue.RawUShortVal = (ushort)(fvp.CurrentValue.RawUShortVal | 0x01);//clk always enabled
                        break;
                    case CltPwmModeFenvanixDataValue.ePwmMode.Discontinuous:
                        fvp.CurrentValue.RawUShortVal=(ushort)(fvp.CurrentValue.RawUShortVal & ~(0x01));//clk could be disabled
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                // Runs after all of this page's bit edits. On page 0 it also follows the
                // MFR_CONFIG_ALL edit made before the loop, so that edit is marked clean as well.
                bags[i].MarkAllClean();
            }
        }


        /// <summary>
        /// Same snapshot, change, rebuild and copy sequence as the conversion above, with three
        /// differences. The single supported chip type is recorded first. Each bag is fetched again
        /// before Rebuild rather than after. The per-page edits only clear bit 5 of the channel
        /// config and set MFR_VOFF_THRESHOLD from VOUT_COMMAND.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConvertObderen3886ToObderen3886_1()
        {

            ChipInfo obderen38863_1ChipInfo = new ChipInfo(eMfrType.Obderen3886_1, eObderen2978Rev.Obderen2978Rev1_0, eFenvanixRev.FenvanixRev2_0, eObderen2974Rev.Rev1_0);


            // As in the other conversion, only the page-0 bag does the work, so each chip is
            // converted once.
            if (this.PageRef.PageNum != 0) return;


            IProjectConfigState config = ObjectFactory.GetInstance<IProjectConfigState>();
            List<PagePropertyBag> bags = new List<PagePropertyBag>();
            List<Dictionary<ushort, FieldValuePair>> cmdToFvp = new List<Dictionary<ushort, FieldValuePair>>();
            for (int i = 0; i < 2; i++)
            {
                bags.Add(config.GetBag(new global::PRINOMEX.PropertyStuff.PageRef(this.PageRef.ChipId, pageNum: i)));
                Dictionary<ushort, FieldValuePair> fvpsByCmd = new Dictionary<ushort, FieldValuePair>();
                cmdToFvp.Add(fvpsByCmd);
                foreach (FieldValuePair fvp in bags[i].AllCurrentValues)
                {
                    if (!fvpsByCmd.ContainsKey(fvp.PmbusCommand.Command))
                    {
                        fvpsByCmd.Add(fvp.PmbusCommand.Command, fvp);
                    }
                }
            }

            PagePropertyBag devrootBag = config.GetBag(new global::PRINOMEX.PropertyStuff.PageRef(this.PageRef.ChipId, pageNum: 0));
            Dictionary<string, FieldValuePair> parentFvpsByName = new Dictionary<string, FieldValuePair>();
            foreach (FieldValuePair fvp in devrootBag.AllCurrentValues)
            {
                if (!parentFvpsByName.ContainsKey(fvp.PmbusCommand.Name))
                {
                    parentFvpsByName.Add(fvp.PmbusCommand.Name, fvp);
                }
            }

            // A process-wide preference set through the AppPreferences singleton. It is assigned
            // before either page's chip type is changed.
            AppPreferences.Instance.SingleSupportedMfrType = obderen38863_1ChipInfo.MfrType;

            for (int i = 0; i < 2; i++)
            {
                config.ChangeChipType(bags[i].PageRef, obderen38863_1ChipInfo);
                // Here the bag that config returns after the type change is the one rebuilt, so
                // Rebuild runs on the bag of the new chip type.
                bags[i]=config.GetBag(bags[i].PageRef);
                bags[i].Rebuild(false);
            }
            for (int i = 0; i < 2; i++)
            {
                foreach (FieldValuePair fvp in bags[i].AllCurrentValues)
                {
                    if (!fvp.IsReadOnly && fvp.HasRealCommand)
                    {
                        if (cmdToFvp[i].ContainsKey(fvp.PmbusCommand.Command))
                            fvp.CopyFrom(cmdToFvp[i][fvp.PmbusCommand.Command].CurrentValue);
                    }
                }
            }

            // Runs after the carry-over loop, so the values read here are the copied ones wherever
            // the old page had the same command.
            for (int i = 0; i < 2; i++)
            {
                PagePropertyBag bag = bags[i];

                FieldValuePair fvp = bag.GetFieldValuePair(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN3886_1.Name);
                fvp.CurrentValue.RawUShortVal = (ushort)(fvp.CurrentValue.RawUShortVal & ~(1 << 5));//don't use implied read back

                // MFR_VOFF_THRESHOLD is set to one-eighth of the page's VOUT_COMMAND value. For
                // example, 1.2 gives 0.15 and 1.0 gives 0.125.
                float vout_mult = bag.GetFieldValuePair(CltPmbusCommand.VOUT_COMMAND.Name).FloatVal;
                FieldValuePair mfrVoffThresholdPage0 = bag.GetFieldValuePair(CltPmbusCommand.MFR_VOFF_THRESHOLD.Name);
                mfrVoffThresholdPage0.FloatVal = vout_mult * 0.125F;
                
                bags[i].MarkAllClean();
            }
        }

        /// <summary>
        /// Sends the bag's stored register values for bus-mux parts through _page, choosing the
        /// registers by the chip type reported by GetChipInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteBusMuxConfigData()
        {
            switch (GetChipInfo.MfrType)
            {
                case eMfrType.Obderen4306:
                    // Each write is sent whatever the cache holds. For the two-register parts, REG1 is written before
                    // REG2. Chip types not listed write nothing.
                    _page.WriteFVP(GetFieldValue(CltPmbusCommand.REG1_CONFIG_OBDEREN4306.Name), false);
                    _page.WriteFVP(GetFieldValue(CltPmbusCommand.REG2_OBDEREN4306.Name), false);
                    break;
                case eMfrType.Obderen4305:
                    _page.WriteFVP(GetFieldValue(CltPmbusCommand.REG1_OBDEREN4305.Name), false);
                    _page.WriteFVP(GetFieldValue(CltPmbusCommand.REG2_OBDEREN4305.Name), false);
                    break;
                case eMfrType.TCA9545:
                    _page.WriteFVP(GetFieldValue(CltPmbusCommand.CONTROL_CONFIG_TCA9545A.Name), false);
                    break;
                case eMfrType.TCA9548:
                    _page.WriteFVP(GetFieldValue(CltPmbusCommand.CONTROL_CONFIG_TCA9548A.Name), false);
                    break;
            }
        }

        /// <summary>
        /// Returns null when the bag has no FREQUENCY_SWITCH value. Otherwise it returns the float
        /// value, with the int cast truncating toward zero, so 425.7 gives 425.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int? GetFrequencySwitch()
        {
            return !this.HasFieldValue(CltPmbusCommand.FREQUENCY_SWITCH.Command) ? (int?)null : (int)(this.GetFieldValue(CltPmbusCommand.FREQUENCY_SWITCH.Command).FloatVal);                                                                               
        }
    
        /// <summary>
        /// Delegates to the data-type overload using the command's declared DataType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public eFloatingPointRepresentation GetFloatingPointRepresentation(CltPmbusCommand command)
        {
            return GetFloatingPointRepresentation(command.DataType);
        }


        /// <summary>
        /// The default is the linear formats, and the result changes only for the three chip
        /// families tested below. The dataType argument matters only for Lt8665S.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public eFloatingPointRepresentation GetFloatingPointRepresentation(PmBusDataValue.eDataType dataType)
        {
            eFloatingPointRepresentation floatingPointRepresentation = eFloatingPointRepresentation.LinearFormats;

            // LT717x parts always use IEEE half-float, whatever the data type or configuration.
            if (this._chipInfo.IsLT717x)
            {
                floatingPointRepresentation = eFloatingPointRepresentation.IEEEHalfFloatFormat;
            }
            else if (this._chipInfo.IsLT718x)
            {
                //IEEE Half Float Floating Point Mode (LT7182S Only)
                if ((!this.HasFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_LT7182S.Name)) ||
                    ((this.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_LT7182S.Name).CurrentValue.WordValue.EntireWord & (1 << 8)) == (1 << 8)))
                {
                    // For LT718x, a missing MFR_CONFIG_ALL_LT7182S value also selects half-float.
                    // Otherwise bit 8 decides: 0x0100 selects half-float and 0x0000 keeps linear.
                    floatingPointRepresentation = eFloatingPointRepresentation.IEEEHalfFloatFormat;
                }
            }
            else if (this._chipInfo.MfrType == eMfrType.Lt8665S)
            {
                // For Lt8665S, half-float requires VOUT_MODE_LT8665S to be present with its format
                // set to IEEE_HalfFloat. Even then, only the three listed data types switch, and
                // every other data type stays linear.
                if (this.HasFieldValue(CltPmbusCommand.VOUT_MODE_LT8665S.Name) &&
                    (this.GetFieldValue(CltPmbusCommand.VOUT_MODE_LT8665S.Name).CurrentValue.
                    VoutModeLt8665SDataValue.VMODE_FORMAT == VoutModeLt8665SDataValue.eVmodeFormat.IEEE_HalfFloat))
                {
                    switch (dataType)
                    {
                        case PmBusDataValue.eDataType.LinearFloat16:
                        case PmBusDataValue.eDataType.LinearFloat16s:
                        case PmBusDataValue.eDataType.IEEEHalfFloat:
                            floatingPointRepresentation = eFloatingPointRepresentation.IEEEHalfFloatFormat;
                            break;
                    }
                }
            }
            return floatingPointRepresentation;
        }


        /// <summary>
        /// Returns true only when the command is a member of filterGoCmds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool needsFilterGo(CltPmbusCommand cmd)
        {
            return filterGoCmds.Contains(cmd);
        }

        /// <summary>
        /// Rebuilds the command-code index from scratch. It is cleared first so entries from an
        /// earlier build do not remain. Momentary, read-only and command-less values are left out,
        /// so the index covers only writable values tied to a real command.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mRebuildCmdLookup()
        {
            mCmdFieldValues.Clear();
            foreach (var curItem in mFieldValues)
            {
                FieldValuePair fvp = curItem.Value;

                if (fvp.IsMomentary) continue;
                if (fvp.IsReadOnly) continue;
                if (!fvp.HasRealCommand) continue;
    
                mCmdFieldValues.Add(fvp.PmbusCommand.Command, fvp);
            }
        }


        /// <summary>
        /// Both lists are cleared before filling, so repeated calls do not duplicate entries. The
        /// names cover many chip families regardless of this bag's chip type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mSetupCriticalWriteOrders()
        {
            mLastToWrite.Clear();
            mFirstToWrite.Clear();

            mLastToWrite.Add(CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN.Name);
            mLastToWrite.Add(CltPmbusCommand.MFR_ADDRESS_OBDEREN.Name);
            mLastToWrite.Add(CltPmbusCommand.MFR_ADDRESS_FENVANIXMPW.Name);


            mFirstToWrite.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978.Name);
            mFirstToWrite.Add(CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX.Name);
            mFirstToWrite.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3883.Name);
            mFirstToWrite.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886.Name);
            mFirstToWrite.Add(CltPmbusCommand.MFR_CONFIG_ALL_LT717X.Name);
            mFirstToWrite.Add(CltPmbusCommand.MFR_CONFIG_ALL_LT7182S.Name);
            mFirstToWrite.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3882.Name);
            mFirstToWrite.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2974.Name);
            mFirstToWrite.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2972.Name);
            mFirstToWrite.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2977.Name);
            mFirstToWrite.Add(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN.Name);
            mFirstToWrite.Add(CltPmbusCommand.MFR_CHANNEL_ADDRESS_OBDEREN.Name);

            mFirstToWrite.Add(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Name);
            mFirstToWrite.Add(CltPmbusCommand.MFR_CONFIG_OBDEREN2977.Name);
            mFirstToWrite.Add(CltPmbusCommand.MFR_CONFIG_OBDEREN2974.Name);
            mFirstToWrite.Add(CltPmbusCommand.MFR_CONFIG_OBDEREN2972.Name);
        }
    }
}
