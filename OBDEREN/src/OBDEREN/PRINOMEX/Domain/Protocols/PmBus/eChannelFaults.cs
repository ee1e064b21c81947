/*
 * Emulates a flags enum whose values are BigInteger bit masks, so the set is not limited to the 64
 * bits of a built-in enum. The static constructor finds the public static fields by reflection,
 * gives the first one (None) the value 0 and each later field the next single bit, and records
 * them in FieldValues. The bitwise operators, equality, ordering, formatting and parsing all work
 * on the single BigInteger Value, and names come from the same reflected list.
 * eChannelFaultsConverter connects the type to TypeDescriptor: it turns values into the text from
 * ToString and parses text through TryParse.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(eChannelFaultsConverter))]
    public struct eChannelFaults : IEquatable<eChannelFaults>, IComparable<eChannelFaults>, IComparable, IConvertible
    {
        /// <summary>
        /// Holds None and every flag field. A field's position in this list decides its bit, so
        /// adding or moving a field between others shifts the bit of every field after it.
        /// </summary>
        static readonly List<FieldInfo> Fields = typeof(eChannelFaults).GetFields(BindingFlags.Public | BindingFlags.Static).ToList();
        /// <summary>
        /// Filled by the static constructor with one value per entry in Fields, in the same order.
        /// </summary>
        static readonly List<eChannelFaults> FieldValues;
        /// <summary>
        /// When true, index 0 stands for the empty set and bits start at index 1.
        /// </summary>
        private static readonly bool ZeroInit = true;
        BigInteger Value;
        /// <summary>
        /// Index 0 gives 0; index i gives 1 &lt;&lt; (i - 1). For example, VOUT_OV_FAULT at index 1
        /// is 1, VOUT_UV_FAULT at index 3 is 4, VIN_UV_FAULT at index 9 is 256, and the last of the
        /// 60 flags, MFR_SENSOR_TSENSE_SATURATE at index 60, is 1 &lt;&lt; 59.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static BigInteger CreateValue(int index)
        {
            if(ZeroInit && index == 0) {
                return 0;
            }
            else {
                var i = ZeroInit ? index - 1 : index;
                return new BigInteger(1) << i;
            }
        }

        /// <summary>
        /// Static field initializers run before this body, so the "= default" values on the fields
        /// are replaced here, via reflection, with their real bit values.
        /// </summary>
        static eChannelFaults()
        {
            FieldValues = new List<eChannelFaults>();
            for (var i = 0; i < Fields.Count; ++i)
            {
                var fi = Fields[i];
                var val = default(eChannelFaults);
                val.Value = CreateValue(i);
                fi.SetValue(null, val);
                FieldValues.Add(val);
            }
        }
        /// <summary>
        /// BigInteger ~ gives a negative number with every bit set beyond the value. For example,
        /// ~None is -1, which contains every flag, so ToString on it lists all 60 names.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static eChannelFaults operator ~(eChannelFaults rhs)
        {
            var ret = new eChannelFaults
            {
                Value = ~rhs.Value
            };
            return ret;
        }
        /// <summary>
        /// The |, &amp; and ^ operators combine Values bit by bit; for example, VOUT_OV_FAULT |
        /// VOUT_UV_FAULT has Value 5.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static eChannelFaults operator |(eChannelFaults lhs, eChannelFaults rhs)
        {
            var ret = new eChannelFaults
            {
                Value = lhs.Value | rhs.Value
            };
            return ret;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static eChannelFaults operator &(eChannelFaults lhs, eChannelFaults rhs)
        {
            var ret = new eChannelFaults
            {
                Value = lhs.Value & rhs.Value
            };
            return ret;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static eChannelFaults operator ^(eChannelFaults lhs, eChannelFaults rhs)
        {
            var ret = new eChannelFaults
            {
                Value = lhs.Value ^ rhs.Value
            };
            return ret;
        }
        /// <summary>
        /// Equality compares only Value, so two instances with the same bits are equal however they
        /// were built.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static bool operator ==(eChannelFaults lhs, eChannelFaults rhs)
        {
            return lhs.Equals(rhs);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static bool operator !=(eChannelFaults lhs, eChannelFaults rhs)
        {
            return !(lhs == rhs);
        }
        /// <summary>
        /// Zero gives the first field's name. Otherwise the names of set flags are joined with "|"
        /// in field order, so Value 5 gives "VOUT_OV_FAULT|VOUT_UV_FAULT". Bits above the last
        /// defined flag get no name, so a value holding only 1 &lt;&lt; 60 gives an empty string.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            if(ZeroInit && Value == 0) {
                return Fields[0].Name;
            }
            else {
                var list = new List<string>();
                for (var i = 0; i < Fields.Count; ++i) {
                    if(ZeroInit && i == 0) { continue; }
                    var bi = CreateValue(i);
                    if ((Value & bi) == bi) {
                        list.Add(Fields[i].Name);
                    }
                }
                return string.Join("|", list);
            }
        }
        /// <summary>
        /// Selects names the same way as ToString but returns them separately; zero yields a
        /// one-item list holding the first field's name.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public List<string> ToStringList()
        {
            var list = new List<string>();
            if(ZeroInit && Value == 0) {
                list.Add(Fields[0].Name);
            }
            else {
                for (var i = 0; i < Fields.Count; ++i) {
                    if(ZeroInit && i == 0) { continue; }
                    var bi = CreateValue(i);
                    if ((Value & bi) == bi) {
                        list.Add(Fields[i].Name);
                    }
                }
            }
            return list;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            return (obj is eChannelFaults) && this.Equals((eChannelFaults)obj);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool Equals(eChannelFaults other)
        {
            return Value == other.Value;
        }
        /// <summary>
        /// Orders by the numeric Value, not by how many flags are set. A value with a higher flag
        /// sorts after any mix of lower ones, and results of ~ are negative and sort before None.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public int CompareTo(eChannelFaults other)
        {
            return Value.CompareTo(other.Value);
        }
        /// <summary>
        /// Any argument that is not an eChannelFaults, null included, compares as -1 rather than
        /// throwing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        int IComparable.CompareTo(object obj)
        {
            return (obj is eChannelFaults) ? CompareTo((eChannelFaults)obj) : -1;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TypeCode GetTypeCode()
        {
            return TypeCode.Object;
        }
        /// <summary>
        /// Boolean, char and DateTime conversions throw NotSupportedException. The numeric
        /// conversions cast Value and throw OverflowException when it does not fit: for example,
        /// ToByte on VIN_UV_FAULT (256), ToSByte on VIN_UV_WARN (128), or any unsigned conversion
        /// of a negative value from ~.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            return (byte)Value;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            return (decimal)Value;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return (double)Value;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            return (short)Value;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            return (int)Value;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            return (long)Value;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            return (sbyte)Value;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            return (float)Value;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        string IConvertible.ToString(IFormatProvider provider)
        {
            return this.ToString();
        }
        /// <summary>
        /// Goes through eChannelFaultsConverter, which only produces strings; for any other target
        /// type its ConvertTo returns null instead of throwing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            return TypeDescriptor.GetConverter(this).ConvertTo(this, conversionType);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            return (ushort)Value;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            return (uint)Value;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            return (ulong)Value;
        }
        /// <summary>
        /// True when every bit of flags is also set here, so HasFlag(None) is always true.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool HasFlag(eChannelFaults flags)
        {
            return (this & flags) == flags;
        }
        /// <summary>
        /// Returns the None field first, then the flags in field order; GetValues returns the
        /// matching values as a new array in the same order.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string[] GetNames()
        {
            return Fields.Select(x => x.Name).ToArray();
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static eChannelFaults[] GetValues()
        {
            return FieldValues.ToArray();
        }
        /// <summary>
        /// Accepts comma- or "|"-separated, case-insensitive names with surrounding spaces ignored,
        /// e.g. "vout_ov_fault, OT_WARN" or the "VOUT_OV_FAULT|OT_WARN" written by ToString. Null or
        /// empty input succeeds with None.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static bool TryParse(string s, out eChannelFaults result)
        {
            result = default(eChannelFaults);
            if (string.IsNullOrEmpty(s))
            {
                return true;
            }
            // Each piece must match a field name after trimming, so an empty piece, as in
            // "VOUT_OV_FAULT,,OT_WARN" or a blank string of spaces, fails the whole parse. Naming
            // None adds 0 and changes nothing, and a repeated name is harmless.
            var matches = s.Split(new[] { ',', '|' });
            for (var i = 0; i < matches.Length; ++i)
            {
                var f = matches[i];
                var fi = Fields.FirstOrDefault(x => string.Equals(x.Name, f.Trim(), StringComparison.OrdinalIgnoreCase));
                if (null == fi)
                {
                    // A failed parse also clears any flags already collected, so the caller gets
                    // None together with false.
                    result = default(eChannelFaults);
                    return false;
                }
                var index = Fields.IndexOf(fi);
                result.Value |= CreateValue(index);
            }
            return true;
        }
        /// <summary>
        /// The empty set takes the name of the first entry in Fields, so this field has to stay
        /// first for zero to print as None.
        /// </summary>
        public static readonly eChannelFaults None = default(eChannelFaults);

        /// <summary>
        /// Each flag below starts as default and gets its bit in the static constructor, by
        /// position: this one is bit 0, the next is bit 1, and so on.
        /// </summary>
        public static readonly eChannelFaults VOUT_OV_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults VOUT_OV_WARN = default(eChannelFaults);
        public static readonly eChannelFaults VOUT_UV_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults VOUT_UV_WARN = default(eChannelFaults);
        public static readonly eChannelFaults VOUT_MAX = default(eChannelFaults);
        public static readonly eChannelFaults VIN_OV_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults VIN_OV_WARN = default(eChannelFaults);
        public static readonly eChannelFaults VIN_UV_WARN = default(eChannelFaults);
        public static readonly eChannelFaults VIN_UV_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults OT_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults OT_WARN = default(eChannelFaults);
        public static readonly eChannelFaults UT_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults UT_WARN = default(eChannelFaults);
        public static readonly eChannelFaults CML_INVALID_DATA = default(eChannelFaults);
        public static readonly eChannelFaults CML_INVALID_COMMAND = default(eChannelFaults);
        public static readonly eChannelFaults CML_PEC_FAILED = default(eChannelFaults);
        public static readonly eChannelFaults CML_MEMORY_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults CML_PROCESSOR_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults CML_OTHER_COM_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults CML_OTHER_MEMORY_LOGIC_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults POWER_GOOD_ON = default(eChannelFaults);
        public static readonly eChannelFaults POWER_GOOD_OFF = default(eChannelFaults);
        public static readonly eChannelFaults TON_MAX_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults INPUT_OFF = default(eChannelFaults);
        public static readonly eChannelFaults TOFF_MAX_WARNING = default(eChannelFaults);
        public static readonly eChannelFaults VOUT_TRACKING_ERROR = default(eChannelFaults);
        public static readonly eChannelFaults IIN_OVER_CURRENT_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults IIN_OVER_CURRENT_WARNING = default(eChannelFaults);
        public static readonly eChannelFaults WATCHDOG_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults DAC_SATURATED = default(eChannelFaults);
        public static readonly eChannelFaults VINEN_FAULTED_OFF = default(eChannelFaults);
        public static readonly eChannelFaults DISCHARGE_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults FAULT0_IN = default(eChannelFaults);
        public static readonly eChannelFaults FAULT1_IN = default(eChannelFaults);

        public static readonly eChannelFaults IOUT_OC_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults IOUT_OVER_CURRENT_LOW_VOLTAGE_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults IOUT_OC_WARN = default(eChannelFaults);
        public static readonly eChannelFaults IOUT_UC_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults MUX_SEG_CONNECT_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults MUX_SEG_ALERT = default(eChannelFaults);
        public static readonly eChannelFaults MUX_TIMEOUT_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults NVM_CRC_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults FAULT_LOG_PRESENT = default(eChannelFaults);
        public static readonly eChannelFaults GPIOB_ASSERTED_LO = default(eChannelFaults);
        public static readonly eChannelFaults MFR_OT_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults MFR_OT_WARN = default(eChannelFaults);
        public static readonly eChannelFaults PLL_UNLOCKED = default(eChannelFaults);
        public static readonly eChannelFaults SHARE_CLK_LOW = default(eChannelFaults);
        public static readonly eChannelFaults VDD33_UV_OR_OV_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults OBDEREN_TC_WARN = default(eChannelFaults);
        public static readonly eChannelFaults SHORT_CYCLE_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults VIN_CAUSED_OFF = default(eChannelFaults);
        public static readonly eChannelFaults BUSY = default(eChannelFaults);
        public static readonly eChannelFaults MFR_SENSOR_OVER_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults MFR_SENSOR_OVER_WARN = default(eChannelFaults);
        public static readonly eChannelFaults MFR_SENSOR_UNDER_FAULT = default(eChannelFaults);
        public static readonly eChannelFaults MFR_SENSOR_UNDER_WARN = default(eChannelFaults);
        public static readonly eChannelFaults MFR_SENSOR_TSENSE_OPEN = default(eChannelFaults);
        public static readonly eChannelFaults MFR_SENSOR_TSENSE_SHORT = default(eChannelFaults);
        public static readonly eChannelFaults MFR_SENSOR_TSENSE_SATURATE = default(eChannelFaults);
    }
    
    /// <summary>
    /// Supplies the TypeDescriptor conversions that eChannelFaults uses, including those reached
    /// through IConvertible.ToType.
    /// </summary>
    public class eChannelFaultsConverter : TypeConverter
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string);
        }
        /// <summary>
        /// Accepts every source type; ConvertFrom turns the value into text with Convert.ToString
        /// and parses that text.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return true;
        }
        /// <summary>
        /// Produces only eChannelFaults-to-string conversions; any other request returns null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (value is eChannelFaults && CanConvertTo(destinationType))
            {
                return value.ToString();
            }
            return null;
        }
        /// <summary>
        /// The TryParse result is ignored, so text with an unknown name yields None instead of an
        /// exception. A null input becomes empty text and also gives None.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            eChannelFaults result;
            eChannelFaults.TryParse(Convert.ToString(value), out result);
            return result;
        }
    }
}
