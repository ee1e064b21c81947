/*
 * Presents a single-byte PMBus value as one property-grid checkbox, force, stored in bit 0 of the
 * wrapped PmBusDataValue's byte. The property reads and writes that byte directly through mGetBit
 * and mSetBit, and ToString turns the same bit into a short text. The file also declares the two
 * enums that CltMfrPgConfigDataValue uses for its deglitch and operation fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Linear.Common.PmbusNumLib;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltMfrPgGpoDataValue : OBDEREN.PRINOMEX.PropertyStuff.PmbusDataValueWrapperBase, ISerializable
    {
        private PmBusDataValue mDataValue;

        private IPmbusDevicePage mDevicePage;

        /// <summary>
        /// Stores the page and the value, and when a page is given, copies its working modes onto
        /// the value. dv is not checked, so a null dv fails at that call or at the first property
        /// access.
        /// </summary>
        public CltMfrPgGpoDataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            mDevicePage = devicePage;
            mDataValue = dv;

            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        /// <summary>
        /// serialization constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected CltMfrPgGpoDataValue(SerializationInfo info, StreamingContext context)
        {
        }

        #region properties

        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return mDataValue; }
        }

        /// <summary>
        /// Checked means bit 0 is 1, which the grid labels hi-z; unchecked clears bit 0, which it
        /// labels low.
        /// </summary>
        [SortedPropertyAttribute(2)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "0x1 (force PG hi-z)", "0x0 (force PG low)" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]

        public bool force
        {
            get { return mGetBit(0x00000001); }
            set { mSetBit(0x00000001, (byte)(value ? 1 : 0)); }
        }
        #endregion

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion

        /// <summary>
        /// Builds "force hi-Z" or "force low" from bit 0; joining a one-item list adds no
        /// separator.
        /// </summary>
        public override string ToString()
        {
            List<string> vals = new List<string>();

            vals.Add(force ? "force hi-Z" : "force low");
            return string.Join(";", vals.ToArray());
        }

        #region helpers
        /// <summary>
        /// Writes the word view of the value, while force reads and writes the byte view.
        /// </summary>
        public void SetValue(ushort value)
        {
            mDataValue.WordValue.EntireWord = value;
        }

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }


        /// <summary>
        /// Works on the byte view and returns true when every mask bit is set; for example, byte
        /// 0x01 with mask 0x01 gives true.
        /// </summary>
        private bool mGetBit(int bit)
        {
            return (mDataValue.ByteValue & bit) == bit;
        }

        /// <summary>
        /// Any value other than 1 clears the bit; for example, byte 0x03 cleared with mask 0x01
        /// becomes 0x02. The int result stays within 0..255, so the byte cast loses nothing.
        /// </summary>
        private void mSetBit(int bit, byte value)
        {
            if (value == 1)
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue | bit);
            }
            else
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue & (~bit));
            }
        }

        private void mSetField(FieldDef def, byte value)
        {
            byte val = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref val, def.StartBit, def.NumBits, value);
            mDataValue.ByteValue = val;
        }

        private UInt16 mGetField(FieldDef def)
        {
            byte val = mDataValue.ByteValue;
            return CltNumberTransforms.GetBitField((UInt16)val, def.StartBit, def.NumBits);
        }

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
        #endregion
    }

    #region local enums
    /// <summary>
    /// Declaration order fixes the codes: NoAdditional is 0 and Deglitch100ms is 7, which fills the
    /// 3-bit deglitch field. Reordering the members changes the code written into the word.
    /// </summary>
    public enum ePGOvUvDeglitch { NoAdditional, Deglitch200us, Deglitch1ms, Deglitch5ms, Deglitch10ms, Deglitch20ms, Deglitch50ms, Deglitch100ms };
    /// <summary>
    /// ForceValue is 0, ActiveLowPropagate is 1 and ActiveHighZPropagate is 2. The 2-bit field can
    /// also hold 3, which has no name here.
    /// </summary>
    public enum ePgOperation { ForceValue, ActiveLowPropagate, ActiveHighZPropagate };
    #endregion local enums
}
