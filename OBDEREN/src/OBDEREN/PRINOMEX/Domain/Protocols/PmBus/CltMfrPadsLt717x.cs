using System.Collections.Generic;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;

    using OBDEREN.PRINOMEX.PropertyStuff;

    /// <summary>
    /// PMBUS Manufactures Registers Mfr_Pads commands for LT717x.
    /// </summary>
    public class CltMfrPadsLt717x
    {
        /// <summary>
        /// Holds the raw register bits; only the low ten bits have named flags in eMfrPads.
        /// </summary>
        private eMfrPads mMfrPads;

        /// <summary>
        /// Private so that instances come only from Create.
        /// </summary>
        private CltMfrPadsLt717x()
        {
        }

        /// <summary>
        /// Internal comp in use
        /// </summary>
        public Boolean ITH => this.mBitsSet(eMfrPads.ITH);

        /// <summary>
        /// Sync clock signal is present.
        /// </summary>
        public Boolean SYNC_CLOCK => this.mBitsSet(eMfrPads.SYNC_CLOCK);

        /// <summary>
        /// Write protect pin state
        /// </summary>
        public Boolean WP => this.mBitsSet(eMfrPads.WP);

        /// <summary>
        /// Alert flag stimulating external drive
        /// </summary>
        public Boolean SET_ALERT_NG => this.mBitsSet(eMfrPads.SET_ALERT_NG);

        /// <summary>
        /// Alert pin state
        /// </summary>
        public Boolean ALERT => this.mBitsSet(eMfrPads.ALERT);

        /// <summary>
        /// pgood flag stimulating external drive
        /// </summary>
        public Boolean SET_PGOOD_NG => this.mBitsSet(eMfrPads.SET_PGOOD_NG);

        /// <summary>
        /// PGOOD pin state
        /// </summary>
        public Boolean PGOOD => this.mBitsSet(eMfrPads.PGOOD);

        /// <summary>
        /// RUN pin state
        /// </summary>
        public Boolean RUN => this.mBitsSet(eMfrPads.RUN);

        /// <summary>
        /// Fault flag stimulating external drive
        /// </summary>
        public Boolean SET_FAULT_NG => this.mBitsSet(eMfrPads.SET_FAULT_NG);

        /// <summary>
        /// Fault pin state
        /// </summary>
        public Boolean FAULT => this.mBitsSet(eMfrPads.FAULT);

        /// <summary>
        /// A fault is counted when SET_FAULT_NG or FAULT is set; PGOOD, RUN, ALERT, WP and the
        /// other flags do not count.
        /// </summary>
        public Boolean AnyFaults => (this.mMfrPads & (eMfrPads.SET_FAULT_NG | eMfrPads.FAULT)) != 0;

        /// <summary>
        /// Masking with 0 means AnyWarns is always false.
        /// </summary>
        public Boolean AnyWarns => (this.mMfrPads & 0) != 0;

        /// <summary>
        /// The word is cast straight into the flags enum, so set bits above bit 9 are kept and
        /// shown by ToString as a number.
        /// </summary>
        public static CltMfrPadsLt717x Create(UInt16 b)
        {
            return new CltMfrPadsLt717x()
                       {
                           mMfrPads = (eMfrPads)b
                       };
        }

        /// <summary>
        /// Returns grid attributes that hide properties by name; each string must match a property
        /// name exactly or the hide has no effect.
        /// </summary>
        public static List<Attribute> AdditionalAttributes(eMfrType mfrType)
        {
            List<Attribute> retVal = new List<Attribute>();
            switch (mfrType)
            {
                // On these variants the ITH flag and the three SET_*_NG flags are hidden; every
                // other mfrType gets an empty list and all properties show.
                case eMfrType.Lt7170:
                case eMfrType.Lt7170_1:
                case eMfrType.Lt7172:
                    retVal.Add(new VisualHint.SmartPropertyGrid.PropertyHideAttribute("ITH"));
                    retVal.Add(new VisualHint.SmartPropertyGrid.PropertyHideAttribute("SET_ALERT_NG"));
                    retVal.Add(new VisualHint.SmartPropertyGrid.PropertyHideAttribute("SET_PGOOD_NG"));
                    retVal.Add(new VisualHint.SmartPropertyGrid.PropertyHideAttribute("SET_FAULT_NG"));
                    break;
            }

            return retVal;
        }


        public override String ToString()
        {
            // Shows the raw value next to the flag names, for example 12 gives "12 (PGOOD, RUN)".
            return string.Format("{0} ({1})", (UInt16)mMfrPads, mMfrPads);
        }

        /// <summary>
        /// Return a map of eChannelFaults to indicate wich channel has faults set.
        /// </summary>
        public eChannelFaults GetChannelFaults()
        {
            // No channel is ever marked, so this always returns eChannelFaults.None.
            eChannelFaults channelFaults = eChannelFaults.None;

            return channelFaults;
        }


        /// <summary>
        /// True only when every bit in mask is set; each property passes a single bit, so this
        /// tests that one bit.
        /// </summary>
        private Boolean mBitsSet(eMfrPads mask)
        {
            return (this.mMfrPads & mask) == mask;
        }

        /// <summary>
        /// Each member is one bit at the same position as in the register word, so the raw UInt16
        /// can be cast to this type directly.
        /// </summary>
        [Flags]
        public enum eMfrPads : int
        {
            /// <summary>
            /// In BooleanDescriptions the first string is the text for a set bit and the second for
            /// a clear bit.
            /// </summary>
            [BooleanDescriptions("0x1 (ITH tied high externally – internal compensation)",
                "0x0 (ITH NOT tied high externally – external compensation)")]
            ITH = 1 << 9,

            [BooleanDescriptions("0x1 (Sync input clock is active)",
                "0x0 (Sync input clock is NOT active)")]
            SYNC_CLOCK = 1 << 8,

            [BooleanDescriptions("0x1 (WP is currently HI)",
                "0x0 (WP is currently LO)")]
            WP = 1 << 7,

            [BooleanDescriptions("0x1 (Chip is driving ALERT lo)",
                "0x0 (Chip is NOT driving ALERT lo)")]
            SET_ALERT_NG = 1 << 6,

            [BooleanDescriptions("0x1 (ALERT is currently HI)",
                "0x0 (ALERT is currently LO)")]
            ALERT = 1 << 5,

            [BooleanDescriptions("0x1 (Chip is driving PGOOD lo)",
                "0x0 (Chip is NOT driving PGOOD lo)")]
            SET_PGOOD_NG = 1 << 4,

            [BooleanDescriptions("0x1 (PGOOD is currently HI)",
                "0x0 (PGOOD is currently LO)")]
            PGOOD = 1 << 3,

            [BooleanDescriptions("0x1 (RUN is currently HI)",
                "0x0 (RUN is currently LO)")]
            RUN = 1 << 2,

            [BooleanDescriptions("0x1 (Chip is driving FAULT lo)",
                "0x0 (Chip is NOT driving FAULT lo)")]
            SET_FAULT_NG = 1 << 1,

            [BooleanDescriptions("0x1 (FAULT is currently HI)",
                "0x0 (FAULT is currently LO)")]
            FAULT = 1 << 0,
        }

        private class DisplayStrings
        {
        }
    }
}
