using System;
using System.ComponentModel;
using System.Globalization;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// FAULT of the LTM4708, which has the OBDEREN2970 register layout (FaultObderen2970).
    /// </summary>
    public class FaultLtm4708
    {
        /// <summary>
        /// Each member is the bit position of its flag in the status word, running from bit 13 down
        /// to bit 0.
        /// </summary>
        [Flags]
        public enum eLtm4708Fault : int
        {
            [BooleanDescriptions("v12_uv fault", "OK")]
            [BooleanColorsBadWhenHi]
            v12_uv = 1 << 13,
            [BooleanDescriptions("v12_ov fault", "OK")]
            [BooleanColorsBadWhenHi]
            v12_ov = 1 << 12,
            [BooleanDescriptions("vdd_uv fault", "OK")]
            [BooleanColorsBadWhenHi]
            vdd_uv = 1 << 11,
            [BooleanDescriptions("vdd_ov fault", "OK")]
            [BooleanColorsBadWhenHi]
            vdd_ov = 1 << 10,
            [BooleanDescriptions("ch1_b_uv fault", "OK")]
            [BooleanColorsBadWhenHi]
            ch1_b_uv = 1 << 9,
            [BooleanDescriptions("ch1_b_ov fault", "OK")]
            [BooleanColorsBadWhenHi]
            ch1_b_ov = 1 << 8,
            [BooleanDescriptions("ch1_a_idac fault", "OK")]
            [BooleanColorsBadWhenHi]
            ch1_a_idac = 1 << 7,
            [BooleanDescriptions("ch1_a_uv fault", "OK")]
            [BooleanColorsBadWhenHi]
            ch1_a_uv = 1 << 6,
            [BooleanDescriptions("ch1_a_ov fault", "OK")]
            [BooleanColorsBadWhenHi]
            ch1_a_ov = 1 << 5,
            [BooleanDescriptions("ch0_b_uv fault", "OK")]
            [BooleanColorsBadWhenHi]
            ch0_b_uv = 1 << 4,
            [BooleanDescriptions("ch0_b_ov fault", "OK")]
            [BooleanColorsBadWhenHi]
            ch0_b_ov = 1 << 3,
            [BooleanDescriptions("ch0_a_idac fault", "OK")]
            [BooleanColorsBadWhenHi]
            ch0_a_idac = 1 << 2,
            [BooleanDescriptions("ch0_a_uv fault", "OK")]
            [BooleanColorsBadWhenHi]
            ch0_a_uv = 1 << 1,
            [BooleanDescriptions("ch0_a_ov fault", "OK")]
            [BooleanColorsBadWhenHi]
            ch0_a_ov = 1 << 0,
        }

        eLtm4708Fault _dataValue;
        
        /// <summary>
        /// Private, so instances come only from Create.
        /// </summary>
        FaultLtm4708()
        {
        }

        /// <summary>
        /// Hidden from the property grid, so only callers use these summary members.
        /// </summary>
        [ System.ComponentModel.Browsable(false)]
        public bool AnyFaults
        {
            // Bits 0 to 13 are the fourteen defined flags, so bits 14 and 15 never count as a
            // fault. For example, 0xC000 gives false and 0x0004 (ch0_a_idac) gives true.
            get { return (((int)_dataValue & 0x3FFF) != 0); }
        }

        [System.ComponentModel.Browsable(false)]
        public bool AnyWarns
        {
            // The enum defines no warning bits, so this always returns false.
            get { return (false); }
        }


        [System.ComponentModel.Browsable(false)]
        public UInt16 WordValue
        {
            get { return ((ushort)_dataValue); }
        }

        /// <summary>
        /// The grid order 1 to 14 lists the flags from bit 13 down to bit 0, matching the enum
        /// order.
        /// </summary>
        [SortedProperty(1)]
        [PropertyValueDisplayedAs("(0x1) fault", "(0x0) no fault")]
        public bool v12_uv{ get { return (mBitsSet(eLtm4708Fault.v12_uv)); } }
        [SortedProperty(2)]
        [PropertyValueDisplayedAs("(0x1) fault", "(0x0) no fault")]
        public bool v12_ov{ get { return (mBitsSet(eLtm4708Fault.v12_ov)); } }
        [SortedProperty(3)]
        [PropertyValueDisplayedAs("(0x1) fault", "(0x0) no fault")]
        public bool vdd_uv { get { return (mBitsSet(eLtm4708Fault.vdd_uv)); } }
        [SortedProperty(4)]
        [PropertyValueDisplayedAs("(0x1) fault", "(0x0) no fault")]
        public bool vdd_ov { get { return (mBitsSet(eLtm4708Fault.vdd_ov)); } }
        [SortedProperty(5)]
        [PropertyValueDisplayedAs("(0x1) fault", "(0x0) no fault")]
        public bool ch1_b_uv { get { return (mBitsSet(eLtm4708Fault.ch1_b_uv)); } }
        [SortedProperty(6)]
        [PropertyValueDisplayedAs("(0x1) fault", "(0x0) no fault")]
        public bool ch1_b_ov { get { return (mBitsSet(eLtm4708Fault.ch1_b_ov)); } }
        [SortedProperty(7)]
        [PropertyValueDisplayedAs("(0x1) fault", "(0x0) no fault")]
        public bool ch1_a_idac { get { return (mBitsSet(eLtm4708Fault.ch1_a_idac)); } }
        [SortedProperty(8)]
        [PropertyValueDisplayedAs("(0x1) fault", "(0x0) no fault")]
        public bool ch1_a_uv { get { return (mBitsSet(eLtm4708Fault.ch1_a_uv)); } }
        [SortedProperty(9)]
        [PropertyValueDisplayedAs("(0x1) fault", "(0x0) no fault")]
        public bool ch1_a_ov { get { return (mBitsSet(eLtm4708Fault.ch1_a_ov)); } }
        [SortedProperty(10)]
        [PropertyValueDisplayedAs("(0x1) fault", "(0x0) no fault")]
        public bool ch0_b_uv { get { return (mBitsSet(eLtm4708Fault.ch0_b_uv)); } }
        [SortedProperty(11)]
        [PropertyValueDisplayedAs("(0x1) fault", "(0x0) no fault")]
        public bool ch0_b_ov { get { return (mBitsSet(eLtm4708Fault.ch0_b_ov)); } }
        [SortedProperty(12)]
        [PropertyValueDisplayedAs("(0x1) fault", "(0x0) no fault")]
        public bool ch0_a_idac { get { return (mBitsSet(eLtm4708Fault.ch0_a_idac)); } }
        [SortedProperty(13)]
        [PropertyValueDisplayedAs("(0x1) fault", "(0x0) no fault")]
        public bool ch0_a_uv { get { return (mBitsSet(eLtm4708Fault.ch0_a_uv)); } }
        [SortedProperty(14)]
        [PropertyValueDisplayedAs("(0x1) fault", "(0x0) no fault")]
        public bool ch0_a_ov { get { return (mBitsSet(eLtm4708Fault.ch0_a_ov)); } }

        /// <summary>
        /// The module's pin names, as the dashboard reads them: VDD5 is vdd, CH1/CH2 are the A
        /// inputs of channels 0/1 and VO1SNS/VO2SNS their B inputs, as the dashboard pairs the
        /// telemetry (CH1_ADC with Ch0A, VO1SNS_ADC with Ch0B, ...).
        /// </summary>
        public bool vdd5_ov { get { return vdd_ov; } }
        public bool vdd5_uv { get { return vdd_uv; } }
        public bool ch1_idac { get { return ch0_a_idac; } }
        public bool ch2_idac { get { return ch1_a_idac; } }
        public bool ch1_ov { get { return ch0_a_ov; } }
        public bool ch1_uv { get { return ch0_a_uv; } }
        public bool ch2_ov { get { return ch1_a_ov; } }
        public bool ch2_uv { get { return ch1_a_uv; } }
        public bool vo1sns_ov { get { return ch0_b_ov; } }
        public bool vo1sns_uv { get { return ch0_b_uv; } }
        public bool vo2sns_ov { get { return ch1_b_ov; } }
        public bool vo2sns_uv { get { return ch1_b_uv; } }

        public static FaultLtm4708 Create(ushort b)
        {
            FaultLtm4708 result = new FaultLtm4708();
            // The cast keeps all 16 bits, including the undefined bits 14 and 15, so WordValue and
            // ToString show the word exactly as read.
            result._dataValue = (eLtm4708Fault)b;
            return result;
        }

        public override string ToString()
        {
            // Always prints four hex digits, e.g. a word of 0x2001 shows as 0x2001.
            return string.Format(CultureInfo.InvariantCulture,"M15 SFW: mOvUvFault_fault = 0x{0:X4}", ((ushort)_dataValue));
        }

        bool mBitsSet(eLtm4708Fault mask)
        {
            // Requires every bit of the mask to be set. With the single-bit masks used here, that
            // is the same as testing that one bit.
            return ((_dataValue & mask) == mask);
        }

    }
}
