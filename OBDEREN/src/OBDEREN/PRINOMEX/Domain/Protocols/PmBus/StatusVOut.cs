/*
 * Decodes a byte for output voltage and output timing into eight booleans, one per bit, with fault
 * and warning aggregates. Create stores the byte, and the properties test its bits.
 * GetChannelFaults maps every bit to a channel-fault flag, and ToString prints those flags beside
 * the raw byte. ToString3888 builds its own comma-separated list, in which the over-voltage fault
 * entry absorbs an under-voltage fault or maximum-voltage warning that is set with it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class StatusVOut
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StatusVOut()
        {
        }

        public bool vout_ov_fault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusVOut.VOUT_OV_FAULT); }
        }
        public bool vout_ov_warn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusVOut.VOUT_OV_WARN); }
        }
        public bool vout_uv_fault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusVOut.VOUT_UV_FAULT); }
        }
        public bool vout_uv_warn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusVOut.VOUT_UV_WARN); }
        }
        public bool vout_max_warning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusVOut.VOUT_MAX_WARNING); }
        }
        public bool ton_max_fault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusVOut.TON_MAX_FAULT); }
        }
        public bool toff_max_warn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusVOut.TOFF_MAX_WARN); }
        }
        public bool vout_tracking_error
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusVOut.VOUT_TRACKING_ERROR); }
        }

        /// <summary>
        /// Faults are bits 0x80, 0x10, 0x04 and 0x01, and the warnings in AnyWarns are 0x40, 0x20,
        /// 0x08 and 0x02, so together the two aggregates cover the whole byte.
        /// </summary>
        public bool AnyFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (ton_max_fault || vout_ov_fault || vout_tracking_error || vout_uv_fault); }
        }

        public bool AnyWarns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (toff_max_warn || vout_max_warning || vout_ov_warn || vout_uv_warn); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StatusVOut Create(byte b)
        {
            return new StatusVOut { mStatusVOut = (eStatusVOut)b };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            eChannelFaults faults = GetChannelFaults();
            // The cast to byte loses nothing, because Create only ever stores a byte.
            return string.Format(ZenviZa.Language.Properties.Resources._0x0X2_12_0_, (Byte)mStatusVOut, faults.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ToString3888()
        {
            // Entries are added from bit 0x80 downward, so the text lists conditions from the
            // highest bit to the lowest.
            List<string> arDesc = new List<string>();

            // With the over-voltage fault set, a UV fault or MAX warning set alongside it is
            // reported inside this single entry. UV wins, so 0x98 (OV, UV and MAX) gives only
            // "VOUT_OV_FAULT(is also UV)" and never names the MAX warning.
            if (vout_ov_fault)
            {
                if (vout_uv_fault)
                {
                    arDesc.Add("VOUT_OV_FAULT(is also UV)");
                }
                else if (vout_max_warning)
                {
                    arDesc.Add("VOUT_OV_FAULT(is also MAX_WARN)");
                }
                else
                {
                    arDesc.Add("VOUT_OV_FAULT");
                }
            }
            if (vout_ov_warn)
            {
                arDesc.Add(eChannelFaults.VOUT_OV_WARN.ToString());
            }
            // Skipped when the over-voltage fault is set, because that entry already names UV.
            if (vout_uv_fault && !vout_ov_fault)
            {
                arDesc.Add(eChannelFaults.VOUT_UV_FAULT.ToString());
            }
            if (vout_uv_warn)
            {
                arDesc.Add(eChannelFaults.VOUT_UV_WARN.ToString());
            }
            // Skipped when the over-voltage fault is set; for 0x88 the MAX warning appears only in
            // the "is also MAX_WARN" label.
            if (vout_max_warning && !vout_ov_fault)
            {
                arDesc.Add(eChannelFaults.VOUT_MAX.ToString());
            }
            if (ton_max_fault)
            {
                arDesc.Add(eChannelFaults.TON_MAX_FAULT.ToString());
            }
            if (toff_max_warn)
            {
                arDesc.Add(eChannelFaults.TOFF_MAX_WARNING.ToString());
            }
            if (vout_tracking_error)
            {
                arDesc.Add(eChannelFaults.VOUT_TRACKING_ERROR.ToString());
            }
            // An empty list, which only a zero byte produces, prints "(0 - OK!)"; otherwise the
            // entries are joined with commas and no spaces.
            return string.Format(ZenviZa.Language.Properties.Resources._0x0X2_12_0_, (byte)mStatusVOut, (arDesc.Count == 0) ? "(0 - OK!)" : string.Join(",", arDesc));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public eChannelFaults GetChannelFaults()
        {
            // Each bit maps on its own here, so 0x98 yields VOUT_OV_FAULT, VOUT_UV_FAULT and
            // VOUT_MAX together.
            eChannelFaults faults = eChannelFaults.None;
            if (vout_ov_warn)
            {
                faults |= eChannelFaults.VOUT_OV_WARN;
            }
            if (vout_ov_fault)
            {
                faults |= eChannelFaults.VOUT_OV_FAULT;
            }
            if (vout_uv_fault)
            {
                faults |= eChannelFaults.VOUT_UV_FAULT;
            }
            if (vout_uv_warn)
            {
                faults |= eChannelFaults.VOUT_UV_WARN;
            }
            if (vout_max_warning)
            {
                faults |= eChannelFaults.VOUT_MAX;
            }
            if (ton_max_fault)
            {
                faults |= eChannelFaults.TON_MAX_FAULT;
            }
            if (toff_max_warn)
            {
                faults |= eChannelFaults.TOFF_MAX_WARNING;
            }
            if (vout_tracking_error)
            {
                faults |= eChannelFaults.VOUT_TRACKING_ERROR;
            }
            return faults;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool mBitsSet(eStatusVOut mask)
        {
            // With single-bit masks this is a plain bit test.
            return (mStatusVOut & mask) == mask;
        }

        private eStatusVOut mStatusVOut;
        /// <summary>
        /// All eight bits are named, so every byte value decodes fully.
        /// </summary>
        [Flags]
        public enum eStatusVOut
        {
            [BooleanColorsBadWhenHi]
            VOUT_OV_FAULT = 0x80,
            [BooleanColorsWarnWhenHi]
            VOUT_OV_WARN = 0x40,
            [BooleanColorsWarnWhenHi]
            VOUT_UV_WARN = 0x20,
            [BooleanColorsBadWhenHi]
            VOUT_UV_FAULT = 0x10,
            [BooleanColorsWarnWhenHi]
            VOUT_MAX_WARNING = 0x08,
            [BooleanColorsBadWhenHi]
            TON_MAX_FAULT = 0x04,
            [BooleanColorsWarnWhenHi]
            TOFF_MAX_WARN = 0x02,
            [BooleanColorsBadWhenHi]
            VOUT_TRACKING_ERROR = 0x01
        }
    }
}
