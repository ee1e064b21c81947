/*
 * Packs a fault response into one command byte. Bits 7-6 hold the response type, bits 5-3 a
 * restart count (0 means no restart, 7 means continuous), and bits 2-0 a delay. The Attempts,
 * NoRestart, ContinuousRestart and Delay accessors decode Response first and throw when the type
 * does not allow them, so Response must be set before them. The static helpers follow that order
 * on a scratch instance and return the packed byte.
 */
using System;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces
{

    public class FaultResponse
    {
        /// <summary>
        /// The single field holds the whole packed state. For example, ContinueForDelayTime with 2
        /// attempts and delay 3 is 0x40 | 0x10 | 0x03 = 0x53.
        /// </summary>
        private byte commandValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte ByteValueNoRestart(FaultResponseType responseType)
        {
            // A new instance decodes as ContinueWithoutInterruption, so Response has to be set
            // before the restart setter would allow the call.
            FaultResponse fault = new FaultResponse();
            fault.Response = responseType;
            // Shutdown gives 0x80. ContinueWithoutInterruption and ShutdownWhilePresent make this
            // setter throw.
            fault.NoRestart = true;

            return fault.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte ByteValueInfinite(FaultResponseType responseType)
        {
            FaultResponse fault = new FaultResponse();
            fault.Response = responseType;
            // Setting all three attempt bits makes Shutdown 0x80 | 0x38 = 0xB8.
            fault.ContinuousRestart = true;

            return fault.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte ByteValue(FaultResponseType responseType, int attempts)
        {
            FaultResponse fault = new FaultResponse();
            fault.Response = responseType;
            // ByteValue(Shutdown, 3) gives 0x80 | 0x18 = 0x98. Counts outside 0..7, or a type that
            // has no attempts, throw.
            fault.Attempts = attempts;

            return fault.Value;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte ByteValueContinueForDelay(int attempts, int delay)
        {
            FaultResponse fault = new FaultResponse();
            fault.Response = FaultResponseType.ContinueForDelayTime;
            fault.Attempts = attempts;
            // Delay is set after Response, since its setter needs ContinueForDelayTime: (2, 3)
            // gives 0x53.
            fault.Delay = delay;

            return fault.Value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte ByteValueWhilePresent()
        {
            FaultResponse fault = new FaultResponse();
            // This returns 0xC0, because that case of the setter overwrites the whole byte.
            fault.Response = FaultResponseType.ShutdownWhilePresent;

            return fault.Value;
        }

        public FaultResponseType Response
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                FaultResponseType response = FaultResponseType.ContinueWithoutInterruption;
                // The switch covers all four values of the top two bits, so the default set above
                // never survives.
                switch ((commandValue & 0xC0))
                {
                    case 0:
                        {
                            response = FaultResponseType.ContinueWithoutInterruption;
                            break;
                        }
                    case 0x40:
                        {
                            response = FaultResponseType.ContinueForDelayTime;
                            break;
                        }
                    case 0x80:
                        {
                            response = FaultResponseType.Shutdown;
                            break;
                        }
                    case 0xC0:
                        {
                            response = FaultResponseType.ShutdownWhilePresent;
                            break;
                        }
                }

                return response;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Clearing only the type bits keeps attempts and delay for ContinueForDelayTime.
                // Shutdown keeps attempts but drops the delay: 0x53 becomes 0x90.
                // ContinueWithoutInterruption and ShutdownWhilePresent overwrite the whole byte,
                // and an unknown value leaves the lower bits and decodes as
                // ContinueWithoutInterruption.
                commandValue &= 0x3F;
                switch (value)
                {
                    case FaultResponseType.ContinueWithoutInterruption:
                        {
                            commandValue = 0;
                            break;
                        }
                    case FaultResponseType.ContinueForDelayTime:
                        {
                            commandValue |= 0x40;
                            break;
                        }
                    case FaultResponseType.Shutdown:
                        {
                            commandValue |= 0x80;
                            commandValue &= 0xF8;
                            break;
                        }
                    case FaultResponseType.ShutdownWhilePresent:
                        {
                            commandValue = 0xC0;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
        }

        public bool NoRestart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                if (this.Response == FaultResponseType.ContinueWithoutInterruption)
                {
                    throw new ApplicationException("Cannot get NoRestart property when response is set to ContinueWithoutInterruption");
                }

                if (this.Response == FaultResponseType.ShutdownWhilePresent)
                {
                    throw new ApplicationException("Cannot get NoRestart property when response is set to ShutdownWhilePresent");
                }

                // No restart means the attempt field is zero.
                return (commandValue & 0x38) == 0x00000000;
            }

            // Setting false does nothing. To leave the no-restart state, set Attempts or
            // ContinuousRestart.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value)
                {
                    if (this.Response == FaultResponseType.ContinueWithoutInterruption)
                    {
                        throw new ApplicationException("Cannot get NoRestart property when response is set to ContinueWithoutInterruption");
                    }

                    if (this.Response == FaultResponseType.ShutdownWhilePresent)
                    {
                        throw new ApplicationException("Cannot get NoRestart property when response is set to ShutdownWhilePresent");
                    }

                    // 0xC7 is 11000111, which clears bits 5-3 and keeps the type and delay.
                    commandValue &= 0xC7;

                }
            }
        }

        public bool ContinuousRestart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                if (this.Response == FaultResponseType.ContinueWithoutInterruption)
                {
                    throw new ApplicationException("Cannot get NoRestart property when response is set to ContinueWithoutInterruption");
                }

                if (this.Response == FaultResponseType.ShutdownWhilePresent)
                {
                    throw new ApplicationException("Cannot get NoRestart property when response is set to ShutdownWhilePresent");
                }

                // Continuous restart means all attempt bits are set, so it reads the same field as
                // Attempts == 7.
                return (commandValue & 0x38) == 0x38;
            }

            // Only true acts and forces the count to 7; false leaves the byte as it is.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value)
                {
                    if (this.Response == FaultResponseType.ContinueWithoutInterruption)
                    {
                        throw new ApplicationException("Cannot get NoRestart property when response is set to ContinueWithoutInterruption");
                    }

                    if (this.Response == FaultResponseType.ShutdownWhilePresent)
                    {
                        throw new ApplicationException("Cannot get NoRestart property when response is set to ShutdownWhilePresent");
                    }
                    commandValue |= 0x38;
                }
            }
        }

        public int Attempts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Response == FaultResponseType.ContinueWithoutInterruption)
                {
                    throw new ApplicationException("Cannot get NoRestart property when response is set to ContinueWithoutInterruption");
                }

                if (Response == FaultResponseType.ShutdownWhilePresent)
                {
                    throw new ApplicationException("Cannot get NoRestart property when response is set to ShutdownWhilePresent");
                }

                // For 0x98 this gives 0x18 >> 3 = 3.
                return (commandValue & 0x38) >> 3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (Response == FaultResponseType.ContinueWithoutInterruption)
                {
                    throw new ApplicationException("Cannot get NoRestart property when response is set to ContinueWithoutInterruption");
                }

                if (Response == FaultResponseType.ShutdownWhilePresent)
                {
                    throw new ApplicationException("Cannot get NoRestart property when response is set to ShutdownWhilePresent");
                }

                // The count must fit the three bits. 7 is the same encoding as ContinuousRestart
                // and 0 the same as NoRestart.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", "value cannot be less than 0");
                }

                if (value > 7)
                {
                    throw new ArgumentOutOfRangeException("value", "Must be between 0 and 7");
                }

                commandValue &= 0xC7;
                // 56 is 0x38. The mask keeps the shifted count inside bits 5-3.
                commandValue |= (byte)(((byte)value << 3) & 56);

            }
        }

        public int Delay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Delay bits are read only for ContinueForDelayTime.
                if (Response != FaultResponseType.ContinueForDelayTime)
                {
                    throw new ApplicationException("Cannot get Delay property when Response is not set to ContinueForDelayTime");
                }
                return (commandValue & 0x7);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (Response != FaultResponseType.ContinueForDelayTime)
                {
                    throw new ApplicationException("Cannot get Delay property when Response is not set to ContinueForDelayTime");
                }
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", "value cannot be less than 0");
                }

                if (value > 7)
                {
                    throw new ArgumentOutOfRangeException("value", "Must be between 0 and 7");
                }

                // 0xf8 clears bits 2-0 before the new delay is ORed in.
                commandValue &= 0xf8;
                commandValue |= (byte)(value & 0x7);
            }
        }

        /// <summary>
        /// Value reads and writes the byte with no checks, so a received byte can be loaded and
        /// then decoded: loading 0x53 reads back as ContinueForDelayTime, Attempts 2 and Delay 3.
        /// </summary>
        public byte Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return commandValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                commandValue = value;
            }
        }
    }
}
