/*
 * Packs a fault-response setting into one byte: bits 7–6 choose the response type, bits 5–3 hold
 * an attempt count, and bits 2–0 hold a delay. The static helpers each build a fresh instance, set
 * Response first and then Attempts or Delay, and return the raw byte. That order is required,
 * because the Attempts and Delay setters check the current Response before they write their bits.
 * Value reads or replaces the whole byte directly.
 */
using System;


namespace Linear.common.mh.LabInterfaces
{
    public class CurrentFaultResponse
    {
        /// <summary>
        /// The packed byte. It starts at 0, which decodes as ContinueAtIoutOcFaultLimit with both
        /// 3-bit fields at zero.
        /// </summary>
        private byte commandValue;
        #region constructors

        public CurrentFaultResponse() { }
        #endregion
        /// <summary>
        /// A fresh instance with only the type set gives 0xC0, since the Shutdown branch clears the
        /// low three bits of an already-zero byte.
        /// </summary>
        public static byte ByteValueShutdown()
        {
            CurrentFaultResponse ret = new CurrentFaultResponse();
            ret.Response = CurrentFaultResponseType.Shutdown;
            return ret.Value;
        }
        /// <summary>
        /// Attempts is accepted here because Response is already Shutdown. For example, attempts 3
        /// gives 0xC0 | (3 &lt;&lt; 3) = 0xD8.
        /// </summary>
        public static byte ByteValueShutdown(int attempts)
        {
            CurrentFaultResponse ret = new CurrentFaultResponse();
            ret.Response = CurrentFaultResponseType.Shutdown;
            ret.Attempts = attempts;
            return ret.Value;
        }
        public static byte ByteValueContinueAtIoutOcFaultLimit()
        {
            CurrentFaultResponse ret = new CurrentFaultResponse();
            ret.Response = CurrentFaultResponseType.ContinueAtIoutOcFaultLimit;
            return ret.Value;

        }
        /// <summary>
        /// Starting from zero, delay 5 gives 0x80 | 5 = 0x85. A delay outside [0,7] throws from the
        /// Delay setter.
        /// </summary>
        public static byte ByteValueContinueAtIoutOcFaultLimitForDelay(int delay)
        {
            CurrentFaultResponse ret = new CurrentFaultResponse();
            ret.Response = CurrentFaultResponseType.ContinueAtIoutOcFaultLimitForDelay;
            ret.Delay = delay;
            return ret.Value;
        }

