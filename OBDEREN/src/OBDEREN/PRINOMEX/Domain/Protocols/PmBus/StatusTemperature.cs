/*
 * Decodes a temperature status byte into over- and under-temperature fault and warning booleans
 * taken from its top four bits, with fault and warning aggregates. Create stores the byte, and the
 * properties, GetChannelFaults and ToString all read that stored value.
 */
using System;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class StatusTemperature
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StatusTemperature()
        {
        }

        public bool OverTemperatureFault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusTemperature.OT_FAULT); }
        }

        public bool OverTemperatureWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusTemperature.OT_WARN); }
        }

        public bool UnderTemperatureWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusTemperature.UT_WARN); }
        }

        public bool UnderTemperatureFault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusTemperature.UT_FAULT); }
        }

        /// <summary>
        /// Faults are bits 0x80 and 0x10, and warnings are 0x40 and 0x20, so 0x90 sets only
        /// AnyFaults and 0x60 only AnyWarns.
        /// </summary>
        public bool AnyFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (OverTemperatureFault || UnderTemperatureFault);
            }
        }

        public bool AnyWarns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (OverTemperatureWarning || UnderTemperatureWarning); }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StatusTemperature Create(byte b)
        {
            // The low four bits are kept as read even though no member names them.
            return new StatusTemperature { mStatusTemperature = (eStatusTemperature)b };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public eChannelFaults GetChannelFaults()
        {
            // Each of the four named bits maps to its own channel flag; a byte with only low bits
            // set, such as 0x0F, returns None.
            eChannelFaults faults = eChannelFaults.None;
            if (OverTemperatureFault)
            {
                faults |= eChannelFaults.OT_FAULT;
            }
            if (OverTemperatureWarning)
            {
                faults |= eChannelFaults.OT_WARN;
            }
            if (UnderTemperatureFault)
            {
                faults |= eChannelFaults.UT_FAULT;
            }
            if (UnderTemperatureWarning)
            {
                faults |= eChannelFaults.UT_WARN;
            }
            return faults;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // The enum itself is passed, so the text lists member names and zero gives "None"; if
            // any of the low four bits is set, there is no name for it and a number is printed
            // instead.
            return string.Format(ZenviZa.Language.Properties.Resources._0x0X2_12_0_, (uint)mStatusTemperature, mStatusTemperature);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool mBitsSet(eStatusTemperature mask)
        {
            // Single-bit masks make this a test of one bit.
            return (mStatusTemperature & mask) == mask;
        }

        private eStatusTemperature mStatusTemperature;

        [Flags]
        public enum eStatusTemperature
        {
            OT_FAULT = 0x80,
            [BooleanColorsWarnWhenHi]
            OT_WARN = 0x40,
            [BooleanColorsWarnWhenHi]
            UT_WARN = 0x20,
            UT_FAULT = 0x10,

            None = 0x00
        }
    }
}
