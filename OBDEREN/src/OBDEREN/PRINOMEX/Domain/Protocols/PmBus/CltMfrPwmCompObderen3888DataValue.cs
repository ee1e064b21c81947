/*
 * Presents one PMBus data byte as two editable enum fields for a property grid, and converts those
 * fields to and from numbers. The EA_GM and R_ITH properties read and write their bit ranges of
 * the wrapped PmBusDataValue's ByteValue through CltNumberTransforms, using the two static
 * FieldDef layouts. The numbers are not stored anywhere. They are parsed from the enum member
 * names into two static lookup tables, which are built on first use and shared by all instances.
 * FloatGM and FloatRIth map the current code to its number, while SetEaGM and SetRIth pick the
 * nearest code for a number and write it back through the properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Linear.Common.PmbusNumLib;
using VisualHint.SmartPropertyGrid;
using System.Runtime.Serialization;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltMfrPwmCompObderen3888DataValue : PmbusDataValueWrapperBase, ISerializable
    {
        /// <summary>
        /// Members run from 0 to 7, every value a 3-bit field can hold, so FloatGM's table lookup
        /// finds a key for any raw code.
        /// </summary>
        public enum eEA_GM
        {
            GM_1P00 = 0,
            GM_1P68,
            GM_2P35,
            GM_3P02,
            GM_3P69,
            GM_4P36,
            GM_5P04,
            GM_5P73,
        }

        /// <summary>
        /// Members start at 0x04 and run without gaps to 0x1F. Raw codes 0 to 3 have no member, so
        /// ToString shows them as a number and FloatRIth treats them as R_ITH_1P00. Each name after
        /// "R_ITH_" encodes its value, with P standing for the decimal point.
        /// </summary>
        public enum eR_ITH
        {
            R_ITH_1P00 = 0x04,
            R_ITH_1P25,
            R_ITH_1P50,
            R_ITH_1P75,
            R_ITH_2P00,
            R_ITH_2P50,
            R_ITH_3P00,
            R_ITH_3P50,
            R_ITH_4P00,
            R_ITH_4P50,
            R_ITH_5P00,
            R_ITH_5P50,
            R_ITH_6P00,
            R_ITH_7P00,
            R_ITH_8P00,
            R_ITH_9P00,
            R_ITH_11P00,
            R_ITH_13P00,
            R_ITH_15P00,
            R_ITH_17P00,
            R_ITH_20P00,
            R_ITH_24P00,
            R_ITH_28P00,
            R_ITH_32P00,
            R_ITH_38P00,
            R_ITH_46P00,
            R_ITH_54P00,
            R_ITH_62P00,
        }

        /// <summary>
        /// Describes a bit range by its start bit and width, in the form passed to
        /// CltNumberTransforms.
        /// </summary>
        public class FieldDef
        {
            private int mStartBit;
            private int mNumBits;

            public FieldDef(int startBit, int numBits)
            {
                mStartBit = startBit;
                mNumBits = numBits;
            }

            public int StartBit
            {
                get { return mStartBit; }
                set { mStartBit = value; }
            }

            public int NumBits
            {
                get { return mNumBits; }
                set { mNumBits = value; }
            }
        }

        /// <summary>
        /// Every object shares these two instances, so changing StartBit or NumBits through the
        /// setters changes the layout for all of them. The widths, 3 and 5, add up to the eight
        /// bits of the byte.
        /// </summary>
        private static readonly FieldDef mEA_GMField = new FieldDef(7, 3);
        private static readonly FieldDef mR_ITHField = new FieldDef(4, 5);

        private PmBusDataValue mDataValue;

        private IPmbusDevicePage mDevicePage;

        /// <summary>
        /// dv becomes the storage behind every field. With a null devicePage, dv keeps whatever
        /// working modes it already had.
        /// </summary>
        public CltMfrPwmCompObderen3888DataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            mDevicePage = devicePage;
            mDataValue = dv;
            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        protected CltMfrPwmCompObderen3888DataValue(SerializationInfo info, StreamingContext context)
        {
        }

        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return mDataValue; }
        }

        [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
        [PropertyFeelAttribute("radiobutton")]
        [PreventRefreshProperties()]
        [PropertyValueDisplayedAs(true,
            eEA_GM.GM_1P00, "0x0 (1.00 mS)",
            eEA_GM.GM_1P68, "0x1 (1.68 mS)",
            eEA_GM.GM_2P35, "0x2 (2.35 mS)",
            eEA_GM.GM_3P02, "0x3 (3.02 mS)",
            eEA_GM.GM_3P69, "0x4 (3.69 mS)",
            eEA_GM.GM_4P36, "0x5 (4.36 mS)",
            eEA_GM.GM_5P04, "0x6 (5.04 mS)",
            eEA_GM.GM_5P73, "0x7 (5.73 mS)"
            )]
        [SortedProperty(1)]
        public eEA_GM EA_GM
        {
            // The getter casts the raw field without a range check, so the R_ITH getter below can
            // return a value that has no named member.
            get { return (eEA_GM)mGetField(mEA_GMField); }
            set { mSetField(mEA_GMField, (byte)value); }
        }

        [PropertyLookAttribute(typeof(PropertyRadioButtonLook))]
        [PropertyFeelAttribute("radiobutton")]
        [PreventRefreshProperties()]
        [PropertyValueDisplayedAs(true,
            eR_ITH.R_ITH_1P00, "0x0-0x4 (1.0kΩ)",
            eR_ITH.R_ITH_1P25, "0x5 (1.25kΩ)",
            eR_ITH.R_ITH_1P50, "0x6 (1.5kΩ)",
            eR_ITH.R_ITH_1P75, "0x7 (1.75kΩ)",
            eR_ITH.R_ITH_2P00, "0x8 (2.0kΩ)",
            eR_ITH.R_ITH_2P50, "0x9 (2.5kΩ)",
            eR_ITH.R_ITH_3P00, "0xa (3.0kΩ)",
            eR_ITH.R_ITH_3P50, "0xb (3.5kΩ)",
            eR_ITH.R_ITH_4P00, "0xc (4.0kΩ)",
            eR_ITH.R_ITH_4P50, "0xd (4.5kΩ)",
            eR_ITH.R_ITH_5P00, "0xe (5.0kΩ)",
            eR_ITH.R_ITH_5P50, "0xf (5.5kΩ)",
            eR_ITH.R_ITH_6P00, "0x10 (6.0kΩ)",
            eR_ITH.R_ITH_7P00, "0x11 (7.0kΩ)",
            eR_ITH.R_ITH_8P00, "0x12 (8.0kΩ)",
            eR_ITH.R_ITH_9P00, "0x13 (9.0kΩ)",
            eR_ITH.R_ITH_11P00, "0x14 (11.0kΩ)",
            eR_ITH.R_ITH_13P00, "0x15 (13.0kΩ)",
            eR_ITH.R_ITH_15P00, "0x16 (15.0kΩ)",
            eR_ITH.R_ITH_17P00, "0x17 (17.0kΩ)",
            eR_ITH.R_ITH_20P00, "0x18 (20.0kΩ)",
            eR_ITH.R_ITH_24P00, "0x19 (24.0kΩ)",
            eR_ITH.R_ITH_28P00, "0x1A (28.0kΩ)",
            eR_ITH.R_ITH_32P00, "0x1B (32.0kΩ)",
            eR_ITH.R_ITH_38P00, "0x1C (38.0kΩ)",
            eR_ITH.R_ITH_46P00, "0x1D (46.0kΩ)",
            eR_ITH.R_ITH_54P00, "0x1E (54.0kΩ)",
            eR_ITH.R_ITH_62P00, "0x1F (62.0kΩ)"
            )]
        [SortedProperty(2)]
        public eR_ITH R_ITH
        {
            get { return (eR_ITH)mGetField(mR_ITHField); }
            set { mSetField(mR_ITHField, (byte)value); }
        }


        [Browsable(false)]
        public float FloatGM
        {
            get
            {
                // convert table from description to float (given table may change in future 
                updateGmMValues();
                return _gmValues[(int)EA_GM];
            }
        }

        [Browsable(false)]
        public float FloatRIth
        {
            get
            {
                // convert table from description to float (given table may change in future 
                updateRIthValues();
                // codes below the first entry share its value
                int key = Math.Max((int)R_ITH, (int)eR_ITH.R_ITH_1P00);
                return _rithValues[key];
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Joins the member names with a space, for example "GM_1P68 R_ITH_11P00". A raw R_ITH code
        /// of 0 to 3 appears as its number instead of a name.
        /// </summary>
        public override string ToString()
        {
            List<string> strings = new List<string>();
            strings.Add(EA_GM.ToString());
            strings.Add(R_ITH.ToString());

            return String.Join(" ", strings.ToArray());
        }

        /// <summary>
        /// Writes the whole 16-bit word, whereas the properties read and write ByteValue;
        /// PmBusDataValue defines how the two relate.
        /// </summary>
        public void SetValue(ushort value)
        {
            mDataValue.WordValue.EntireWord = value;
        }

        /// <summary>
        /// Maps each eEA_GM value to the number in its name. It stays null until updateGmMValues
        /// first runs.
        /// </summary>
        static Dictionary<int, float> _gmValues = null;

        /// <summary>
        /// Picks the code whose value is nearest to gm, and the scan assumes the table rises with
        /// the code. After the loop, low is the last code not above gm, and high is the first code
        /// above it, or the last code if none is. Example: gm 2.0 gives low 1 (1.68) and high 2
        /// (2.35); 0.32 is less than 0.35, so GM_1P68 is written. Inputs below 1.00 or above 5.73
        /// leave low and high equal, which selects the end code.
        /// </summary>
        public void SetEaGM(float gm)
        {
            updateGmMValues();
            int low = 0;
            int high = _gmValues.Count - 1;
            for (int i = 0; i < _gmValues.Count; i++)
            {
                if (_gmValues[i] <= gm)
                {
                    low = i;
                }
                if (_gmValues[i] > gm)
                {
                    high = i;
                    break;
                }
            }
            eEA_GM eeaGm = eEA_GM.GM_1P00;
            // A tie is not less, so it goes to the higher code.
            if (Math.Abs(_gmValues[low] - gm) < Math.Abs(_gmValues[high] - gm))
            {
                eeaGm = (eEA_GM)low;
            }
            else
            {
                eeaGm = (eEA_GM)high;
            }
            EA_GM = eeaGm;
        }

        /// <summary>
        /// Runs the same nearest-code search as SetEaGM, but the keys start at 0x04, so the loop
        /// runs from 4 to 31. Example: rith 10 gives low 0x13 (9.0) and high 0x14 (11.0). Both
        /// differ by 1, the tie goes to high, and R_ITH_11P00 is stored. Inputs below 1.0 select
        /// R_ITH_1P00.
        /// </summary>
        public void SetRIth(float rith)
        {
            updateRIthValues();
            int first = (int)eR_ITH.R_ITH_1P00;
            int low = first;
            int high = first + _rithValues.Count - 1;
            for (int i = first; i < first + _rithValues.Count; i++)
            {
                if (_rithValues[i] <= rith)
                {
                    low = i;
                }
                if (_rithValues[i] > rith)
                {
                    high = i;
                    break;
                }
            }
            eR_ITH eRith = eR_ITH.R_ITH_1P00;
            if (Math.Abs(_rithValues[low] - rith) < Math.Abs(_rithValues[high] - rith))
            {
                eRith = (eR_ITH)low;
            }
            else
            {
                eRith = (eR_ITH)high;
            }
            R_ITH = eRith;
        }

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }

        /// <summary>
        /// bit is used as a mask, not as a bit index. The result is true only when every bit set in
        /// the mask is also set in the byte.
        /// </summary>
        private bool mGetBit(int bit)
        {
            return (mDataValue.ByteValue & ((byte)bit)) == (byte)bit;
        }

        /// <summary>
        /// bit is a mask here too: a value of 1 sets its bits, and any other value clears them.
        /// </summary>
        private void mSetBit(int bit, byte value)
        {
            if (value == 1)
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue | ((byte)bit));
            }
            else
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue & (~((byte)bit)));
            }
        }

        /// <summary>
        /// Copies the byte into a local, passes it by ref to SetBitField with the field's start bit
        /// and width, and then stores the result as the new ByteValue.
        /// </summary>
        private void mSetField(FieldDef def, byte value)
        {
            byte currentByte = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref currentByte,
                                            def.StartBit, def.NumBits,
                                            value);
            mDataValue.ByteValue = currentByte;
        }

        private ushort mGetField(FieldDef def)
        {
            return CltNumberTransforms.GetBitField(mDataValue.ByteValue,
                                                   def.StartBit,
                                                   def.NumBits);
        }

        /// <summary>
        /// Builds the table from the member names. "GM_5P73" loses its prefix to become "5P73",
        /// splits at P into 5 and 73, and gives 5 + 73 / 100 = 5.73. The key is the member's
        /// numeric value. Digits after P are read as hundredths, so they must stay two digits:
        /// "1P5" would give 1.05.
        /// </summary>
        private void updateGmMValues()
        {
            // lazy
            if (_gmValues == null)
            {
                _gmValues = new Dictionary<int, float>();

                string[] names = Enum.GetNames(typeof(eEA_GM));
                foreach (string name in names)
                {
                    string strippedString = name.Substring("GM_".Length);
                    eEA_GM eGM = (eEA_GM)Enum.Parse(typeof(eEA_GM), name);
                    string[] strings = strippedString.Split(new char[] { 'P' });
                    float f1 = int.Parse(strings[0]);
                    int f2 = int.Parse(strings[1]);
                    float floatGm = f1 + f2 * 1f / 100f;
                    _gmValues.Add((int)eGM, floatGm);
                }
            }
        }

        /// <summary>
        /// Maps each eR_ITH value, 4 to 31, to the number in its name. It stays null until
        /// updateRIthValues first runs.
        /// </summary>
        static Dictionary<int, float> _rithValues = null;

        /// <summary>
        /// Parses the names the same way as updateGmMValues, except that a name with no P gets zero
        /// hundredths. For example, "R_ITH_11P00" gives 11 + 0 = 11.0, keyed by 0x14. SetRIth's
        /// loop relies on the keys 4 to 31 having no gaps.
        /// </summary>
        private void updateRIthValues()
        {
            // lazy
            if (_rithValues == null)
            {
                _rithValues = new Dictionary<int, float>();

                string[] names = Enum.GetNames(typeof(eR_ITH));
                foreach (string name in names)
                {
                    string strippedString = name.Substring("R_ITH_".Length);
                    eR_ITH eRITH = (eR_ITH)Enum.Parse(typeof(eR_ITH), name);
                    string[] strings = strippedString.Split(new char[] { 'P' });
                    float f1 = int.Parse(strings[0]);
                    int f2 = 0;
                    if (strings.Length > 1)
                    {
                        f2 = int.Parse(strings[1]);
                    }
                    float floatRIth = f1 + f2 * 1f / 100f;
                    _rithValues.Add((int)eRITH, floatRIth);
                }
            }
        }
    }
}
