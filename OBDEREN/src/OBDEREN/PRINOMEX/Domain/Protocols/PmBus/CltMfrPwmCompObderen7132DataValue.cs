/*
 * Wraps a PmBusDataValue and exposes two packed fields of its byte as enum properties for the
 * property grid: one shown in mS and one shown in kΩ. Every read and write goes through mGetField
 * and mSetField, which pass a FieldDef's start bit and width to CltNumberTransforms, and the
 * wrapped byte is the only per-instance state. FloatGM and FloatRIth turn the current codes into
 * numbers using tables parsed once from the enum names. SetEaGM and SetRIth go the other way and
 * pick the nearest code for a number. The wrapped value must come from the public constructor
 * before any property is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.PmbusNumLib;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
    #region COMPENS DataValue
    [Serializable()]
    public class CltMfrPwmCompObderen7132DataValue : PmbusDataValueWrapperBase, System.Runtime.Serialization.ISerializable {

        /// <summary>
        /// Each member name encodes its mS value with P as the decimal point, and updateGmMValues
        /// parses these names, so renaming a member changes FloatGM and SetEaGM.
        /// </summary>
        public enum eEA_GM {
            GM_0P798 = 0x0,
            GM_1P333 = 0x1,
            GM_1P883 = 0x2,
            GM_2P414 = 0x3,
            GM_2P947 = 0x4,
            GM_3P511 = 0x5,
            GM_4P039 = 0x6,
            GM_4P586 = 0x7
        }
        /// <summary>
        /// The 32 members take the values 0 to 31 in declaration order, which covers every code of
        /// the 5-bit R_ITH field; two digits after P are hundredths of a kΩ.
        /// </summary>
        public enum eR_ITH {
            R_ITH_0 = 0x0,
            R_ITH_0P25,
            R_ITH_0P50,
            R_ITH_0P75,
            R_ITH_1P00,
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
            R_ITH_62P00
        }
        #region fields
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        /// <summary>
        /// The start bit and width are passed unchanged to CltNumberTransforms, which decides how
        /// they map onto the byte.
        /// </summary>
        public class FieldDef {
            public FieldDef(int startBit, int numBits) {
                mStartBit = startBit;
                mNumBits = numBits;
            }
            private int mStartBit;
            public int StartBit {
                get { return mStartBit; }
                set { mStartBit = value; }
            }
            private int mNumBits;
            public int NumBits {
                get { return mNumBits; }
                set { mNumBits = value; }
            }
        }

        /// <summary>
        /// A width of 3 gives codes 0 to 7 and a width of 5 gives 0 to 31, exactly the ranges of
        /// eEA_GM and eR_ITH, so every raw value casts to a named member and indexes inside the
        /// parsed tables.
        /// </summary>
        private static readonly FieldDef mEA_GMField = new FieldDef(7, 3);
        private static readonly FieldDef mR_ITHField = new FieldDef(4, 5);
        #endregion  //end fields


        #region dep_helpers
        /// <summary>
        /// Treats bit as a mask, not a bit position: a value of 1 ORs the mask in, and any other
        /// value, not only 0, clears every bit of the mask.
        /// </summary>
        void mSetBit(int bit, byte value) {
            if (value == 1) {
                mDataValue.ByteValue |= (byte)bit;
            }
            else {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue & ~(byte)bit);
            }
        }
        /// <summary>
        /// True only when every bit of the mask is set.
        /// </summary>
        bool mGetBit(int bit) {
            return (this.mDataValue.ByteValue & (byte)bit) == (byte)bit;
        }

        /// <summary>
        /// Copies ByteValue to a local because a property cannot be passed by ref, then writes the
        /// updated byte back.
        /// </summary>
        void mSetField(FieldDef def, byte value) {
            byte temp = this.mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref temp, def.StartBit, def.NumBits, value);
            this.mDataValue.ByteValue = temp;
        }

        ushort mGetField(FieldDef def) {
            ushort rval = CltNumberTransforms.GetBitField(this.mDataValue.ByteValue, def.StartBit, def.NumBits);
            return rval;
        }
        #endregion

        #region ctor
        /// <summary>
        /// Working modes are pushed onto dv only when a device page is given; with a null page the
        /// value keeps whatever modes it had.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CltMfrPwmCompObderen7132DataValue(IDevicePage devicePage, PmBusDataValue dv) {
            mDevicePage = devicePage;
            this.mDataValue = dv;
            if (devicePage != null) { this.mDataValue.SetWorkingModes(devicePage.WorkingModes); }
        }

        /// <summary>
        /// Reads nothing from info and leaves mDataValue unset, matching GetObjectData, which adds
        /// no entries.
        /// </summary>
        protected CltMfrPwmCompObderen7132DataValue(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base() { }

        [Browsable(false)]
        public PmBusDataValue PmbusDataValue {
            get { return mDataValue; }
        }
        #endregion


        #region props
       
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(1)]
        [PropertyValueDisplayedAs(true,
            eEA_GM.GM_0P798, "0x0 (0.798 mS)",
            eEA_GM.GM_1P333, "0x1 (1.333 mS)",
            eEA_GM.GM_1P883, "0x2 (1.883 mS)",
            eEA_GM.GM_2P414, "0x3 (2.414 mS)",
            eEA_GM.GM_2P947, "0x4 (2.947 mS)",
            eEA_GM.GM_3P511, "0x5 (3.511 mS)",
            eEA_GM.GM_4P039, "0x6 (4.039 mS)",
            eEA_GM.GM_4P586, "0x7 (4.586 mS)")]
        public eEA_GM EA_GM {
            get { return (eEA_GM)mGetField(mEA_GMField); }
            set { mSetField(mEA_GMField, (byte)value); }
        }

        /// <summary>
        /// Both this property and EA_GM carry SortedProperty(1), so they share a sort key in the
        /// grid.
        /// </summary>
        [PropertyFeel("list")]
        [SortedProperty(1)]
        [PropertyValueDisplayedAs(true,
            eR_ITH.R_ITH_0, "0x00 (0.0kΩ)",
            eR_ITH.R_ITH_0P25, "0x01 (0.25kΩ)",
            eR_ITH.R_ITH_0P50, "0x02 (0.5kΩ)",
            eR_ITH.R_ITH_0P75, "0x03 (0.75kΩ)",
            eR_ITH.R_ITH_1P00, "0x04 (1.0kΩ)",
            eR_ITH.R_ITH_1P25, "0x05 (1.25kΩ)",
            eR_ITH.R_ITH_1P50, "0x06 (1.5kΩ)",
            eR_ITH.R_ITH_1P75, "0x07 (1.75kΩ)",
            eR_ITH.R_ITH_2P00, "0x08 (2.0kΩ)",
            eR_ITH.R_ITH_2P50, "0x09 (2.5kΩ)",
            eR_ITH.R_ITH_3P00, "0x0A (3.0kΩ)",
            eR_ITH.R_ITH_3P50, "0x0B (3.5kΩ)",
            eR_ITH.R_ITH_4P00, "0x0C (4.0kΩ)",
            eR_ITH.R_ITH_4P50, "0x0D (4.5kΩ)",
            eR_ITH.R_ITH_5P00, "0x0E (5.0kΩ)",
            eR_ITH.R_ITH_5P50, "0x0F (5.5kΩ)",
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
            eR_ITH.R_ITH_62P00, "0x1F (62.0kΩ)")]
        public eR_ITH R_ITH {
            get { return (eR_ITH)mGetField(mR_ITHField); }
            set { mSetField(mR_ITHField, (byte)value); }
        }

        #endregion

        /// <summary>
        /// Shared by all instances and built on first use; list index i holds the number for enum
        /// value i.
        /// </summary>
        private static List<float> _gmValues = null;
        private static List<float> _rithValues = null;


        /// <summary>
        /// Example: field code 2 is GM_1P883 and returns _gmValues[2], which is 1.883.
        /// </summary>
        [Browsable(false)]
        public float FloatGM {
            get {
                updateGmMValues();
                return _gmValues[(int)EA_GM];
            }
        }

        [Browsable(false)]
        public float FloatRIth {
            get {
                updateRIthValues();
                return _rithValues[(int)R_ITH];
            }
        }

        #region result read /overrides

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {

        }


        #endregion
        #region ToString stuff

        /// <summary>
        /// Joins the enum member names rather than the display strings, for example
        /// "GM_1P333,R_ITH_2P00".
        /// </summary>
        public override string ToString() {
            List<string> l = new List<string>();
            StringBuilder resultString = new StringBuilder();

            //Get state of bits
            l.Add(EA_GM.ToString());
            l.Add(R_ITH.ToString());

            return String.Join(",", l.ToArray());
        }

        /// <summary>
        /// Writes the whole 16-bit word through WordValue, while the fields above use ByteValue.
        /// </summary>
        public void SetValue(UInt16 value)
        {
            mDataValue.WordValue.EntireWord = value;
        }
        /// <summary>
        /// The scan leaves first at the last entry not above gm and next at the first entry above
        /// it, and the strict &lt; sends ties to next. Example: gm 1.5 gives first 1 (1.333) and
        /// next 2 (1.883); 0.167 is less than 0.383, so GM_1P333 is chosen. An input of 0.5 ends
        /// with both at 0 and an input of 10 ends with both at 7, so out-of-range input lands on
        /// the end codes.
        /// </summary>
        public void SetEaGM(float gm)
        {
            this.updateGmMValues();
            int first = 0;
            int next = _gmValues.Count - 1;
            for (int i = 0; i < _gmValues.Count; i++)
            {
                if (_gmValues[i] <= gm) first = i;
                if (_gmValues[i] > gm) { next = i; break; };
            }
            eEA_GM sel = eEA_GM.GM_0P798;
            if (Math.Abs(_gmValues[first] - gm) < Math.Abs(_gmValues[next] - gm)) sel = (eEA_GM)first;
            else sel = (eEA_GM)next;
            this.EA_GM = sel;
        }
        /// <summary>
        /// Example: 10.0 lies between 9.0 at index 19 and 11.0 at index 20; both are 1.0 away, so
        /// the tie goes to next and R_ITH_11P00 is chosen.
        /// </summary>
        public void SetRIth(float rith)
        {
            this.updateRIthValues();
            int first = 0;
            int next = _rithValues.Count - 1;
            for (int i = 0; i < _rithValues.Count; i++)
            {
                if (_rithValues[i] <= rith) first = i;
                if (_rithValues[i] > rith) { next = i; break; };
            }
            eR_ITH sel = eR_ITH.R_ITH_0;
            if (Math.Abs(_rithValues[first] - rith) < Math.Abs(_rithValues[next] - rith)) sel = (eR_ITH)first;
            else sel = (eR_ITH)next;
            this.R_ITH = sel;
        }

        #endregion



        protected override PmBusDataValue mGetPmbusDataValue() {
            return this.mDataValue;
        }

        /// <summary>
        /// Enum.GetNames returns names in value order, and the values run 0 to 7 without gaps, so
        /// list index equals enum value. Example: GM_0P798 becomes 0P798, splits into 0 and 798,
        /// and gives 0 + 798/1000 = 0.798.
        /// </summary>
        void updateGmMValues()
        {
            if (_gmValues == null)
            {
                _gmValues = new List<float>();
                var names = System.Enum.GetNames(typeof(eEA_GM));
                foreach (string n in names)
                {
                    string[] elements = n.Substring("GM_".Length).Split('P');
                    float before = (float)(int.Parse(elements[0]));
                    int after = int.Parse(elements[1]);
                    float gm = before + ((float)after) * 1.0f / 1000.0f;
                    _gmValues.Add(gm);
                }
            }

        }
        /// <summary>
        /// The divisor is 100 here: R_ITH_2P50 gives 2.5. A name without P, such as R_ITH_0, splits
        /// into one element and keeps after at 0.
        /// </summary>
        void updateRIthValues()
        {
            if (_rithValues == null)
            {
                _rithValues = new List<float>();
                var names = System.Enum.GetNames(typeof(eR_ITH));
                foreach (string n in names)
                {
                    string[] elements = n.Substring("R_ITH_".Length).Split('P');
                    float before = (float)(int.Parse(elements[0]));

                    int after = 0;
                    if (elements.Length > 1) after = int.Parse(elements[1]);
                    float gm = before + ((float)after) * 1.0f / 100.0f;
                    _rithValues.Add(gm); //kOhm
                }
            }
        }

    }
    #endregion COMPENS DataValue

}
