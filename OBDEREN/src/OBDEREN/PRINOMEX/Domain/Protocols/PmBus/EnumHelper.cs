using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Reflection;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Reflection helpers that read PropertyValueDisplayedAs texts and severity attributes from
    /// enum members.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// enumVal.GetAttributeOfType<T>() returns the attribute of type T for this value
        /// </summary>
        /// <param name="enumVal">this!!</param>
        public static T GetAttributeOfType<T>(this Enum enumVal) where T : Attribute
        {
            T output = null;
            // ToString of a value with no named member, or of a combined flags value, gives no
            // single member. In that case the lookup is empty and null is returned.
            var memInfo = enumVal.GetType().GetMember(enumVal.ToString());
            if (memInfo.Length > 0)
            {
                var attrs = memInfo[0].GetCustomAttributes(typeof(T), false);
                // When several attributes are present, only the first is used.
                output = attrs.Length == 0 ? (default(T)) : (T)attrs[0];
            }
            return output;
        }

        /// <summary>
        /// enumVal.GetDisplayValue() returns the PropertyValueDisplayedAs value for a given enumerated value or string.Empty if the enumerated value is not decorated.
        /// </summary>
        public static string GetDisplayValue(this Enum enumVal)
        {
            string output = string.Empty;

            var attr = GetAttributeOfType<PropertyValueDisplayedAsAttribute>(enumVal);
            if (attr != null)
            {
                // Only the first displayed value is taken; the attribute must carry a string
                // there, or the cast throws.
                output = (string)attr.DisplayedValues[0];
            }
            return output;
        }

        /// <summary>
        /// enumVal.GetDisplayValues(), returns the PropertyValueDisplayedAs values for a given 
        /// enumerated value that can have multiple states (Metadata attributes grouped with "Flags")
        /// </summary>
        public static string GetDisplayValues(this Enum enumVal)
        {
            List<string> output = new List<string>();

            // HasFlag also matches a zero-valued member for every input, so an undecorated zero
            // member adds an empty entry to the list.
            foreach (Enum entype in Enum.GetValues(enumVal.GetType()))
            {
                if (enumVal.HasFlag(entype)) { output.Add(entype.GetDisplayValue()); }
            }
            return string.Join(Converter.GetString(73142) ,output.ToArray());
        }

        /// <summary>
        /// Faults are bad when one, this returns the bits for those bits
        /// </summary>
        public static ushort GetFaultWhenOneBits(this Enum enumVal)
        {
            return GetBits(enumVal.GetType(), typeof(BooleanColorsBadWhenHi));
        }

        /// <summary>
        /// Faults are bad when zero, this returns the bits for those bits
        /// </summary>
        public static ushort GetFaultWhenZeroBits(this Enum enumVal)
        {
            return GetBits(enumVal.GetType(), typeof(BooleanColorsBadWhenLo));
        }

        /// <summary>
        /// Warnings are bad when one, this returns the bits for those bits
        /// </summary>
        public static ushort GetWarnWhenOneBits(this Enum enumVal)
        {
            return GetBits(enumVal.GetType(), typeof(BooleanColorsWarnWhenHi));
        }

        /// <summary>
        /// Warnings are bad when zero, this returns the bits for those bits
        /// </summary>
        public static ushort GetWarnWhenZeroBits(this Enum enumVal)
        {
            return GetBits(enumVal.GetType(), typeof(BooleanColorsWarnWhenLo));
        }

        /// <summary>
        /// ORs together the values of all members that carry attributeType, giving a mask of the
        /// bits with that severity. For example, members 0x01 and 0x04 give 0x05.
        /// </summary>
        private static ushort GetBits(Type enumType, Type attributeType)
        {
            int redBits = 0;
            foreach (string name in Enum.GetNames(enumType))
            {
                var attrs = enumType.GetMember(name)[0].GetCustomAttributes(attributeType, false);
                if (attrs.Length > 0)
                {
                    // The cast to int throws for enums whose underlying type is not int. Bits
                    // above 15 are dropped by the ushort result.
                    int mask = (int)Enum.Parse(enumType, name);
                    redBits |= mask;
                }
            }
            return (ushort)redBits;
        }
    }
}
