/*
 * Decodes one manufacturer-specific status byte into eight named flags. Create casts the byte into
 * the private field, and each boolean property tests its own bit through mBitsSet. AnyFaults
 * checks the byte against a mask of all eight members. ToString formats the byte in hex with the
 * enum's member names. The field is never changed after Create, so every result depends only on
 * that one byte.
 */
using System;
using VisualHint.SmartPropertyGrid;
using Proto = OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Wraps one MFR_SPECIFIC status byte for an Dravelio rail, where all eight bits have names.
    /// </summary>
    public class StatusMfrSpecificDravelio
    {
        /// <summary>
        /// Bits 0x80 down to 0x01 each have a member, so every byte value casts to a combination of
        /// named flags with nothing left over. The attributes give each member two descriptive
        /// strings and a colour rule for the bit.
        /// </summary>
        [Flags]
        public enum eStatusMfrSpecific
        {
            [Proto.BooleanDescriptions(
                "0x1 (A relative output overvoltage fault has occurred)",
                "0x0 (NO relative output overvoltage fault occurred)")]
            [Proto.BooleanColorsBadWhenHi]
            OV_REL_FAULT = 0x80,
            [Proto.BooleanDescriptions(
                "0x1 (A relative output undervoltage fault has occurred)",
                "0x0 (NO relative output undervoltage fault occurred)")]
            [Proto.BooleanColorsBadWhenHi]
            UV_REL_FAULT = 0x40,
            [Proto.BooleanDescriptions(
                "0x1 (An undercurrent warning has occurred)",
                "0x0 (NO undercurrent warning occurred)")]
            [Proto.BooleanColorsBadWhenHi]
            UC_WARN = 0x20,
            [Proto.BooleanDescriptions(
                "0x1 (A regulation loop fault has occurred)",
                "0x0 (NO regulation loop fault occurred)")]
            [Proto.BooleanColorsBadWhenHi]
            REGULATOR_FAULT = 0x10,
            [Proto.BooleanDescriptions(
                "0x1 (An overtemperature fault reported on the TSNS pin)",
                "0x0 (NO overtemperature fault reported on the TSNS pin)")]
            [Proto.BooleanColorsBadWhenHi]
            TSNS_OT_FAULT = 0x8,
            [Proto.BooleanDescriptions(
                "0x1 (A fault reported on the TSNS pin)",
                "0x0 (NO fault reported on the TSNS pin)")]
            [Proto.BooleanColorsBadWhenHi]
            TSNS_FAULT = 0x4,
            [Proto.BooleanDescriptions(
                "0x1 (The rail was turned off due to the TSNSn pin falling below VTS_UVLO when Mfr_config_dravelio_tsns_uvlo = 1 in MFR_CONFIG_DRAVELIO)",
                "0x0 (OK)")]
            [Proto.BooleanColorsBadWhenHi]
            TSNS_CAUSED_OFF = 0x2,
            [Proto.BooleanDescriptions(
                "0x1 (The rail was turned off due to the VIN_SNS pin falling below the VIN_OFF threshold)",
                "0x0 (OK)")]
            [Proto.BooleanColorsBadWhenHi]
            VIN_CAUSED_OFF = 0x1,
        }

        /// <summary>
        /// Raw byte exactly as passed to Create; all properties, AnyFaults and ToString read from
        /// it.
        /// </summary>
        private eStatusMfrSpecific mStatusMfrSpecific;

        /// <summary>
        /// Private so that instances come only from Create.
        /// </summary>
        private StatusMfrSpecificDravelio()
        {
        }

        #region Properties
        /// <summary>
        /// Each property is true when its single bit is set; for example, byte 0x09 makes
        /// TSNS_OT_FAULT (0x08) and VIN_CAUSED_OFF (0x01) true and the other six false.
        /// </summary>
        public bool OV_REL_FAULT { get { return mBitsSet(eStatusMfrSpecific.OV_REL_FAULT); } }
        public bool UV_REL_FAULT { get { return mBitsSet(eStatusMfrSpecific.UV_REL_FAULT); } }
        public bool UC_WARN { get { return mBitsSet(eStatusMfrSpecific.UC_WARN); } }
        public bool REGULATOR_FAULT { get { return mBitsSet(eStatusMfrSpecific.REGULATOR_FAULT); } }
        public bool TSNS_OT_FAULT { get { return mBitsSet(eStatusMfrSpecific.TSNS_OT_FAULT); } }
        public bool TSNS_FAULT { get { return mBitsSet(eStatusMfrSpecific.TSNS_FAULT); } }
        public bool TSNS_CAUSED_OFF { get { return mBitsSet(eStatusMfrSpecific.TSNS_CAUSED_OFF); } }
        public bool VIN_CAUSED_OFF { get { return mBitsSet(eStatusMfrSpecific.VIN_CAUSED_OFF); } }

        public bool AnyFaults
        {
            get 
            {
                // The mask ORs all eight members, which is 0xFF, so the result is true for any
                // nonzero byte. That includes a byte with only UC_WARN (0x20) set, so 0x20 reports
                // a fault here.
                return (this.mStatusMfrSpecific & (
                    eStatusMfrSpecific.OV_REL_FAULT | eStatusMfrSpecific.UV_REL_FAULT |
                    eStatusMfrSpecific.UC_WARN | eStatusMfrSpecific.REGULATOR_FAULT |
                    eStatusMfrSpecific.TSNS_OT_FAULT | eStatusMfrSpecific.TSNS_FAULT |
                    eStatusMfrSpecific.TSNS_CAUSED_OFF | eStatusMfrSpecific.VIN_CAUSED_OFF)) != 0;
            }
        }
        public bool AnyWarns
        {
            get
            {
                return ((byte)mStatusMfrSpecific & (byte)0) != 0;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// No range check is needed, because any byte maps onto the named bits; for example, 0xC0
        /// sets OV_REL_FAULT and UV_REL_FAULT.
        /// </summary>
        public static StatusMfrSpecificDravelio Create(Byte b)
        {
            var item = new StatusMfrSpecificDravelio()
            {
                mStatusMfrSpecific = (eStatusMfrSpecific)b,
            };
            return item;
        }
        #endregion

        public override String ToString()
        {
            // Enum.ToString lists the names of the set bits, so 0x20 prints as "0x20 (UC_WARN)".
            // Because no member has value zero, 0 prints as "0x00 (0)". X2 pads values below 0x10
            // to two digits, so 0x1 shows as 0x01.
            return String.Format("0x{0:X2} ({1})",
                (UInt32)mStatusMfrSpecific,
                (mStatusMfrSpecific).ToString());
        }

        public eChannelFaults GetChannelFaults()
        {
            var retval = eChannelFaults.None;

            return retval;
        }

        #region Helper Functions
        /// <summary>
        /// True only when every bit in mask is set; each property passes a single-bit mask, so this
        /// acts as a one-bit test.
        /// </summary>
        private Boolean mBitsSet(eStatusMfrSpecific mask)
        {
            return (this.mStatusMfrSpecific & mask) == mask;
        }
        #endregion
    }
}
