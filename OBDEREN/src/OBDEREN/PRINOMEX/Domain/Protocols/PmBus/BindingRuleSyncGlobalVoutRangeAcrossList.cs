using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.PmbusNumLib;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// This rule in fact syncs all the Fvps identified (as one group) to all have the same GLOBALVOUT_RANGE setting.
    /// Some modules, such as 3882_3 which have use Sense_Com pins as logic inputs to set certain blocks into switch mode
    /// rather than Linear mode, require that the 2 GlobalVoutRange be the same. Note the two module channels can *still*
    /// have the same value, which is determined by Rext and Vtrim_Dac or GV_PIN.
    /// But yet,  all four Sense_Com pins on an OBDEREN 3836 must be driven the same state to have the channels work -- two in Linear mode,
    /// two still in LDO mode. And thus the GlobalVoutRange for each --of all the page/chip combinations involved-- must be same.
    /// </summary>
    public class BindingRuleSyncGlobalVoutRangeAcrossList : BindingRuleBase
    {
        /// <summary>
        /// Every monitored register, taken once per chip, so both pages of a two-page chip share
        /// one entry.
        /// </summary>
        private List<FieldValuePair> _allFvpsToMonitor;
        /// <summary>
        /// Bits to track and write for each monitored register: GLOBALVOUT_RANGE for page 0 and
        /// BIAS_PG_ADJUSTMENT for page 1.
        /// </summary>
        Dictionary<FieldValuePair, List<BitFieldDefinition>> _channelsBound;
        private MultiphaseRailGroup _mgr;
        private bool _propagating;
        /// <summary>
        /// Last raw value seen per register, used to find which bits a change flipped and to keep
        /// the writes this rule makes from counting as new changes.
        /// </summary>
        Dictionary<FieldValuePair, ushort> _lastVals;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public BindingRuleSyncGlobalVoutRangeAcrossList(MultiphaseRailGroup mgr)
        {

            _allFvpsToMonitor = new List<FieldValuePair>();
            _channelsBound = new Dictionary<FieldValuePair, List<BitFieldDefinition>>();
            _lastVals = new Dictionary<FieldValuePair, ushort>();
            _mgr = mgr;
            global::PRINOMEX.PropertyStuff.IPagePropertyRegistry pageRegistry = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            // Iterate all the member channels and identify the key MFR_PWM_CONFIG registers
            foreach (IDevicePage page in mgr.MemberChannels)
            {
                PRINOMEX.PropertyStuff.PagePropertyBag pagePropertyBag = pageRegistry.GetChipBag(page.Chip);
                FieldValuePair fvp;
                // 3880 and Ltm4676 break out to the shared MFR_PWM_CONFIG_FENVANIX handling
                // below; 3883 registers its own command and continues; every other type is
                // ignored.
                switch (page.Chip.GetChipInfo.MfrType)
                {
                    case eMfrType.Fenvanix:
                    case eMfrType.Ltm4676:
                        break;
                    case eMfrType.Obderen3883:
                        // single page part -- save the FVP so it can be sync'ed when it changes;
                        fvp = pagePropertyBag.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3883.Name);
                        if (!_allFvpsToMonitor.Contains(fvp))
                        {
                            _allFvpsToMonitor.Add(fvp);
                            _channelsBound.Add(fvp, new List<BitFieldDefinition>());
                        }
                        switch (page.PageRef.PageNum)
                        {
                            case 0:
                                // 64 is 0x40, the same GLOBALVOUT_RANGE mask used for two-page
                                // parts. A 3883 only has page 0, so any other page throws.
                                _channelsBound[fvp].Add(BitFieldDefinition.Create(64, "GLOBALVOUT_RANGE")); continue;  // 0x0040: Global Vout range 
                            default:
                                throw new InvalidOperationException();
                        }
                    default:
                        continue;
                }
                // save the FVP for both pages so it can be sync'ed when either page changes;
                fvp = pagePropertyBag.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name);
                if (!_allFvpsToMonitor.Contains(fvp))
                {
                    _allFvpsToMonitor.Add(fvp);
                    _channelsBound.Add(fvp, new List<BitFieldDefinition>());

                }
                switch (page.PageRef.PageNum)
                {
                    case 0: _channelsBound[fvp].Add(BitFieldDefinition.Create(0x040, "GLOBALVOUT_RANGE")); break;  // 0x0040: Global Vout range 
                    // Page numbers other than 0 and 1 register the register but no bits, so it
                    // gets rewritten with no bits changed.
                    case 1: _channelsBound[fvp].Add(BitFieldDefinition.Create(32, "BIAS_PG_ADJUSTMENT")); break;  // 0x0020: adjusts 12V bias detection for phase 2 power good false trip
                }
            }
            // now add each key register FVP to the notification list;
            setupEventMonitoring();
        }


        /// <summary>
        /// Something else Changed; we need to sync any Global VoutRange settings to all the others.
        /// </summary>
        /// <param name="changingFvp"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected void anyInGroupChanged(FieldValuePair changingFvp)
        {
            // Uses the rail group's Propagating flag rather than its own field, so any rule
            // sharing that group is blocked while this one writes.
            if (_mgr.Propagating) return;
            _mgr.Propagating = true;
            BindingRuleManager.Instance.SuspendRules();
            try
            {
                IChip changedChip;
                

                switch (changingFvp.WorkingModes.MfrType)
                {
                    case eMfrType.Fenvanix:
                    case eMfrType.Obderen3883:
                    case eMfrType.Ltm4676:
                        changedChip = null;
                        foreach(IDevicePage dp in _mgr.MemberChannels)
                        {
                            var id = dp.PageRef.ChipId;
                            // If no member channel matches the chip id, changedChip stays null and
                            // the Trace call below throws.
                            if (id.Equals(changingFvp.WorkingModes.PageRef.ChipId))
                            {
                                changedChip = dp.Chip;
                            }

                        }
                        Trace.WriteLine(string.Format("Sensecom Change:{0} page{1} = {2}", changedChip.Name, changingFvp.WorkingModes.PageRef.PageNum, (changingFvp.CurrentValue.RawUShortVal)));
                        ushort lastVal = 0;
                        // On first sight the register's previous value seeds the baseline; after
                        // that the value stored by this rule is used.
                        if (!_lastVals.ContainsKey(changingFvp)) _lastVals.Add(changingFvp, changingFvp.LastUshortVal);
                        lastVal = _lastVals[changingFvp];
                        // Bits that differ from the baseline, e.g. last 0x0040 and now 0x0000 give
                        // xor 0x0040.
                        ushort xorVal = (ushort)(lastVal ^ changingFvp.CurrentValue.RawUShortVal);
                        Trace.WriteLine(string.Format("Last:{0}  Xor{1}", lastVal, xorVal));
                        ushort boundMask = 0x0;
                        foreach (BitFieldDefinition bd in _channelsBound[changingFvp]) boundMask |= bd.Mask;
                        Trace.WriteLine(string.Format("--Monitored Bits :{0}  ", boundMask));
                        if ((xorVal & boundMask) != 0)
                        {  // this change flipped a monitored register bit, so update the others
                            bool newGVState = false;
                            // When both bits flip at once, bit 0x20 decides the new state, and
                            // that single state is written to every bound bit in the group.
                            if ((xorVal & 0x20) == 0x20)
                            {
                                newGVState = ((changingFvp.CurrentValue.RawUShortVal & 0x20) == 0x20);
                            }
                            else if ((xorVal & 0x40) == 0x40)
                            {
                                newGVState = ((changingFvp.CurrentValue.RawUShortVal & 0x40) == 0x40);
                            }
                            Trace.WriteLine(string.Format("-New GV Blit  :{0}  ", newGVState));

                            Trace.WriteLine(string.Format("Changing SENSECOM Bits...."));
                            // The changing register is rewritten too, so its other bound bit is
                            // brought to the same state.
                            foreach (FieldValuePair fvp in _allFvpsToMonitor)
                            {
                                ushort currentFVPValue = fvp.CurrentValue.RawUShortVal;
                                Trace.WriteLine(string.Format("--FVP:{0} from  {1}", fvp, currentFVPValue));
                                foreach (BitFieldDefinition bd in _channelsBound[fvp])
                                {
                                    if (newGVState) { currentFVPValue |= bd.Mask; }
                                    else { currentFVPValue = (ushort)(currentFVPValue & (ushort)(~bd.Mask)); }
                                }
                                Trace.WriteLine(string.Format("-- set to: {0}", currentFVPValue));
                                _lastVals[fvp] = currentFVPValue;    // we are setting it here and trying to avoide feedback
                                fvp.CurrentValue.RawUShortVal = currentFVPValue;

                            }
                            // Records what the changing register actually holds after the writes,
                            // so the next xor is taken from that value.
                            _lastVals[changingFvp] = changingFvp.CurrentValue.RawUShortVal;
                            Trace.WriteLine(string.Format("--Sync'Done--"));
                        }
                        // Only these three MfrTypes are processed; any other falls through to the
                        // finally block with nothing done.
                        return;
                }


            }
            finally
            {
                _mgr.Propagating = false;
                BindingRuleManager.Instance.ResumeRules();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void setupEventMonitoring()
        {
            foreach (FieldValuePair fvp in _allFvpsToMonitor)
            {
                BindingRuleManager.Instance.RegisterChangeListener(fvp, anyInGroupChanged);
            }
        }


        /// <summary>
        /// Listeners are removed only when the finalizer runs, so the rule keeps reacting until it
        /// is collected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] ~BindingRuleSyncGlobalVoutRangeAcrossList()
        {
            // DeSubscibe...
            foreach (FieldValuePair fvp in _allFvpsToMonitor)
            {
                BindingRuleManager.Instance.UnregisterChangeListener(fvp, anyInGroupChanged);
            }

        }
    }
}
