using System;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Object representing the PMBus USER_DATA_05 register, out STATUS_MFR_SPEC bit field
    /// </summary>
    public class StatusMfrSpecificLt7182S
    {
        #region Enums

        /// <summary>
        /// Bitmask for PMBus register 0xF4 STATUS_MFR_SPEC 
        /// </summary>
        [Flags]
        public enum eStatusMfrSpecific
        {
            #region Faults
            /// <summary>
            /// Indicates a discharge fault
            /// </summary>
            [BooleanDescriptions("0x1 (VOUT turned on when output voltage above discharge threshold)", "0x0 (OK)")]
            [BooleanColorsBadWhenHi]
            DISCHARGE_FAULT     = (1 << 7),

            /// <summary>
            /// Indicates a pin configuration fault
            /// </summary>
            [BooleanDescriptions("0x1 (Pin configuration fault)", "0x0 (OK)")]
            [BooleanColorsBadWhenHi]
            PIN_CONFIG_FAULT    = (1 << 6),

            /// <summary>
            /// Indicates an NVM fault
            /// </summary>
            [BooleanDescriptions("0x1 (NVM fault)", "0x0 (OK)")]
            [BooleanColorsBadWhenHi]
            NVM_FAULT           = (1 << 5),

            /// <summary>
            /// Indicates that Sync is stuck low while the pin is configured as a clock output
            /// </summary>
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (Sync stuck low while SYNC pin is configured as a clock output)", "0x0 (OK)")]
            SYNC_LOW            = (1 << 4),

            /// <summary>
            /// Indicates that a fault log is present
            /// </summary>
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (A Fault log IS present)", "0x0 (No Fault log present)")]
            FAULT_LOG_PRESENT   = (1 << 3),

            /// <summary>
            /// Indicates an internal voltage reference fault
            /// </summary>
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (Internal voltage reference fault)", "0x0 (OK)")]
            INT_VOLT_FAULT      = (1 << 2),

            /// <summary>
            /// Indicates a short shutdown cycle event
            /// </summary>
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (Short Shutdown Cycle Event occurred)", "0x0 (OK)")]
            SHORT_CYCLE         = (1 << 1),

            /// <summary>
            /// Bit 0 is set when the FAULT pin is pulled low by an external device, as the display
            /// text says.
            /// </summary>
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (FAULT pin pulled low by external device)", "0x0 (OK)")]
            FAULT_ASSERTED_LOW  = (1 << 0),
            #endregion

            /// <summary>
            /// Zero is the value with no bits set. When the stored value is 0, ToString shows
            /// "None" instead of the number.
            /// </summary>
            None = 0,
        }
        #endregion

        #region Private Member variables

        /// <summary>
        /// Private bit mask for device
        /// </summary>
        private eStatusMfrSpecific mStatusMfrSpecific;
        #endregion

        #region Constructors

        /// <summary>
        /// Private constructor to force use of Create static method
        /// </summary>
        private StatusMfrSpecificLt7182S() { }
        #endregion

        #region Public properties

        /// <summary>
        /// Returns true if the DISCHARGE_FAULT bit is high
        /// </summary>
        public bool DISCHARGE_FAULT
        {
            get
            {
                // The other flag getters follow the same pattern. This one is true only when bit 7
                // (0x80) is set in the stored register value.
                return mBitsSet(eStatusMfrSpecific.DISCHARGE_FAULT);
            }
        }

        /// <summary>
        /// Returns true if the PIN_CONFIG_FAULT bit is high
        /// </summary>
        public bool PIN_CONFIG_FAULT
        {
            get
            {
                return mBitsSet(eStatusMfrSpecific.PIN_CONFIG_FAULT);
            }
        }

        /// <summary>
        /// Returns true if the NVM_FAULT bit is high
        /// </summary>
        public bool NVM_FAULT
        {
            get
            {
                return mBitsSet(eStatusMfrSpecific.NVM_FAULT);
            }
        }

        /// <summary>
        /// Returns true if the SYNC_LOW bit is high
        /// </summary>
        public bool SYNC_LOW
        {
            get
            {
                return mBitsSet(eStatusMfrSpecific.SYNC_LOW);
            }
        }

        /// <summary>
        /// Returns true if the FAULT_LOG_PRESENT bit is high
        /// </summary>
        public bool FAULT_LOG_PRESENT
        {
            get
            {
                return mBitsSet(eStatusMfrSpecific.FAULT_LOG_PRESENT);
            }
        }

        /// <summary>
        /// Returns true if the INT_VOLT_FAULT bit is high
        /// </summary>
        public bool INT_VOLT_FAULT
        {
            get
            {
                return mBitsSet(eStatusMfrSpecific.INT_VOLT_FAULT);
            }
        }

        /// <summary>
        /// Returns true if the SHORT_CYCLE bit is high
        /// </summary>
        public bool SHORT_CYCLE
        {
            get
            {
                return mBitsSet(eStatusMfrSpecific.SHORT_CYCLE);
            }
        }

        /// <summary>
        /// Returns true if the FAULT_ASSERTED_LOW bit is high
        /// </summary>

        public bool FAULT_ASSERTED_LOW
        {
            get
            {
                return mBitsSet(eStatusMfrSpecific.FAULT_ASSERTED_LOW);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Create a PMBus register independantprobject
        /// </summary>
        /// <param name="b"></param>
        public static StatusMfrSpecificLt7182S Create(ushort b)
        {
            // All 16 bits of the argument are kept, including bits with no named flag. The flag
            // getters ignore those extra bits, but ToString shows them as a number.
            return new StatusMfrSpecificLt7182S() { mStatusMfrSpecific = (eStatusMfrSpecific) b };
        }

        /// <summary>
        /// Display the enums as a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The format gets the raw value as uint plus the enum's flag names. For example, 0x0A
            // gives "FAULT_LOG_PRESENT, SHORT_CYCLE" and 0 gives "None". A value with any bit that
            // has no named flag is shown as a plain number instead.
            return string.Format(SR.StatusMfrSpecificFormat, (uint)mStatusMfrSpecific, mStatusMfrSpecific.ToString());
        }

        /// <summary>
        /// getter of channel faults from 7182 bits
        /// </summary>
        /// <returns></returns>
        public eChannelFaults GetChannelFaults()
        {
            // Always returns None, so none of these register bits reach the common channel-fault
            // set.
            return eChannelFaults.None;
        }

        /// <summary>
        /// Private utility
        /// </summary>
        private bool mBitsSet(eStatusMfrSpecific mask)
        {
            // True only when every bit in the mask is set. With the single-bit flags used here,
            // this is the same as testing one bit.
            return (mStatusMfrSpecific & mask) == mask;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns true if the part has ANY of the fault bits asserted
        /// </summary>
        public bool AnyFaults
        {
            get
            {
                // Only the low four flags (mask 0x0F) count here. DISCHARGE_FAULT,
                // PIN_CONFIG_FAULT, NVM_FAULT and SYNC_LOW do not make this true. For example,
                // 0x08 gives true and 0xF0 gives false.
                return ((mStatusMfrSpecific & (eStatusMfrSpecific.FAULT_LOG_PRESENT |
                        eStatusMfrSpecific.INT_VOLT_FAULT |
                        eStatusMfrSpecific.SHORT_CYCLE |
                        eStatusMfrSpecific.FAULT_ASSERTED_LOW
                        )) != 0);
            }
        }

        /// <summary>
        /// Returns true if the part has ANY of the warning bits asserted
        /// </summary>

        public bool AnyWarns
        {
            get
            {
                // The mask is zero, so this always returns false whatever the register value.
                return (((ushort)mStatusMfrSpecific &
                        (ushort)(
                          0 // no warnings
                      )) != 0);
            }
        }
        #endregion

        /// <summary>
        /// Empty nested class with no members.
        /// </summary>
        private class DisplayStrings
        {

        }
    }
}
