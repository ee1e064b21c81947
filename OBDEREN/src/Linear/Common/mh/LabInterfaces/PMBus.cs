using System;
using System.IO.Ports;

namespace Linear.common.mh.LabInterfaces
{
    /// <summary>
    /// Represents the value of PMBus IOUT_OC_FAULT_RESPONSE command, which indicates the device's
    /// response to an Iout overcurrent fault condition. For details see PMBus Spec Part II... 
    /// </summary>
    public class PMBusCurrentFaultResponse : PMBusByteValueBase
    {
        /// <summary>
        /// A-PRIORI scale associated with delay field
        /// </summary>
        double delayScale;

        /// <summary>
        /// Unit Of Measure associated with delay scale
        /// </summary>
        string delayUOM;


        /// <summary>
        /// Constructor with value = 0x00
        /// </summary>
        public PMBusCurrentFaultResponse()
        {
            // Defaults to a scale of 1.0 and a unit of "mS", so the delay count is shown as
            // milliseconds unless the caller sets DelayScale or DelayUOM.
            delayScale = 1.0;
            delayUOM = "mS";
        }


        /// <summary>
        /// Constructor w/ specified value
        /// </summary>
        /// <param name="rawValue">Raw byte value</param>
        public PMBusCurrentFaultResponse(byte rawValue)
            : base(rawValue)
        {
            // Uses the same defaults as the parameterless constructor; rawValue only fills the
            // byte, not the scale or unit.
            delayScale = 1.0;
            delayUOM = "mS";
        }


        /// <summary>
        /// This utility method is to simplify the Response Reason
        /// to String conversion at caller level.
        /// </summary>
        /// <returns>Response Reason string</returns>
        private string ToStringRetryBits()
        {
            string str;

            // Bits 5..3 hold the retry field. 0 means retries are off, 0x38 (all three bits) means
            // infinite retry, and anything else is a count. For example, 0x18 >> 3 gives "3
            // retries".
            switch (RawValue & 0x38)
            {
                case 0:
                    str = "InfRetry-Off ";
                    break;
                case 0x38:
                    str = "InfRetry-On ";
                    break;
                default:
                    str = string.Format("{0} retries ", (RawValue & 0x38) >> 3);
                    break;
            }
            // Retry text is only kept for response types 0x40 and 0x80. For the other two types
            // the retry bits do not apply, so the text is blanked.
            switch (RawValue & 0xc0)
            {
                case 0x40:
                case 0x80:
                    break;
                default:
                    str = "";
                    break;
            }

            return str;
        }


        /// <summary>
        /// Display formatted value
        /// </summary>
        /// <returns>Formatted value</returns>
        public override string ToString()
        {
            string str = base.ToString();

            // The top two bits (7..6) choose one of four responses. Each case appends its text to
            // the hex from the base ToString.
            switch (RawValue & 0xc0)
            {
                case 0: str += "shutdown and latch off the failed rail"; break;
                case 0x40: str += "brickwall with auto-retry - " + ToStringRetryBits(); break;
                // The delay is bits 2..0 times DelayScale. For example, raw 0x85 with scale 1.0
                // gives "brickwall for 5mS ...".
                case 0x80: str += "brickwall for " + ((RawValue & 0x7) * DelayScale) + DelayUOM + " with auto-retry - " + ToStringRetryBits(); break;
                case 0xc0: str += "Disable output"; break;
            }
            return str;
        }

        /// <summary>
        /// What response to the failure should be taken?
        /// </summary>
        public PMBusCurrentFaultResponseReason Reason
        {
            get 
            {
                // Top bits 00 fall through to this default, so any byte always maps to some
                // reason.
                PMBusCurrentFaultResponseReason reason = PMBusCurrentFaultResponseReason.Brickwall;
                
                switch (Value & 0xC0)
                {
                    case 0x40:
                        reason = PMBusCurrentFaultResponseReason.BrickwallWhileIoutAboveUvLimit;
                        break;
                    case 0x80:
                        reason = PMBusCurrentFaultResponseReason.BrickwallForDelayTime;
                        break;
                    case 0xc0:
                        reason = PMBusCurrentFaultResponseReason.Disable;
                        break;
                }
                return reason;
            }
            set 
            {
                // Brickwall keeps mask 0, so only the response bits are cleared for that choice.
                byte mask = 0;
                switch (value)
                {
                    case PMBusCurrentFaultResponseReason.BrickwallWhileIoutAboveUvLimit:
                        mask = 0x40;
                        break;
                    case PMBusCurrentFaultResponseReason.BrickwallForDelayTime:
                        mask = 0x80;
                        break;
                    case PMBusCurrentFaultResponseReason.Disable:
                        mask = 0xC0;
                        break;
                }

                Value = (byte)((Value & 0x3F) | mask);
            }
        }

