/*
 * Decodes a one-byte manufacturer-specific channel status with the same bit layout and the same
 * fault and warning split as StatusMfrSpecificObderen2974. Create stores the byte as the flags
 * enum. The properties, summaries and GetChannelFaults all read that value without changing it.
 * Bits 7, 2, 1 and 0 are faults, bits 6 and 5 are warnings, and bits 4 and 3 report servo and DAC
 * state without counting toward either summary.
 */
using System;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class StatusMfrSpecificObderen2978
    {
        /// <summary>
        /// The members run from bit 7 down to bit 0. Their attributes give the set and clear texts
        /// and a colour hint per bit, with good-when-set for the servo-target and DAC-connected
        /// bits.
        /// </summary>
        [Flags]
        public enum eStatusMfrSpecific : int
        {
            [PropertyStuff.BooleanDescriptions("0x1 (A VOUT discharge fault occurred while attempting to enter the ON State)", "0x0 (NO VOUT discharge fault has occured)"), PropertyStuff.BooleanColorsBadWhenHi]
            DISCHARGE_FAULT = (1 << 7),
            [PropertyStuff.BooleanDescriptions("0x1 (FAULTBz1 response occurred : Press F1 to for more detail...)", "0x0 (No FAULTBz1 response occurred)"), PropertyStuff.BooleanColorsWarnWhenHi]
            FAULT1_IN = (1 << 6),
            [PropertyStuff.BooleanDescriptions("0x1 (FAULTBz0 response occurred : Press F1 to for more detail...)", "0x0 (No FAULTBz0 response occurred)"), PropertyStuff.BooleanColorsWarnWhenHi]
            FAULT0_IN = (1 << 5),
            [PropertyStuff.BooleanDescriptions("0x1 (Servo target has been reached)", "0x0 (Servo target has NOT been reached)"), PropertyStuff.BooleanColorsNiceWhenHi]
            SERVO_TARGET_REACHED = (1 << 4),
            [PropertyStuff.BooleanDescriptions("0x1 (DAC is connected and driving VDACP pin)", "0x0 (DAC is NOT Connected to VDACP pin)"), PropertyStuff.BooleanColorsNiceWhenHi]
            DAC_CONNECTED = (1 << 3),
            [PropertyStuff.BooleanDescriptions("0x1 (A previous servo operation terminated with maximum or minimum DAC value.)", "0x0 (DAC is NOT Saturated)"), PropertyStuff.BooleanColorsBadWhenHi]
            DAC_SATURATED = (1 << 2),
            [PropertyStuff.BooleanDescriptions("0x1 (VIN_EN has been deasserted due to a fault)", "0x0 (VIN_EN has NOT been deasserted due to a fault)"), PropertyStuff.BooleanColorsBadWhenHi]
            VINEN_FAULTED_OFF = (1 << 1),
            [PropertyStuff.BooleanDescriptions("0x1 (A watchdog fault has occurred)", "0x0 (NO watchdog fault has occurred)"), PropertyStuff.BooleanColorsBadWhenHi]
            WATCHDOG_FAULT = (1 << 0)
        }

        private eStatusMfrSpecific mStatusMfrSpecific;
        /// <summary>
        /// The field starts at zero here, so an instance only means something when built by Create.
        /// </summary>
        private StatusMfrSpecificObderen2978()
        {
            
        }
        public bool Discharge { get { return mBitsSet(eStatusMfrSpecific.DISCHARGE_FAULT); } }
		public bool ServoTargetReached { get { return mBitsSet(eStatusMfrSpecific.SERVO_TARGET_REACHED); } }
		public bool WatchdogFault { get { return mBitsSet(eStatusMfrSpecific.WATCHDOG_FAULT); } }

        [PropertyValueDisplayedAs(new string[] {
            "0x1 (This channel is driving Fault1)",
            "0x0 (This channel is NOT driving Fault1)"})]
		public bool Fault1_In { get { return mBitsSet(eStatusMfrSpecific.FAULT1_IN); } }

        [PropertyValueDisplayedAs(new string[] {
            "0x1 (This channel is driving Fault0)",
            "0x0 (This channel is NOT driving Fault0)"})]
		public bool Fault0_In { get { return mBitsSet(eStatusMfrSpecific.FAULT0_IN); } }

        [PropertyValueDisplayedAs(new string[] {
            "0x1 (DAC is Connected)",
            "0x0 (DAC is not Connected)"})]
		public bool MfrDacConnected { get { return mBitsSet(eStatusMfrSpecific.DAC_CONNECTED); } }

        [PropertyValueDisplayedAs(new string[] {
            "0x1 (DAC is Saturated)",
            "0x0 (DAC is not Saturated)"})]
		public bool MfrDacSaturated { get { return mBitsSet(eStatusMfrSpecific.DAC_SATURATED); } }

        /// <summary>
        /// The clear-state text is only the bare value 0x0.
        /// </summary>
        [PropertyValueDisplayedAs(new string[] {
            "0x1 (Vinen Disabled due to an OV/UV Fault)", "0x0"})]
		public bool MfrVinenFaultedOff { get { return mBitsSet(eStatusMfrSpecific.VINEN_FAULTED_OFF); } }

        /// <summary>
        /// True when any of bits 7, 2, 1 or 0 is set. For example, 0x02 alone, meaning VIN_EN
        /// faulted off, is enough, but 0x18 is not.
        /// </summary>
        public bool AnyFaults
        {
            get { return (mStatusMfrSpecific & (eStatusMfrSpecific.VINEN_FAULTED_OFF | eStatusMfrSpecific.DAC_SATURATED | eStatusMfrSpecific.DISCHARGE_FAULT | eStatusMfrSpecific.WATCHDOG_FAULT) ) !=0; }
        }

        /// <summary>
        /// True when either FAULT input bit is set, so 0x40 gives true here and false in AnyFaults.
        /// </summary>
        public bool AnyWarns
        {
            get { return ( (byte)(mStatusMfrSpecific & (eStatusMfrSpecific.FAULT0_IN | eStatusMfrSpecific.FAULT1_IN))) != 0; }
        }

        /// <summary>
        /// The only way to build an instance, because the constructor is private. Each of the 256
        /// byte values maps onto the named bits.
        /// </summary>
        public static StatusMfrSpecificObderen2978 Create(byte b) => 
            new StatusMfrSpecificObderen2978() { mStatusMfrSpecific = ((eStatusMfrSpecific)b) };

		/// <summary>
		/// For 0x87 this prints the hex value followed by the four fault names. A zero value prints
		/// 0 after the 0b.
		/// </summary>
		public override string ToString()
        {
            return string.Format("Value = 0x{0:X}   (0b{1}", (UInt32)mStatusMfrSpecific, mStatusMfrSpecific.ToString());

        }

        /// <summary>
        /// Copies each fault bit and each FAULT input bit into the matching eChannelFaults member,
        /// starting from None. Servo-target and DAC-connected are left out, so 0x18 returns None
        /// even though two bits are set.
        /// </summary>
        public eChannelFaults GetChannelFaults()
        {
            eChannelFaults effects = eChannelFaults.None;

			if (WatchdogFault)
			{
				effects |= eChannelFaults.WATCHDOG_FAULT;
			}

			if (MfrDacSaturated) 
			{
				effects |= eChannelFaults.DAC_SATURATED;
			}

			if (MfrVinenFaultedOff)
			{
				effects |= eChannelFaults.VINEN_FAULTED_OFF;
			}

			if (Discharge)
			{
				effects |= eChannelFaults.DISCHARGE_FAULT;
			}

			if (Fault0_In)
			{
				effects |= eChannelFaults.FAULT0_IN;
			}
			if (Fault1_In)
			{
				effects |= eChannelFaults.FAULT1_IN;
			}


            return effects;
        }

        /// <summary>
        /// Each caller passes one bit, so the equality with the mask is a single-bit check.
        /// </summary>
        private bool mBitsSet(eStatusMfrSpecific mask) => (mStatusMfrSpecific & mask) == mask;
    }
}
