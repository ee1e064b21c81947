/*
 * Represents eight output currents packed as a 16-byte block of two-byte words, and lets a
 * property grid or designer show, edit and serialize them. AllIout8 gets its block in one of two
 * ways: directly, from bytes or from eight encoded floats, or through a PmBusDataValue whose
 * ByteBlockValue it rereads on every property read. Each Iout property decodes the whole block and
 * returns one entry. ReadAllIoutConverter turns the object into list-separated text and back, and
 * accepts a raw byte array. It also supplies an InstanceDescriptor for code serialization and
 * builds a new instance from edited sub-property values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using Linear.Common.PmbusNumLib;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class AllIout8
    {
        #region Members

        /// <summary>
        /// Holds the block, with current i in bytes 2i (low) and 2i+1 (high); when _dv is set, each
        /// read of allCurrents overwrites it from _dv.
        /// </summary>
        private byte[] _rawByteBlockValues;
        /// <summary>
        /// Optional live source; when non-null it takes precedence over any block passed to a
        /// constructor.
        /// </summary>
        private PmBusDataValue _dv;

        #endregion

        #region Public
        #region Constructors
        /// <summary>
        /// Keeps the given array itself, so later changes by the caller show up in the decoded
        /// currents; a null array or one that is not 16 bytes long decodes as eight zeros.
        /// </summary>
        public AllIout8(byte[] byteBlock)
        {
            _rawByteBlockValues = byteBlock;
        }

        /// <summary>
        /// Encodes each value as a linear 5/11 word and stores it low byte first, e.g. iouts[3]
        /// lands in bytes 6 and 7.
        /// </summary>
        public AllIout8(float[] iouts)
        {
            _rawByteBlockValues = new byte[16];
            // With any count other than eight the block stays 16 zero bytes and no error is
            // raised.
            if(_rawByteBlockValues != null && iouts.Length == 8)
            {
                for (int i = 0; i < 8; i++)
                {
                    var rawData = new SmBusWord(CltNumberTransforms.FloatingPointToLinearWord5_11(iouts[i]));
                    _rawByteBlockValues[(i * 2)] = rawData.LowByte;
                    _rawByteBlockValues[(i * 2) + 1] = rawData.HighByte;
                }
            }
        }

        /// <summary>
        /// Shares the source's byte array rather than copying it, and its data value binding, so a
        /// copy of a source built from a data value reads that value's block too.
        /// </summary>
        public AllIout8(AllIout8 copy)
        {
            _rawByteBlockValues = copy._rawByteBlockValues;
            _dv = copy._dv;
        }

        /// <summary>
        /// Stores no bytes; every read pulls the block from dv, so the object follows changes to
        /// that data value.
        /// </summary>
        public AllIout8(PmBusDataValue dv)
        {
            _dv = dv;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Each property decodes all eight words through allCurrents and keeps one, so reading all
        /// eight decodes the block eight times; with a data value bound, successive reads can come
        /// from different blocks.
        /// </summary>
        public float Iout0 { get { return allCurrents[0]; } }
        public float Iout1 { get { return allCurrents[1]; } }
        public float Iout2 { get { return allCurrents[2]; } }
        public float Iout3 { get { return allCurrents[3]; } }
        public float Iout4 { get { return allCurrents[4]; } }
        public float Iout5 { get { return allCurrents[5]; } }
        public float Iout6 { get { return allCurrents[6]; } }
        public float Iout7 { get { return allCurrents[7]; } }

        #endregion



        #endregion

        #region Protected
        /// <summary>
        /// Builds a fresh eight-entry array on each read; missing or wrong-length data yields all
        /// zeros rather than an exception.
        /// </summary>
        protected float[] allCurrents
        {
            get
            {
                if(_dv != null)
                {
                    // This assignment replaces any block given to a constructor, so the data value
                    // always wins.
                    _rawByteBlockValues = _dv.ByteBlockValue;
                }
                var currents = new float[8];
                if (_rawByteBlockValues != null && _rawByteBlockValues.Length == 16)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        // Pairs bytes 2i and 2i+1 in the same order the float constructor writes
                        // them, e.g. i = 5 reads bytes 10 and 11.
                        var rawValue = new SmBusWord(_rawByteBlockValues[(i * 2)], _rawByteBlockValues[(i * 2) + 1]);
                        float temp = CltNumberTransforms.LinearFloatingPointValue(rawValue.EntireWord);
                        currents[i] = temp;
                    }
                }
                return currents;
            }
        }
        #endregion
    }
    /// <summary>
    /// Converts AllIout8 to and from text for property grids, and lets its eight Iout
    /// sub-properties be expanded and edited.
    /// </summary>
    public class ReadAllIoutConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            if (sourceType == typeof (byte[]))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Strings are split on the first character of the culture's list separator, e.g.
        /// "1.5,2,0,0,0,0,0,3" under en-US gives eight floats; byte arrays are wrapped without
        /// copying; other types go to the base converter.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var stringValue = value as string;
            if(stringValue == null)
            {
                var bytes = value as byte[];
                if(bytes == null)
                {
                    return base.ConvertFrom(context, culture, value);
                }
                return new AllIout8(bytes);
            }
            string text = stringValue.Trim();
            if(text.Length == 0)
            {
                // Blank or whitespace-only text yields null rather than an object.
                return null;
            }
            if(culture == null)
            {
                culture = CultureInfo.CurrentCulture;
            }
            char c = culture.TextInfo.ListSeparator[0];
            string[] array = text.Split(new []{c});
            var iouts = new float[array.Length];
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(float));
            for (int i = 0; i < iouts.Length; i++)
            {
                // Every piece is parsed before the count check, so a malformed number throws from
                // the float converter even when the count is also wrong.
                iouts[i] = (float)converter.ConvertFromString(context, culture, array[i]);
            }
            // Only exactly eight values pass, which keeps the float constructor from being handed
            // a count it would turn into zeros.
            if(iouts.Length != 8)
            {
                throw new ArgumentException("Must provide 8 values for Iouts.");
            }
            return new AllIout8(iouts);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if(destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if(destinationType == null)
            {
                throw new ArgumentNullException("destinationType");
            }
            if(value is AllIout8)
            {
                if(destinationType == typeof(string))
                {
                    var allIouts = (AllIout8) value;
                    if(culture == null)
                    {
                        culture = CultureInfo.CurrentCulture;
                    }
                    // The separator gets a trailing space, e.g. "1, 2, ..." under en-US, while
                    // ConvertFrom splits on the single separator character only.
                    string separator = culture.TextInfo.ListSeparator + " ";
                    TypeConverter floatConverter = TypeDescriptor.GetConverter(typeof(float));
                    var converted =
                        new string[8];
                    int num = 0;
                    converted[num++] = floatConverter.ConvertToString(context, culture, allIouts.Iout0);
                    converted[num++] = floatConverter.ConvertToString(context, culture, allIouts.Iout1);
                    converted[num++] = floatConverter.ConvertToString(context, culture, allIouts.Iout2);
                    converted[num++] = floatConverter.ConvertToString(context, culture, allIouts.Iout3);
                    converted[num++] = floatConverter.ConvertToString(context, culture, allIouts.Iout4);
                    converted[num++] = floatConverter.ConvertToString(context, culture, allIouts.Iout5);
                    converted[num++] = floatConverter.ConvertToString(context, culture, allIouts.Iout6);
                    converted[num++] = floatConverter.ConvertToString(context, culture, allIouts.Iout7);
                    return String.Join(separator, converted);
                }
                // Lets designer serialization rebuild the value through the float array constructor.
                if(destinationType == typeof(InstanceDescriptor))
                {
                    var allIouts = (AllIout8) value;
                    // Targets the public float[] constructor, so generated code re-encodes the
                    // decoded currents and keeps neither the raw bytes nor any data value binding.
                    ConstructorInfo constructor = typeof (AllIout8).GetConstructor(new[] {typeof (float[])});
                    if (constructor != null)
                    {
                        return new InstanceDescriptor(constructor, new object[] {new[] {allIouts.Iout0, allIouts.Iout1, allIouts.Iout2, allIouts.Iout3, allIouts.Iout4, allIouts.Iout5, allIouts.Iout6, allIouts.Iout7}});
                    }
                }
            }
            // Non-AllIout8 values and other target types fall to the base converter, as does
            // InstanceDescriptor when no matching constructor is found.
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Returning true lets a property grid replace the whole object through CreateInstance
        /// after one Iout sub-property is edited.
        /// </summary>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            if(propertyValues != null)
            {
                // Each entry must be a boxed float under the keys Iout0 to Iout7; an absent (null)
                // entry or another type makes the unboxing cast throw.
                return new AllIout8(new[]
                                        {
                                            (float) propertyValues["Iout0"],
                                            (float) propertyValues["Iout1"],
                                            (float) propertyValues["Iout2"],
                                            (float) propertyValues["Iout3"],
                                            (float) propertyValues["Iout4"],
                                            (float) propertyValues["Iout5"],
                                            (float) propertyValues["Iout6"],
                                            (float) propertyValues["Iout7"]
                                        });
            }
            // With no property values, no instance is built and null is returned.
            return null;
        }
    }
}