        /// <summary>
        /// Does the response to the failure retry?
        /// </summary>
        public bool NoRetry
        {
            get
            {
                // The retry and delay fields only apply when the top two bits are nonzero. With
                // response 00 every accessor below throws ApplicationException instead of
                // returning a value.
                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry field not present!");

                return ((Value & 0x38) == 0);
            }
            set
            {
                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry field not present!");

                // AND with 0xC7 clears only bits 5..3 and keeps the response and delay bits.
                // Passing false changes nothing.
                if (value)
                    Value = (byte)(Value & 0xC7);
            }
        }

        /// <summary>
        /// If retries are on, how many retries.
        /// </summary>
        public int RetryLimit
        {
            get
            {
                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry field not present!");

                // Example: 0x58 & 0x38 = 0x18, and 0x18 >> 3 = 3 retries. A result of 7 reads the
                // same bits that InfiniteRetry reports as true.
                return (Value & 0x38) >> 3;
            }
            set
            {
                int retry;

                // The range is checked before the response check, so an out-of-range count throws
                // ArgumentOutOfRangeException even when response is 00.
                if (value < 0)
                    throw new ArgumentOutOfRangeException("value", "Illegal retry value - less than zero");
                
                if (value > 7)
                    throw new ArgumentOutOfRangeException("value", "Illegal retry value - more than seven");

                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry field not present!");

                // The count is shifted into bits 5..3. For example, 3 becomes 0x18. The mask keeps
                // the result inside the field.
                retry = value << 3;
                retry &= 0x38;
                Value = (byte)((Value & 0xC7) | retry);
            }
        }
        /// <summary>
        /// Will the response continue retrying indefinately
        /// </summary>
        public bool InfiniteRetry
        {
            get
            {
                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry field not present!");

                // True only when all three retry bits are set, which is the 0x38 pattern.
                return ((Value & 0x38) == 0x38);
            }
            set
            {
                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry field not present!");

                // OR with 0x38 sets all retry bits. Passing false changes nothing.
                if (value)
                    Value = (byte)(Value | 0x38);
            }
        }
        /// <summary>
        /// What is the delay between retries, or delay before latch-off?  This field
        /// may be scaled using DelayScale and DelayUOM to provide real measurement units.
        /// </summary>
        public int DelayTime
        {
            get
            {
                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry field not present!");

                // This is the raw delay count, 0..7, with no units. Multiply by DelayScale to get
                // a time in DelayUOM.
                return Value & 0x07;
            }
            set
            {
                int retry;

                if (value < 0)
                    throw new ArgumentOutOfRangeException("value", "Illegal test para value - less than zero");

                if (value > 7)
                    throw new ArgumentOutOfRangeException("value", "Illegal test para value - more than seven");

                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry field not present!");

                // The mask keeps the value inside bits 2..0. The range checks above already limit
                // it to 0..7.
                retry = value & 0x07;
                Value = (byte)((Value & 0xF8) | retry);
            }
        }

        /// <summary>
        /// A-Priori scale associated with DelayTime field.
        /// </summary>
        public double DelayScale
        {
            get { return delayScale; }
            set { delayScale = value; }
        }
        /// <summary>
        /// A-Priori unit-of-measure associated with scaled DelayTime field.
        /// </summary>
        public string DelayUOM
        {
            get { return delayUOM; }
            set { delayUOM = value; }
        }
    }

    /// <summary>
    /// Represents the value of PMBus VOUT_OV_FAULT_RESPONSE and IOUT_UV_FAULT_RESPONSE commands, which
    /// indicate the device's response to a Vout overvoltage fault condition or Iout undercurrent.
    /// For details see PMBus Spec Part II... 
    /// </summary>
    public class PMBusFaultResponse : PMBusByteValueBase
    {
        /// <summary>
        /// A-PRIORI scale associated with delay field
        /// </summary>
        double delayScale;

