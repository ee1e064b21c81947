/*
 * Wraps a manufacturer-specific status value in which only the low three bits have names. Create
 * casts a 16-bit input into the private field, and the properties test single bits through
 * mBitsSet. AnyFaults and AnyWarns each look at one bit. GetChannelFaults maps two of the bits
 * into eChannelFaults, and ToString shows the value in hex together with the enum's own member
 * names.
 */
using System;
using VisualHint.SmartPropertyGrid;
using Proto = OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class StatusMfrSpecific2Obderen297x
    {
        /// <summary>
        /// Only bits 0x04, 0x02 and 0x01 are named; higher input bits are kept in the field but
        /// match no member.
        /// </summary>
        [Flags]
        public enum eStatusMfrSpecific2
        {
            [Proto.BooleanDescriptions(
                "0x1 (This channel was commanded on by user before it finished sequencing off)",
                "0x0 (No short cycle fault has occurred for this channel)")]
            [Proto.BooleanColorsBadWhenHi]
            SHORT_CYCLE_FAULT = 0x04,
            [Proto.BooleanDescriptions(
                "0x1 (VIN_EN pad is being driven low by this chip)",
                "0x0 (VIN_EN pad is NOT being driven low by this chip)")]
            [Proto.BooleanColorsBadWhenHi]
            VINEN_DRIVE = 0x02,
            [Proto.BooleanDescriptions(
                "0x1 (This channel was turned off due to VIN_SNS dropping below the VIN_OFF threshold)",
                "0x0 (VIN_SNS has not caused this channel to turn off)")]
            [Proto.BooleanColorsWarnWhenHi]
            VIN_CAUSED_OFF = 0x01,
        }

        /// <summary>
        /// Holds the full value given to Create, including any bits above the three named ones.
        /// </summary>
        private eStatusMfrSpecific2 mStatusMfrSpecific2;

        private StatusMfrSpecific2Obderen297x()
        {
        }

        #region Properties
        [PropertyValueDisplayedAs(
            "0x1 (This channel was commanded on by user before it finished sequencing off)",
            "0x0 (No short cycle fault has occurred for this channel)")]
        public bool SHORT_CYCLE_FAULT { get { return mBitsSet(eStatusMfrSpecific2.SHORT_CYCLE_FAULT); } }
        [PropertyValueDisplayedAs(
            "0x1 (VIN_EN pad is being driven low by this chip)",
            "0x0 (VIN_EN pad is NOT being driven low by this chip)")]
        public bool VINEN_DRIVE { get { return mBitsSet(eStatusMfrSpecific2.VINEN_DRIVE); } }
        [PropertyValueDisplayedAs(
            "0x1 (This channel was turned off due to VIN_SNS dropping below the VIN_OFF threshold)",
            "0x0 (VIN_SNS has not caused this channel to turn off)")]
        public bool VIN_CAUSED_OFF { get { return mBitsSet(eStatusMfrSpecific2.VIN_CAUSED_OFF); } }

        /// <summary>
        /// Looks only at SHORT_CYCLE_FAULT (0x04); VINEN_DRIVE is not counted here as either a
        /// fault or a warning.
        /// </summary>
        public bool AnyFaults
        {
            get { return (mStatusMfrSpecific2 & eStatusMfrSpecific2.SHORT_CYCLE_FAULT) != 0; }
        }

        /// <summary>
        /// Tests only bit 0x01; the byte casts drop the upper byte of the 16-bit value, which
        /// cannot touch that bit.
        /// </summary>
        public bool AnyWarns
        {
            get
            {
                return ((byte)mStatusMfrSpecific2 & (byte)eStatusMfrSpecific2.VIN_CAUSED_OFF) != 0;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Takes a UInt16 even though only bits 0x07 have names; for example, 0x0105 sets
        /// SHORT_CYCLE_FAULT and VIN_CAUSED_OFF and keeps 0x0100 as an unnamed bit.
        /// </summary>
        public static StatusMfrSpecific2Obderen297x Create(UInt16 b)
        {
            var item = new StatusMfrSpecific2Obderen297x()
            {
                mStatusMfrSpecific2 = (eStatusMfrSpecific2)b,
            };
            return item;
        }
        #endregion

        public override string ToString()
        {
            // X2 is a minimum width, so values above 0xFF print with more digits. Enum.ToString
            // gives member names, so 0x04 prints as "0x04 (SHORT_CYCLE_FAULT)", and 0 prints as
            // "0x00 (0)" because no member has value zero.
            return String.Format("0x{0:X2} ({1})", (UInt32)mStatusMfrSpecific2, (mStatusMfrSpecific2).ToString());
        }

        /// <summary>
        /// Maps the two bits to same-named eChannelFaults flags; for example, value 0x07 yields
        /// both, and its VINEN_DRIVE bit is not carried over.
        /// </summary>
        public eChannelFaults GetChannelFaults()
        {
            var retval = eChannelFaults.None;

            if (SHORT_CYCLE_FAULT) { retval |= eChannelFaults.SHORT_CYCLE_FAULT; }

            if (VIN_CAUSED_OFF) { retval |= eChannelFaults.VIN_CAUSED_OFF; }
            
            return retval;
        }

        #region Helper Functions
        /// <summary>
        /// True only when every bit in mask is set; each caller passes a single-bit mask.
        /// </summary>
        private Boolean mBitsSet(eStatusMfrSpecific2 mask)
        {
            return (this.mStatusMfrSpecific2 & mask) == mask;
        }
        #endregion
    }
}
