/*
 * Derives display values from raw PMBus readings on one page and refreshes this page's cached
 * write values. UpdatePseudoCommands does work only for standard PMBus devices: it fills percent
 * fields from absolute voltage readings, turns a live DAC word into a percent-of-full-scale value
 * and builds a fault and warning text from chip- and page-level status sets plus STATUS_WORD.
 * ExtPowerStageFault combines the chip's pad bits with this page's STATUS_VOUT and STATUS_IOUT
 * bits, but only for the two Obderen3888 chip types. The two UpdateCached methods read back
 * writable, non-momentary commands into cached write values, split between global and paged
 * commands, while the transport's SendDataOnChangeOnly flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using PmBus = OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;
using global::PRINOMEX.PropertyStuff;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public partial class PagePropertyBag : PropertyBag, IWorkingModes, IVoutExponent, IChipInfo, ICommandPlusCapability, IIOutInfo
    {
        /// <summary>
        /// Calculates the percentage fields of all Pseudo commands
        /// </summary>
        /// <param name="paramData"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdatePseudoCommands(List<ParamData> paramData, bool updatePlotHistory, double? timeValue)
        {
            // For any other device nothing is updated and paramData is left unchanged.
            if (_chipInfo.IsStandardPmbusDevice)
            {
                // Each call pairs an absolute reading with its percent field and passes on the
                // same plot-history flag and time value.
                updatePercentFromAbs(CltPmbusCommand.READ_VOUT, CltPmbusCommand.READ_VOUT_PERCENT, updatePlotHistory, timeValue);
                updatePercentFromAbs(CltPmbusCommand.MFR_VOUT_MIN_OBDEREN, CltPmbusCommand.MFR_VOUT_MIN_OBDEREN_PERCENT, updatePlotHistory, timeValue);
                updatePercentFromAbs(CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN, CltPmbusCommand.MFR_VOUT_PEAK_OBDEREN_PERCENT, updatePlotHistory, timeValue);

                // The value is centred on 512 and scaled to plus or minus 100, so a word of 768
                // gives (768 - 512) / 512.0 * 100 = 50, 512 gives 0 and 0 gives -100.
                if (mFieldValues.ContainsKey(CltPmbusCommand.MFR_DAC_LIVE_PERCENTFS_OBDEREN.Name))
                {
                    // Calculate percentfs for 19P
                    var percentFs = (100 * ((mFieldValues[CltPmbusCommand.MFR_DAC_LIVE_OBDEREN.Name].CurrentValue.WordValue.EntireWord - 512) / 512.0f));
                    var val = percentFs;
                    // Only when plot history is requested is the value passed to the parameter
                    // data manager and a ParamData entry appended to the caller's list.
                    if (true == updatePlotHistory)
                    {
                        var ident = GroupPropertyBag.PropertyIdentifiers.Get(this.PageRef, CltPmbusCommand.MFR_DAC_LIVE_PERCENTFS_OBDEREN.Name, CltPmbusCommand.MFR_DAC_LIVE_PERCENTFS_OBDEREN.Global);
                        // The value returned by AddOne replaces the computed percentage and is the
                        // one stored in the field below.
                        val = Linear.Common.Utilities.CltParameterDataManager<String>.Instance.AddOne(ident.FullyQualifiedName, percentFs, true);

                        // create a new parameter, and add it
                        paramData.Add(new ParamData(ident, val));
                    }
                    // The result is stored whether or not plot history was updated.
                    mFieldValues[CltPmbusCommand.MFR_DAC_LIVE_PERCENTFS_OBDEREN.Name].CurrentValue.LinearFloatValue5_11 = (float)val;
                }


                // Calculate status warnlist
                {
                    // Chip-level faults and warnings live in the chip bag shared by every page on
                    // this chip, not in this page bag.
                    var pagePair = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(_page.Chip);

                    var chipWarns =pagePair.AllChipLevelWarnings;
                    var pageFaults =  this.AllPageLevelFaults;
                    var pageWarnings = this.AllPageLevelWarnings;

                    // For or all these statuses - calculate the ON/OFF string
                    List<eChannelFaults> allFaults = new List<eChannelFaults>();
                    List<eChannelFaults> allWarnings = new List<eChannelFaults>();


                    // Chip faults are taken as already-split items, while the other three status
                    // sets go through splitFaults. The order is chip faults, chip warnings, page
                    // faults, then page warnings, and duplicates are kept.
                    allFaults.AddRange(pagePair.AllChipLevelFaults.AllSetItems);
                    allFaults.AddRange(FaultUtils.splitFaults(chipWarns));
                    allFaults.AddRange(FaultUtils.splitFaults(pageFaults));
                    allFaults.AddRange(FaultUtils.splitFaults(pageWarnings));

                    var flts = new List<string>();
                    foreach (var item in allFaults)
                    {
                        flts.Add(item.ToString());
                    }


                    // check to see if the entire PSU has shut down
                    var sVal = StatusWord.Create(mFieldValues[CltPmbusCommand.STATUS_WORD.Name].CurrentValue.WordValue.EntireWord);
                    // The OFF and power-not-good markers come from STATUS_WORD and are added after
                    // all fault names.
                    if (sVal.Off)
                    {
                        flts.Add(Constants.OFF);
                    }

                    if (sVal.PowerNotGood)
                    {
                        flts.Add(Constants.PowerUnGood);
                    }

                    // For example, the names "A" and OFF give "[A OFF] " with a trailing space.
                    var statusBits = String.Format("[{0}] ", String.Join(" ",flts.ToArray()));
                    // An empty list is replaced by the NoFault text, so "[] " is never stored.
                    if (flts.Count == 0)
                    {
                        statusBits = Constants.NoFault; 
                    }
          
                    mFieldValues[CltPmbusCommand.FAULT_WARN_LIST.Name].CurrentValue.StringValue = statusBits;
                }                
            }

        }



        /// <summary>
        /// Holds if the fault status external power stage fault
        /// </summary>
        public eExtPowerStageFault ExtPowerStageFault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Other chip types, and any bit combination that no branch below matches, keep
                // NoFault.
                eExtPowerStageFault result = eExtPowerStageFault.NoFault;
                if ((ChipInfo.MfrType == eMfrType.Obderen3888) || ChipInfo.MfrType== eMfrType.Obderen3888_1)
                {
                    var chip =  ObjectFactory.GetInstance<IPhysicalPageRegistry>().GetPage(PageRef).Chip;

                    // Check for external power stage faults
                    var padVal = MfrPadsObderen3888.Create(
                        ObjectFactory.GetInstance<IPagePropertyRegistry>().
                        GetChipBag(chip).GetFieldValue(CltPmbusCommand.MFR_PADS_OBDEREN3888.Name).CurrentValue.WordValue.EntireWord);

                    var vOutSts = StatusVOut.Create( this.GetFieldValue(CltPmbusCommand.STATUS_VOUT.Name).CurrentValue.ByteValue);
                    var iOutSts = StatusIOut.Create( this.GetFieldValue(CltPmbusCommand.STATUS_IOUT.Name).CurrentValue.ByteValue);

                    // Page 0 reads the channel 0 ready pad, and any other page number reads
                    // channel 1.
                    var drmosPgfd = (PageRef.PageNum == 0) ? padVal.DrMOS_CH0_READY : padVal.DrMOS_CH1_READY;

                    // The branches are mutually exclusive. For example, OV set, UV clear, no
                    // current-share fault and ready set gives VoutOv, and the same bits with ready
                    // clear give PowerStageUvLo. Both OV and UV set with ready clear matches
                    // nothing and stays NoFault.
                    if ((vOutSts.vout_ov_fault) && (!vOutSts.vout_uv_fault) && (!iOutSts.CurrentShareFault) && drmosPgfd)
                    {
                        result = eExtPowerStageFault.VoutOv;
                    }
                    else if ((!vOutSts.vout_ov_fault) && (vOutSts.vout_uv_fault) && (!iOutSts.CurrentShareFault) && drmosPgfd)
                    {
                        result = eExtPowerStageFault.VoutUv;
                    }
                    else if ((vOutSts.vout_ov_fault) && (vOutSts.vout_uv_fault) && (!iOutSts.CurrentShareFault) && (drmosPgfd))
                    {
                        result = (eExtPowerStageFault.VSensePlusOpen);
                    }
                    else if ((vOutSts.vout_ov_fault) && (!vOutSts.vout_uv_fault) && (!iOutSts.CurrentShareFault) && !drmosPgfd)
                    {
                        result = (eExtPowerStageFault.PowerStageUvLo);
                    }
                    else if ((vOutSts.vout_ov_fault) && (!vOutSts.vout_uv_fault) && (iOutSts.CurrentShareFault) && drmosPgfd)
                    {
                        result = eExtPowerStageFault.OtherPowerStageFault;
                    }
                }
                return result;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateCachedGlobalWrites()
        {
            var prev = true;
            // The flag is set for the duration of the read-back loop.
            _page.Transport.SendDataOnChangeOnly = true;
            try
            {
                // The global bag sets any global commands
                foreach (var field in this.mFieldValues.Values)
                {
                    // Momentary, paged and read-only fields are skipped, so only writable global
                    // commands are refreshed here.
                    if (field.IsMomentary) continue;
                    if (!field.PmbusCommand.Global) continue;
                    if (field.IsReadOnly) continue;

                    // The global path reads raw values, while the paged method uses
                    // ReadCommandValue.
                    var val = _page.ReadCommandValueRaw(field.PmbusCommand);
                    _page.SetCachedWriteValue(field, val);
                }
            }
            finally
            {
                // The finally block sets the flag to prev, which is true, even if a read throws.
                _page.Transport.SendDataOnChangeOnly = prev;
            }
        }


        /// <summary>
        /// Reads the paged cached data, but skips over momentary values.  Should be read in
        ///   addition to UpdateCachedGlobalWrites to safely do a full refresh
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateCachedPagedWrites()
        {
            // The flag is set before any read, so it stays true even if a read below fails.
            _statusIsKnown = true;

            var prev = true;
            _page.Transport.SendDataOnChangeOnly = true;
            try
            {

                foreach (var field in this.mFieldValues.Values)
                {
                    if (field.IsMomentary) continue;
                    // Global commands are left to UpdateCachedGlobalWrites, so a full refresh
                    // needs both methods.
                    if (field.PmbusCommand.Global) continue;
                    if (field.IsReadOnly) continue;
                    var val = _page.ReadCommandValue(field.PmbusCommand);
                    _page.SetCachedWriteValue(field,val);

                }
            }
            finally
            {
                _page.Transport.SendDataOnChangeOnly = prev;
            }
        }
    }
}
