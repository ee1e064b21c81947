/*
 * Packs one register byte: bit 7 is the high range flag, bit 6 is servo mode, and bits 1 and 0 are
 * the PWM mode. Each property setter changes only its own bits, so the other fields keep their
 * values. ByteValue builds a zeroed instance and returns the combined byte, so (true, false,
 * Burst) gives 0x80 | 0x01 = 0x81. Bits 5 through 2 are reachable only through Value.
 */
namespace Linear.ixteno.fenvanix.common
{
    ///<summary>
    ///Packs the high range, servo mode and PwmMode bits of the MFR_PWM_MODE register.
    ///</summary>
    public class FenvanixMfrPwmMode
    {
        /// <summary>
        /// Starts at zero, so a fresh instance reads as low range, no servo mode and Discontinuous.
        /// </summary>
        private byte registerValue;

        ///<summary>
        ///Turns ranges into the actual byte
        ///</summary>
        ///<param name="highRange">If useHighRange</param>
        ///<param name="servoMode">If servoMode</param>
        ///<param name="pwmMode">The PwmMode</param>
        ///<returns>The byte</returns>
        public static byte ByteValue(bool highRange, bool servoMode, PwmMode pwmMode)
        {
            // The new instance starts at zero, so bits 5 through 2 of the result are always clear.
            var obj = new FenvanixMfrPwmMode {HighRange = highRange, ServoMode = servoMode, PWM = pwmMode};
            return obj.Value;
        }

        public bool HighRange
        {
            get { return (this.registerValue & 0x80) != 0; }
            set
            {
                if (value)
                {
                    this.registerValue |= 0x80; // highRange
                }
                else
                {
                    // 0x7F clears bit 7 only.
                    this.registerValue &= 0x7F;
                }
            }
        }

        public bool ServoMode
        {
            get { return (this.registerValue & 0x40) != 0; }
            set
            {
                if (value)
                {
                    this.registerValue |= 0x40; // servoMode
                }
                else
                {
                    // 0xBF clears bit 6 only.
                    this.registerValue &= 0xBF;
                }
            }
        }

        public PwmMode PWM
        {
            get 
            {
                // The bit pattern 3 matches no case and reads as Discontinuous, so reading and
                // then writing PWM turns a raw 3 into 0.
                PwmMode returnValue = PwmMode.Discontinuous;
                switch(this.registerValue & 0x03)
                {
                case 0: returnValue = PwmMode.Discontinuous;
                    break;
                case 1: returnValue = PwmMode.Burst;
                    break;
                case 2: returnValue = PwmMode.ForceContinuous;
                    break;
                }
                return returnValue;
            }
            set
            {
                // Both mode bits are cleared first, so an enum value without a case leaves them at
                // 0.
                this.registerValue &= 0xFC;
                switch(value)
                {
                case PwmMode.Discontinuous: //both mode bits stay cleared
                    break;
                case PwmMode.Burst:
                    this.registerValue |= 0x01;
                    break;
                case PwmMode.ForceContinuous:
                    this.registerValue |= 0x02;
                    break;
                }
            }
        }

        public byte Value
        {
            get { return this.registerValue; }
            // Replaces every bit, including bits 5 through 2, which no property reads.
            set { this.registerValue = value; }
        }
    }
}
