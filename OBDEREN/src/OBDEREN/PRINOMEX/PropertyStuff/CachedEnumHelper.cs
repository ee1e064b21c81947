/*
 * Builds and caches reflection data for each enum type: name to value, name to int, true and false
 * descriptions, a display name, and an OR of all values used as a mask. Each static method goes
 * through mGetCachedEnumHelper, which creates one instance per Type on first use and keeps it in a
 * shared dictionary. Instance lookups are keyed by member name, so an unknown name fails in the
 * dictionary indexer. The two descriptor builders skip zero values and the name "00", and turn
 * every other member into a descriptor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class CachedEnumHelper
    {
        /// <summary>
        /// Shared across all types and filled lazily. Nothing in this class ever removes an entry.
        /// </summary>
        static Dictionary<Type, CachedEnumHelper> mEnumHelpers;

        /// <summary>
        /// Holds the text shown for a flag's set and cleared states.
        /// </summary>
        class EnumFlagValueDescriptions
        {
            string mTrueDescription;
            string mFalseDescription;

            public EnumFlagValueDescriptions(string trueDescription, string falseDescription)
            {
                mTrueDescription = trueDescription;
                mFalseDescription = falseDescription;
            }

            public string TrueDescription
            {
                get
                {
                    return mTrueDescription;
                }
                set
                {
                    mTrueDescription = value;
                }
            }
            public string FalseDescription
            {
                get
                {
                    return mFalseDescription;
                }
                set
                {
                    mFalseDescription = value;
                }
            }

        }
            
        Dictionary<string, Enum> mEnumValueLookup;
        Dictionary<string, int> mIntValueLookup;
        Dictionary<string, EnumFlagValueDescriptions> mEnumFlagValueLookup;
        Dictionary<string, string> mEnumNameValueLookup;
        Type mEnumType;
        /// <summary>
        /// OR of every defined value. For example, members 1, 2 and 8 give 11 (binary 1011).
        /// </summary>
        int _bitMask = 0;

        /// <summary>
        /// Used for any member that has no BooleanColorsAttribute.
        /// </summary>
        readonly BoolColorDef defaultBoolColorDef =
                new BoolColorDef(PmbusConstants.ColorDefs.eStatusColor.GoodColor, PmbusConstants.ColorDefs.eStatusColor.BadColor);



        public CachedEnumHelper(Type enumType)
        {
            mEnumValueLookup = new Dictionary<string, Enum>();
            mIntValueLookup = new Dictionary<string, int>();
            mEnumFlagValueLookup = new Dictionary<string, EnumFlagValueDescriptions>();
            mEnumNameValueLookup = new Dictionary<string, string>();

            mEnumType = enumType;
            string[] names = Enum.GetNames(mEnumType);
            // Names are unique, so Add cannot collide. Aliases that share a value still get
            // separate entries.
            foreach (string name in names)
            {
                Enum result = (Enum)Enum.Parse(mEnumType, name);
                mEnumValueLookup.Add(name, result);
                // Convert.ToInt32 throws OverflowException for a member whose value does not fit
                // in an int.
                mIntValueLookup.Add(name, Convert.ToInt32(result));
                mEnumFlagValueLookup.Add(name, mGetDescriptions(result));
                mEnumNameValueLookup.Add(name, mGetEnumName(result));
            }

            // Unboxing each value to int only works when the enum's underlying type is int.
            foreach (int t in Enum.GetValues(mEnumType))
            {
                _bitMask |= t;
            }


        }

        /// <summary>
        /// Orders by numeric value, not alphabetically. For values 2 and 8 it returns a negative
        /// number.
        /// </summary>
        public int Compare(string s1, string s2)
        {
            return mIntValueLookup[s1].CompareTo(mIntValueLookup[s2]);
        }

        public int ParseInt(string s)
        {
            return mIntValueLookup[s];
        }

        public Enum Parse(string s)
        {
            return mEnumValueLookup[s];
        }

        /// <summary>
        /// Parses hex, masks off undefined bits, and builds the enum from the decimal text. With a
        /// mask of 11, "1F" gives 31 &amp; 11 = 11, which is flags 1, 2 and 8.
        /// </summary>
        public Enum ParseGUIHexVal(string s)
        {
            uint t = Convert.ToUInt32(s, 16);
            t = t & (uint)_bitMask;
            // Enum.Parse accepts a numeric string even when it is a combination of flags rather
            // than a single named member.
            return (Enum)Enum.Parse(mEnumType, t.ToString());
        }

        /// <summary>
        /// Each member with a nonzero value and a name other than "00" becomes a descriptor created
        /// by FlagsEnumConverter.CreateEnumFieldDescriptor.
        /// </summary>
        public PropertyDescriptorCollection GetProps(ITypeDescriptorContext context)
        {
            string[] names = Enum.GetNames(mEnumType);
            Array values = Enum.GetValues(mEnumType);
            if (names != null)
            {
                PropertyDescriptorCollection ret = new PropertyDescriptorCollection(null);
                for (int n = 0; n < names.Length; n++)
                {
                    // '00' is a reserved field name in the FCI. Also, zero value makes no sense as
                    // a flag.
                    if ((int)values.GetValue(n) != 0 && names[n] != "00")
                    {
                        ret.Add( FlagsEnumConverter.CreateEnumFieldDescriptor(  mEnumType, 
                                                                                names[n],  
                                                                                context));
                    }
                }
                return ret;
            }
            return null;

        }

        public string mGetEnumFlagVerboseTrueName(string flagName)
        {
            return mEnumFlagValueLookup[flagName].TrueDescription;
        }

        public string mGetEnumFlagVerboseFalseName(string flagName)
        { 
            return mEnumFlagValueLookup[flagName].FalseDescription;
        }

        public string mGetEnumName(string flagName)
        {
            return mEnumNameValueLookup[flagName];
        }

        /// <summary>
        /// Creates the cache before any static method can use it.
        /// </summary>
        static CachedEnumHelper()
        {
            mEnumHelpers = new Dictionary<Type, CachedEnumHelper>();
        }

        public static Enum Parse( Type enumType, string s)
        {
            return mGetCachedEnumHelper(enumType).Parse(s);
        }

        public static int Compare(Type enumType, string s1, string s2)
        {
            return mGetCachedEnumHelper(enumType).Compare(s1, s2);
        }



        public static int ParseInt(Type enumType, string name)
        {
            return mGetCachedEnumHelper(enumType).ParseInt(name);

        }

        public static Enum ParseHexEnumVal(Type enumType, string hexVal)
        {
            return mGetCachedEnumHelper(enumType).ParseGUIHexVal(hexVal);
        }

        public static PropertyDescriptorCollection GetProps(Type type, ITypeDescriptorContext context)
        {
            return mGetCachedEnumHelper(type).GetProps(context);

        }

        public static string GetEnumFlagName(Type type, string flagName)
        {
            return mGetCachedEnumHelper(type).mGetEnumName( flagName );
        }

        public static string GetEnumFlagVerboseTrueName( Type type, string flagName)
        {
            return mGetCachedEnumHelper(type).
                mGetEnumFlagVerboseTrueName( flagName );
        }

        public static string GetEnumFlagVerboseFalseName(Type type, string flagName)
        {
            return mGetCachedEnumHelper(type).
                mGetEnumFlagVerboseFalseName(flagName);
        }

        public static PropertyDescriptorCollection GetAllSingleBitFieldProps(IFieldCreator creator, ITypeDescriptorContext context)
        {
            return mGetCachedEnumHelper(creator.EnumType).mGetAllSingleBitFieldProps( creator, context );
        }

        private string mGetEnumName(Enum val)
        {
            // Falls back to the member's own name when it has no EnumNameAttribute.
            EnumNameAttribute[] attributes = mEnumType.GetField(val.ToString()).GetCustomAttributes(typeof(EnumNameAttribute), false) as EnumNameAttribute[];
            if (attributes.Length > 0)
            {
                return attributes[0].EnumName;
            }

            return val.ToString();
        }

        private EnumFlagValueDescriptions mGetDescriptions(Enum val)
        {
            BooleanDescriptionsAttribute[] attributes = mEnumType.GetField(val.ToString()).GetCustomAttributes(typeof(BooleanDescriptionsAttribute), false) as BooleanDescriptionsAttribute[];
            // A member without BooleanDescriptionsAttribute gets this placeholder text for both
            // states.
            string trueDescription = attributes.Length > 0 ? attributes[0].TrueDescription : "Attribute name needed";
            string falseDescription = attributes.Length > 0 ? attributes[0].FalseDescription : "Attribute name needed";
            return new EnumFlagValueDescriptions(trueDescription, falseDescription);
        }

        /// <summary>
        /// The first call for a type runs the constructor's reflection work; later calls reuse the
        /// stored instance.
        /// </summary>
        private static CachedEnumHelper mGetCachedEnumHelper(Type enumType)
        {
            if (!mEnumHelpers.ContainsKey(enumType))
            {
                mEnumHelpers.Add(enumType, new CachedEnumHelper(enumType));
            }

            return mEnumHelpers[enumType];
        }

        private PropertyDescriptorCollection mGetAllSingleBitFieldProps(IFieldCreator creator, ITypeDescriptorContext context)
        {
            string[] names = Enum.GetNames(mEnumType);
            Array values = Enum.GetValues(mEnumType);

            // Built from the same GetValues order as names and values, so index n of definedColors
            // matches member n.
            BoolColorDef[] definedColors = GetColorDefs(values, mEnumType);
            if (names != null)
            {
                PropertyDescriptorCollection ret = new PropertyDescriptorCollection(null);
                for (int n = 0; n < names.Length; n++)
                {
                    int val = (int)values.GetValue(n);

                    // Truncating the base-2 log gives the position of the highest set bit. For 8
                    // that is 3; for 6 (log about 2.58) it is 2.
                    int shiftBits = (int) Math.Log(val, 2);
                    string name = names[n];

                    // '00' is a reserved field name in the FCI. Also, zero value makes no sense as
                    // a flag.
                    if (val != 0 && name != "00")
                    {
                        // The creator receives the bit position and that member's colors.
                        ret.Add(creator.CreateSingleBitFieldDescriptor(shiftBits, name, context, definedColors[n]));
                    }
                }
                return ret;
            }
            return null;
        }

        BoolColorDef[] GetColorDefs(Array enumValues, Type enumType)
        {            
            List<BoolColorDef> results = new List<BoolColorDef>();
            foreach (Enum val in enumValues)
            {
                BoolColorDef foundColorDef = defaultBoolColorDef;

                BooleanColorsAttribute[] attributes = enumType.GetField(val.ToString()).GetCustomAttributes(typeof(BooleanColorsAttribute), false) as BooleanColorsAttribute[];

                if (attributes.Length > 0)
                {
                    // The arguments go in as FalseColor then TrueColor. These are the same two
                    // positions that the default fills with GoodColor and BadColor.
                    foundColorDef = new BoolColorDef(attributes[0].FalseColor, attributes[0].TrueColor);
                }

                results.Add(foundColorDef);
            }
            return results.ToArray();
        }
    }
}