        #region properties
        public CurrentFaultResponseType Response
        {
            get
            {
                CurrentFaultResponseType ret = CurrentFaultResponseType.ContinueAtIoutOcFaultLimit;

                // Masking with 0xC0 can only yield these four values, so every byte maps to one
                // type. The initial value of ret is therefore always overwritten.
                switch (commandValue & 0xC0)
                {
                case 0x00:
                    ret = CurrentFaultResponseType.ContinueAtIoutOcFaultLimit;
                    break;
                case 0x40:
                    ret = CurrentFaultResponseType.ContinueAtIoutOcFaultLimitIfAboveIoutOcUvFaultLimit;
                    break;
                case 0x80:
                    ret = CurrentFaultResponseType.ContinueAtIoutOcFaultLimitForDelay;
                    break;
                case 0xC0:
                    ret = CurrentFaultResponseType.Shutdown;
                    break;
                }//EOswitch
                return (ret);
            }//eoget
            set
            {   //Clear out the top 2 bits since these determine the
                // response type (they may not be set).
                commandValue = (byte)(commandValue & 0x3F);
                switch (value)
                {
                case CurrentFaultResponseType.ContinueAtIoutOcFaultLimit:
                    // This assignment zeroes the whole byte, so it also discards any attempt count
                    // and delay, not just the type bits.
                    commandValue = 0x00;
                    break;
                case CurrentFaultResponseType.ContinueAtIoutOcFaultLimitIfAboveIoutOcUvFaultLimit:
                    commandValue = (byte)(commandValue | 0x40);
                    commandValue = (byte)(commandValue & 0xF8); // 3 ms constant
                    break;
                case CurrentFaultResponseType.ContinueAtIoutOcFaultLimitForDelay:
                    // Unlike the other non-zero types, this branch keeps bits 5–0, so an existing
                    // attempt count and delay survive.
                    commandValue = (byte)(commandValue | 0x80);
                    break;
                case CurrentFaultResponseType.Shutdown:
                    commandValue = (byte)(commandValue | 0xC0);
                    commandValue = (byte)(commandValue & 0xF8); // 3 ms constant
                    break;
                }
            }//EO Set
        }
        /// <summary>
        /// Valid range [0,7]
        /// </summary>
        public int Attempts
        {
            get
            {
                // Only ContinueAtIoutOcFaultLimit is rejected, so the count can be read under the
                // other three types, including ForDelay.
                if (this.Response == CurrentFaultResponseType.ContinueAtIoutOcFaultLimit)
                {
                    throw (new ApplicationException("Cannot inspect the max attempts " +
                        "when no shutdown is expected."));
                }
                // Bits 5–3 are shifted down. For example, 0xD8 >> 3 = 0x1B, and 0x1B & 0x07 = 3.
                return ((commandValue >> 3) & 0x07);
            }
            set
            {
                if (this.Response == CurrentFaultResponseType.ContinueAtIoutOcFaultLimit)
                {
                    throw (new ApplicationException("Cannot set the max attempts " +
                        "when no shutdown is expected."));
                }
                if (value < 0)
                {
                    throw (new ArgumentOutOfRangeException("Attempts",
                        "The current fault attempts cannot be less than 0 (zero"));
                }
                if (value > 7)
                {
                    throw (new ArgumentOutOfRangeException("Attempts",
                        "The current fault attempts cannot be greater than 7"));
                }
                // 0xC7 clears bits 5–3 while keeping the type bits and the delay bits.
                this.commandValue = (byte)(this.commandValue & 0xC7);
                // The 0x38 mask keeps the shifted count inside bits 5–3. The checks above already
                // limit the value to 0–7.
                this.commandValue = (byte)(this.commandValue | ((value << 3) & 0x38));
            }
        }
        /// <summary>
        /// Default value = 0
        /// Valid values are [0,7]
        /// </summary>
        public int Delay
        {
            get
            {
                // Delay is only meaningful for the ForDelay type. Under any other type, reads and
                // writes both throw.
                if (this.Response != CurrentFaultResponseType.ContinueAtIoutOcFaultLimitForDelay)
                {
                    throw (new ApplicationException("Delay can only be inspected if " +
                        "using ContinueForDelay"));
                }
                return (this.commandValue & 0x07);
            }
            set
            {
                if (this.Response != CurrentFaultResponseType.ContinueAtIoutOcFaultLimitForDelay)
                {
                    throw (new ApplicationException("Use current Response type must" +
                        " be ContinueForDelay"));
                }
                if (value < 0)
                {
                    throw (new ArgumentOutOfRangeException("Delay",
                        "The delay may not be less than 0."));
                }
                else if (value > 7)
                {
                    throw (new ArgumentOutOfRangeException("Delay",
                        "The delay may not exceeed" + " 7 seconds"));
                }
                // 0xF8 clears bits 2–0 so the new delay replaces the old one instead of being
                // OR-ed into it.
                this.commandValue = (byte)(this.commandValue & 0xF8);
                this.commandValue = (byte)(this.commandValue |
                        ((byte)(value & 0x07)));
            }
        }

        public byte Value
        {
            get { return (this.commandValue); }
            // No validation happens here. Any byte is accepted, and since every byte decodes to a
            // type, the getters still work afterwards.
            set { this.commandValue = value; }
        }
        #endregion
    }
}
