/*
 * Presents one PMBus data byte as two enumerated settings, a 3-bit EA_GM code and a 5-bit R_ITH
 * code, for editing in a property grid, and converts between those codes and their numeric values.
 * The EA_GM and R_ITH properties read and write their bits in the wrapped PmBusDataValue's
 * ByteValue through mGetField and mSetField, using the static FieldDef layouts. FloatGM,
 * FloatRIth, SetEaGM and SetRIth use static lookup lists that are built on first use by parsing
 * the enum member names, so each list index matches a member's underlying value. The setters snap
 * an arbitrary float to the nearest table entry before storing its code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.PmbusNumLib;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {

    [Serializable]
    public class CltMfrPwmCompDataValue : PmbusDataValueWrapperBase, ISerializable {

        #region DEFINITIONS

        /// <summary>
        /// Eight members with codes 0 to 7, exactly the range of the 3-bit EA_GM field; each name
        /// encodes its value with P as the decimal point, so GM_3P02 means 3.02.
        /// </summary>
        public enum eEA_GM {
            GM_1P00,
            GM_1P68,
            GM_2P35,
            GM_3P02,
            GM_3P69,
            GM_4P36,
            GM_5P04,
            GM_5P76
        }

        /// <summary>
        /// Thirty-two members with codes 0 to 31, filling the 5-bit R_ITH field; the values must
        /// stay ascending in declaration order because SetRIth's nearest-match search assumes a
        /// sorted table, and a name without P, such as R_ITH_0, has no fractional part.
        /// </summary>
        public enum eR_ITH {
            R_ITH_0,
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

        /// <summary>
        /// Describes a bit field by the start bit and width passed to CltNumberTransforms; the
        /// setters make instances mutable, so changing one of the shared static definitions would
        /// move that field for every instance.
        /// </summary>
        public class FieldDef {
            private int mStartBit;
            private int mNumBits;
            public FieldDef(int startBit, int numBits) {
                mStartBit = startBit;
                mNumBits = numBits;
            }
            public int StartBit {
                get { return mStartBit; }
                set { mStartBit = value; }
            }

            public int NumBits {
                get { return mNumBits; }
                set { mNumBits = value; }
            }
        }

        /// <summary>
        /// The two widths add up to 3 + 5 = 8 bits, the width of the ByteValue that both fields are
        /// read from and written to.
        /// </summary>
        private static readonly FieldDef mEA_GMField = new FieldDef(7, 3);
        private static readonly FieldDef mR_ITHField = new FieldDef(4, 5);

        /// <summary>
        /// Lookup tables shared by all instances, left null until the first numeric access builds
        /// them.
        /// </summary>
        private static List<float> _gmValues = null;
        private static List<float> _rithValues = null;
        /// <summary>
        /// Equals 100000, matching parseFracString's padding of the fraction to five digits.
        /// </summary>
        private static readonly float FRAC_DIVISOR = (float) Math.Pow(10, 5);

        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        #endregion //DEFINITIONS

        #region Operator methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int parseFracString(string str) {
            // Right-padding turns the digits after P into a fixed five-place fraction, so "5"
            // becomes 50000 and "68" becomes 68000.
            return int.Parse(str.PadRight(5, '0'));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static float parseWholeFracEnum(string pre, string enumName) {
            char separator = 'P';
            // The prefix is skipped by its length only, not checked; "R_ITH_2P50" leaves "2P50",
            // which splits into "2" and "50".
            string[] parts = enumName.Substring(pre.Length).Split(new char[] { separator });
            float whole = int.Parse(parts[0]);
            int frac_num = 0;
            if (parts.Length > 1) {
                frac_num = parseFracString(parts[1]);
            }
            // For "2P50" this gives 2 + 50000 / 100000 = 2.5, while a name with no P keeps
            // frac_num at 0.
            return whole + (frac_num * 1.0f) / FRAC_DIVISOR;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static float ParseRithEnum(string enumName) {
            return parseWholeFracEnum("R_ITH_", enumName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static float ParseGmEnum(string enumName) {
            return parseWholeFracEnum("GM_", enumName);
        }

        #endregion //Operator methods

        #region CONSTRUCTORS

        /// <summary>
        /// dv must be non-null when devicePage is given, since it receives the page's working
        /// modes; a null devicePage skips that step and leaves dv's modes as they are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CltMfrPwmCompDataValue(IDevicePage devicePage, PmBusDataValue dv) {
            mDevicePage = devicePage;
            mDataValue = dv;
            if (devicePage != null) {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected CltMfrPwmCompDataValue(SerializationInfo info, StreamingContext context) {
        }

        #endregion //CONSTRUCTORS

        #region PROPERTIES

        [System.ComponentModel.Browsable(false)]
        public PmBusDataValue PmbusDataValue {
            get { return mDataValue; }
        }

        /// <summary>
        /// Each display label's hex code equals the member's underlying value, which is also the
        /// raw 3-bit field content; GM_3P69 is 4, shown as 0x4.
        /// </summary>
        [SortedPropertyAttribute(1), PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(
            true,
            eEA_GM.GM_1P00, "0x0 (1.0 mS)",
            eEA_GM.GM_1P68, "0x1 (1.68 mS)",
            eEA_GM.GM_2P35, "0x2 (2.35 mS)",
            eEA_GM.GM_3P02, "0x3 (3.02 mS)",
            eEA_GM.GM_3P69, "0x4 (3.69 mS)",
            eEA_GM.GM_4P36, "0x5 (4.36 mS)",
            eEA_GM.GM_5P04, "0x6 (5.04 mS)",
            eEA_GM.GM_5P76, "0x7 (5.76 mS)")]
        [PropertyFeel("radiobutton")]
        public eEA_GM EA_GM {
            // The field value is cast straight to the enum, and every 3-bit content from 0 to 7
            // maps to a defined member.
            get { return (eEA_GM)mGetField(mEA_GMField); }
            set { mSetField(mEA_GMField, (byte)value); }
        }

        /// <summary>
        /// Labels follow the EA_GM pattern with two hex digits; R_ITH_2P50 has ordinal 9 and is
        /// shown as 0x09.
        /// </summary>
        [SortedPropertyAttribute(1)]
        [PropertyValueDisplayedAs(
            true,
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
        [PropertyFeel("list")]
        public eR_ITH R_ITH {
            get { return (eR_ITH)mGetField(mR_ITHField); }
            // The enum code, 0 to 31, is passed as a byte together with mR_ITHField's start bit
            // and width.
            set { mSetField(mR_ITHField, (byte)value); }
        }

        [System.ComponentModel.Browsable(false)]
        public float FloatGM {
            get {
                updateGmMValues();
                // The enum's underlying value indexes the table, so GM_2P35, code 2, returns 2.35.
                return _gmValues[(int)EA_GM];
            }
        }

        [System.ComponentModel.Browsable(false)]
        public float FloatRIth {
            get {
                updateRIthValues();
                return _rithValues[(int)R_ITH];
            }
        }

        #endregion //PROPERTIES

        #region PUBLIC_METHODS

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString() {
            List<string> sa = new List<string>();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The result joins the two member names, for example "GM_1P68, R_ITH_2P50".
            sa.Add(EA_GM.ToString());
            sa.Add(R_ITH.ToString());
            return String.Join(", ", sa.ToArray());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetValue(ushort value) {
            // Replaces the whole word value at once, whereas the field properties read and write
            // ByteValue.
            mDataValue.WordValue.EntireWord = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetEaGM(float gm) {
            updateGmMValues();
            int lower = 0;
            int upper = _gmValues.Count - 1;
            // After the loop, lower is the last entry not above gm and upper is the first entry
            // above it, or the last index if there is none; for gm 2.0, lower is 1 (1.68) and
            // upper is 2 (2.35).
            for (int i = 0; i < _gmValues.Count; i++) {
                if (_gmValues[i] <= gm) {
                    lower = i;
                }
                if (_gmValues[i] > gm) {
                    upper = i;
                    break;
                }
            }
            eEA_GM newGm = eEA_GM.GM_1P00;

            // The nearer entry wins and a tie goes to upper: 2.0 is 0.32 from 1.68 and 0.35 from
            // 2.35, so GM_1P68 is chosen. Below the table both indices are 0, and above it both
            // are the last, so out-of-range input clamps to the ends; NaN fails every comparison
            // and lands on the last entry.
            if (Math.Abs(_gmValues[lower] - gm) < Math.Abs(_gmValues[upper] - gm)) {
                newGm = (eEA_GM)lower;
            } else {
                newGm = (eEA_GM)upper;
            }
            EA_GM = newGm;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetRIth(float rith) {
            updateRIthValues();
            int lower = 0;
            int upper = _rithValues.Count - 1;
            // Same nearest-match search as SetEaGM over the R_ITH table; for rith 0.125, lower is
            // R_ITH_0 and upper is R_ITH_0P25, equally distant, so the tie goes to R_ITH_0P25.
            for (int i = 0; i < _rithValues.Count; i++) {
                if (_rithValues[i] <= rith) {
                    lower = i;
                }
                if (_rithValues[i] > rith) {
                    upper = i;
                    break;
                }
            }
            eR_ITH newRith = eR_ITH.R_ITH_0;

            if (Math.Abs(_rithValues[lower] - rith) < Math.Abs(_rithValues[upper] - rith)) {
                newRith = (eR_ITH)lower;
            } else {
                newRith = (eR_ITH)upper;
            }
            R_ITH = newRith;
        }

        #endregion //PUBLIC_METHODS

        #region PROTECTED_METHODS

        /// <summary>
        /// Hands the wrapped value to the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override PmBusDataValue mGetPmbusDataValue() {
            return mDataValue;
        }

        #endregion //PROTECTED_METHODS

        #region PRIVATE_METHODS

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool mGetBit(int bit) {
            // bit is a mask, not a position, so the result is true only when every bit set in the
            // mask is also set in ByteValue.
            return (mDataValue.ByteValue & (byte)bit) == (byte)bit;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mSetBit(int bit, byte value) {
            // A value of 1 sets the masked bits, and any other value clears them.
            if (value == 1)
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue | bit);
            else
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue & ~bit);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mSetField(FieldDef def, byte value) {
            // The byte is copied to a local because a property cannot be passed by ref, and it is
            // written back after the field update.
            byte b = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref b, def.StartBit, def.NumBits, value);
            mDataValue.ByteValue = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ushort mGetField(FieldDef def) {
            // ByteValue is widened to ushort for GetBitField, and the result is the raw field
            // code.
            return CltNumberTransforms.GetBitField((ushort)mDataValue.ByteValue, def.StartBit, def.NumBits);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void updateGmMValues() {
            // Enum.GetNames returns names in order of underlying value, so list index i holds the
            // value for code i.
            if (_gmValues == null) {
                _gmValues = new List<float>();
                String[] names = Enum.GetNames(typeof(CltMfrPwmCompDataValue.eEA_GM));
                foreach (String name in names) {
                    string prefix = "GM_";
                    char separator = 'P';
                    String[] parts = name.Substring(prefix.Length).Split(new char[] { separator });
                    float w = int.Parse(parts[0]);
                    // Every GM name has a P, so parts[1] always exists; the fraction is read as
                    // hundredths, which suits the two-digit fractions shown, so GM_1P68 gives 1 +
                    // 68/100 = 1.68.
                    int x = int.Parse(parts[1]);
                    float val = w + x * 1.0f / 100.0f;
                    _gmValues.Add(val);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void updateRIthValues() {
            if (_rithValues == null) {
                _rithValues = new List<float>();
                String[] names = Enum.GetNames(typeof(CltMfrPwmCompDataValue.eR_ITH));
                foreach (String name in names) {
                    string prefix = "R_ITH_";
                    char separator = 'P';
                    String[] parts = name.Substring(prefix.Length).Split(new char[] { separator });
                    float w = int.Parse(parts[0]);
                    int x = 0;
                    // Only R_ITH_0 has no P, so it keeps x at 0, while R_ITH_0P75 gives 0 + 75/100
                    // = 0.75.
                    if (parts.Length > 1) {
                        x = int.Parse(parts[1]);
                    }
                    float val = w + x * 1.0f / 100.0f;
                    _rithValues.Add(val);
                }
            }
        }
        #endregion //PRIVATE_METHODS

    }
}
