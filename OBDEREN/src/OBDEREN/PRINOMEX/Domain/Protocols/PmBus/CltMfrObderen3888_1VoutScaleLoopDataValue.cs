/*
 * Exposes the 16-bit MFR_OBDEREN3888_1_VOUT_SCALE_LOOP word as one floating-point gain, plus a
 * note and ToString text that depend on it. The value is kept in PMBus Linear form. Reads decode
 * the whole RawUShortVal through mGetField and CltNumberTransforms, and writes clamp the number
 * and encode it back through mSetField. The raw word 0xFFFF is a special setting that selects the
 * OPSENSE pin instead of a scale factor. The note, ToString and the setter all test for it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Linear.Common;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.PropertyStuff;
using Newtonsoft.Json;
using VisualHint.SmartPropertyGrid;
using System;
using System.Runtime.Serialization;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <para>
    /// Cmd: MFR_OBDEREN3888_1_VOUT_SCALE_LOOP, Word
    /// </para>

    [Serializable]
    public class CltMfrObderen3888_1VoutScaleLoopDataValue : PmbusDataValueWrapperBase, ISerializable
    {
        #region -- private variables --
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;
        #endregion


        #region -- Construction/Destruction --

        /// <summary>
        /// Constructs a MFR_OBDEREN3888_1_VOUT_SCALE_LOOP property
        /// </summary>
        /// <param name="devicePage"></param>
        /// <param name="dv"></param>
        public CltMfrObderen3888_1VoutScaleLoopDataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            mDevicePage = devicePage;
            mDataValue = dv;
            if (devicePage != null) mDataValue.SetWorkingModes(devicePage.WorkingModes);
        }


        protected CltMfrObderen3888_1VoutScaleLoopDataValue(SerializationInfo info, StreamingContext context)
        {
        }
        #endregion




        #region -- Public Properties --

        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return mDataValue; }
        }

        [SortedProperty(0)]
        public float VOUT_SCALE_LOOP
        {
            get
            {
                // The full word is decoded as a Linear float. Under the 5-bit exponent, 11-bit
                // mantissa layout, 0xFFFF is exponent -1 and mantissa -1, which reads back as
                // -0.5.
                return (CltNumberTransforms.LinearFloatingPointValue(mGetField(_fieldAll)));
            }
            set
            {
                ushort raw = CltNumberTransforms.FloatingPointToLinearWord5_11(value);
                // -0.5 is exact in both float and double, so this equality test matches that input
                // exactly; it is the one input that stores the 0xFFFF OPSENSE setting.
                if (value == -0.5)
                {
                    raw = 0xFFFF;
                }
                else
                {
                    // Every other input is clamped to the range 1.0 to 9.0 before encoding. So 12
                    // stores 9.0, while 0.2, 0 and -1 all store 1.0.
                    float val = Math.Max(1.0f, value);
                    val = Math.Min(9.0f, val);
                    raw = CltNumberTransforms.FloatingPointToLinearWord5_11(val);
                }
                mSetField(_fieldAll, raw);
            }
        }

        [PropertyDisable]
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyMultilineEditLook))]
        [DisplayName("Vout Control Method")]
        [PropertyFeel("multilineedit")]
        [PropertyHeightMultiplier(8)]
        public string SCALE_LOOP_NOTE
        {
            get
            {
                // Only the exact raw word 0xFFFF picks the OPSENSE text; any other word, including
                // one the setter would not produce, gets the scale-loop text.
                return (mGetField(_fieldAll) == 0xFFFF) 
                    ? "DFCM gain analog or peak/valley to OPSENSE pin." 
                    : "DFCM gain by scale loop to command Vout through VOUTDACP/N output.";
            }
        }

        #endregion

        #region -- Public Methods --
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public override string ToString()
        {
            // Uses the same 0xFFFF test, so the OPSENSE setting never shows as a number here.
            // Otherwise the decoded gain is formatted, for example "DFCM gain * 2." for 2.0.
            return (mGetField(_fieldAll) == 0xFFFF) ? "Use OPSENSE pin for DFCM gain." : string.Format("DFCM gain * {0}.", VOUT_SCALE_LOOP);
        }

        public void SetValue(ushort value)
        {
            // Writes through WordValue.EntireWord, while the gain and the note read RawUShortVal.
            mDataValue.WordValue.EntireWord = value;
        }

        #endregion


        #region -- Protected Methods --
        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }
        #endregion


        #region -- Private Methods --

        private bool mGetBit(int bit)
        {
            // Tests the mask against ByteValue, not against the 16-bit RawUShortVal that the gain
            // uses.
            return ((mDataValue.ByteValue & (byte)bit) == (byte)bit);
        }

        private void mSetBit(int bit, byte value)
        {
            // Any value other than 1 clears the mask bits.
            if (value == 1)
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue | (byte)bit);
            }
            else
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue & ~(byte)bit);
            }
        }

        private void mSetField(FieldDef def, ushort value)
        {
            // The word goes into a local because SetBitField takes it by ref; it is then written
            // back in one assignment.
            ushort b = mDataValue.RawUShortVal;
            CltNumberTransforms.SetBitField(ref (b), def.StartBit, def.NumBits, value);
            mDataValue.RawUShortVal = b;
        }

        private ushort mGetField(FieldDef def)
        {
            return CltNumberTransforms.GetBitField(mDataValue.RawUShortVal, def.StartBit, def.NumBits);
        }


        #endregion


        #region -- Field Definitions --
        /// <summary>
        /// A width of 16 spans every bit of the 16-bit word, so mSetField and mGetField here
        /// replace and read the whole register.
        /// </summary>
        private static readonly FieldDef _fieldAll = new FieldDef(15, 16);
        private static List<float> _gmValues = null;
        private static List<float> _rithValues = null;

        /// <summary>
        /// Defines a field in the data value
        /// </summary>
        public class FieldDef
        {
            /// <summary>
            /// Defines the start bit as well as the number of bits in a field
            /// </summary>
            /// <param name="startBit"></param>
            /// <param name="numBits"></param>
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


            #region -- private variables --
            private int mStartBit;
            private int mNumBits;
            #endregion
        }
        #endregion


    }
}
