/*
 * Wraps a PmBusDataValue so that the eight bits of its byte can be viewed and edited as separate
 * checkbox properties in a SmartPropertyGrid. Each bool property maps to one bit mask, from 0x80
 * down to 0x01. It reads or writes that bit through mGetBit and mSetBit, which work directly on
 * the wrapped value's ByteValue, so every edit lands in the same PmBusDataValue object passed to
 * the constructor. The base class reaches that object through mGetPmbusDataValue, and SetValue
 * writes a whole 16-bit word through its WordValue view instead.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.PmbusNumLib;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{

    /// <summary>
    /// Summary description for CltMfrDeepLLMDisableSettingLtp8800Value.
    /// </summary>
    [Serializable]
    public class CltMfrDeepLLMDisableSettingLtp8800Value : PmbusDataValueWrapperBase, ISerializable
    {

        /// <summary>
        /// Assigned only in the constructor and held by reference; every bit property reads and
        /// writes this object in place.
        /// </summary>
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        /// <summary>
        /// A null devicePage is allowed and only skips copying its working modes; dv is
        /// dereferenced whenever devicePage is non-null, so it must not be null in that case.
        /// </summary>
        public CltMfrDeepLLMDisableSettingLtp8800Value(IDevicePage devicePage, PmBusDataValue dv)
        {

            mDevicePage = devicePage;
            mDataValue = dv;

            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        // This protected constructor is required to support
        // the use of the [ Serializable ] attribute on this
        // class.
        protected CltMfrDeepLLMDisableSettingLtp8800Value(SerializationInfo info, StreamingContext context)
        {

        }

        /// <summary>
        /// Browsable(false) keeps the raw value out of the grid, so only the bit properties are
        /// shown.
        /// </summary>
        [Browsable(false)]
        public PmBusDataValue PmbusDataValue { get { return mDataValue; } }
        /// <summary>
        /// Bit 7 (0x80) is the only property here without PropertyDisable. The eight masks 0x80
        /// through 0x01 cover each bit of the byte once, so for ByteValue 0xC1 the grid shows
        /// SrPhaseInEnable, OutDDisable and SrEnableSoftStopReEnable checked and the rest clear.
        /// </summary>
        [SortedProperty(0)]
        [VisualHint.SmartPropertyGrid.PropertyFeel(Feel.Checkbox)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x1 (Enable SR phase-in)",
                                                                "0x0 (Disable SR phase-in)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool SrPhaseInEnable { get { return mGetBit(0x80); } set { mSetBit(0x80, (byte)(value ? 1 : 0)); } }
        /// <summary>
        /// Clearing this checkbox on 0xC1 runs mSetBit(0x40, 0), which ANDs the byte with ~0x40 and
        /// leaves 0x81.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyFeel(Feel.Checkbox)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x1 (OUTD is disabled if the load current drops below the deep light load threshold)",
                                                                "0x0 (OUTD is enabled if the load current drops below the deep light load threshold)")]
        [SortedProperty(1)]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool OutDDisable { get { return mGetBit(0x40); } set { mSetBit(0x40, (byte)(value ? 1 : 0)); } }
        [VisualHint.SmartPropertyGrid.PropertyFeel(Feel.Checkbox)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x1 (OUTC is disabled if the load current drops below the deep light load threshold)",
                                                                "0x0 (OUTC is enabled if the load current drops below the deep light load threshold)")]
        [SortedProperty(2)]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool OutCDisable { get { return mGetBit(0x20); } set { mSetBit(0x20, (byte)(value ? 1 : 0)); } }
        [VisualHint.SmartPropertyGrid.PropertyFeel(Feel.Checkbox)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x1 (OUTB is disabled if the load current drops below the deep light load threshold)",
                                                                "0x0 (OUTB is enabled if the load current drops below the deep light load threshold)")]
        [SortedProperty(3)]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool OutBDisable { get { return mGetBit(0x10); } set { mSetBit(0x10, (byte)(value ? 1 : 0)); } }
        [VisualHint.SmartPropertyGrid.PropertyFeel(Feel.Checkbox)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x1 (OUTA is disabled if the load current drops below the deep light load threshold)",
                                                                "0x0 (OUTA is enabled if the load current drops below the deep light load threshold)")]
        [SortedProperty(4)]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool OutADisable { get { return mGetBit(0x08); } set { mSetBit(0x08, (byte)(value ? 1 : 0)); } }
        [VisualHint.SmartPropertyGrid.PropertyFeel(Feel.Checkbox)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x1 (SR2 is disabled if the load current drops below the deep light load threshold)",
                                                                "0x0 (SR2 is enabled if the load current drops below the deep light load threshold)")]
        [SortedProperty(5)]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool SR2Disable { get { return mGetBit(0x04); } set { mSetBit(0x04, (byte)(value ? 1 : 0)); } }
        [VisualHint.SmartPropertyGrid.PropertyFeel(Feel.Checkbox)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x1 (SR2 is disabled if the load current drops below the deep light load threshold)",
                                                                "0x0 (SR2 is enabled if the load current drops below the deep light load threshold)")]
        [SortedProperty(6)]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool SrEnableSoftStop { get { return mGetBit(0x02); } set { mSetBit(0x02, (byte)(value ? 1 : 0)); } }

        [VisualHint.SmartPropertyGrid.PropertyFeel(Feel.Checkbox)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x1 (Reenables the SRs during soft stop to facilitate discharging the load. The recommended setting is 1.)",
                                                                "0x0 (Do not Reenable the SRs during soft stop to facilitate discharging the load. The recommended setting is 1.) " )]
        [SortedProperty(7)]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool SrEnableSoftStopReEnable { get { return mGetBit(0x01); } set { mSetBit(0x01, (byte)(value ? 1 : 0)); } }

        /// <summary>
        /// Adds nothing to info, so neither the wrapped value nor the device page is part of the
        /// serialized form.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }

        /// <summary>
        /// Only the header label is added to the list, so the join has nothing to separate and the
        /// result is that label alone, with no bit states.
        /// </summary>
        public override string ToString()
        {
            List<string> strings = new List<string>();
            StringBuilder rslt = new StringBuilder();
            strings.Add("MFR_DEEP_LL_MODE: ");

            return String.Join("\r\n\r\n", strings.ToArray());
        }


        /// <summary>
        /// Writes all 16 bits through WordValue, whereas every property in this class works on
        /// ByteValue.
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
        /// True only when every bit in the mask is set; with the single-bit masks used here that is
        /// the state of that one bit. The int mask is cast to byte, so any bits above 0xFF are
        /// dropped.
        /// </summary>
        private bool mGetBit(int bit)
        {
            return (mDataValue.ByteValue & (byte)bit) == (byte)bit;
        }

        /// <summary>
        /// Any value other than exactly 1 clears the bits, so the properties pass 1 for true and 0
        /// for false.
        /// </summary>
        private void mSetBit(int bit, byte value)
        {
            if (value == 1)
            {
                mDataValue.ByteValue |= (byte)bit;
            }
            else
            {
                mDataValue.ByteValue &= (byte)~bit;
            }
        }

        /// <summary>
        /// The byte is copied to a local so it can be passed by ref to SetBitField, then stored
        /// back in a single assignment.
        /// </summary>
        private void mSetField(FieldDef def, byte value)
        {

            byte oldValue = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref oldValue, def.StartBit, def.NumBits, value);
            mDataValue.ByteValue = oldValue;
        }

        /// <summary>
        /// The byte is widened to UInt16 to match GetBitField's input, so its upper eight bits are
        /// always zero.
        /// </summary>
        private UInt16 mGetField(FieldDef def)
        {
            return CltNumberTransforms.GetBitField((UInt16)mDataValue.ByteValue, def.StartBit, def.NumBits);
        }

        /// <summary>
        /// Describes a bit field by start bit and width; how these map onto bit positions is
        /// decided by CltNumberTransforms.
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
            public int StartBit { get { return mStartBit; } set { mStartBit = value; } }
            public int NumBits { get { return mNumBits; } set { mNumBits = value; } }
        }
    }
}
