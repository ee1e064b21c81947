using System;
using System.Collections.Generic;
using Linear.Common.Interfaces;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Object representing the PMBus USER_DATA_05 register, out STATUS_MFR_SPEC bit field
    /// </summary>
    public class StatusMfrSpecificLt717x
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
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (NVM fault)", "0x0 (OK)")]
            NVM_FAULT           = (1 << 5),

            /// <summary>
            /// Indicates that Sync is stuck low while the pin is configured as a clock output
            /// </summary>
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (Sync stuck low while SYNC pin is configured as a clock output)", "0x0 (OK)")]
            SYNC_LOW            = (1 << 4),

            /// <summary>
            /// Indicates that the FAULT pin is pulled low by an external device
            /// </summary>
            [BooleanDescriptions("0x1 (FAULT pin pulled low by external device)", "0x0 (OK)")]
            [BooleanColorsBadWhenHi]
            FAULT_ASSERTED_LOW  = (1 << 0),
            #endregion
        }

        /// <summary>
        /// Strings for bitflags
        /// </summary>
        private class DisplayStrings
        {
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
        private StatusMfrSpecificLt717x() { }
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
        public static StatusMfrSpecificLt717x Create(ushort b)
        {
            // All 16 bits of the argument are kept, including bits with no named flag. For
            // example, 0x0190 stores bit 8 along with DISCHARGE_FAULT and SYNC_LOW. The flag
            // getters ignore those extra bits, but ToString still shows them.
            return new StatusMfrSpecificLt717x() { mStatusMfrSpecific = (eStatusMfrSpecific) b };
        }

        /// <summary>
        /// Returns extra attributes to apply when this register is shown in the property grid.
        /// Parts not listed in the switch get an empty list, so nothing extra is applied to them.
        /// </summary>
        public static List<Attribute> AdditionalAttributes(eMfrType mfrType)
        {
            List<Attribute> additionalAttributes = new List<Attribute>();

            switch (mfrType)
            {
                // All three listed part types share one case, so they get the same hide attribute.
                case eMfrType.Lt7170:
                case eMfrType.Lt7170_1:
                case eMfrType.Lt7172:
                    {
                        // Hides the grid entries named by the SR.Lt717XBitsNotUsed resource
                        // string.
                        additionalAttributes.Add(new PropertyHideAttribute(SR.Lt717XBitsNotUsed));
                        break;
                    }
            }
            return additionalAttributes;
        }

        /// <summary>
        /// Display the enums as a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The format gets the raw value as uint plus the enum's flag names. For example, 0x90
            // gives "DISCHARGE_FAULT, SYNC_LOW". A value with any bit that has no named flag is
            // shown as a plain number instead.
            string enumString = string.Format(SR.StatusMfrSpecificFormat, (uint)mStatusMfrSpecific, mStatusMfrSpecific.ToString());

            return enumString;
        }

        /// <summary>
        /// getter of channel faults from 717x bits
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
            // The mask 0x0F covers bits 0 to 3. Of the named flags, only FAULT_ASSERTED_LOW is in
            // that range, so the bits 4 to 7 flags never make this true. For example, 0x81 gives
            // true and 0x80 gives false.
            get
            {
                // low four bits of the register
                return ((mStatusMfrSpecific & (eStatusMfrSpecific)0x0F) != 0);
            }
        }

        /// <summary>
        /// Returns true if the part has ANY of the warning bits asserted
        /// </summary>
        public bool AnyWarns
        {
            // The mask is zero, so this always returns false whatever the register value.
            get
            {
                return ((mStatusMfrSpecific &
                        (
                          0 // no warnings
                      )) != 0);
            }
        }

        #endregion
    }
}