        /// <summary>
        /// Unit Of Measure associated with delay scale
        /// </summary>
        string delayUOM;


        /// <summary>
        /// Constructor with value = 0x00
        /// </summary>
        public PMBusFaultResponse()
        {
            // Defaults to a scale of 1.0 and a unit of "mS", so the delay count is shown as
            // milliseconds unless the caller sets DelayScale or DelayUOM.
            delayScale = 1.0;
            delayUOM = "mS";
        }


        /// <summary>
        /// Constructor w/ specified value
        /// </summary>
        /// <param name="rawValue">Raw byte value</param>
        public PMBusFaultResponse(byte rawValue)
            : base(rawValue)
        {
            delayScale = 1.0;
            delayUOM = "mS";
        }


        /// <summary>
        /// This utility method is to simplify the Response Reason
        /// to String conversion at caller level.
        /// </summary>
        /// <returns>Response Reason string</returns>
        private string ToStringRetryBits()
        {
            string str;

            // Bits 5..3: 0 means retries off, 0x38 means infinite, and anything else is a count.
            // For example, 0x28 >> 3 gives "5 retries".
            switch (RawValue & 0x38)
            {
                case 0:
                    str = "InfRetry-Off ";
                    break;
                case 0x38:
                    str = "InfRetry-On ";
                    break;
                default:
                    str = string.Format("{0} retries ", (RawValue & 0x38) >> 3);
                    break;
            }
            // Retry text is kept only for response types 0x40 and 0x80, and is blank otherwise.
            switch (RawValue & 0xc0)
            {
                case 0x40:
                case 0x80:
                    break;
                default:
                    str = "";
                    break;
            }

            return str;
        }


        /// <summary>
        /// Display formatted value
        /// </summary>
        /// <returns>Formatted value</returns>
        public override string ToString()
        {
            string str = base.ToString();

            switch (RawValue & 0xc0)
            {
                case 0: str += "continue without interruption"; break;
                // Example: raw 0x42 with scale 1.0 gives "continue for 2mS then shutdown -
                // InfRetry-Off ".
                case 0x40: str += "continue for " + ((RawValue & 0x7) * DelayScale) + DelayUOM + " then shutdown - " + ToStringRetryBits(); break;
                // Here the retry text comes first and the scaled delay is appended after it.
                case 0x80: str += "shutdown and attempt to restart per RetryLimit - " + ToStringRetryBits() + ((RawValue & 0x7) * DelayScale) + DelayUOM; break;
                case 0xc0: str += "Disable output"; break;
            }
            return str;
        }

        /// <summary>
        /// What response to the failure should be taken?
        /// </summary>
        public PMBusFaultResponseReason Reason
        {
            get
            {
                // Top bits 00 fall through to Continue.
                PMBusFaultResponseReason reason = PMBusFaultResponseReason.Continue;

                switch (Value & 0xC0)
                {
                    case 0x40:
                        reason = PMBusFaultResponseReason.ContinueForDelay;
                        break;
                    case 0x80:
                        reason = PMBusFaultResponseReason.Disable;
                        break;
                    case 0xc0:
                        reason = PMBusFaultResponseReason.DisableWhilePresent;
                        break;
                }

                return reason;
            }
            set 
            {
                // Continue keeps mask 0, so only the response bits are cleared for that choice.
                byte mask = 0;

                switch (value)
                {
                    case PMBusFaultResponseReason.ContinueForDelay:
                        mask = 0x40;
                        break;
                    case PMBusFaultResponseReason.Disable:
                        mask = 0x80;
                        break;
                    case PMBusFaultResponseReason.DisableWhilePresent:
                        mask = 0xC0;
                        break;
                }
                
                Value = (byte)((Value & 0x3F) | mask);
            }
        }

