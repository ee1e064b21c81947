/*
 * Shows a register model in a property grid as hex text followed by the names of its set flags,
 * with T as the flags enum, and expands it into one checkbox per bit. GetProperties asks
 * CachedEnumHelper for the child descriptors once per converter, and each is a
 * SingleBitFieldDescriptor that reads or writes one bit of the model's current PmBusDataValue.
 * ConvertTo builds the text and ConvertFrom parses hex text back through CachedEnumHelper. The
 * enum converters and nibble counts sit in static dictionaries, which exist once for each closed
 * type T.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class RegModelEnumFlagsConverter<T> : ExpandableObjectConverter, IFieldCreator
    {
        /// <summary>
        /// Filled on first use in ConvertTo with one WrappedEnumConverter for T, which then
        /// supplies the flag names on every later call.
        /// </summary>
        private static Dictionary<Type, WrappedEnumConverter> _enumConverters = new Dictionary<Type, WrappedEnumConverter>();

        /// <summary>
        /// Child descriptor for one bit, of width 1, at _bitNumber; the component passed in must be
        /// a RegisterModelBase.
        /// </summary>
        protected class SingleBitFieldDescriptor : TypeConverter.SimplePropertyDescriptor, IBoolColors
        {
            ITypeDescriptorContext fContext;

            private int _bitNumber;
            private BoolColorDef _boolColorDef;

            public SingleBitFieldDescriptor(int bitNum, string bitName, ITypeDescriptorContext context, BoolColorDef colorDef)
                : base(typeof(RegisterModelBase), bitName, typeof(bool))
            {
                _bitNumber = bitNum;
                _boolColorDef = colorDef;
            }

            AttributeCollection mAttributes;
            bool mBuiltAttributes = false;
            /// <summary>
            /// The attributes are built on first access and then reused.
            /// </summary>
            public override AttributeCollection Attributes
            {
                get
                {
                    if (!mBuiltAttributes)
                        buildAttributes();

                    return mAttributes;
                }
            }

            public override object GetValue(object component)
            {
                RegisterModelBase drmb = (RegisterModelBase)component;

                // Any nonzero one-bit field reads as true.
                return drmb.Fvp.CurrentValue.GetBitField(_bitNumber, 1) != 0;
            }

            /// <summary>
            /// Maps the bit's state to the TrueColor or FalseColor of the definition given at
            /// construction.
            /// </summary>
            public PmbusConstants.ColorDefs.eStatusColor GetColor(object component)
            {
                return getColor((bool)GetValue(component));
            }


            public override void SetValue(object component, object value)
            {
                bool newVal = (bool)value;

                RegisterModelBase drmb = (RegisterModelBase)component;

                // Writes 1 or 0 into the bit field of the model's current value.
                drmb.Fvp.CurrentValue.SetBitField(_bitNumber, 1, (byte)(newVal ? 1 : 0));
            }

            /// <summary>
            /// The default is always false, so only a set bit counts as changed and can be reset;
            /// CanResetValue reuses this test.
            /// </summary>
            public override bool ShouldSerializeValue(object component)
            {
                return ((bool)GetValue(component)) != getDefaultValue();
            }

            public override void ResetValue(object component)
            {
                SetValue(component, getDefaultValue());
            }

            public override bool CanResetValue(object component)
            {
                return ShouldSerializeValue(component);
            }


            private void buildAttributes()
            {
                List<Attribute> attrs = new List<Attribute>();

                // The sort key falls as the bit number rises: bit 0 gets 33 and bit 7 gets 26.
                attrs.Add(new SortedPropertyAttribute(-(_bitNumber) + 33));

                attrs.Add(RefreshPropertiesAttribute.All);
                attrs.Add(new PropertyLookAttribute(typeof(PropertyCheckboxLook)));
                attrs.Add(new PropertyFeelAttribute("SupportsMultilineEditing = True, ShowTextBox = False"));

                Type myType = typeof(T);

                // The bit name must match a public field of T, whose custom attributes, such as
                // Description, are copied onto this descriptor.
                FieldInfo fi = myType.GetField(this.Name);

                // look for [Description]" on this field.
                var otherAttrs = fi.GetCustomAttributes(true);
                foreach (Attribute attr in otherAttrs)
                {
                    attrs.Add(attr);
                }
                mAttributes = new AttributeCollection(attrs.ToArray());
                mBuiltAttributes = true;
            }

            private PmbusConstants.ColorDefs.eStatusColor getColor(bool state)
            {
                if (!state)
                    return _boolColorDef.FalseColor;

                return _boolColorDef.TrueColor;
            }

            private bool getDefaultValue()
            {
                return false;
            }
        }


        public Type EnumType
        {
            get { return typeof(T); }
        }

        /// <summary>
        /// Cached by the first call that has a context; the contexts of later calls do not change
        /// it.
        /// </summary>
        PropertyDescriptorCollection _properties = null;
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // With no context the base converter's properties are returned and nothing is cached.
            if (context == null)
                return base.GetProperties(context, value, attributes);

            if (_properties == null)
                _properties = CachedEnumHelper.GetAllSingleBitFieldProps(this, context);

            return _properties;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string)) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string stringval = value as string;

            if (stringval == null)
                return base.ConvertFrom(context, culture, value);

            try
            {
                // A parse failure comes back as a FormatException that carries the original
                // exception as its inner one.
                return CachedEnumHelper.ParseHexEnumVal(typeof(T), stringval);
            }
            catch(Exception ex)
            {
                // A parse failure is passed on to the caller as an exception.
                throw new FormatException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Digit counts are cached per enum type.
        /// </summary>
        private static Dictionary<Type, int> _numNibbles = new  Dictionary<Type, int>();

        /// <summary>
        /// Counts the hex digits needed for the largest defined value: highest set bit / 4 + 1. For
        /// a largest value of 0x80 the highest bit is 7, so 7/4+1 = 2. largestVal starts at 1, so
        /// an enum whose values are all 0 or 1 gets 1.
        /// </summary>
        private int numNibbles<TEnum>()
        {
            if (!_numNibbles.ContainsKey(typeof(TEnum)))
            {
                ulong largestVal = 1;

                foreach (var val in Enum.GetValues(typeof(TEnum)))
                {
                    ulong v = Convert.ToUInt64(val);

                    if (v > largestVal)
                        largestVal = v;
                }

                int highestBitSet = 0;
                for (int i = 64 - 1; i >= 0; --i)
                {
                    // Scans down from bit 63 and stops at the first set bit.
                    if ((((long)(1) << i) & (long)largestVal) != 0)
                    {
                        highestBitSet = i;
                        break;
                    }
                }


                _numNibbles[typeof(TEnum)] = highestBitSet / 4 + 1;
            }

            return _numNibbles[typeof(TEnum)];
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {

            if (destinationType == typeof(string))
            {
                // A null value is shown as empty text.
                if (value == null)
                    return string.Empty;

                if (!_enumConverters.ContainsKey(typeof(T)))
                    _enumConverters.Add(typeof(T), new WrappedEnumConverter(typeof(T)));

                PmBusDataValue newVal = ((RegisterModelBase)value).Fvp.CurrentValue;

                // Enum.Format with "X" pads to the width of the enum's underlying type, for
                // example eight digits for int. The text is parsed back to ulong so it can be
                // printed again with numNibs digits.
                string strVal = Enum.Format(typeof(T), Enum.ToObject(typeof(T), newVal.ValueAsInt32), "X");

                int numNibs = numNibbles<T>();


                ulong valAsUInt = UInt64.Parse(strVal, NumberStyles.HexNumber);

                string innerStringVal = (string)_enumConverters[typeof(T)].ConvertTo(context, culture, newVal.ValueAsInt32, destinationType);

                //Desired Sorted property order is:
                //My Mode | MSB | MSB-1 |...| LSB+1 | LSB.  Reverse of order of single bit field enumeration.

                string[] chunks = innerStringVal.Split(new[] { ',' });
                // Reversing the comma-split names puts the highest flag first, to match the
                // MSB-first order of the child rows.
                Array.Reverse(chunks);
                innerStringVal = String.Join(", ", chunks);

                // Lower-case hex padded to numNibs digits, then the names in parentheses; 0x0A
                // with two nibbles begins "0a (".
                string result = string.Format("{0} ({1})", valAsUInt.ToString("x" + numNibs, CultureInfo.InvariantCulture), innerStringVal);
                return result;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // Sub-properties are offered only when a context exists, as in GetProperties.
            return context != null || base.GetPropertiesSupported(context);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // No drop-down list of standard values is offered.
            return false;
        }

        /// <summary>
        /// Creates the per-bit child descriptor with its color definition.
        /// </summary>
        public PropertyDescriptor CreateSingleBitFieldDescriptor(int bitNum, string bitName, ITypeDescriptorContext context, BoolColorDef colorDef)
        {
            return new SingleBitFieldDescriptor(bitNum, bitName, context, colorDef);
        }
    }
}
