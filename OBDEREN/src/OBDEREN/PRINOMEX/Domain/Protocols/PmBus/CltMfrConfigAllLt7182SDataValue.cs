/*
 * Holds a MFR_CONFIG_ALL word and exposes its flags as boolean properties for editing. The enum
 * gives each flag its mask and the text shown for its set and clear states. Each property passes
 * that mask to getBit and setBit from WordOnOffConfigDataValueBase. The constructor is private, so
 * Create is the entry point: it builds a word value with no device page and forces the IEEE format
 * bit on.
 */
using System;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain;
using System.Linq;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltMfrConfigAllLt7182SDataValue : WordOnOffConfigDataValueBase
    {
        /// <summary>
        /// Members are masks, not bit indexes: EnableIEEEFormat is 0x100 and
        /// RunPinToggleClearsFaults is 0x01, and bits 3 and 4 have no member. The first
        /// BooleanDescriptions text describes the set state and the second the clear state.
        /// </summary>
        [Flags]
        public enum eMfrConfigAllLt7182SBit
        {
            [BooleanDescriptions("0x1 (use IEEE half-precision floating point format)", "0x0 (Use linear11 and linear16 formats)")]
            EnableIEEEFormat = (1 << 8),

            [BooleanDescriptions("0x1 (Will Log to NVM on Fault)", "0x0 (Will NOT Log to NVM on Fault)")]
            FaultLogEnable = (1 << 7),

            [BooleanDescriptions("0x1 (Ignore VOUT_CFGx and SYNC resistor configuration pins)", "0x0 (Respect VOUT_CFGx and SYNC resistor configuration pins)")]
            IgnoreRConfigPins = (1 << 6),

            [BooleanDescriptions("0x1 (Disable CML Fault on invalid Quick Command Read -- see PmBus Part II Section 10.9.1)", "0x0 (Flag CML Fault on invalid Quick Command Read per PmBus Part II Section 10.9.1)")]
            DisableCmlOnInvalidRead = (1 << 5),

            [BooleanDescriptions("0x1 (PEC is Required)", "0x0 (PEC is NOT Required)")]
            PecRequired = (1 << 2),

            [BooleanDescriptions("0x1 (Enable the use of PMBus clock stretching)", "0x0 (Disable the use of PMBus clock stretching)")]
            EnableClockStretching = (1 << 1),

            [BooleanDescriptions("0x1 (The toggle of either run pin from low to high will issue a CLEAR_FAULTS  command)", "0x0 (The toggle of either run pin does NOT issue a CLEAR_FAULTS command)")]
            RunPinToggleClearsFaults = (1 << 0),
        }

        /// <summary>
        /// Private, so instances come only from Create, which passes null for devicePage.
        /// </summary>
        private CltMfrConfigAllLt7182SDataValue(IDevicePage devicePage, PmBusDataValue dv)
            : base(devicePage, dv) { }

        /// <summary>
        /// The setter passes true to setBit whatever value is assigned, so assigning false does not
        /// clear the 0x100 bit through this property.
        /// </summary>
        public bool EnableIEEEFormat
        {
            get { return getBit((int)eMfrConfigAllLt7182SBit.EnableIEEEFormat); }
            set { setBit((int)eMfrConfigAllLt7182SBit.EnableIEEEFormat, true); } // Enable IEEE format only!
        }
        public bool FaultLogEnable
        {
            get { return getBit((int)eMfrConfigAllLt7182SBit.FaultLogEnable); }
            set { setBit((int)eMfrConfigAllLt7182SBit.FaultLogEnable, value); }
        }
        public bool IgnoreRConfigPins
        {
            get { return getBit((int)eMfrConfigAllLt7182SBit.IgnoreRConfigPins); }
            set { setBit((int)eMfrConfigAllLt7182SBit.IgnoreRConfigPins, value); }
        }
        public bool DisableCmlOnInvalidRead
        {
            get { return getBit((int)eMfrConfigAllLt7182SBit.DisableCmlOnInvalidRead); }
            set { setBit((int)eMfrConfigAllLt7182SBit.DisableCmlOnInvalidRead, value); }
        }
        /// <summary>
        /// The property name says enabled, but it is backed by the PecRequired mask 0x04.
        /// </summary>
        public bool PecEnabled
        {
            get { return getBit((int)eMfrConfigAllLt7182SBit.PecRequired); }
            set { setBit((int)eMfrConfigAllLt7182SBit.PecRequired, value); }
        }
        public bool EnableClockStretching
        {
            get { return getBit((int)eMfrConfigAllLt7182SBit.EnableClockStretching); }
            set { setBit((int)eMfrConfigAllLt7182SBit.EnableClockStretching, value); }
        }
        public bool RunPinToggleClearsFaults
        {
            get { return getBit((int)eMfrConfigAllLt7182SBit.RunPinToggleClearsFaults); }
            set { setBit((int)eMfrConfigAllLt7182SBit.RunPinToggleClearsFaults, value); } 
        }
        /// <summary>
        /// Example: w = 0x0085 becomes 0x0185 because 0x100 is ORed in, and a word that already has
        /// that bit is unchanged. The result has no device page.
        /// </summary>
        public static CltMfrConfigAllLt7182SDataValue Create(UInt16 w)
        {
            // The word starts at zero and all 16 bits are then overwritten, so the initial 0 has
            // no effect on the result.
            PmBusDataValue dv = OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue.CreateWord(0);

            // Get a word from dataValue and add EnableIEEE to it
            dv.WordValue.EntireWord = (UInt16)(w | Convert.ToUInt16(eMfrConfigAllLt7182SBit.EnableIEEEFormat));
            return new CltMfrConfigAllLt7182SDataValue(null, dv);
        }
    }
}
