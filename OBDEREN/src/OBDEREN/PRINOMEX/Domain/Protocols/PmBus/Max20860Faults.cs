/*
 * Decodes two 8-bit status registers of the Max20860 into flags: DPLL_FLAGS and a
 * manufacturer-specific status register. In both classes the static Create casts the raw value
 * into a [Flags] enum held in one private field, and a private constructor keeps Create as the
 * only way to build one. Each boolean property tests one bit through mBitsSet, AnyFaults and
 * AnyWarns test groups of bits, and ToString prints the value as a number followed by the names of
 * the set flags. Attributes on each enum member carry the texts for 1 and 0 and mark the bit as
 * bad when set.
 */
using System;
using Linear.Common;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Wraps a DPLL_FLAGS register value; its fault and warning checks mask with None, and
    /// GetChannelFaults reports no channel faults.
    /// </summary>
    public class DpllFlagsMax20860
    {
        [Flags]
        public enum eDpllFlags
        {
            /// <summary>
            /// Reserved bits 3 to 7 still get descriptions, so a set reserved bit shows as a plain
            /// "0x1".
            /// </summary>
            [BooleanDescriptions("0x1", "0x0")] [BooleanColorsBadWhenHi] RESERVED_7                   = 0x80, 
            [BooleanDescriptions("0x1", "0x0")] [BooleanColorsBadWhenHi] RESERVED_6                   = 0x40, 
            [BooleanDescriptions("0x1", "0x0")] [BooleanColorsBadWhenHi] RESERVED_5                   = 0x20, 
            [BooleanDescriptions("0x1", "0x0")] [BooleanColorsBadWhenHi] RESERVED_4                   = 0x10, 
            [BooleanDescriptions("0x1", "0x0")] [BooleanColorsBadWhenHi] RESERVED_3                   = 0x08, 
            [BooleanDescriptions("0x1 (Loss of Synchronization in DPLL)", "0x0 (OK)")][BooleanColorsBadWhenHi] SYNCHRONIZATION_LOSS     = 0x04, 
            [BooleanDescriptions("0x1 (DPLL is Locked in Phase)", "0x0 (OK)")] [BooleanColorsBadWhenHi] PHASE_LOCKED              = 0x02, 
            [BooleanDescriptions("0x1 (DPLL is Locked in Frequency)", "0x0 (OK)")] [BooleanColorsBadWhenHi] FREQUENCY_LOCKED         = 0x01, 
            /// <summary>
            /// A zero value prints as "None" through the enum's ToString.
            /// </summary>
            None    = 0            
        }
        eDpllFlags _mDpllFlags;

        private DpllFlagsMax20860()
        {
        }        

        public bool RESERVED_7 { get { return mBitsSet(eDpllFlags.RESERVED_7); } } 
        public bool RESERVED_6 { get { return mBitsSet(eDpllFlags.RESERVED_6); } } 
        public bool RESERVED_5 { get { return mBitsSet(eDpllFlags.RESERVED_5); } } 
        public bool RESERVED_4 { get { return mBitsSet(eDpllFlags.RESERVED_4); } } 
        public bool RESERVED_3 { get { return mBitsSet(eDpllFlags.RESERVED_3); } } 
        public bool SYNCHRONIZATION_LOSS { get { return mBitsSet(eDpllFlags.SYNCHRONIZATION_LOSS); } } 
        public bool PHASE_LOCKED { get { return mBitsSet(eDpllFlags.PHASE_LOCKED); } } 
        public bool FREQUENCY_LOCKED { get { return mBitsSet(eDpllFlags.FREQUENCY_LOCKED); } } 
        public bool AnyFaults { get { return (_mDpllFlags & (eDpllFlags.None)) != 0; } }	// always returns false
        /// <summary>
        /// Masking with None (0) gives 0 for any flag value, so this is false as well.
        /// </summary>
        public bool AnyWarns { get { return (_mDpllFlags & DpllFlagsMax20860.eDpllFlags.None) != 0;} }
        
        /// <summary>
        /// The ushort is cast without masking, so a bit above 0x80 (e.g. 0x104) stays in the value;
        /// Create(0x06) gives SYNCHRONIZATION_LOSS and PHASE_LOCKED both true.
        /// </summary>
        public static DpllFlagsMax20860 Create(ushort b)
        {
            return new DpllFlagsMax20860
            {
                _mDpllFlags = (DpllFlagsMax20860.eDpllFlags)b,
            };
        }

        public override string ToString()
        {
            return string.Format("DPLL_FLAGS: {0} {1}", (uint)_mDpllFlags, _mDpllFlags.ToString());
        }

        /// <summary>
        /// Returns None for every register value.
        /// </summary>
        public eChannelFaults GetChannelFaults()
        {
            return eChannelFaults.None;
        }

        /// <summary>
        /// True only when every bit of the mask is set; each caller passes a single-bit mask, so
        /// this is a plain bit test.
        /// </summary>
        private bool mBitsSet(eDpllFlags mask)
        {
            return (_mDpllFlags & mask) == mask;
        }

        private class DisplayStrings
        {
        }
    }

    /// <summary>
    /// Wraps a manufacturer-specific status register of the same chip, splitting its bits into one
    /// warning bit and seven fault bits.
    /// </summary>
    public class StatusMfrSpecific2Max20860
    { 
        [Flags]
        public enum eStatusMfrSpecific
        {
            [BooleanDescriptions("0x1 (Positive Sense Fault for Regulator 1)", "0x0 (OK)")] [BooleanColorsBadWhenHi] POSITIVE_SENSE_1_FAULT        = 0x80,
            [BooleanDescriptions("0x1 (Positive Sense Fault for Regulator 2)", "0x0 (OK)")] [BooleanColorsBadWhenHi] POSITIVE_SENSE_2_FAULT        = 0x40,
            [BooleanDescriptions("0x1 (External Power Stage Overtemperature Warning)", "0x0 (OK)")] [BooleanColorsBadWhenHi] EXTERNAL_POWER_STAGE_OT_WARN       = 0x20,
            [BooleanDescriptions("0x1 (AVDD undervoltage Fault)", "0x0 (OK)")] [BooleanColorsBadWhenHi] AVDD_UNDERVOLTAGE_FAULT             = 0x10,
            [BooleanDescriptions("0x1 (DVDD undervoltage Fault)", "0x0 (OK)")] [BooleanColorsBadWhenHi] DVDD_UNDERVOLTAGE_FAULT             = 0x08,
            [BooleanDescriptions("0x1 (Seal ring Fault)", "0x0 (OK)")] [BooleanColorsBadWhenHi] SEAL_RING_FAULT                   = 0x04,
            [BooleanDescriptions("0x1 (External Power Stage Overtemperature Fault)", "0x0 (OK)")] [BooleanColorsBadWhenHi] EXTERNAL_POWER_STAGE_OT_FAULT = 0x02,
            [BooleanDescriptions("0x1 (External Power Stage Fault)", "0x0 (OK)")] [BooleanColorsBadWhenHi] EXTERNAL_POWER_STAGE_FAULT       = 0x01,
            None    = 0            
        }
        eStatusMfrSpecific mStatusMfrSpecific;

        private StatusMfrSpecific2Max20860()
        {
        }        

        public bool POSITIVE_SENSE_1_FAULT { get { return mBitsSet(eStatusMfrSpecific.POSITIVE_SENSE_1_FAULT); } } 
        public bool POSITIVE_SENSE_2_FAULT { get { return mBitsSet(eStatusMfrSpecific.POSITIVE_SENSE_2_FAULT); } } 
        public bool EXTERNAL_POWER_STAGE_OT_WARN { get { return mBitsSet(eStatusMfrSpecific.EXTERNAL_POWER_STAGE_OT_WARN); } } 
        public bool AVDD_UNDERVOLTAGE_FAULT { get { return mBitsSet(eStatusMfrSpecific.AVDD_UNDERVOLTAGE_FAULT); } } 
        public bool DVDD_UNDERVOLTAGE_FAULT { get { return mBitsSet(eStatusMfrSpecific.DVDD_UNDERVOLTAGE_FAULT); } } 
        public bool SEAL_RING_FAULT { get { return mBitsSet(eStatusMfrSpecific.SEAL_RING_FAULT); } } 
        public bool EXTERNAL_POWER_STAGE_OT_FAULT { get { return mBitsSet(eStatusMfrSpecific.EXTERNAL_POWER_STAGE_OT_FAULT); } } 
        public bool EXTERNAL_POWER_STAGE_FAULT { get { return mBitsSet(eStatusMfrSpecific.EXTERNAL_POWER_STAGE_FAULT); } } 
        /// <summary>
        /// Covers every named bit except the overtemperature warning, i.e. mask 0xDF: a value of
        /// 0x20 gives no fault, while 0x22 gives a fault and a warning.
        /// </summary>
        public bool AnyFaults { get { return (mStatusMfrSpecific & (eStatusMfrSpecific.POSITIVE_SENSE_1_FAULT | eStatusMfrSpecific.POSITIVE_SENSE_2_FAULT | eStatusMfrSpecific.AVDD_UNDERVOLTAGE_FAULT | eStatusMfrSpecific.DVDD_UNDERVOLTAGE_FAULT | eStatusMfrSpecific.SEAL_RING_FAULT | eStatusMfrSpecific.EXTERNAL_POWER_STAGE_OT_FAULT | eStatusMfrSpecific.EXTERNAL_POWER_STAGE_FAULT)) != 0; } }
        /// <summary>
        /// Only bit 0x20 counts as a warning, so a value can have warnings and faults at the same
        /// time.
        /// </summary>
        public bool AnyWarns { get { return (mStatusMfrSpecific & eStatusMfrSpecific.EXTERNAL_POWER_STAGE_OT_WARN) != 0; } }
        
        /// <summary>
        /// As in the DPLL class, the raw value is cast unmasked into the enum.
        /// </summary>
        public static StatusMfrSpecific2Max20860 Create(ushort b)
        {
            return new StatusMfrSpecific2Max20860
            {
                mStatusMfrSpecific = (StatusMfrSpecific2Max20860.eStatusMfrSpecific)b,
            };
        }
        
        public override string ToString()
        {
            return string.Format("DPLL_FLAGS: {0} {1}", (uint)mStatusMfrSpecific, mStatusMfrSpecific.ToString());
        }

        /// <summary>
        /// Returns None for every register value.
        /// </summary>
        public eChannelFaults GetChannelFaults()
        {
            return eChannelFaults.None;
        }

        private bool mBitsSet(eStatusMfrSpecific mask)
        {
            return (mStatusMfrSpecific & mask) == mask;
        }

        private class DisplayStrings
        {
        }
    }
}
