/*
 * Presents a single-byte PMBus value as two property-grid entries: a share-clock flag at bit 4 and
 * a 3-bit phase code cast to eMfrPhase3882. Both entries go through the wrapped PmBusDataValue's
 * byte view. The flag uses a mask in mGetBit and mSetBit, and the phase uses the static
 * mPhaseMaxDuty definition with CltNumberTransforms in mGetField and mSetField. ToString reads
 * both properties to build a short summary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltMfrPhaseObderen3882DataValue : OBDEREN.PRINOMEX.PropertyStuff.PmbusDataValueWrapperBase, ISerializable  
    {
        /// <summary>
        /// Bits 2..0 hold the phase and maximum duty selection. Example: code 0x5
        /// gives 0x05 in an otherwise zero byte.
        /// </summary>
        private static readonly FieldDef mPhaseMaxDuty = new FieldDef(
            2, // start bit index (the field's highest bit)
            3  // num bits in the field
            );

        /// <summary>
        /// Holds the byte that both properties edit; this class keeps no copy, so every read sees
        /// the latest write.
        /// </summary>
        private PmBusDataValue mDataValue;

        private IPmbusDevicePage mDevicePage;

        /// <summary>
        /// Copies the page's working modes onto the value when a page is given. dv is not checked,
        /// so a null dv fails there or at the first property access.
        /// </summary>
        public CltMfrPhaseObderen3882DataValue(IDevicePage devicePage, PmBusDataValue dv)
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
        protected CltMfrPhaseObderen3882DataValue(SerializationInfo info, StreamingContext context)
        {
        }

        #region properties

        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return mDataValue; }
        }


        [SortedPropertyAttribute(4)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "0x1 (Enable SHARE_CLK only when VIN > VIN_ON)", "0x0 (Enable SHARE_CLK regardless of VIN)" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]

        public bool SHARE_CLOCK_ENABLE
        {
            // Bit 4 sits above the phase field at bits 2..0, so the two must not overlap if
            // either one is moved.
            get { return mGetBit(0x00000010); }
            // mSetBit changes only bit 4, so the phase bits stay as they were; for example, byte
            // 0x05 with the flag set becomes 0x15.
            set { mSetBit(0x00000010, (byte)(value ? 1 : 0)); }
        }

        [SortedPropertyAttribute(6)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eMfrPhase3882 PHASE

        {
            // The raw 3-bit code, 0..7, is cast to eMfrPhase3882 with no range check, so a code
            // without a matching member still reads back as that number.
            get { return (eMfrPhase3882)mGetField(mPhaseMaxDuty); }
            set { mSetField(mPhaseMaxDuty, (byte)value); }
        }

        #endregion

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion

        /// <summary>
        /// Produces text such as "share ON;PHASE = " followed by the enum member name, or by the
        /// number when the code has no named member.
        /// </summary>
        public override string ToString()
        {
            List<string> vals = new List<string>();

            vals.Add(SHARE_CLOCK_ENABLE ? "share ON" : "share OFF");
            vals.Add("PHASE = " + PHASE.ToString());

            return string.Join(";", vals.ToArray());
        }

        #region helpers
        /// <summary>
        /// Writes the word view of the value, while both properties read and write the byte view.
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
        /// Returns true only when all mask bits are set in the byte; for example, 0x15 with mask
        /// 0x10 gives true.
        /// </summary>
        private bool mGetBit(int bit)
        {
            return (mDataValue.ByteValue & bit) == bit;
        }

        /// <summary>
        /// Any value other than 1 clears the bit; for example, 0x15 cleared with mask 0x10 becomes
        /// 0x05, which keeps the phase code. The int result stays within 0..255, so the byte cast
        /// loses nothing.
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

        /// <summary>
        /// Copies the byte into a local so SetBitField can change it by ref, then writes it back;
        /// changing the local alone would leave the wrapped value unchanged.
        /// </summary>
        private void mSetField(FieldDef def, byte value)
        {
            byte val = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref val, def.StartBit, def.NumBits, value);
            mDataValue.ByteValue = val;
        }

        /// <summary>
        /// The byte is widened to UInt16 for GetBitField; its upper 8 bits are zero, so the code
        /// comes only from the byte.
        /// </summary>
        private UInt16 mGetField(FieldDef def)
        {
            byte val = mDataValue.ByteValue;
            return CltNumberTransforms.GetBitField((UInt16)val, def.StartBit, def.NumBits);
        }

        /// <summary>
        /// Holds the start bit and width that CltNumberTransforms reads. mPhaseMaxDuty is static,
        /// so using these public setters on it would change the layout for every instance.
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
        #endregion
    }
}
