/*
 * Wraps the one-byte MFR SR setting of a PMBus device page for a property grid. It splits the byte
 * into a 4-bit SR phase-in speed, a 3-bit SR LMM threshold and a single soft-start blanking bit.
 * Properties read and write mDataValue.ByteValue either through mGetField/mSetField, which pass a
 * FieldDef's start and width to CltNumberTransforms, or through mGetBit/mSetBit, which take a bit
 * mask. The enums give the stored codes in order, and PropertyValueDisplayedAs turns each code
 * into the number shown. ToString and SetValue work on the full WordValue instead of the byte.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Linear;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.PropertyStuff;
using Newtonsoft;
using Newtonsoft.Json;
using VisualHint.SmartPropertyGrid;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltMfrSRSettingLtp8800DataValue : PmbusDataValueWrapperBase, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Member order is the stored code: SR_1 is 0 and SR_1024 is 15, which fills the 4-bit
        /// field. The suffix is only a label, so SR_384 is code 9, not 384.
        /// </summary>
        public enum eSRPhaseInSpeed
        {
            SR_1,
            SR_2,
            SR_4,
            SR_8,
            SR_16,
            SR_32,
            SR_64,
            SR_128,
            SR_256,
            SR_384,
            SR_512,
            SR_640,
            SR_768,
            SR_832,
            SR_960,
            SR_1024            
        }

        /// <summary>
        /// Eight members with codes 0 to 7, one per value of the 3-bit field. Each suffix is four
        /// times the code, so SR_LMM_20 is code 5.
        /// </summary>
        public enum eSRLMMThreshold
        {
            SR_LMM_0,
            SR_LMM_4,
            SR_LMM_8,
            SR_LMM_12,
            SR_LMM_16,
            SR_LMM_20,
            SR_LMM_24,
            SR_LMM_28
        }
                        
        /// <summary>
        /// These are static and shared by all instances. Because FieldDef exposes setters, changing
        /// StartBit or NumBits on these objects would move the field for every instance.
        /// </summary>
        private static readonly FieldDef mSRPhaseIn = new FieldDef(7, 4);
        private static readonly FieldDef mSRLLMThreshold = new FieldDef(3, 3);        

        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        [MethodImpl(MethodImplOptions.NoInlining)]
public CltMfrSRSettingLtp8800DataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            // Working modes are copied from the page onto the value only when a page is given;
            // with a null page, dv is stored unchanged.
            mDevicePage = devicePage;
            mDataValue = dv;

            if (devicePage != null)
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
protected CltMfrSRSettingLtp8800DataValue(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) { }

        /// <summary>
        /// Browsable(false) keeps the raw value out of the property grid while callers can still
        /// reach the wrapped object.
        /// </summary>
        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
get { return mDataValue; }
        }



        [SortedProperty(0)]
        [PreventRefreshProperties]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, eSRPhaseInSpeed.SR_1, "1", eSRPhaseInSpeed.SR_2, "2", eSRPhaseInSpeed.SR_4 , "4", eSRPhaseInSpeed.SR_8, "8",
            eSRPhaseInSpeed.SR_16, "16", eSRPhaseInSpeed.SR_32, "32", eSRPhaseInSpeed.SR_64, "64", eSRPhaseInSpeed.SR_128, "128",
            eSRPhaseInSpeed.SR_256,"256",eSRPhaseInSpeed.SR_384,"384",eSRPhaseInSpeed.SR_512,"512",eSRPhaseInSpeed.SR_640, "640", 
            eSRPhaseInSpeed.SR_768,"768", eSRPhaseInSpeed.SR_832,"832", eSRPhaseInSpeed.SR_960,"960", eSRPhaseInSpeed.SR_1024, "1024")]
        public eSRPhaseInSpeed SRPhaseIn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
get { return (eSRPhaseInSpeed)mGetField(mSRPhaseIn); }
            [MethodImpl(MethodImplOptions.NoInlining)]
set { mSetField(mSRPhaseIn, (byte)value); } 
        }


        [PropertyValueDisplayedAs(true, eSRLMMThreshold.SR_LMM_0, "0", eSRLMMThreshold.SR_LMM_4, "4", eSRLMMThreshold.SR_LMM_8, "8", eSRLMMThreshold.SR_LMM_12, "12",
            eSRLMMThreshold.SR_LMM_16,"16", eSRLMMThreshold.SR_LMM_20,"20", eSRLMMThreshold.SR_LMM_24,"24", eSRLMMThreshold.SR_LMM_28,"28")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyDisable]
        [SortedProperty(1)]
        [PropertyFeel("radiobutton")]
        public eSRLMMThreshold SRLMMThreshold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
get { return (eSRLMMThreshold)mGetField(mSRLLMThreshold); }
            [MethodImpl(MethodImplOptions.NoInlining)]
set { mSetField(mSRLLMThreshold, (byte)value); }
        }


        [SortedProperty(2)]
        [PropertyValueDisplayedAs(new string[] {
            "0x1 (Blank SR during soft start)",
            "0x0 (Do not blank SR during soft start)"
        })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool BlankSRSoftStart
        {
            // Passes 1 as a mask, so this tests and sets the lowest bit of the byte. True
            // corresponds to the 0x1 label, blank SR during soft start.
            [MethodImpl(MethodImplOptions.NoInlining)]
get { return this.mGetBit(1); }
            [MethodImpl(MethodImplOptions.NoInlining)]
set { this.mSetBit(1, (byte)(value ? 1 : 0)); }
        }

        #region Miscellaneous
        [MethodImpl(MethodImplOptions.NoInlining)]
public override string ToString()
        {
            List<string> strings = new List<string>();
            System.Text.StringBuilder tooltipStrings = new System.Text.StringBuilder();

            // Formats the whole word as four uppercase hex digits, for example 0x00A5, not just
            // the byte the properties edit.
            strings.Add($"0x{this.mDataValue.WordValue.EntireWord:X4}");

            return string.Join(", ", strings.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void SetValue(UInt16 value)
        {
            // Overwrites the entire word in one step, replacing every field at once.
            mDataValue.WordValue.EntireWord = value;
        }

        #endregion

        #region Private
        /// <summary>
        /// Hands the wrapped value to PmbusDataValueWrapperBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
protected override PmBusDataValue mGetPmbusDataValue() { return mDataValue; }

        /// <summary>
        /// The bit argument is a mask, not an index. The result is true only when every set bit of
        /// the mask is also set in ByteValue, so mGetBit(1) tests bit 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
private bool mGetBit(int bit) { return (this.mDataValue.ByteValue & bit) == bit; }

        [MethodImpl(MethodImplOptions.NoInlining)]
private void mSetBit(int bit, byte value)
        {
            // Only value 1 sets the mask bits; any other value, not just 0, clears them.
            if (value == 1)
                this.mDataValue.ByteValue = (byte)(this.mDataValue.ByteValue | bit);
            else
                this.mDataValue.ByteValue = (byte)(this.mDataValue.ByteValue & ~bit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
private void mSetField(FieldDef def, byte value)
        {
            // Copied into a local because a property cannot be passed by ref. The updated byte is
            // written back afterwards, so dropping the final assignment would lose the change.
            byte u = this.mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref u, def.StartBit, def.NumBits, value);
            this.mDataValue.ByteValue = u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
private ushort mGetField(FieldDef def)
        {
            // The byte is widened to ushort to match GetBitField's argument, and the ushort result
            // goes to the callers' enum casts.
            return CltNumberTransforms.GetBitField((ushort)this.mDataValue.ByteValue, def.StartBit, def.NumBits);
        }

        /// <summary>
        /// Holds a start bit and width pair for one field, and stays mutable through its property
        /// setters.
        /// </summary>
        public class FieldDef
        {
            private int mStartBit;
            private int mNumBits;

            [MethodImpl(MethodImplOptions.NoInlining)]
public FieldDef(int startBit, int numBits)
            {
                this.mStartBit = startBit;
                this.mNumBits = numBits;
            }

            public int StartBit
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get => this.mStartBit;
                [MethodImpl(MethodImplOptions.NoInlining)]
set => this.mStartBit = value;
            }

            public int NumBits
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
get => this.mNumBits;
                [MethodImpl(MethodImplOptions.NoInlining)]
set => this.mNumBits = value;
            }
        }
        #endregion
    }
}
