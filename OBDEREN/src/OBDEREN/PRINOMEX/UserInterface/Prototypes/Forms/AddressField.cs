/*
 * Names the 7-bit register address that follows the command in a Tx frame. The constructor takes
 * seven decode bits from the shared list, and FriendlyValue turns the number into a register name
 * through the enum below. WriteDataField checks this value against W3_ADCCTL to decide whether to
 * split its data into sub-fields.
 */
using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// address - the next field in a command sequence after command.
    /// </summary>
    [DisplayFieldNum(1)]
    public class AddressField : ProtocolDecodeFieldBase
    {
        /// <summary>
        /// The base constructor reads 7 bits, most significant first, and removes them from
        /// decodeBits, so the next field starts right after them; if fewer than 7 bits remain,
        /// nothing is taken and StringValue reports "&lt;unk&gt;".
        /// </summary>
        public AddressField(List<FrameBit> decodeBits) : base("Address", 7, decodeBits) { }
        /// <summary>
        /// return enum to string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public override string FriendlyValue(ushort value)
        {
            // Any ushort casts without error, but Enum.GetName returns null for numbers with no
            // member, such as 13 through 0x3F.
            eRegAddress addr = (eRegAddress)value;
            return Enum.GetName(typeof(eRegAddress), (object)addr);
        }

        /// <summary>
        /// various parsed items
        /// </summary>
        public enum eRegAddress
        {
            /// <summary>
            /// Values 0 through 12 form one contiguous block.
            /// </summary>
            W3_TEST1 = 0,
            W3_TEST2 = 1,
            W3_TRIM1 = 2,
            W3_TRIM2 = 3,
            W3_ADCCTL = 4,
            W3_ENCTL1 = 5,
            W3_SCCTL = 6,
            W3_VSCTL = 7,
            W3_OVACT = 8,
            W3_UVACT = 9,
            W3_ENCTL2 = 10,
            W3_VSIN_SP = 11,
            Reserved = 12,
            /// <summary>
            /// From 0x40, each index n from 0 to 7 takes four consecutive addresses at 0x40 + 4n,
            /// in the order OV, UV, SP, IDAC; for example 0x4A = 0x40 + 4*2 + 2 is W3_VS2_SP.
            /// </summary>
            W3_VS0_OV = 0x40,
            W3_VS0_UV = 0x41,
            W3_VS0_SP = 0x42,
            W3_IDAC0 = 0x43,
            W3_VS1_OV = 0x44,
            W3_VS1_UV = 0x45,
            W3_VS1_SP = 0x46,
            W3_IDAC1 = 0x47,
            W3_VS2_OV = 0x48,
            W3_VS2_UV = 0x49,
            W3_VS2_SP = 0x4A,
            W3_IDAC2 = 0x4B,
            W3_VS3_OV = 0x4C,
            W3_VS3_UV = 0x4D,
            W3_VS3_SP = 0x4E,
            W3_IDAC3 = 0x4F,
            W3_VS4_OV = 0x50,
            W3_VS4_UV = 0x51,
            W3_VS4_SP = 0x52,
            W3_IDAC4 = 0x53,
            W3_VS5_OV = 0x54,
            W3_VS5_UV = 0x55,
            W3_VS5_SP = 0x56,
            W3_IDAC5 = 0x57,
            W3_VS6_OV = 0x58,
            W3_VS6_UV = 0x59,
            W3_VS6_SP = 0x5A,
            W3_IDAC6 = 0x5B,
            W3_VS7_OV = 0x5C,
            W3_VS7_UV = 0x5D,
            W3_VS7_SP = 0x5E,
            W3_IDAC7 = 0x5F,
            /// <summary>
            /// The same four-per-index pattern repeats from 0x60 with HIRES, VOB GAIN, SC SWON and
            /// DISAB, and ends at 0x7F, the largest value seven bits can hold.
            /// </summary>
            W3_VS0_HIRES = 0x60,
            W3_VOB0_GAIN = 0x61,
            W3_SC0_SWON = 0x62,
            W3_VS0_DISAB = 0x63,
            W3_VS1_HIRES = 0x64,
            W3_VOB1_GAIN = 0x65,
            W3_SC1_SWON = 0x66,
            W3_VS1_DISAB = 0x67,
            W3_VS2_HIRES = 0x68,
            W3_VOB2_GAIN = 0x69,
            W3_SC2_SWON = 0x6A,
            W3_VS2_DISAB = 0x6B,
            W3_VS3_HIRES = 0x6C,
            W3_VOB3_GAIN = 0x6D,
            W3_SC3_SWON = 0x6E,
            W3_VS3_DISAB = 0x6F,
            W3_VS4_HIRES = 0x70,
            W3_VOB4_GAIN = 0x71,
            W3_SC4_SWON = 0x72,
            W3_VS4_DISAB = 0x73,
            W3_VS5_HIRES = 0x74,
            W3_VOB5_GAIN = 0x75,
            W3_SC5_SWON = 0x76,
            W3_VS5_DISAB = 0x77,
            W3_VS6_HIRES = 0x78,
            W3_VOB6_GAIN = 0x79,
            W3_SC6_SWON = 0x7A,
            W3_VS6_DISAB = 0x7B,
            W3_VS7_HIRES = 0x7C,
            W3_VOB7_GAIN = 0x7D,
            W3_SC7_SWON = 0x7E,
            W3_VS7_DISAB = 0x7F

        };
    }
}
