/*
 * Wraps a one-byte PMBus value as a fast-fault setting with two grid properties: a six-bit
 * threshold shown in volts and a two-bit debounce choice. Both go through mGetField and mSetField.
 * These pull the bit field described by a local FieldDef out of mDataValue.ByteValue with
 * CltNumberTransforms and write the changed byte back. The constructor binds the wrapper to a
 * device page and a PmBusDataValue supplied by the caller. SetValue instead overwrites the whole
 * word of that value.
 */
using System.Text;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;


using System;
using VisualHint.SmartPropertyGrid;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Linear.Common.PmbusNumLib;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{

    [Serializable()]
    public class CltLtp8800MfrFastFaultSettingDataValue : PmbusDataValueWrapperBase
                                        , ISerializable

    {
        public enum eDebounce
        {
            Debounce40ns = 0,
            Debounce2p1us = 1,
            Debounce5p1us = 2,
            Debounce10p1us = 3,
        }

        /// <summary>
        /// A mutable pair of start bit and width for one field. The static instances below are
        /// shared by every wrapper, so changing their properties would move the field for all
        /// instances.
        /// </summary>
        public class FieldDef
        {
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

            private int mStartBit;
            private int mNumBits;
        }



        [DisplayName("Threshold (V)")]
        [SortedProperty(1)]
        public float Threshold
        {
            get { return getThreshold(); }
            set { setThreshold(value); }
        }

        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(2)]
        [PropertyValueDisplayedAs(true,
            eDebounce.Debounce40ns,
            "0x0 (40ns)",
            eDebounce.Debounce2p1us,
            "0x1 (2 + 1us)",
            eDebounce.Debounce5p1us,
            "0x2 (5 + 1us)",
            eDebounce.Debounce10p1us,
            "0x3 (10 + 1us)")]
        public eDebounce Debounce
        {
            get { return (eDebounce)mGetField(_fieldDefDebounce); }
            set { mSetField(_fieldDefDebounce, (byte)value); }
        }









        /// <summary>
        /// When devicePage is non-null, dv must also be non-null, because the page's working modes
        /// are set on it. With a null page, no modes are applied.
        /// </summary>
        public CltLtp8800MfrFastFaultSettingDataValue(IDevicePage devicePage, PmBusDataValue dv)
            : base()
        {
            mDevicePage = devicePage;
            mDataValue = dv;
            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        protected CltLtp8800MfrFastFaultSettingDataValue(SerializationInfo info, StreamingContext context)
        {

        }

        [Browsable(false)]
        public PmBusDataValue PmbusDataValue { get { return mDataValue; } }




















        #region COMMAND SENDERS

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }

        /// <summary>
        /// Returns values to display for debugging.
        /// </summary>
        public override string ToString()
        {
            List<string> list = new List<string>();
            StringBuilder sb = new StringBuilder();
            
            return  "" + "" + "";
        }

        public void SetValue(UInt16 value)
        {
            mDataValue.WordValue.EntireWord = value;
        }

        #endregion COMMAND SENDERS

        protected override PmBusDataValue mGetPmbusDataValue()
        { return mDataValue; }

















        #region PRIVATE 
        private float getThreshold()
        {
            double range = 0.8;
            double minThreshold = 0.8;

            double maxRegVal = 63d;
            // Maps raw 0..63 linearly onto 0.8..1.6 V. Each step is 0.8/63, about 0.0127 V, so raw
            // 0 gives 0.8, raw 32 gives about 1.206 and raw 63 gives 1.6.
            return (float)(minThreshold + (mGetField(_fieldDefThreshold) * range / maxRegVal));
        }

        private void setThreshold(float value)
        {

            double range = 0.8;
            double minThreshold = 0.8;
            double maxRegVal = 63d;
            // Inverts the getter. For example, 1.2 V gives (0.4/0.8)*63, about 31.5, which
            // Math.Round turns into 32.
            int threshold = (int)Math.Round((value - minThreshold) / range * maxRegVal);
            // Out-of-range volts are clamped, not rejected: 2.0 V computes 94.5 and stores 63 (1.6
            // V), and anything below 0.8 V stores 0.
            threshold = Math.Max(0, threshold);
            threshold = Math.Min(63, threshold);

            mSetField(_fieldDefThreshold, (byte)threshold);
        }



        private bool mGetBit(int bit)
        {
            // Here bit is a mask, not a position: the result is true only when every bit of the
            // mask is set in ByteValue.
            return ((mDataValue.ByteValue & (byte)bit) == (byte)bit);
        }

        private void mSetBit(int bit, byte value)
        {
            // Only 1 sets the mask bits. Any other value, including 2, clears them.
            if (value == 1)
                mDataValue.ByteValue |= (byte)bit;
            else
                mDataValue.ByteValue &= (byte)~bit;
        }




        #endregion PRIVATE












        #region PMBUS FIELD ACCESS

        private void mSetField(FieldDef def, byte value)
        {

            // Works on a local copy because SetBitField takes the byte by ref. The assignment back
            // on the next line is what updates the stored value.
            byte newVal = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref newVal, def.StartBit, def.NumBits, value);
            mDataValue.ByteValue = newVal;

        }

        private UInt16 mGetField(FieldDef def)
        {
            // The byte is widened to UInt16 for GetBitField. Callers cast the result to their enum
            // or use it as the raw threshold step.
            return CltNumberTransforms.GetBitField((UInt16)mDataValue.ByteValue, def.StartBit, def.NumBits);
        }
        #endregion PMBUS FIELD ACCESS


        #region PMBUS BIT ACCESS
        /// <summary>
        /// The six-bit width gives the 0..63 range used by the volt conversion. Debounce is two
        /// bits wide, matching its four enum members.
        /// </summary>
        private static readonly FieldDef _fieldDefThreshold = new FieldDef(startBit: 7, numBits: 6);
        private static readonly FieldDef _fieldDefDebounce = new FieldDef(startBit: 1, numBits: 2);

        #endregion PMBUS BIT ACCESS
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;
        
    }
}