        /// <summary>
        /// Does the response to the failure retry?
        /// </summary>
        public bool NoRetry
        {
            get 
            {
                // Unlike the current fault type, this type treats the retry and delay fields as
                // absent for both response 00 and response 11. Every accessor below throws for
                // either one.
                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason field not present!");
                if ((Value & 0xC0) == 0xC0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason is \"Disable while fault present\"!");

                return ((Value & 0x38) == 0);
            }
            set 
            {
                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason field not present!");
                if ((Value & 0xC0) == 0xC0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason is \"Disable while fault present\"!");

                // AND with 0xC7 clears only the retry bits 5..3. Passing false changes nothing.
                if (value)
                    Value = (byte)(Value & 0xC7);
            }
        }

        /// <summary>
        /// If retries are on, how many retries.
        /// </summary>
        public int RetryLimit
        {
            get 
            {
                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason field not present!");
                if ((Value & 0xC0) == 0xC0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason is \"Disable while fault present\"!");

                // Example: 0x98 & 0x38 = 0x18, and 0x18 >> 3 = 3.
                return (Value & 0x38) >> 3;
            }
            set 
            {
                int retry;

                if (value < 0)
                    throw new ArgumentOutOfRangeException("value", "Illegal retry value - less than zero");
                if (value > 7)
                    throw new ArgumentOutOfRangeException("value", "Illegal retry value - more than seven");
                
                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason field not present!");
                if ((Value & 0xC0) == 0xC0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason is \"Disable while fault present\"!");

                // The count is shifted into bits 5..3. For example, 7 becomes 0x38, the same
                // pattern InfiniteRetry reports.
                retry = value << 3;
                retry &= 0x38;
                Value = (byte)((Value & 0xC7) | retry);
            }
        }
        /// <summary>
        /// Will the response continue retrying indefinately
        /// </summary>
        public bool InfiniteRetry
        {
            get 
            {
                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason field not present!");
                if ((Value & 0xC0) == 0xC0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason is \"Disable while fault present\"!");

                return ((Value & 0x38) == 0x38);
             }
            set 
            {
                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason field not present!");
                if ((Value & 0xC0) == 0xC0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason is \"Disable while fault present\"!");
                
                // OR with 0x38 sets all retry bits. Passing false changes nothing.
                if (value)
                    Value = (byte)(Value | 0x38);
            }
        }
        /// <summary>
        /// What is the delay between retries, or delay before latch-off?  This field
        /// may be scaled using DelayScale and DelayUOM to provide real measurement units.
        /// </summary>
        public int DelayTime
        {
            get 
            {
                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason field not present!");
                if ((Value & 0xC0) == 0xC0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason is \"Disable while fault present\"!");

                // This is the raw delay count, 0..7. It is scaled by DelayScale for display.
                return Value & 0x07;
            }
            set 
            {
                int retry;

                if (value < 0)
                    throw new ArgumentOutOfRangeException("value", "Illegal test para value - less than zero");
                if (value > 7)
                    throw new ArgumentOutOfRangeException("value", "Illegal test para value - more than seven");
                
                if ((Value & 0xC0) == 0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason field not present!");
                if ((Value & 0xC0) == 0xC0)
                    throw new System.ApplicationException("Can not NO-Retry if Reason is \"Disable while fault present\"!");

                retry = value & 0x07;
                Value = (byte)((Value & 0xF8) | retry);
            }
        }

        /// <summary>
        /// A-Priori scale associated with DelayTime field.
        /// </summary>
        public double DelayScale
        {
            get { return delayScale; }
            set { delayScale = value; }
        }
        /// <summary>
        /// A-Priori unit-of-measure associated with scaled DelayTime field.
        /// </summary>
        public string DelayUOM
        {
            get { return delayUOM; }
            set { delayUOM = value; }
        }
    }

    #region ---- class PMBusWordValueBase : implements word field get & set ----
    /// <summary>
    /// Implements a pmbus word value.  This base class defines a set of 
    /// methods common to all word-wide pmbus values, including PMBus commands
    /// and command parameters.
    /// </summary>
    public class PMBusWordValueBase
    {
        /// <summary>
        /// Holds the current stored (raw) value of this PMBus word value.
        /// </summary>
        private ushort rawValue;

        /// <summary>
        /// Holds the current requested (for-set) value of this PMBus word value.
        /// </summary>
        private ushort requestedValue;

        /// <summary>
        /// True while requestedValue field has been set by the OnValueChanged event
        /// dispatch routine.
        /// </summary>
        private bool requestedValueValid;

