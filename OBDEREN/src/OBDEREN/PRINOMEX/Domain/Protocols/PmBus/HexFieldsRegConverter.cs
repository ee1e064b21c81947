using System;
using System.Globalization;
using System.Reflection;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class HexFieldsRegConverter : System.ComponentModel.ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string)) { return true; }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Receive user grid input and set the register model accordingly.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value">User input copad</param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                string regValAsHex = (string)value;
                // Only strings starting with 0x that parse as 16-bit hex take this path;
                // everything else is treated as decimal-with-unit text.
                if (isHexString(regValAsHex))
                {
                    ushort temp = Convert.ToUInt16(regValAsHex, 16);
                    RegisterModelBase regModel = getRegModel(context, value);
                    // Read-only registers ignore hex input, but the model is still returned so the
                    // grid keeps showing it.
                    if (!regModel.Fvp.IsReadOnly)
                    {
                        regModel.UShortVal = temp;
                    }
                    return regModel;
                }
                else // Assume "decimal / value" string
                {
                    RegisterModelBase regModel = getRegModel(context, value);
                    // One-byte commands narrow the parsed value to a byte; a null parse leaves the
                    // register unchanged.
                    if (regModel.Fvp.PmbusCommand.NumDataBytes == 1)
                    {
                        byte? newVal = (byte?)regModel.ParseFrom((string)value);
                        if (newVal != null)
                            regModel.UShortVal = newVal.Value;
                    }
                    else
                    {
                        ushort? newVal = regModel.ParseFrom((string)value);
                        if (newVal != null)
                            regModel.UShortVal = newVal.Value;
                    }
                    // Matched by type name, so this step runs after the general parse and its
                    // result, cast to a byte, overwrites the earlier value.
                    if (context.PropertyDescriptor.PropertyType.Name == "LT4201OT2LimitRegModel")
                    {
                        ushort? newVal = ((LT4201OT2LimitRegModel)regModel).ParseFrom((string)value);
                        if (newVal != null)
                            regModel.UShortVal = (byte)newVal;
                    }
                    return regModel;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            RegisterModelBase regModel = getRegModel(context, value);
            return base.GetProperties(context, value, attributes);
        }

        /// <summary>
        /// Convert to a string representation. Only called if PropertyGridComponent is in DefaultActionType mode
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A non-empty ToString from the model wins; the hex text below is built only when it
            // returns empty.
            string expandVal = value.ToString();
            if (expandVal.Length > 0) return expandVal;

            RegisterModelBase regModel = value as RegisterModelBase; /* Known to be the register model */
            // Direct-format models use " / " between hex and value, others " - "; two hex digits
            // for one-byte commands, four otherwise, e.g. 0x1F / 31.
            if (value is RegisterModelDirectBase)
            {
                if (regModel.Fvp.PmbusCommand.NumDataBytes == 1)
                    return string.Format("0x{0:X2} / {1}", regModel.UShortVal, regModel.ValueString);
                else
                    return string.Format("0x{0:X4} / {1}", regModel.UShortVal, regModel.ValueString);
            }
            else
            {
                if (regModel.Fvp.PmbusCommand.NumDataBytes == 1)
                    return string.Format("0x{0:X2} - {1}", regModel.UShortVal, regModel.ValueString);
                else
                    return string.Format("0x{0:X4} - {1}", regModel.UShortVal, regModel.ValueString);
            }
        }


        /// <summary>
        /// Get the current RegisterModelBase given a context (which could be the grid or pin control?) and a value (which we don't use?)
        /// </summary>
        /// <param name="context"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        protected RegisterModelBase getRegModel(ITypeDescriptorContext context, object value)
        {
            // Checked in order: the context itself, then its instance, then the named property
            // read by reflection from the instance.
            if (context is RegisterModelBase) // Seems to be the original way this was handle.
            {
                return context as RegisterModelBase;
            }

            if (context.Instance is RegisterModelBase)// Should be happening now.
            {
                return context.Instance as RegisterModelBase;
            }

            // Assume that the instance is the parent of the expanded property
            return context.Instance.GetType().GetProperty(context.PropertyDescriptor.Name).GetValue(context.Instance, null) as RegisterModelBase;
        }

        /// <summary>
        /// Returns false rather than throwing for null, a missing 0x prefix, or text that does not
        /// fit in 16 bits such as 0x10000.
        /// </summary>
        private static bool isHexString(string testString)
        {
            bool retVal = false;
            try
            {
                if (testString != null && testString.Trim().ToUpper().StartsWith("0X"))
                {
                    Convert.ToUInt16(testString, 16);
                    retVal = true;
                }
            }
            catch
            {

            }
            return retVal;
        }
    }
}
