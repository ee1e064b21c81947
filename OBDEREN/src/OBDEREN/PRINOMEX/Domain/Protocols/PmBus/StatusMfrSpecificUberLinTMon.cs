/*
 * Decodes one status byte into named flags and answers questions about it. Create wraps the byte,
 * and each bool accessor tests one bit through mBitsSet. AnyFaults and AnyWarns sum up fixed
 * groups of bits. GetChannelFaults translates the set bits into the shared eChannelFaults flags.
 * No member shown changes the stored value after Create.
 */
using OBDEREN.PRINOMEX.PropertyStuff;

// ReSharper disable InconsistentNaming

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class StatusMfrSpecificUberLinTMon
    {
        /// <summary>
        /// Covers all eight bits of the byte, highest first. Each member carries text for its set
        /// and clear states and a color rule for showing the bit.
        /// </summary>
        [System.Flags]
        public enum eStatusMfrSpecificUberLinTMon
        {
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (A MFR_SENSOR Over Fault Occurred)", "0x0 (NO MFR_SENSOR Over Fault has Occurred)")]
            OVER_FAULT = 0x80,
            [BooleanColorsWarnWhenHi]
            [BooleanDescriptions("0x1 (A MFR_SENSOR Over Warning Occurred)", "0x0 (NO MFR_SENSOR Over Warning has Occurred)")]
            OVER_WARN = 0x40,
            [BooleanColorsWarnWhenHi]
            [BooleanDescriptions("0x1 (A MFR_SENSOR Under Warning Occurred)", "0x0 (NO MFR_SENSOR Under Warning has Occurred)")]
            UNDER_WARN = 0x20,
            [BooleanColorsWarnWhenHi]
            [BooleanDescriptions("0x1 (A MFR_SENSOR Under Fault Occurred)", "0x0 (NO MFR_SENSOR Under Fault has Occurred)")]
            UNDER_FAULT = 0x10,
            [BooleanColorsWarnWhenHi]
            [BooleanDescriptions("0x1 (TSENSE is Open)", "0x0 (TSENSE is NOT Open)")]
            TSENSE_OPEN = 0x8,
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (TSENSE is Shorted)", "0x0 (TSENSE is NOT shorted)")]
            TSENSE_SHORT = 0x4,
            [BooleanColorsWarnWhenHi]
            [BooleanDescriptions("0x1 (TSENSE is saturated)", "0x0 (TSENSE is NOT saturated )")]
            TSENSE_SATURATE = 0x2,
            /// <summary>
            /// Bit 0 has no accessor and no effect on the summaries or on GetChannelFaults.
            /// </summary>
            [BooleanColorsInertBit]
            [BooleanDescriptions("0x1 (Reserved)", "0x0 (Reserved)")]
            RESERVED0 = 1,
        }

        /// <summary>
        /// Every possible byte value maps onto named members, so the value never holds an unnamed
        /// bit.
        /// </summary>
        private eStatusMfrSpecificUberLinTMon mStatusMfrSpecific;

        /// <summary>
        /// Private, so Create is the only way to get an instance.
        /// </summary>
        private StatusMfrSpecificUberLinTMon()
        {
        }

        public bool OVER_FAULT => mBitsSet(eStatusMfrSpecificUberLinTMon.OVER_FAULT);
        public bool OVER_WARN => mBitsSet(eStatusMfrSpecificUberLinTMon.OVER_WARN);
        public bool UNDER_FAULT => mBitsSet(eStatusMfrSpecificUberLinTMon.UNDER_FAULT);
        public bool UNDER_WARN => mBitsSet(eStatusMfrSpecificUberLinTMon.UNDER_WARN);
        public bool TSENSE_OPEN => mBitsSet(eStatusMfrSpecificUberLinTMon.TSENSE_OPEN);
        public bool TSENSE_SHORT => mBitsSet(eStatusMfrSpecificUberLinTMon.TSENSE_SHORT);
        public bool TSENSE_SATURATE => mBitsSet(eStatusMfrSpecificUberLinTMon.TSENSE_SATURATE);

        /// <summary>
        /// True if any of OVER_FAULT, UNDER_FAULT or TSENSE_SHORT is set. For example, 0x14 sets
        /// UNDER_FAULT and TSENSE_SHORT, so this returns true.
        /// </summary>
        public bool AnyFaults
        {
            get
            {
                return (mStatusMfrSpecific &
                        (eStatusMfrSpecificUberLinTMon.OVER_FAULT |
                         eStatusMfrSpecificUberLinTMon.UNDER_FAULT |
                         eStatusMfrSpecificUberLinTMon.TSENSE_SHORT)) != 0;
            }
        }

        /// <summary>
        /// True if any of OVER_WARN, UNDER_WARN or TSENSE_OPEN is set. TSENSE_SATURATE counts in
        /// neither summary and only shows up through GetChannelFaults.
        /// </summary>
        public bool AnyWarns
        {
            get
            {
                return (mStatusMfrSpecific &
                        (eStatusMfrSpecificUberLinTMon.OVER_WARN |
                         eStatusMfrSpecificUberLinTMon.UNDER_WARN |
                         eStatusMfrSpecificUberLinTMon.TSENSE_OPEN)) !=
                       0;
            }
        }

        /// <summary>
        /// Any byte is accepted and cast directly, without checks.
        /// </summary>
        public static StatusMfrSpecificUberLinTMon Create(byte b)
        {
            var status = new StatusMfrSpecificUberLinTMon
            {
                mStatusMfrSpecific = (eStatusMfrSpecificUberLinTMon) b
            };

            return status;
        }

        public override string ToString()
        {
            // Shows two hex digits and then the names of the set bits. A zero byte has no named
            // member, so it prints "0x00 (0)".
            var strRes = string.Format("0x{0:X2} ({1})", (uint) mStatusMfrSpecific, mStatusMfrSpecific);

            return strRes;
        }

        /// <summary>
        /// Maps each defined bit except the reserved one to its own eChannelFaults member, warnings
        /// included. A zero byte returns None.
        /// </summary>
        public eChannelFaults GetChannelFaults()
        {
            var chFaults = eChannelFaults.None;

            if (OVER_FAULT)
            {
                chFaults |= eChannelFaults.MFR_SENSOR_OVER_FAULT;
            }

            if (OVER_WARN)
            {
                chFaults |= eChannelFaults.MFR_SENSOR_OVER_WARN;
            }

            if (UNDER_FAULT)
            {
                chFaults |= eChannelFaults.MFR_SENSOR_UNDER_FAULT;
            }

            if (UNDER_WARN)
            {
                chFaults |= eChannelFaults.MFR_SENSOR_UNDER_WARN;
            }

            if (TSENSE_OPEN)
            {
                chFaults |= eChannelFaults.MFR_SENSOR_TSENSE_OPEN;
            }

            if (TSENSE_SHORT)
            {
                chFaults |= eChannelFaults.MFR_SENSOR_TSENSE_SHORT;
            }

            if (TSENSE_SATURATE)
            {
                chFaults |= eChannelFaults.MFR_SENSOR_TSENSE_SATURATE;
            }

            return chFaults;
        }

        /// <summary>
        /// Requires every bit of the mask to be set. Each caller here passes a single bit, so this
        /// is a plain bit test.
        /// </summary>
        private bool mBitsSet(eStatusMfrSpecificUberLinTMon mask)
        {
            return (mStatusMfrSpecific & mask) == mask;
        }
    }
}