        /// <summary>
        /// Event announced just before a Value field is modified.  This gives
        /// the subscriber the option of cancelling the write.
        /// </summary>
        public event CancelWithReasonEventHandler OnValueChanged;


        /// <summary>
        /// Default constructor, word value set to 0x0000
        /// </summary>
        public PMBusWordValueBase()
        {
        }

        /// <summary>
        /// Constant constructor, word value is specified on construction
        /// </summary>
        /// <param name="value">Initial raw value</param>
        public PMBusWordValueBase(ushort value)
        {
            // This sets the backing field directly, so no OnValueChanged event is raised during
            // construction.
            rawValue = value;
        }


        /// <summary>
        /// Convert to string
        /// </summary>
        /// <returns>Formatted string, simply prints the word value.</returns>
        public override string ToString()
        {
            // The value is padded to four hex digits. For example, 0x1a prints as "0x001a".
            return string.Format("0x{0:x4}", rawValue);
        }

        /// <summary>
        /// Override this property with any initialization or caching code
        /// that must run before allowing field read.
        /// </summary>
        /// <returns>Value associated with this object's interface command.</returns>
        virtual protected ushort OnValueGet()
        {
            // Overrides may fetch or cache the value. The Value getter and the change check in the
            // setter both go through this method.
            return rawValue;
        }

        /// <summary>
        /// Override this property with any initialization or caching code
        /// that must run before allowing field write.  The override may reject
        /// the command and/or dispatch an alert when any out-of-range or 
        /// host-inappropriate values are requested.  Similarly, on garbaged
        /// or incomplete value received at device/driver retrieve an appropriate
        /// alert.
        /// </summary>
        /// <param name="newValue">New raw value to store in this object's field</param>
        virtual protected void OnValueSet(ushort newValue)
        {
            // The Value setter calls this last, after any cancellation check.
            rawValue = newValue;
        }


        /// <summary>
        /// Gets the scaled or UOM value associated with this object, or sets 
        /// the command/register associated with this new object.  Since
        /// events are dispatched at field access this is the preferred coding
        /// method, with the OnValueGet and OnValueSet overrided as needed.
        /// </summary>
        public ushort Value
        {
            get 
            {
                return OnValueGet();
            }
            set 
            {
                CancelWithReasonEventArgs cancelWriteEventArgs;

                // The event is raised only when there is a subscriber and the new value differs
                // from the current one. Writing an equal value goes straight to OnValueSet.
                if ((null != OnValueChanged) && (OnValueGet() != value))
                {
                    cancelWriteEventArgs = new CancelWithReasonEventArgs();
                    // These are set before the handler runs so that the handler can read
                    // RequestedValue.
                    requestedValue = value;
                    requestedValueValid = true;
                    try
                    {
                        OnValueChanged(this, cancelWriteEventArgs);
                    }
                    catch (Exception ex)
                    {
                        // An exception from a handler is kept on the args instead of escaping the
                        // setter. Whether the write goes ahead still depends only on Cancel.
                        cancelWriteEventArgs.ReasonException = ex;
                    }
                    // This is cleared before the possible throw, so RequestedValue throws once the
                    // setter has returned or thrown.
                    requestedValueValid = false;

                    // A cancelled write throws before OnValueSet, so the stored value stays as it
                    // was.
                    if (cancelWriteEventArgs.Cancel)
                        throw new System.ApplicationException(string.Format("Write Cancelled for New Value 0x{0:X}, due to {1}", value, cancelWriteEventArgs.Reason));
                }

                // This is reached when there is no subscriber, when the value is unchanged, or
                // when no handler cancelled the write.
                OnValueSet(value);
            }
        }

        /// <summary>
        /// While the field setter is executing, this property contains the requested
        /// value field before the write.  Calling this method while not executing the
        /// write transaction will drive an exception.
        /// </summary>
        public ushort RequestedValue
        {
            get
            {
                // Only valid inside an OnValueChanged handler; at any other time this throws.
                if (!requestedValueValid)
                    throw new System.ApplicationException("Requested value not valid!");

                return requestedValue;
            }
        }

        /// <summary>
        /// Get raw value
        /// </summary>
        protected ushort RawValue
        {
            get { return rawValue; }
        }
    }
    #endregion
}
