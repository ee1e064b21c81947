using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using System.Reflection;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// This class is the parent and workhorse of this flags editing mechanism.
    /// </summary>
    public partial class FlagsEnumConverter : ExpandableObjectConverter
    {
        private Type mEnumType;
        private PropertyDescriptorCollection mProps;
        private static readonly Regex mHexRegex = new Regex("\"0x([0-9a-fA-F]+)\"",
            RegexOptions.Compiled);
        /// <summary>
        /// The index is the number of hex digits to pad to, and index 0 applies no padding. The
        /// width is a minimum, so a wider value still prints in full: index 2 with 0x1A3 gives
        /// "0x1A3 (...)".
        /// </summary>
        private static string[] nibbleFormats = new string[]
        {
            "0x{0:X} ({1})",
            "0x{0:X1} ({1})",
            "0x{0:X2} ({1})",
            "0x{0:X3} ({1})",
            "0x{0:X4} ({1})",
            "0x{0:X5} ({1})",
            "0x{0:X6} ({1})",
            "0x{0:X7} ({1})",
            "0x{0:X8} ({1})"
        };

        /// <summary>
        /// Creates a flag-based field descriptor that does not save and restore values to/from a bit-field.
        /// This constructor is to be used when the flag-based true/false field descriptor does not reside
        /// within a bit-field PropertyDescriptor. This is used for the flags that describe the status of whether
        /// or not the bit-fields should be interpreted in a regular or manufacturer-specific way.
        /// </summary>
        /// <param name="type">The type of the enumeration that describes the flags/bits.</param>
        /// <param name="s">The name of the flag</param>
        /// <param name="context">The type descriptor context (this parameter is necessary for the construction
        /// of the base props list).</param>
        /// <returns></returns>
        public static PropertyDescriptor CreateEnumFieldDescriptor(Type type, string s, ITypeDescriptorContext context)
        {
            return new EnumFieldDescriptor(type, s, context);
        }

        public FlagsEnumConverter(Type type)
        {
            mEnumType = type;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Because this reports no string conversion, the grid shows the hex text read-only.
            // ConvertFrom below still handles strings when it is called directly.
            if (sourceType == typeof(string))
            {
                return false;
            }
            return base.CanConvertFrom(context, sourceType);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string)
            {
                // The pattern only matches a hex number wrapped in double quotes. Anything else
                // goes to Convert.ToUInt32 whole, which throws FormatException on non-hex text and
                // OverflowException above 0xFFFFFFFF.
                Match m = mHexRegex.Match((string)value);
                if (m.Success)
                {
                    value = m.Groups[1].Value;
                }
                uint i = Convert.ToUInt32((string)value, 16);
                // Enum.Parse gets the decimal text of the number, so bits with no named member are
                // still kept in the result.
                return Enum.Parse(context.PropertyDescriptor.PropertyType, i.ToString());
            }
            return base.ConvertFrom(context, culture, value);
        }
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value == null)
                    return string.Empty;

                // Enum.Format with "X" pads to the width of the underlying type, so an int value
                // gives eight digits. Parsing it back into a ulong drops that padding so
                // nibbleFormats can apply its own.
                string fmtVal = Enum.Format(context.PropertyDescriptor.PropertyType, value, "X");

                // The width comes from the count of enum members, not their values. Ten members
                // give ceil(10 / 4) = 3, so "0x{0:X3}". This matches the register width only when
                // each member is one bit. More than 32 members would index past the end of
                // nibbleFormats.
                int nNibbles = (int)Math.Ceiling(Enum.GetValues(context.PropertyDescriptor.PropertyType).Length / 4.0);

                ulong val = UInt64.Parse(fmtVal, NumberStyles.HexNumber);

                // The text after the hex comes from the base converter, which for a string target
                // uses the value's ToString. For a flags enum that lists the active member names
                // separated by commas.
                return string.Format(nibbleFormats[nNibbles], val,
                    base.ConvertTo(context, culture, value, destinationType));
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // Any non-null context makes the row expandable into one child per flag.
            if (context != null)
            {
                return true;
            }
            return base.GetPropertiesSupported(context);
        }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            if (context != null)
            {
                // The properties are built once from the first context's property type and then
                // reused, so one converter instance must serve only one enum type.
                if (mProps == null)
                {
                    Type t = context.PropertyDescriptor.PropertyType;
                    mProps = CachedEnumHelper.GetProps(t, context);
                }
                return mProps;
            }
            return base.GetProperties(context, value, attributes);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // This hides the string value popup in the property grid.
            return false;
        }


        // Workhorse class
        protected partial class EnumFieldDescriptor : SimplePropertyDescriptor
        {
            // In this version, the context is expected to be the props container within which
            // this field descriptor appears.
            private ITypeDescriptorContext fContext;

            private AttributeCollection mAttributes = null;
            private bool mBuiltAttributes = false;
            public override AttributeCollection Attributes
            {
                get
                {
                    if (!mBuiltAttributes)
                    {
                        mBuildAttributes();
                    }
                    return mAttributes;
                }
            }
            private void mBuildAttributes()
            {
                List<string> noEditElements = new List<string>();
                if (noEditElements.Contains(Name))
                {
                    PropertyFeelAttribute f = new PropertyFeelAttribute("noedit");
                    mAttributes = new AttributeCollection(RefreshPropertiesAttribute.All, f);
                }
                else
                {
                    PropertyLookAttribute b = new PropertyLookAttribute(
                        typeof(PropertyCheckboxLook)
                        );
                    PropertyFeelAttribute f = new PropertyFeelAttribute("nocursor | notabstop");
                    mAttributes = new AttributeCollection(RefreshPropertiesAttribute.All, b, f);
                }

                mBuiltAttributes = true;
            }
            public override object GetValue(object component)
            {
                // Getting the value of a single flag field means taking the current int value of the
                // enum and ANDing it with the desired flag.
                return ((int)component & CachedEnumHelper.ParseInt(ComponentType, Name)) != 0;
            }
            #region SetValue

            public override void SetValue(object component, object value)
            {
                // Setting the value of a single flag field means taking the current int value of the
                // enum and ANDing+SETTING or ANDing+CLEARING the bit that's associated with the
                // desired flag, depending on the value of the parameter.
                bool trueFalse = (bool)value;
                int newValue;
                int desiredFlag = CachedEnumHelper.ParseInt(ComponentType, Name);
                if (trueFalse)
                {
                    newValue = (int)component | desiredFlag;
                    // We have to put the value back through the parent property - argh!
                }
                else
                {
                    newValue = (int)component & ~desiredFlag;
                }
                // The new number is converted to the enum type and written back through the parent
                // property of the context, since the boxed component itself cannot be changed.
                fContext.PropertyDescriptor.SetValue(fContext.Instance,
                    Enum.ToObject(ComponentType, newValue));
            }
            #endregion
            public override bool ShouldSerializeValue(object component)
            {
                // This is required to serialize the value of the target property (returning true)
                // or not (returning false). In the latter case, the default value of the target
                // property (still defined to be active in the Visual Studio designer) is used.
                return !((bool)GetValue(component) == GetDefaultValue());
            }

            public override void ResetValue(object component)
            {
                // Reset the value of the target property to its default value. A call this function
                // should always be preceeded by a call to the CanResetValue method to verify that the
                // function must be executed.
                SetValue(component, GetDefaultValue());
            }
            public override bool CanResetValue(object component)
            {
                // Returns a true or false value that determines whether the ResetValue method should
                // be called. If this method returns true, the ResetValue method will be called.
                // If the method returns false, ResetValue will not be called. If the method returns
                // true, the component object must provide a reset method. According to MSDN an easier
                // way to do this for a property named "Xyz" is to provide a (public) method named
                // ResetXyz which takes no arguments and returns void (i.e. same as ResetValue).
                return ShouldSerializeValue(component);
            }

            private bool GetDefaultValue()
            {
                // These lines get the default value from the designer serialization process.
                object defaultValue = null;
                // The default comes from a DefaultValueAttribute on the parent property, looked up
                // by name on its component type, including non-public members. A default of 0x05
                // with flag 0x04 gives true; with flag 0x02 it gives false. With no attribute,
                // every flag defaults to false.
                string name = fContext.PropertyDescriptor.Name;
                DefaultValueAttribute attribs = (DefaultValueAttribute)Attribute.GetCustomAttribute(
                    fContext.PropertyDescriptor.ComponentType.GetProperty(name,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic),
                    typeof(DefaultValueAttribute));
                if (attribs != null)
                {
                    defaultValue = attribs.Value;
                }

                // Get the value of this flag (meaning 'and' the appropriate bit of the default enum with
                // a 1 if the flag is active, 0 if inactive).
                // Return a 'true' if any bit(s) set.
                return defaultValue != null &&
                    ((int)defaultValue & (int)Enum.Parse(ComponentType, Name)) != 0;
            }
        }
    }







    public partial class OnOffConfigFlagsConverter<T> : ExpandableObjectConverter,
           IFieldCreator
    {
        private static readonly Regex mHexRegex = new Regex("\"0x([0-9a-fA-F]+)\"",
            RegexOptions.Compiled);
        private PropertyDescriptorCollection mProps;
        private static Dictionary<Type, WrappedEnumConverter> _enumConverters = new Dictionary<Type,WrappedEnumConverter>();
        /// <summary>
        /// Static fields of a generic class are separate for each closed type T, so _enumConverters
        /// and _numNibbles each hold at most one entry, keyed by typeof(T).
        /// </summary>
        private static string[] nibbleFormats = new string[]
        {
            "0x{0:X} ({1})",
            "0x{0:X1} ({1})",
            "0x{0:X2} ({1})",
            "0x{0:X3} ({1})",
            "0x{0:X4} ({1})",
            "0x{0:X5} ({1})",
            "0x{0:X6} ({1})",
            "0x{0:X7} ({1})",
            "0x{0:X8} ({1})"
        };
        private static Dictionary<Type, int> _numNibbles = new Dictionary<Type, int>();
        
        public OnOffConfigFlagsConverter()
        {
           
        }
        public Type EnumType
        {
            get
            {
                return typeof(T);
            }
        }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            if (context != null)
            {
                // Built once for the first context and reused for every later call on this
                // converter instance.
                if (mProps == null)
                {
                    mProps = CachedEnumHelper.GetAllSingleBitFieldProps(this,context);
                }
                return mProps;
            }
            return base.GetProperties(context, value, attributes);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }            
            return base.CanConvertFrom(context, sourceType);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {            
            if (value is string)
            {
                try
                {
                   // A parse failure is passed on to the caller as an exception.
                   return CachedEnumHelper.ParseHexEnumVal(typeof(T), (string)value);
                }
                catch (Exception ex)
                {
                    throw new FormatException(ex.Message, ex);
                }
            }                        
            return base.ConvertFrom(context, culture, value);
        }
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value == null)
                {
                    return string.Empty;
                }
                // One WrappedEnumConverter is created on first use and reused for every later
                // call.
                if (!_enumConverters.ContainsKey(typeof(T)))
                {
                    _enumConverters.Add(typeof(T), new WrappedEnumConverter(typeof(T)));
                }
                
                // value must be a PmBusDataValue; any other type throws InvalidCastException here.
                OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue pmbusDataValue = (OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue)value;
                



                // Enum.Format requires ValueAsInt32 to match the underlying type of eOnOffConfig
                // and throws ArgumentException otherwise.
                string fmtVal = Enum.Format(typeof(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eOnOffConfig), pmbusDataValue.ValueAsInt32, "X");

                int nNibbles = numNibbles<T>();

                ulong val = UInt64.Parse(fmtVal, NumberStyles.HexNumber);

                string bitfieldActivesConcatenated = (string)_enumConverters[typeof(T)].ConvertTo(context, culture, pmbusDataValue.ValueAsInt32, destinationType);

                // Only commas are split on, so the space after each comma stays with the following
                // name: "A, B" becomes " B,A".
                string[] activesArray = bitfieldActivesConcatenated.Split(',');
                // Reversing changes only the order of the names; the hex number in front is
                // unaffected.
                Array.Reverse(activesArray);
                bitfieldActivesConcatenated = string.Join(",", activesArray);

                return string.Format(nibbleFormats[nNibbles], val,
                    bitfieldActivesConcatenated);                
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
        
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                return true;
            }
            return base.GetPropertiesSupported(context);
        }
       
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // This hides the string value popup in the property grid.
            return false;
        }

        /// <summary>
        /// Creates a flag-based field descriptor that saves and restores values to/from a bit-field.
        /// This constructor is to be used when the flag-based true/false field descriptor resides
        /// within a bit-field PropertyDescriptor.
        /// </summary>
        /// <param name="bitNum">The bit number in the field to mask in/out.</param>
        /// <param name="bitName">The name of the bit field.</param>
        /// <param name="context">The type descriptor context (necessary for the construction of props).</param>
        /// <returns></returns>
        public PropertyDescriptor CreateSingleBitFieldDescriptor(int bitNum, string bitName, ITypeDescriptorContext context, BoolColorDef colorDef)
        {            
            return new SingleBitFieldDescriptor(bitNum, bitName, context,colorDef);
        }

        /// <summary>
        /// The width comes from the highest set bit of the largest member. A largest value of 0x80
        /// has bit 7, which is nibble 1, giving two digits and the format "0x{0:X2}"; 0x1000 gives
        /// four. maxValue starts at 1, so an enum with no members, or only zero, yields one digit.
        /// Members must be non-negative, because Convert.ToUInt64 throws on a negative one, and
        /// must fit in 32 bits to land on an entry of nibbleFormats.
        /// </summary>
        private int numNibbles<TEnum>()
        {
            if (!_numNibbles.ContainsKey(typeof(TEnum)))
            {
                ulong maxValue = 1UL;
                int highestNibble;
                foreach (object enumValue in Enum.GetValues(typeof(TEnum)))
                {
                    ulong current = Convert.ToUInt64(enumValue);
                    if (current > maxValue)
                    {
                        maxValue = current;
                    }
                }
                highestNibble = 0;
                for (int bit = 63; bit >= 0; bit--)
                {
                    if (((1UL << bit) & maxValue) != 0UL)
                    {
                        highestNibble = bit / 4;
                        break;
                    }
                }
                _numNibbles[typeof(TEnum)] = highestNibble + 1;
            }
            return _numNibbles[typeof(TEnum)];
        }



        protected partial class SingleBitFieldDescriptor : SimplePropertyDescriptor, IBoolColors
        {
            int _bitNumber;
            BoolColorDef _boolColorDef;
            private ITypeDescriptorContext fContext;

            private AttributeCollection mAttributes = null;
            private bool mBuiltAttributes = false;
            public override AttributeCollection Attributes
            {
                get
                {
                    if (!mBuiltAttributes)
                    {
                        mBuildAttributes();
                    }
                    return mAttributes;
                }
            }
            private void mBuildAttributes()
            {
                List<string> noEditElements = new List<string>();
                List<Attribute> newAttributes = new List<Attribute>();
                // The sort key falls as the bit number rises: bit 0 gets 33, bit 7 gets 26 and bit
                // 31 gets 2, so row order follows bit position in reverse.
                newAttributes.Add(new SortedPropertyAttribute(-_bitNumber+33));
                newAttributes.Add(RefreshPropertiesAttribute.All);
                if (noEditElements.Contains(Name))
                {
                    PropertyFeelAttribute f = new PropertyFeelAttribute("nocursor | noedit");
                    newAttributes.Add(f);
                }
                else
                {
                    
                    PropertyLookAttribute b = new PropertyLookAttribute(
                        typeof(PropertyCheckboxLook)
                        );
                    PropertyFeelAttribute f = new PropertyFeelAttribute("nocursor | notabstop");
                    newAttributes.Add(b);
                    newAttributes.Add(f);
                }

                // Every custom attribute on the enum member named by Name is copied onto the row,
                // so attributes such as Description set on the enum reach the grid. Name must be a
                // public field of T; otherwise GetField returns null and this loop throws.
                foreach (Attribute attrib in typeof(T).GetField(Name).GetCustomAttributes(true))
                {
                    newAttributes.Add(attrib);

                }

                mAttributes = new AttributeCollection(newAttributes.ToArray());

                mBuiltAttributes = true;

               

            }
            public override object GetValue(object component)
            {                                
                // Which bit is read and written depends on _bitNumber alone; Name only selects the
                // label and the copied attributes.
                return ((OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue)component).GetBitField(_bitNumber, 1) != 0;                
            }
            public PmbusConstants.ColorDefs.eStatusColor GetColor(object component)
            {
                // The colour follows the bit's current state: a set bit picks TrueColor and a
                // clear bit picks FalseColor.
                return getColor((bool)GetValue(component));
            }
            private PmbusConstants.ColorDefs.eStatusColor getColor(bool state)
            {
                if (state == false)
                {
                    return _boolColorDef.FalseColor;
                }
                else
                {
                    return _boolColorDef.TrueColor;
                }
            }
            public override void SetValue(object component, object value)
            {
                bool valueAsBool = (bool)value;
                ((OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue)component).SetBitField(_bitNumber, 1, (byte)(valueAsBool ? 1 : 0));
            }

            public override bool ShouldSerializeValue(object component)
            {
                // This is required to serialize the value of the target property (returning true)
                // or not (returning false). In the latter case, the default value of the target
                // property (still defined to be active in the Visual Studio designer) is used.
                return !((bool)GetValue(component) == GetDefaultValue());
            }

            public override void ResetValue(object component)
            {
                // Reset the value of the target property to its default value. A call this function
                // should always be preceeded by a call to the CanResetValue method to verify that the
                // function must be executed.
                SetValue(component, GetDefaultValue());
            }
            public override bool CanResetValue(object component)
            {
                // Returns a true or false value that determines whether the ResetValue method should
                // be called. If this method returns true, the ResetValue method will be called.
                // If the method returns false, ResetValue will not be called. If the method returns
                // true, the component object must provide a reset method. According to MSDN an easier
                // way to do this for a property named "Xyz" is to provide a (public) method named
                // ResetXyz which takes no arguments and returns void (i.e. same as ResetValue).
                return ShouldSerializeValue(component);
            }

            /// <summary>
            /// The default is always false, so a row serializes and can be reset only while its bit
            /// is set, and resetting clears it.
            /// </summary>
            private bool GetDefaultValue()
            {
                // I'm not sure if this is how you get default values intelligently programatically,
                // but we need to stay as true as we can to dynamic (serializable) values here.
                return false;
            }
        }
    }

}
