/*
 * Wraps a register word in a nested DataValue that exposes two 4-bit relative voltage-limit codes
 * and two one-bit flags to a property grid. Each property reads and writes its slice through the
 * base class's getField and setField using static FieldDefs. The 4-bit codes are cast to the
 * eRelative enum, and the one-bit values become bool. The outer class holds no data itself, and
 * the nested type's constructor also records which PMBus command it belongs to. Display attributes
 * turn each code into a labelled millivolt offset: positive for overvoltage and negative for
 * undervoltage.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;

    using VisualHint.SmartPropertyGrid;

    /// <summary>
    /// Outer holder type for the MFR_CONFIG2_DRAVELIO register value. Only the nested DataValue
    /// carries the fields.
    /// </summary>
    public class CltMfrConfig2Dravelio
    {
        /// <summary>
        /// Marked Serializable so instances, including mCommand, can pass through .NET
        /// serialization; the static FieldDefs belong to the type and are not serialized with an
        /// instance.
        /// </summary>
        [Serializable]
        public class DataValue : WordDataValueBase
        {
            /// <summary>
            /// Per-instance field, assigned once in the constructor.
            /// </summary>
            private CltPmbusCommand mCommand;

            /// <summary>
            /// The OV and UV codes start at positions 15 and 11, four apart, which matches the
            /// 4-bit width each is given.
            /// </summary>
            private static readonly FieldDef mRelativeOV = new FieldDef(15, 4);

            private static readonly FieldDef mRelativeUV = new FieldDef(11, 4);

            /// <summary>
            /// CC_VRHOT takes a single bit at position 7.
            /// </summary>
            private static readonly FieldDef mCcVrhot = new FieldDef(7, 1);

            private static readonly FieldDef mReserved = new FieldDef(6, 6);

            /// <summary>
            /// LOAD_RELEASE_RC takes a single bit at position 0, the lowest position in the word.
            /// </summary>
            private static readonly FieldDef mLoadReleaseRC = new FieldDef(0, 1);

            /// <summary>
            /// Hands the page and the raw value to the base unchanged, then ties this instance to
            /// the MFR_CONFIG2_DRAVELIO command.
            /// </summary>
            public DataValue(IDevicePage devicePage, PmBusDataValue dv)
                : base(devicePage, dv)
            { 
                mCommand = CltPmbusCommand.MFR_CONFIG2_DRAVELIO;
            }

            /// <summary>
            /// Sixteen members give every 4-bit value from 0000b to 1111b a name, so any code read
            /// from either field casts to a defined member. The same enum serves both RELATIVE_OV
            /// and RELATIVE_UV; only their display labels differ.
            /// </summary>
            public enum eRelative
            {
                Disabled = 0, // 0000
                Offset1 = 1, // 0001
                Offset2 = 2, // 0010
                Offset3 = 3, // 0011
                Offset4 = 4, // 0100
                Offset5 = 5, // 0101
                Offset6 = 6, // 0110
                Offset7 = 7, // 0111
                Offset8 = 8, // 1000
                Offset9 = 9, // 1001
                Offset10 = 10, // 1010
                Offset11 = 11, // 1011
                Offset12 = 12, // 1100
                Offset13 = 13, // 1101
                Offset14 = 14, // 1110
                Offset15 = 15
            }

            /// <summary>
            /// Labels rise from 100mV at code 1 in 25mV steps, so a code n above zero reads 100 +
            /// (n - 1) * 25 mV. For example, Offset9 shows 100 + 8 * 25 = 300mV and Offset15 shows
            /// 450mV, while code 0 disables the limit.
            /// </summary>
            [SortedProperty(1)]
            [PropertyFeel("list")]
            [PropertyValueDisplayedAs(
                true,
                eRelative.Disabled, /* 0000b */ "0000b: DISABLED (relative output overvoltage fault limit)",
                eRelative.Offset1, /* 0001b */ "0001b: 100mV (relative output overvoltage fault limit)",
                eRelative.Offset2, /* 0010b */ "0010b: 125mV (relative output overvoltage fault limit)",
                eRelative.Offset3, /* 0011b */ "0011b: 150mV (relative output overvoltage fault limit)",
                eRelative.Offset4, /* 0100b */ "0100b: 175mV (relative output overvoltage fault limit)",
                eRelative.Offset5, /* 0101b */ "0101b: 200mV (relative output overvoltage fault limit)",
                eRelative.Offset6, /* 0110b */ "0110b: 225mV (relative output overvoltage fault limit)",
                eRelative.Offset7, /* 0111b */ "0111b: 250mV (relative output overvoltage fault limit)",
                eRelative.Offset8, /* 1000b */ "1000b: 275mV (relative output overvoltage fault limit)",
                eRelative.Offset9, /* 1001b */ "1001b: 300mV (relative output overvoltage fault limit)",
                eRelative.Offset10, /* 1010b */ "1010b: 325mV (relative output overvoltage fault limit)",
                eRelative.Offset11, /* 1011b */ "1011b: 350mV (relative output overvoltage fault limit)",
                eRelative.Offset12, /* 1100b */ "1100b: 375mV (relative output overvoltage fault limit)",
                eRelative.Offset13, /* 1101b */ "1101b: 400mV (relative output overvoltage fault limit)",
                eRelative.Offset14, /* 1110b */ "1110b: 425mV (relative output overvoltage fault limit)",
                eRelative.Offset15, /* 1111b */ "1111b: 450mV (relative output overvoltage fault limit)")]
            public eRelative RELATIVE_OV
            {
                // The field's 4-bit code is cast straight to eRelative, so a stored 0101b reads
                // back as Offset5.
                get => (eRelative)getField(mRelativeOV);
                // The enum's numeric value is written as the field code, e.g. Offset5 stores
                // 0101b, which the grid shows as 200mV.
                set => setField(mRelativeOV, (byte)value);
            }

            /// <summary>
            /// Uses the same codes and the same step rule as RELATIVE_OV with negated labels, e.g.
            /// Offset3 stores 0011b and shows -150mV; SortedProperty(2) puts it right after
            /// RELATIVE_OV.
            /// </summary>
            [PropertyFeel("list")]
            [PropertyValueDisplayedAs(
                true,
                eRelative.Disabled, /* 0000b */ "0000b: DISABLED (relative output undervoltage fault limit)",
                eRelative.Offset1, /* 0001b */ "0001b: -100mV (relative output undervoltage fault limit)",
                eRelative.Offset2, /* 0010b */ "0010b: -125mV (relative output undervoltage fault limit)",
                eRelative.Offset3, /* 0011b */ "0011b: -150mV (relative output undervoltage fault limit)",
                eRelative.Offset4, /* 0100b */ "0100b: -175mV (relative output undervoltage fault limit)",
                eRelative.Offset5, /* 0101b */ "0101b: -200mV (relative output undervoltage fault limit)",
                eRelative.Offset6, /* 0110b */ "0110b: -225mV (relative output undervoltage fault limit)",
                eRelative.Offset7, /* 0111b */ "0111b: -250mV (relative output undervoltage fault limit)",
                eRelative.Offset8, /* 1000b */ "1000b: -275mV (relative output undervoltage fault limit)",
                eRelative.Offset9, /* 1001b */ "1001b: -300mV (relative output undervoltage fault limit)",
                eRelative.Offset10, /* 1010b */ "1010b: -325mV (relative output undervoltage fault limit)",
                eRelative.Offset11, /* 1011b */ "1011b: -350mV (relative output undervoltage fault limit)",
                eRelative.Offset12, /* 1100b */ "1100b: -375mV (relative output undervoltage fault limit)",
                eRelative.Offset13, /* 1101b */ "1101b: -400mV (relative output undervoltage fault limit)",
                eRelative.Offset14, /* 1110b */ "1110b: -425mV (relative output undervoltage fault limit)",
                eRelative.Offset15, /* 1111b */ "1111b: -450mV (relative output undervoltage fault limit)")]
            [ SortedProperty(2)]
            public eRelative RELATIVE_UV
            {
                get => (eRelative)getField(mRelativeUV);
                set => setField(mRelativeUV, (byte)value);
            }

            /// <summary>
            /// Shown as a checkbox: true displays the first (0x01, ENABLED) label and false the
            /// second (0x00, DISABLED).
            /// </summary>
            [SortedProperty(3)]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [PropertyFeel("checkbox")]
            [PropertyValueDisplayedAs(
                "0x01: ENABLED (Pull /VRHOT low when in cycle-by-cycle current limit operation)",
                "0x00: DISABLED (Pull /VRHOT low when in cycle-by-cycle current limit operation)")]
            public bool CC_VRHOT
            {
                // Any nonzero read counts as true, and the setter writes only 1 or 0 at position
                // 7.
                get => getField(mCcVrhot) != 0;
                set => setField(mCcVrhot, (byte)(value ? 1 : 0));
            }

            [PropertyLook(typeof(PropertyCheckboxLook))]
            [SortedProperty(3)]
            [PropertyValueDisplayedAs("0x01: Ramp Clamp ENABLED", "0x00: Ramp Clamp DISABLED")]
            [PropertyFeel("checkbox")]
            public bool LOAD_RELEASE_RC
            {
                // True stores 1 at position 0, which per its label turns the ramp clamp on; false
                // stores 0 and turns it off.
                get => getField(mLoadReleaseRC) != 0;
                set => setField(mLoadReleaseRC, (byte)(value ? 1 : 0));
            }
        }
    }
}
