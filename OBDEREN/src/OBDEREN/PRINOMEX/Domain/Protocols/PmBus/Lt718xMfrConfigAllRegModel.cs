/*
 * Models the LT718x MFR_CONFIG_ALL register as a set of flags, with the flags enum nested here and
 * the type converter built on that enum. The class adds nothing beyond handing the field/value
 * pair to EnumFlagsRegModelBase. The meaning of each bit and its set and clear labels sit on the
 * enum members.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [TypeConverter(typeof(RegModelEnumFlagsToStringConverter<eMfrConfigAllLt718x>))]
    public class Lt718xMfrConfigAllRegModel : EnumFlagsRegModelBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Lt718xMfrConfigAllRegModel(FieldValuePair fvp) : base(fvp)
        {
        }

        /// <summary>
        /// Members occupy bits 0, 1, 2, 5, 6, 7 and 8, and bits 3 and 4 have no member. For
        /// example, a raw value of 0x104 combines EnableIEEEFormat and PecRequired, and 0x7
        /// combines the three lowest flags.
        /// </summary>
        [Flags]
        public enum eMfrConfigAllLt718x
        {
            None = 0,
            /// <summary>
            /// Each BooleanDescriptions pair gives the text for a set bit first and for a clear bit
            /// second.
            /// </summary>
            [BooleanDescriptions("0x1 (use IEEE half-precision floating point format)", "0x0 (Use linear11 and linear16 formats)")]
            EnableIEEEFormat = 0x100,
            [BooleanDescriptions("0x1 (Will Log to NVM on Fault)", "0x0 (Will NOT Log to NVM on Fault)")]
            FaultLogEnable = 0x80,
            [BooleanDescriptions("0x1 (Ignore VOUT_CFGx and SYNC resistor configuration pins)", "0x0 (Respect VOUT_CFGx and SYNC resistor configuration pins)")]
            IgnoreRConfigPins = 0x40,
            [BooleanDescriptions("0x1 (Disable CML Fault on invalid Quick Command Read -- see PmBus Part II Section 10.9.1)", "0x0 (Flag CML Fault on invalid Quick Command Read per PmBus Part II Section 10.9.1)")]
            DisableCmlOnInvalidRead = 0x20,
            /// <summary>
            /// Bit 2, value 4; bit 3 is skipped between this member and DisableCmlOnInvalidRead at
            /// 0x20.
            /// </summary>
            [BooleanDescriptions("0x1 (PEC is Required)", "0x0 (PEC is NOT Required)")]
            PecRequired = 4,
            [BooleanDescriptions("0x1 (Enable the use of PMBus clock stretching)", "0x0 (Disable the use of PMBus clock stretching)")]
            EnableClockStretching = 2,
            [BooleanDescriptions("0x1 (The toggle of either run pin from low to high will issue a CLEAR_FAULTS  command)", "0x0 (The toggle of either run pin does NOT issue a CLEAR_FAULTS command)")]
            RunPinToggleClearsFaults = 1
        }
    }
}
