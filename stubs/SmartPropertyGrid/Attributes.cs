// Stand-in for VisualHint.SmartPropertyGrid (SmartPropertyGrid.Net, commercial, not to be had here):
// the attributes that register and data-value properties carry, written from their callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>Position of a property among its siblings; lower indexes come first.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class SortedPropertyAttribute : Attribute
    {
        public SortedPropertyAttribute(int sortedIndex)
        {
            SortedIndex = sortedIndex;
        }

        public int SortedIndex { get; }
    }

    /// <summary>A category with a position among the other categories.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class SortedCategoryAttribute : CategoryAttribute
    {
        public SortedCategoryAttribute(string category, int sortedIndex)
            : base(category)
        {
            SortedIndex = sortedIndex;
        }

        public int SortedIndex { get; }
    }

    /// <summary>Names the feel (in-place editor) of a property: "checkbox", "radiobutton", "list", "trackbar", ...</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class PropertyFeelAttribute : Attribute
    {
        public PropertyFeelAttribute(string feelName)
        {
            FeelName = feelName;
        }

        public string FeelName { get; }
    }

    /// <summary>Names the look (how the value is shown) of a property by the type of a <see cref="PropertyLook"/>.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class PropertyLookAttribute : Attribute
    {
        public PropertyLookAttribute(Type lookType)
        {
            LookType = lookType;
        }

        public Type LookType { get; }

        internal PropertyLook CreateLook()
        {
            return LookType == null ? null : (PropertyLook)Activator.CreateInstance(LookType);
        }
    }

    /// <summary>Shows the property disabled (grayed, not editable).</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class PropertyDisableAttribute : Attribute
    {
        public PropertyDisableAttribute()
        {
        }

        public PropertyDisableAttribute(string reason)
        {
            Reason = reason;
        }

        public string Reason { get; }
    }

    /// <summary>Keeps the property out of the grid.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class PropertyHideAttribute : Attribute
    {
        public PropertyHideAttribute()
        {
        }

        public PropertyHideAttribute(string reason)
        {
            Reason = reason;
        }

        public string Reason { get; }
    }

    /// <summary>Row height of the property, in multiples of the normal row height.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class PropertyHeightMultiplierAttribute : Attribute
    {
        public PropertyHeightMultiplierAttribute(int heightMultiplier)
        {
            HeightMultiplier = heightMultiplier;
        }

        public int HeightMultiplier { get; }
    }

    /// <summary>Steps and tick frequency of the track bar of a "trackbar" feel.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class TrackBarSettingsAttribute : Attribute
    {
        public TrackBarSettingsAttribute(object smallChangeValue, object largeChangeValue, object ticFrequency)
        {
            SmallChangeValue = smallChangeValue;
            LargeChangeValue = largeChangeValue;
            TicFrequency = ticFrequency;
        }

        public object SmallChangeValue { get; }

        public object LargeChangeValue { get; }

        public object TicFrequency { get; }
    }

    /// <summary>Names the control shown in the drop-down of the property.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class PropertyDropDownContentAttribute : Attribute
    {
        public PropertyDropDownContentAttribute(Type dropDownContentType)
        {
            DropDownContentType = dropDownContentType;
        }

        public Type DropDownContentType { get; }
    }

    /// <summary>Validates a value before it is stored; the validator is made from its type and arguments.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class PropertyValidatorAttribute : Attribute
    {
        public PropertyValidatorAttribute(Type validatorType, params object[] arguments)
        {
            ValidatorType = validatorType;
            Arguments = arguments ?? new object[0];
        }

        public Type ValidatorType { get; }

        public object[] Arguments { get; }

        internal PropertyValidatorBase CreateValidator()
        {
            object[] args = Arguments;
            if (args.Length == 1 && args[0] is object[])
            {
                args = (object[])args[0];
            }
            return (PropertyValidatorBase)Activator.CreateInstance(ValidatorType, args);
        }
    }

    /// <summary>
    /// The strings shown for the values of a property. Three forms: only strings (for a bool: the text for
    /// true then for false; for an enum: one per value in declaration order; on an enum field of a flags
    /// enum: set then clear); value / string pairs (a null string drops the value); or a leading flag
    /// before the pairs (true) or before plain strings (false).
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class PropertyValueDisplayedAsAttribute : Attribute
    {
        public PropertyValueDisplayedAsAttribute(params string[] displayedValues)
        {
            DisplayedValues = displayedValues ?? new string[0];
        }

        public PropertyValueDisplayedAsAttribute(bool valuesGiven, params object[] displayedValues)
        {
            object[] all = new object[(displayedValues == null ? 0 : displayedValues.Length) + 1];
            all[0] = valuesGiven;
            if (displayedValues != null)
            {
                displayedValues.CopyTo(all, 1);
            }
            DisplayedValues = all;
        }

        public PropertyValueDisplayedAsAttribute(params object[] displayedValues)
        {
            DisplayedValues = displayedValues ?? new object[0];
        }

        /// <summary>The arguments as given.</summary>
        public object[] DisplayedValues { get; }

        /// <summary>The value / string pairs for a property of the given type.</summary>
        internal List<KeyValuePair<object, string>> GetPairs(Type valueType)
        {
            return DisplayedValuesParser.Parse(DisplayedValues, valueType);
        }
    }

    internal static class DisplayedValuesParser
    {
        /// <summary>Turns the argument list of PropertyValueDisplayedAs or ResetDisplayedValues into value / string pairs.</summary>
        internal static List<KeyValuePair<object, string>> Parse(object[] args, Type valueType)
        {
            var pairs = new List<KeyValuePair<object, string>>();
            if (args == null)
            {
                return pairs;
            }
            if (args.Length == 2 && args[0] is bool && args[1] is object[] inner)
            {
                if ((bool)args[0])
                {
                    return Parse(inner, valueType);
                }
                args = inner;
            }
            int start = 0;
            // A leading flag or label before the pairs is skipped.
            while (start < args.Length && !IsPairList(args, start))
            {
                if (AllStrings(args, start))
                {
                    break;
                }
                start++;
            }
            if (start < args.Length && IsPairList(args, start))
            {
                for (int i = start; i + 1 < args.Length; i += 2)
                {
                    pairs.Add(new KeyValuePair<object, string>(args[i], (string)args[i + 1]));
                }
                return pairs;
            }
            if (start >= args.Length)
            {
                start = 0;
            }
            var strings = new List<string>();
            for (int i = start; i < args.Length; i++)
            {
                if (args[i] is string s)
                {
                    strings.Add(s);
                }
            }
            Type t = valueType == null ? null : (Nullable.GetUnderlyingType(valueType) ?? valueType);
            if (t == typeof(bool))
            {
                if (strings.Count > 0)
                {
                    pairs.Add(new KeyValuePair<object, string>(true, strings[0]));
                }
                if (strings.Count > 1)
                {
                    pairs.Add(new KeyValuePair<object, string>(false, strings[1]));
                }
            }
            else if (t != null && t.IsEnum)
            {
                List<object> values = SortedEnumValues(t);
                for (int i = 0; i < strings.Count && i < values.Count; i++)
                {
                    pairs.Add(new KeyValuePair<object, string>(values[i], strings[i]));
                }
            }
            else
            {
                foreach (string s in strings)
                {
                    pairs.Add(new KeyValuePair<object, string>(s, s));
                }
            }
            return pairs;
        }

        /// <summary>The values of an enum in the order the grid lists them: by the SortedProperty of their fields, else by value.</summary>
        internal static List<object> SortedEnumValues(Type enumType)
        {
            var values = new List<object>();
            foreach (object v in Enum.GetValues(enumType))
            {
                values.Add(v);
            }
            var keyed = new List<KeyValuePair<int, object>>();
            for (int i = 0; i < values.Count; i++)
            {
                keyed.Add(new KeyValuePair<int, object>(i, values[i]));
            }
            keyed.Sort((a, b) =>
            {
                int c = FieldSortIndex(enumType, a.Value).CompareTo(FieldSortIndex(enumType, b.Value));
                return c != 0 ? c : a.Key.CompareTo(b.Key);
            });
            values.Clear();
            foreach (var kv in keyed)
            {
                values.Add(kv.Value);
            }
            return values;
        }

        private static int FieldSortIndex(Type enumType, object value)
        {
            string name = Enum.GetName(enumType, value);
            System.Reflection.FieldInfo field = name == null ? null : enumType.GetField(name);
            SortedPropertyAttribute attr = field == null ? null : (SortedPropertyAttribute)Attribute.GetCustomAttribute(field, typeof(SortedPropertyAttribute));
            return attr == null ? int.MaxValue : attr.SortedIndex;
        }

        private static bool IsPairList(object[] args, int start)
        {
            int n = args.Length - start;
            if (n <= 0 || n % 2 != 0)
            {
                return false;
            }
            for (int i = start; i < args.Length; i += 2)
            {
                if (args[i] == null || args[i] is string || !(args[i + 1] == null || args[i + 1] is string))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool AllStrings(object[] args, int start)
        {
            for (int i = start; i < args.Length; i++)
            {
                if (!(args[i] is string))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
