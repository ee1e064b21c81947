/*
 * Decodes one input-side status byte covering input voltage, input current and input power into
 * named booleans, plus fault and warning aggregates. Create is the only way to get an instance; it
 * stores the byte, and every property tests bits of that stored value. GetChannelFaults translates
 * the bits into the shared channel-fault flags, and ToString formats the raw number together with
 * those flags.
 */
using System;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class StatusInput
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StatusInput()
        {
        }

        public bool VIN_OV_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusInput.VIN_OV_FAULT); }
        }
        public bool VInOverVoltageWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusInput.VIN_OV_WARN); }
        }
        public bool VInUnderVoltageWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusInput.VIN_UV_WARN); }
        }
        public bool VInUnderVoltageFault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusInput.VIN_UV_FAULT); }
        }
        public bool UnitIsOfForInsufficientInputVoltage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusInput.INPUT_OFF); }
        }

        public bool IInOverCurrentFault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusInput.IIN_OC_FAULT); }
        }
        public bool IInOverCurrentWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusInput.IIN_OC_WARN); }
        }

        public bool PInOverPowerWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mBitsSet(eStatusInput.PIN_OVER_POWER_WARN); }
        }

        /// <summary>
        /// Built from three bits: input over-current fault 0x04, input over-voltage fault 0x80 and
        /// input under-voltage fault 0x10; for example 0x84 gives true.
        /// </summary>
        public bool AnyFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (IInOverCurrentFault || VIN_OV_FAULT || VInUnderVoltageFault);
            }
        }

        /// <summary>
        /// The INPUT_OFF bit (0x08) also counts here, so a byte of 0x08 gives AnyWarns true while
        /// AnyFaults stays false.
        /// </summary>
        public bool AnyWarns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (IInOverCurrentWarning || PInOverPowerWarning || VInOverVoltageWarning ||
                        VInUnderVoltageWarning || UnitIsOfForInsufficientInputVoltage);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StatusInput Create(byte b)
        {
            // The cast keeps all eight bits of the byte unchanged.
            return new StatusInput { mStatusInput = (eStatusInput)b };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            eChannelFaults faults = GetChannelFaults();
            // The flags value itself is handed to string.Format, which formats it through its
            // ToString.
            return string.Format(ZenviZa.Language.Properties.Resources._0x0X2_12_0_, (uint)mStatusInput, faults);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public eChannelFaults GetChannelFaults()
        {
            // Starts at None and ORs in one channel flag per matching input bit, so a zero byte
            // returns None; for example 0x8A yields IIN_OVER_CURRENT_WARNING, INPUT_OFF and
            // VIN_OV_FAULT.
            eChannelFaults faults = eChannelFaults.None;
            if (IInOverCurrentFault)
            {
                faults |= eChannelFaults.IIN_OVER_CURRENT_FAULT;
            }
            if (IInOverCurrentWarning)
            {
                faults |= eChannelFaults.IIN_OVER_CURRENT_WARNING;
            }
            if (UnitIsOfForInsufficientInputVoltage)
            {
                faults |= eChannelFaults.INPUT_OFF;
            }
            if (VIN_OV_FAULT)
            {
                faults |= eChannelFaults.VIN_OV_FAULT;
            }
            if (VInOverVoltageWarning)
            {
                faults |= eChannelFaults.VIN_OV_WARN;
            }
            if (VInUnderVoltageWarning)
            {
                faults |= eChannelFaults.VIN_UV_WARN;
            }
            if (VInUnderVoltageFault)
            {
                faults |= eChannelFaults.VIN_UV_FAULT;
            }
            return faults;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool mBitsSet(eStatusInput mask)
        {
            // Each caller passes a single-bit mask, so this is true exactly when that bit is set.
            return (mStatusInput & mask) == mask;
        }

        private eStatusInput mStatusInput;

        /// <summary>
        /// Each member is a distinct bit of the byte, highest first, and the warning bits carry
        /// their own attribute apart from the fault bits.
        /// </summary>
        [Flags]
        public enum eStatusInput
        {
            VIN_OV_FAULT = 0x80,
            [BooleanColorsWarnWhenHi]
            VIN_OV_WARN = 0x40,
            [BooleanColorsWarnWhenHi]
            VIN_UV_WARN = 0x20,
            VIN_UV_FAULT = 0x10,
            INPUT_OFF = 0x8,
            IIN_OC_FAULT = 0x4,
            [BooleanColorsWarnWhenHi]
            IIN_OC_WARN = 0x2,
            [BooleanColorsWarnWhenHi]
            PIN_OVER_POWER_WARN = 0x1
        }
    }
}
