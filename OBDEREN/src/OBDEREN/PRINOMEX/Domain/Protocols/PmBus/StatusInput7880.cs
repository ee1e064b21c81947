/*
 * Decodes one status byte about input voltage, input current and input power into named flags.
 * Create casts the byte into the private field, and each boolean property tests one bit of it
 * through mBitsSet. AnyFaults and AnyWarns group those properties, while GetChannelFaults
 * translates the set bits into the shared eChannelFaults flags. ToString prints the raw byte in
 * hex beside that translation. Nothing changes the field after Create, so an instance only ever
 * reflects the byte it was built from.
 */
using System;

using Proto = OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class StatusInput7880
    {
        /// <summary>
        /// Each member is a single bit of the byte, so every value from 0x00 to 0xFF casts to a
        /// combination of named members with no leftover bits.
        /// </summary>
        [Flags]
        public enum eStatusInput
        {
            VIN_OV_FAULT = 0x80,
            [Proto.BooleanColorsWarnWhenHi]
            VIN_OV_WARN = 0x40,
            [Proto.BooleanColorsWarnWhenHi]
            VIN_UV_WARN = 0x20,
            VIN_UV_FAULT = 0x10,
            INPUT_OFF = 0x8,
            [Proto.BooleanColorsInertBit]
            IIN_OC_FAULT = 0x4, // Obsolete To LT7880H
            [Proto.BooleanColorsInertBit]
            IIN_OC_WARN = 0x2, // Obsolete To LT7880H
            [Proto.BooleanColorsInertBit]
            PIN_OVER_POWER_WARN = 0x1,
        }
        /// <summary>
        /// Raw byte exactly as passed to Create; every property reads from it.
        /// </summary>
        private eStatusInput mStatusInput;

        /// <summary>
        /// Private so that instances come only from Create.
        /// </summary>
        private StatusInput7880()
        {
        }

        #region Properties
        public bool VIN_OV_FAULT { get { return mBitsSet(eStatusInput.VIN_OV_FAULT); } }
        public bool VInOverVoltageWarning { get { return mBitsSet(eStatusInput.VIN_OV_WARN); } }
        public bool VInUnderVoltageWarning { get { return mBitsSet(eStatusInput.VIN_UV_WARN); } }
        public bool VInUnderVoltageFault { get { return mBitsSet(eStatusInput.VIN_UV_FAULT); } }
        public bool UnitIsOfForInsufficientInputVoltage { get { return mBitsSet(eStatusInput.INPUT_OFF); } }

        public bool IInOverCurrentFault { get { return mBitsSet(eStatusInput.IIN_OC_FAULT); } }
        public bool IInOverCurrentWarning { get { return mBitsSet(eStatusInput.IIN_OC_WARN); } }
        public bool PInOverPowerWarning { get { return mBitsSet(eStatusInput.PIN_OVER_POWER_WARN); } }

        /// <summary>
        /// True if any of bits 0x80, 0x10 or 0x04 is set; for example, byte 0x14 gives true through
        /// both 0x10 and 0x04.
        /// </summary>
        public bool AnyFaults
        {
            get { return IInOverCurrentFault || VIN_OV_FAULT || VInUnderVoltageFault;}
        }

        /// <summary>
        /// Also counts INPUT_OFF (0x08), so a byte of 0x08 alone reports a warning but no fault.
        /// </summary>
        public bool AnyWarns
        {
            get
            {
                return IInOverCurrentWarning || PInOverPowerWarning ||
                    VInOverVoltageWarning || VInUnderVoltageWarning ||
                    UnitIsOfForInsufficientInputVoltage;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Any byte is accepted; for example, 0x90 makes VIN_OV_FAULT and VInUnderVoltageFault true
        /// and the rest false.
        /// </summary>
        public static StatusInput7880 Create(Byte b)
        {
            var item = new StatusInput7880()
            {
                mStatusInput = (eStatusInput)b,
            };
            return item;
        }
        #endregion

        public override string ToString()
        {
            // The text in parentheses comes from the eChannelFaults translation, not from
            // eStatusInput member names.
            eChannelFaults faults = GetChannelFaults();
            // The UInt32 cast feeds X2 a plain number, so the byte prints as two uppercase hex
            // digits, for example 10 as 0x0A.
            return String.Format("0x{0:X2} ({1})",(UInt32)mStatusInput,faults.ToString());
        }

        /// <summary>
        /// Starts from None and ORs in one eChannelFaults flag per set status bit, so several bits
        /// combine; for example, byte 0x84 yields VIN_OV_FAULT | IIN_OVER_CURRENT_FAULT.
        /// </summary>
        public eChannelFaults GetChannelFaults()
        {
            eChannelFaults retval = eChannelFaults.None;

            if (IInOverCurrentFault) { retval |= eChannelFaults.IIN_OVER_CURRENT_FAULT; }
            if (IInOverCurrentWarning) { retval |= eChannelFaults.IIN_OVER_CURRENT_WARNING; }

            if (UnitIsOfForInsufficientInputVoltage) { retval |= eChannelFaults.INPUT_OFF; }

            if (VIN_OV_FAULT) { retval |= eChannelFaults.VIN_OV_FAULT; }
            if (VInOverVoltageWarning) { retval |= eChannelFaults.VIN_OV_WARN; }
            if (VInUnderVoltageWarning) { retval |= eChannelFaults.VIN_UV_WARN; }
            if (VInUnderVoltageFault) { retval |= eChannelFaults.VIN_UV_FAULT; }

            return retval;
        }

        #region Helper Functions
        /// <summary>
        /// True only when every bit in mask is set; callers pass single-bit masks, so this acts as
        /// a one-bit test.
        /// </summary>
        private Boolean mBitsSet(eStatusInput mask)
        {
            return (this.mStatusInput & mask) == mask;
        }
        #endregion
    }
}
