/*
 * Holds a manufacturer-specific status value and decodes four of its bits (bias over- and
 * under-voltage, output minimum load, fast start) into booleans. Create stores the value, the
 * properties test single bits of it, and AnyFaults combines the four. ToString prints the raw
 * number next to the enum's own member names rather than channel-fault flags.
 */
using System;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;
using Resources = ZenviZa.Language.Properties.Resources;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class StatusMfrSpecificLt3074
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StatusMfrSpecificLt3074()
        {
        }

        public bool BIAS_OV_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusMfrSpecific.BIAS_OV_FAULT); }
        }

        public bool BIAS_UV_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusMfrSpecific.BIAS_UV_FAULT); }
        }

        public bool IOUT_MIN_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusMfrSpecific.IOUT_MIN_FAULT); }
        }

        public bool FAST_START_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusMfrSpecific.FAST_START_FAULT); }
        }

        /// <summary>
        /// Masks with 0x40 | 0x20 | 0x10 | 0x08 = 0x78, so a value of 0x80 or 0x07 gives false and
        /// 0x48 gives true.
        /// </summary>
        public bool AnyFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((_statusMfrSpecific & (eStatusMfrSpecific.BIAS_OV_FAULT | eStatusMfrSpecific.BIAS_UV_FAULT | eStatusMfrSpecific.IOUT_MIN_FAULT | eStatusMfrSpecific.FAST_START_FAULT)) != 0);
            }
        }

        public bool AnyWarns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((_statusMfrSpecific & eStatusMfrSpecific.None) != 0); }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StatusMfrSpecificLt3074 Create(ushort b)
        {
            // Takes a ushort, and the cast keeps all sixteen bits, so bits above the low byte stay
            // in the stored value and in ToString's number.
            return new StatusMfrSpecificLt3074 { _statusMfrSpecific = (eStatusMfrSpecific)b };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // With Flags, the enum's ToString lists the names of the set members, so 0x60 prints
            // both bias names; if any set bit has no named member, it prints a number instead.
            return string.Format(Resources._0x0X2_12_0_, (uint)_statusMfrSpecific, _statusMfrSpecific.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public eChannelFaults GetChannelFaults()
        {
            var faults = eChannelFaults.None;


            return faults;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool mBitsSet(eStatusMfrSpecific mask)
        {
            // With a single-bit mask this is a plain bit test.
            return (_statusMfrSpecific & mask) == mask;
        }

        private eStatusMfrSpecific _statusMfrSpecific;

        /// <summary>
        /// Because None is zero, an all-clear value prints as "None" rather than "0".
        /// </summary>
        [Flags]
        public enum eStatusMfrSpecific
        {
            [BooleanDescriptions("0x1 (Bias over voltage fault)", "0x0 (OK)")]
            [BooleanColorsBadWhenHi]
            BIAS_OV_FAULT = 0x40,
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (Bias under voltage fault)", "0x0 (OK)")]
            BIAS_UV_FAULT = 0x20,
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (Output minimum load fault)", "0x0 (OK)")]
            IOUT_MIN_FAULT = 0x10,
            [BooleanColorsBadWhenHi]
            [BooleanDescriptions("0x1 (Part is fast starting)", "0x0 (OK)")]
            FAST_START_FAULT = 0x8,
            None = 0x0
        }
    }
}
