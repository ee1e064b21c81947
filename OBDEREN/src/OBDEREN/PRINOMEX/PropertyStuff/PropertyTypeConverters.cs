/*
 * Type converters that turn raw 16-bit PMBus register words into display text or scaled floats for
 * a property grid, and turn typed-in text back into values. CltDirectModeConverter holds the core:
 * it applies the Direct Mode formula value = (word * m + b) * 10^-R, with optional
 * two's-complement sign extension, a bit mask, clamping and a per-instance decimal-place count.
 * Subclasses only pass fixed coefficients to its constructors, and some override ConvertTo to add
 * a chip-dependent or working-mode scale. The flag converters read just bit 0 of the word, and the
 * hex converter prints the raw word. A static format-string table is shared by every direct-mode
 * instance and is built by the first constructor call.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using Array = System.Array;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Shows bit 0 of a register word as connection text; the value must be a boxed ushort or the
    /// casts throw InvalidCastException.
    /// </summary>
    public class CltIDACConnectedObderen2970Converter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Refusing string as a source means the property cannot be set by typing text; other
            // source types go to the base TypeConverter rules.
            if (sourceType == typeof (string))
            {
                return false;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// The destination type is not checked: a string is always returned.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context,
                                         CultureInfo culture,
                                         object value,
                                         Type destinationType)
        {
            PmBusDataValue dataValue = new PmBusDataValue((ushort) value);
            // Only bit 0 decides the text, e.g. 0x0003 gives "Connected" and 0x0002 gives "Not
            // Connected"; higher bits are ignored.
            bool idacIsConnected = (((ushort) value) & 1) != 0;
            return string.Format("{0}", (idacIsConnected) ? "Connected" : "Not Connected");
        }
    }


    /// <summary>
    /// Used by OBDEREN2970 MFR_FAULT_INDEX_OBDEREN2970
    /// </summary>
    public class CltFaultIndexObderen2970Converter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof (string))
            {
                return false;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Uses the same bit-0 test as the connection converter, only with validity wording; a
        /// string is returned whatever destination type is asked for.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context,
                                         CultureInfo culture,
                                         object value,
                                         Type destinationType)
        {
            PmBusDataValue dataValue = new PmBusDataValue((ushort) value);
            bool idacIsConnected = (((ushort) value) & 1) != 0;
            return string.Format("{0}", (idacIsConnected) ? "Index is Valid" : "Index is Invalid");
        }
    }

    /// <summary>
    /// Used by OBDEREN2970 MFR_IDAC_LIVE_VALUE_OBDEREN2970
    /// </summary>
    public class CltIDACLiveValueObderen2970Converter : TypeConverter
    {
        /// <summary>
        /// Shows the raw register word in hex and, like the other flag converters, accepts no text
        /// input.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof (string))
            {
                return false;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertTo(ITypeDescriptorContext context,
                                         CultureInfo culture,
                                         object value,
                                         Type destinationType)
        {
            ushort liveValue = (ushort) value;

            // Upper-case hex with no zero padding, e.g. 255 gives "0xFF" and 10 gives "0xA".
            return string.Format("0x{0:X}", liveValue);
        }
    }

    /// <summary>
    /// Slope 1, offset 0, R 0, no decimals and two's complement, so the word is shown as a signed
    /// count: 0xFFFF sign-extends to -1 and 0x0010 shows as 16.
    /// </summary>
    public class MfrIoutCalGainTCConverter : CltDirectModeConverter
    {
        public MfrIoutCalGainTCConverter()
                : base(16, 1.0F, 0.0F, 0, true)
        {
        }

    }

    public class MfrIoutSenseVoltageAbsoluteMillivoltsConverter : CltDirectModeConverter
    {
        /// <summary>
        /// The slope is a ninth of 0.000078125 per count, unsigned, with 3 decimals and R 0. Text
        /// output always uses this slope; only float output is rescaled below.
        /// </summary>
        public MfrIoutSenseVoltageAbsoluteMillivoltsConverter(FieldValuePair.IWorkingModes modes)
                : base(16, 0.000078125f/9f, 0f, 3, false)// zero scale field is unsigned.
        {
            _modes = modes;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(float))
            {

                // On chips derived from the 2972 the float is multiplied by 9, giving 0.000078125
                // per count. Rounding happens first, in the base call: word 9000 gives 0.078125,
                // rounded to 0.078, then times 9 gives 0.702.
                if( _modes.GetChipInfo.IsDerivedFrom2972 )
                {
                    return (float)base.ConvertTo(context, culture, value, destinationType) * 9f;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        FieldValuePair.IWorkingModes _modes;
    }

    public class MfrReadVoutObderen4286Converter : CltDirectModeConverter
    {
        /// <summary>
        /// Unsigned with slope 1, offset 327.68, R 0 and 4 decimals; these coefficients drive
        /// string output, parsing and the clamp range, which runs from 327.68 to 65535 + 327.68.
        /// </summary>
        public MfrReadVoutObderen4286Converter()
                        : base(16, 1.0F, 327.68f, 0, 4, false)
        {
        }

        public MfrReadVoutObderen4286Converter(FieldValuePair.IWorkingModes modes)
                : base(16, 0.000078125f/9f, 0f, 3, false)// zero scale field is unsigned.
        {
            _modes = modes;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(float))
            {
                // Float output ignores the constructor coefficients and computes value / 128 *
                // 32768 / 10, i.e. value * 25.6: a word of 1000 gives 25600. Convert.ToSingle
                // accepts any numeric boxed type here.
                return (float)(Convert.ToSingle(value) / 128.0 * 32768.0 / 10.0);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        FieldValuePair.IWorkingModes _modes;
    }

    public class MfrReadIOutConverter : CltDirectModeConverter
    {
        /// <summary>
        /// 0.0025 per count, two's complement, 4 decimals, R 0, so the range is -32768 * 0.0025 =
        /// -81.92 up to 32767 * 0.0025 = 81.9175.
        /// </summary>
        public MfrReadIOutConverter()
                : base(16, 25f*1/10000, 0f, 4, true)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(float))
            {
               // Float output is the plain direct-mode value with no working-mode adjustment.
               return (float)base.ConvertTo(context, culture, value, destinationType);
            }
            if(destinationType == typeof(string))
            {
                // Text output starts from the value already rounded to 4 decimals, then applies
                // the scale factor and offset held in the working modes of the property's field.
                // Example: word 400 gives 1.0, and with scale 2 and offset 0.1 the result is 2.1,
                // formatted to 3 decimals.
                double f = (float)base.ConvertTo(context, culture, value, typeof(float));
                // The context must be non-null, its Instance must be a PropertyBag, and the bag
                // must hold a field named after the property; otherwise a NullReferenceException
                // is thrown here.
                var fieldValuePair = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
                f *= fieldValuePair.WorkingModes.IoutScaleFactor;
                f += fieldValuePair.WorkingModes.IoutOffsetValue;
                
                return string.Format("{0}", Linear.Common.Utilities.NumUtil.FormatNum(f, 3, "0.000", false));
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

    }



    /// <summary>
    /// The protected constructor means only subclasses can be created. It advertises string in both
    /// directions, yet both conversions return null unless a subclass overrides them.
    /// </summary>
    public class PmBusCommandConverter : TypeConverter
    {
        private CltPmbusCommand _cmd;

        protected PmBusCommandConverter(CltPmbusCommand cmd)
        {
            this._cmd = cmd;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) ? true : false;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return null;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return null;
        }


        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string);
        }
    }

    /// <summary>
    /// This class does many conversions associated with "Direct Mode" as defined by PMBus Spec, Rev 1.2 Part II Sec 7.4, pp. 40-50.
    /// </summary>
    public class CltDirectModeConverter : TypeConverter
    {
        /// <summary>
        /// Shared by all instances and indexed by the decimal-place count. Entry i is "0." followed
        /// by i zeros, e.g. 3 gives "0.000". With 10 entries, string output needs _numDecimalPlaces
        /// from 0 to 9.
        /// </summary>
        private static string[] s_nDecimalLookup;

        /// <summary>
        /// MASK flips back off the extra advaned features bits on the nonstandard PMBUS state machines.
        /// </summary>
        private ushort _valueMask;
        /// <summary>
        /// Direct Mode slope; word counts are multiplied by it before the offset and the 10^-R
        /// power are applied.
        /// </summary>
        private float _m;
        private float _b;
        private int _numDecimalPlaces;
        private bool _twosComp;
        /// <summary>
        /// Clamp bounds for values parsed in ConvertFrom; they are fixed once in the constructor.
        /// </summary>
        private float minFloatValue;
        private float maxFloatValue;
        private int _r;

        /// <summary>
        /// Short form with R fixed at 0.
        /// </summary>
        protected CltDirectModeConverter(int nBits, float m, float b, int numDecimalPlaces, bool twosComp)
            : this(nBits, m, b, 0, numDecimalPlaces, twosComp)
        {
        }

        /// <summary>
        /// No explicit clamp and a full 0xFFFF mask, so the bounds are derived from nBits.
        /// </summary>
        protected CltDirectModeConverter(int nBits, float m, float b, int R, int numDecimalPlaces, bool twosComp)
            : this(nBits, m, b, R, numDecimalPlaces, twosComp, false, 0f, 0f, 0xFFFF)
        {
        }

        protected CltDirectModeConverter(int nBits, float m, float b, int R, int numDecimalPlaces, bool twosComp,
                                        bool specificClamp, float minVal, float maxVal, ushort valueMask)
        {
            _valueMask = valueMask;
            _m = m;
            _r = R;
            _b = b;
            _numDecimalPlaces = numDecimalPlaces;
            _twosComp = twosComp;
            
            // An explicit clamp replaces the derived range entirely.
            if (specificClamp)
            {
                minFloatValue = minVal;
                maxFloatValue = maxVal;

            }
            else if (_twosComp)
            {
                // Two's complement spans -2^(n-1) to 2^(n-1)-1 counts. For n = 16 and m = 0.0025
                // this gives -81.92 to 81.9175 when b and R are 0.
                minFloatValue = (float) ((-Math.Pow(2.0, (nBits - 1))*_m + b)*Math.Pow(10.0, -R));
                maxFloatValue = (float) (((Math.Pow(2.0, (nBits - 1)) - 1)*m)*Math.Pow(10.0, -R) + b);
            }
            else
            {
                // Unsigned spans 0 to 2^n - 1 counts, so the minimum is just the offset when R is
                // 0.
                minFloatValue = (float)((0.0 * _m + b) * Math.Pow(10.0, R));
                maxFloatValue = (float)((Math.Pow(2.0, nBits) - 1) * m) * (float)Math.Pow(10.0, -R) + b;
            }
            // Fills the shared format table on the first construction; later calls find it set and
            // do nothing.
            mComputeNDecimalLookup();
        }

        private CltDirectModeConverter()
        {
            
        }



        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof (string))
            {
                return true;
            }
            if (sourceType == typeof (float))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Hex text is returned as a raw ushort without clamping. Other text is parsed with the
        /// current culture and float values are taken as they are; both then go through the
        /// quantizing step below.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            {
                bool makeConversion = false;
                float floatValue = 0.0f;
                if (value is string)
                {
                    string stringValue = value as string;
                    try
                    {
                        // "0x1F4" yields the word 500. Overflowing hex such as "0x10000" throws,
                        // is caught below, and falls through to the base converter.
                        if (stringValue.ToUpper().StartsWith("0X"))
                        {
                            return Convert.ToUInt16(stringValue, 16);
                        }
                        else
                        {
                            // A parse failure is swallowed by the empty catch, leaving
                            // makeConversion false, so the base ConvertFrom handles the string.
                            floatValue = Single.Parse(value as string);
                            makeConversion = true;                        
                        }
                    }
                    catch
                    {
                    }
                }
            else if (value is float)
                {
                    floatValue = (float)value;
                    makeConversion = true;
                }

                if (makeConversion)
                {
                    // Converting to a word and back snaps the value to the nearest step, which is
                    // then clamped to the constructor range. The result is a float, not a word.
                    // With m = 0.0025, "1.0013" gives 400.52, which rounds to 401, so 1.0025 is
                    // returned.
                    return  Math.Max(Math.Min(DirectConvertToFloat( DirectConvertFromFloat(floatValue, _m, _b, _r, _twosComp), _m, _b, _r, _twosComp, _valueMask), maxFloatValue), minFloatValue);
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Instance helpers applying this converter's coefficients and mask.
        /// </summary>
        public ushort ConvertToWordFromFloat(float fval)
        {
            return DirectConvertFromFloat(fval, _m, _b, _r, _twosComp, _valueMask);
        }

        public float ConvertToFloatFromWord(ushort word)
        {
            return DirectConvertToFloat(word, _m, _b, _r, _twosComp, _valueMask);
        }


        //This funcion converts float values to un-signed 16-bit integer "word" values, subject to the numerical constraints given in PMBUS Spec, Rev 1.2 Part II Sec 7.4, pp. 40-50.
        static public ushort DirectConvertFromFloat(float fVal, float m, float b, int r, bool twosComp)
        {
            return DirectConvertFromFloat(fVal, m,  b,  r,  twosComp, 0xFFFF);
        }

        /// <summary>
        /// Clamps to the range the mask's bit count can hold, inverts the formula, rounds half away
        /// from zero and masks. Example: m = 0.0025, b = 0, r = 0 turns 1.0 into 400 (0x0190). A
        /// mask of 0x0FFF gives 12 bits, so the unsigned maximum is 4095 * m.
        /// </summary>
        static public ushort DirectConvertFromFloat(float fVal, float m, float b, int r, bool twosComp, ushort valueMask)
        {
            // The width comes from how many mask bits are set, not where they sit.
            int numberOfBitsSet = numBitsSetIn(valueMask);

            float min = (float)((-Math.Pow(2.0, (numberOfBitsSet - 1)) * m + b) * Math.Pow(10.0, -r));
            float max = (float)(((Math.Pow(2.0, (numberOfBitsSet - 1)) - 1) * m) * Math.Pow(10.0, -r) + b);

            if (!twosComp)
            {
                min = (float)(b * Math.Pow(10.0, -r));
                max = (float)(((Math.Pow(2.0, (numberOfBitsSet)) - 1) * m) * Math.Pow(10.0, -r) + b);
            }

            if (fVal > max)
            {
                fVal = max;
            }
            if (fVal < min)
            {
                fVal = min;
            }

            return (ushort)(valueMask & ((ushort)Math.Round((fVal - b) / m / Math.Pow(10.0, -r), 0, MidpointRounding.AwayFromZero)));
        }

        //This funcion converts un-signed 16-bit integer "word" values to float values, subject to the numerical constraints given in PMBUS Spec, Rev 1.2 Part II Sec 7.4, pp. 40-50.
        static public float DirectConvertToFloat(ushort wordVal, float m, float b, int r, bool twosComp)
        {
            return DirectConvertToFloat(wordVal, m, b, r, twosComp, 0xFFFF);
        }

        /// <summary>
        /// Two's-complement words are sign-extended from the mask's top bit before scaling: with m
        /// = 0.0025, 0xFE70 becomes -400 and gives -1.0. Unsigned words are only masked.
        /// </summary>
        static public float DirectConvertToFloat(ushort wordVal, float m, float b, int r, bool twosComp, ushort valueMask)
        {
            if (twosComp)
            {
                return (float)((clipAndSignExtend(wordVal,valueMask) * m + b) * Math.Pow(10.0, -r));
            }
            else
            {
                return (float)(((wordVal & valueMask) * m + b) * Math.Pow(10.0, -r));
            }
        }

        /// <summary>
        /// Both string and float output accept null, a float (used as is), a RegisterModelBase (its
        /// already-scaled FloatVal), or a boxed ushort that is scaled here. Any other type makes
        /// the unboxing cast throw.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
                                         Type destinationType)
        {
            if (destinationType == typeof (string))
            {
                float floatValue = 0.0f;
                if (value == null)
                {
                    // Null shows as blank text rather than zero.
                    return String.Empty;
                }
                if (value is float)
                {
                    floatValue = (float)value;
                }
                else if (value is OBDEREN.PRINOMEX.Domain.Protocols.PmBus.RegisterModelBase)
                {
                    floatValue = (value as OBDEREN.PRINOMEX.Domain.Protocols.PmBus.RegisterModelBase).Fvp.FloatVal;
                }
                else
                {
                    var dv = (ushort)(value);
                    PmBusDataValue dataValue = new PmBusDataValue(dv);
                    int val = (ushort) value;
                    
                    if (_twosComp)
                    {
                        floatValue = DirectConvertToFloat((ushort)value, _m, _b, _r, _twosComp,_valueMask);
                    }
                    else
                    {
                        floatValue = (float)((val * _m + _b) * Math.Pow(10.0, -_r));
                    }
                }
                // Rounds to this converter's decimals, then formats with the matching table entry,
                // e.g. 1.00249 with 4 places gives "1.0025".
                floatValue = (float)Math.Round((double) floatValue, _numDecimalPlaces);
                return floatValue.ToString(s_nDecimalLookup[_numDecimalPlaces]);
            }
            if (destinationType == typeof (float))
            {  
                float floatValue = 0.0f;
                // A null value yields zero here, since a float was requested.
                if (value == null)
                {
                    return floatValue;
                }
                if (value is float)
                {
                    floatValue = (float)value;
                }
                else if (value is OBDEREN.PRINOMEX.Domain.Protocols.PmBus.RegisterModelBase)
                {
                    floatValue = (value as OBDEREN.PRINOMEX.Domain.Protocols.PmBus.RegisterModelBase).Fvp.FloatVal;
                }
                else
                {
                    var dv = (ushort)(value);
                    PmBusDataValue dataValue = new PmBusDataValue(dv);
                    int val = (ushort)value;
                    if (_twosComp)
                    {
                        floatValue = DirectConvertToFloat((ushort)value, _m, _b, _r, _twosComp,_valueMask);
                    }
                    else
                    {
                        floatValue = (float)((val * _m + _b) * Math.Pow(10.0, -_r));
                    }
                }
                // Float output is rounded the same way as text, so callers never see more than
                // _numDecimalPlaces digits.
                return (float)Math.Round((double)floatValue, _numDecimalPlaces);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Builds the format table at most once, since it is guarded by the null check; entry 0 is
        /// "0.", which prints whole numbers.
        /// </summary>
        protected void mComputeNDecimalLookup()
        {
            if (s_nDecimalLookup == null)
            {
                const int nLookup = 10;
                s_nDecimalLookup = new string[nLookup];
                for (int i = 0; i < nLookup; i++)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("0.");
                    for (int j = 0; j < i; j++)
                    {
                        sb.Append('0');
                    }
                    s_nDecimalLookup[i] = sb.ToString();
                }
            }

        }

        /// <summary>
        /// Counts set bits across all 16 positions, e.g. 0x0FFF gives 12 and 0xFFFF gives 16.
        /// </summary>
        private static int numBitsSetIn(ushort valueMask)
        {
            ushort m = valueMask;
            int numBitsSet = 0;
            for (int i = 0; i < 16; i++)
            {
                if ((m & 0x1) != 0)
                {
                    ++numBitsSet;
                }
                m = (ushort)(m >> 1);
            }
            return numBitsSet;
        }

        /// <summary>
        /// Finds the highest mask bit. If the word has that bit set, every bit outside the mask is
        /// filled with ones so the short comes out negative. With mask 0x0FFF, 0x0800 becomes
        /// 0xF800 (-2048) and 0x07FF stays 2047. A zero mask returns 0.
        /// </summary>
        private static short clipAndSignExtend(ushort wordVal, ushort valueMask)
        {
            ushort sw = (ushort)(wordVal & valueMask);
            for (int i = 15; i >= 0; i--)
            {
                if ((1 << i & valueMask) != 0)
                {
                    if ((1 << i & sw) == 0)
                    {
                        break;
                    }
                    else
                    {
                        sw = (ushort)(sw | ~valueMask);
                        break;
                    }
                }
            }
            return (short)sw;
        }

    }

    /// <summary>
    /// Exposes the fault-response part of a PmBusDataValue to the base wrapper; the serialization
    /// members read and write no state, so a deserialized wrapper holds no data value.
    /// </summary>
    [Serializable()]
    public class FaultResponseWrapper : PmbusDataValueWrapperBase, ISerializable
    {
        private PmBusDataValue mPmbusDataValue;



        #region Serialization code
        protected FaultResponseWrapper(SerializationInfo info, StreamingContext context)
        {
        }


        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            
        }
        #endregion Serialization code

        public FaultResponseWrapper(PmBusDataValue dv)
        {
            mPmbusDataValue = dv;
        }

        public CltFaultResponseBase WrappedValue
        {
            get
            {
                return mPmbusDataValue.FaultResponseData;
            }
            set
            {
                // Copies only the byte into the existing fault-response object rather than
                // replacing it; a null value throws a NullReferenceException.
                mPmbusDataValue.FaultResponseData.DataValue.ByteValue = value.DataValue.ByteValue;
            }
        }

        /// <summary>
        /// The base wrapper reaches the wrapped data value through this override.
        /// </summary>
        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mPmbusDataValue;
        }
    }

    /// <summary>
    /// Any exception from the enum conversion is turned into "N/A" text, with the message on later
    /// lines, so a bad value shows in the grid instead of throwing.
    /// </summary>
    public class WrappedEnumConverter : EnumConverter
    {
        public WrappedEnumConverter(Type t)
                : base(t)
        {

        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object returnValue = string.Empty;
            try
            {
                returnValue = base.ConvertTo(context, culture, value, destinationType);
            }
            catch (Exception ex)
            {
                returnValue = string.Format("N/A\n\n({0})", ex.Message);
            }
            return returnValue;
        }

    }

}
