/*
 * Wraps one raw status byte for output current and power, exposes each bit as a boolean property,
 * and groups the bits into fault and warning aggregates. Instances come only from Create, which
 * stores the byte, and every getter reads that one stored value, so an object never changes after
 * creation. GetChannelFaults translates some of the bits into the shared channel-fault flags, and
 * ToString prints the raw value beside those flags.
 */
using System;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class StatusIOut
    {
        /// <summary>
        /// Private so that Create is the only way to build an instance with its status value set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StatusIOut()
        {
        }

        public bool IOutOverCurrentFault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusIOut.IOutOverCurrentFault); }
        }

        public bool IOutOverCurrentAndLowVoltageShutdownFault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusIOut.IOutOverCurrentAndLowVoltageShutdownFault); }
        }

        public bool IOutOverCurrentWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusIOut.IOutOverCurrentWarning); }
        }

        public bool IOutUnderCurrentFault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusIOut.IOutUnderCurrentFault); }
        }

        public bool CurrentShareFault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusIOut.CurrentShareFault); }
        }

        public bool PowerLimiting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusIOut.PowerLimiting); }
        }

        public bool POutOverPowerFault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusIOut.POutOverPowerFault); }
        }

        public bool POutOverPowerWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusIOut.POutOverPowerWarning); }
        }

        /// <summary>
        /// Masks the value with the five fault bits 0x80, 0x40, 0x10, 0x08 and 0x02, so 0x82 or
        /// 0x40 alone gives true while 0x21 gives false. PowerLimiting (0x04) counts in neither
        /// this nor AnyWarns.
        /// </summary>
        public bool AnyFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (((ushort)mStatusIOut & ((ushort)eStatusIOut.IOutOverCurrentFault | (ushort)eStatusIOut.IOutOverCurrentAndLowVoltageShutdownFault | (ushort)eStatusIOut.IOutUnderCurrentFault | (ushort)eStatusIOut.CurrentShareFault | (ushort)eStatusIOut.POutOverPowerFault)) != 0); }
        }

        /// <summary>
        /// Masks with the two warning bits 0x20 and 0x01, so 0x21 and 0x01 both give true.
        /// </summary>
        public bool AnyWarns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (((ushort)mStatusIOut & ((ushort)eStatusIOut.IOutOverCurrentWarning | (ushort)eStatusIOut.POutOverPowerWarning)) != 0); }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // The text beside the raw number comes from the translated channel flags, so bits that
            // GetChannelFaults does not carry over appear only in the number.
            eChannelFaults faults = GetChannelFaults();
            return string.Format(ZenviZa.Language.Properties.Resources._0x0X2_12_0_, (uint)mStatusIOut, faults.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public eChannelFaults GetChannelFaults()
        {
            eChannelFaults faults;
            // Only the over-current fault, over-current warning and under-current fault bits are
            // carried over; for example 0xB0 yields IOUT_OC_FAULT, IOUT_OC_WARN and IOUT_UC_FAULT
            // together.
            if (IOutOverCurrentFault)
            {
                faults = eChannelFaults.IOUT_OC_FAULT;
            }
            else
            {
                faults = eChannelFaults.None;
            }
            if (IOutOverCurrentWarning)
            {
                faults |= eChannelFaults.IOUT_OC_WARN;
            }
            if (IOutUnderCurrentFault)
            {
                faults |= eChannelFaults.IOUT_UC_FAULT;
            }
            return faults;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StatusIOut Create(byte b)
        {
            // The byte is cast straight to the flags enum, so all eight bits are kept as read.
            return new StatusIOut { mStatusIOut = (eStatusIOut)b };
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool mBitsSet(eStatusIOut mask)
        {
            // True only when every bit in the mask is set; each property passes a single-bit mask,
            // so this is a plain bit test.
            return (mStatusIOut & mask) == mask;
        }

        private eStatusIOut mStatusIOut;
        /// <summary>
        /// Each member is one distinct bit, highest first, so each property and mask matches
        /// exactly one condition.
        /// </summary>
        [Flags]
        public enum eStatusIOut
        {
            IOutOverCurrentFault = 1 << 7,
            IOutOverCurrentAndLowVoltageShutdownFault = 1 << 6,
            IOutOverCurrentWarning = 1 << 5,
            IOutUnderCurrentFault = 1 << 4,
            CurrentShareFault = 1 << 3,
            PowerLimiting = 1 << 2,
            POutOverPowerFault = 1 << 1,
            POutOverPowerWarning = 1 << 0,
        }
    }
}
