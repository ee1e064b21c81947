/*
 * Wraps a PmBusDataValue and presents its byte as four radio-button properties in a
 * SmartPropertyGrid. They are a time unit and a multiplier for the current delay, and the same
 * pair for the voltage and other delay. Each property reads or writes a bit field through
 * mGetField and mSetField, which pass a static FieldDef (start bit and width) to
 * CltNumberTransforms and work directly on the shared ByteValue. The static constructor builds
 * those four FieldDef objects before any instance can use them, and ToString renders both pairs as
 * text.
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
    /// Summary description for CltMfrDelayTimeUnitLtp8800DataValue.
    /// </summary>
    [Serializable]
    public class CltMfrDelayTimeUnitLtp8800DataValue : PmbusDataValueWrapperBase, ISerializable
    {

        /// <summary>
        /// The values ms = 0 and us = 1 match a 1-bit field, so the raw bit casts straight to this
        /// enum.
        /// </summary>
        public enum eDelayUnit
        {
            ms,
            us
        }

        /// <summary>
        /// Eight members with values 0 through 7 exactly fill a 3-bit field; the factor is only in
        /// the name, so a stored 3 means x64.
        /// </summary>
        public enum eDelayMultiplier
        {
            x1,
            x4,
            x16,
            x64,
            x128,
            x256,
            x512,
            x1024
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
            public int StartBit { get { return mStartBit; } set { mStartBit = value; } }
            public int NumBits { get { return mNumBits; } set { mNumBits = value; } }
        }
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        /// <summary>
        /// A null devicePage is allowed and only skips copying its working modes; dv must not be
        /// null when devicePage is given, because it is dereferenced.
        /// </summary>
        public CltMfrDelayTimeUnitLtp8800DataValue(IDevicePage devicePage, PmBusDataValue dv)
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
        protected CltMfrDelayTimeUnitLtp8800DataValue(SerializationInfo info, StreamingContext context)
        {

        }

        /// <summary>
        /// Browsable(false) keeps the raw value out of the grid, so only the four field properties
        /// are shown.
        /// </summary>
        [Browsable(false)]
        public PmBusDataValue PmbusDataValue { get { return mDataValue; } }
        [SortedProperty(1)]
        [PropertyFeel(Feel.RadioButton)]
        [PreventRefreshProperties]
        [PropertyValueDisplayedAs( true,
                                   eDelayUnit.ms, "0x0 (ms)",
                                   eDelayUnit.us, "0x1 (us)")]
        [PropertyLook( typeof(PropertyRadioButtonLook))]

        public eDelayUnit current_delay_unit
        {
            get
            {
                // The raw field value is cast to the enum with no range check; a 1-bit field can
                // only yield ms or us.
                return (eDelayUnit)mGetField(mCurrentFaultUnitField);
            }
            set
            {
                // Casting the enum to byte gives 0 or 1, which mSetField hands to SetBitField with
                // this field's start bit and width.
                mSetField(mCurrentFaultUnitField, (byte)value);
            }
        }

        [SortedProperty(2)]
        [PropertyFeel(Feel.RadioButton)]
        [PreventRefreshProperties]
        [PropertyValueDisplayedAs( true,
                                   eDelayMultiplier.x1, "(0x0) x 1",
                                   eDelayMultiplier.x4, "(0x1) x 4",
                                   eDelayMultiplier.x16, "(0x2) x 16",
                                   eDelayMultiplier.x64, "(0x3) x 64",
                                   eDelayMultiplier.x128, "(0x4) x 128",
                                   eDelayMultiplier.x256, "(0x5) x 256",
                                   eDelayMultiplier.x512, "(0x6) x 512",
                                   eDelayMultiplier.x1024, "(0x7) x 1024")]
        [PropertyLook( typeof(PropertyRadioButtonLook))]

        public eDelayMultiplier current_delay_multiplier
        {
            get
            {
                // For example, a raw field value of 5 casts to x256.
                return (eDelayMultiplier)mGetField(mCurrentDelayMultiplierField);
            }
            set
            {
                // Enum values 0 to 7 fit in the byte cast and in the 3-bit field.
                mSetField(mCurrentDelayMultiplierField, (byte)value);
            }
        }

        [SortedProperty(3)]
        [PropertyFeel(Feel.RadioButton)]
        [PreventRefreshProperties]
        [PropertyValueDisplayedAs( true,
                                   eDelayUnit.ms, "0x0 (ms)",
                                   eDelayUnit.us, "0x1 (us)")]
        [PropertyLook( typeof(PropertyRadioButtonLook))]

        public eDelayUnit voltage_other_delay_unit
        {
            get
            {
                // Uses its own FieldDef, separate from current_delay_unit, so the two units are
                // stored independently in the same byte.
                return (eDelayUnit)mGetField(mVoltageOtherFaultUnitField);
            }
            set
            {
                mSetField(mVoltageOtherFaultUnitField, (byte)value);
            }
        }

        [SortedProperty(4)]
        [PropertyFeel(Feel.RadioButton)]
        [PreventRefreshProperties]
        [PropertyValueDisplayedAs( true,
                                   eDelayMultiplier.x1, "(0x0) x 1",
                                   eDelayMultiplier.x4, "(0x1) x 4",
                                   eDelayMultiplier.x16, "(0x2) x 16",
                                   eDelayMultiplier.x64, "(0x3) x 64",
                                   eDelayMultiplier.x128, "(0x4) x 128",
                                   eDelayMultiplier.x256, "(0x5) x 256",
                                   eDelayMultiplier.x512, "(0x6) x 512",
                                   eDelayMultiplier.x1024, "(0x7) x 1024")]
        [PropertyLook( typeof(PropertyRadioButtonLook))]

        public eDelayMultiplier voltage_other_delay_multiplier
        {
            get
            {
                return (eDelayMultiplier)mGetField(mVoltageOtherDelayMultiplierField);
            }
            set
            {
                mSetField(mVoltageOtherDelayMultiplierField, (byte)value);
            }
        }

        /// <summary>
        /// Adds nothing to info, so the wrapped value and device page are not part of the
        /// serialized form.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }

        /// <summary>
        /// Enum ToString gives member names, so fields that decode to x4/us and x16/ms print "Cur
        /// Decode Time x4 us" and "Voltage Other Decode Time x16 ms", separated by a blank line.
        /// </summary>
        public override string ToString()
        {
            List<string> strings = new List<string>();
            StringBuilder rslt = new StringBuilder();

            strings.Add(string.Format("Cur Decode Time {0} {1}", current_delay_multiplier.ToString(), current_delay_unit));
            strings.Add(string.Format("Voltage Other Decode Time {0} {1}", voltage_other_delay_multiplier.ToString(), voltage_other_delay_unit));

            return String.Join("\r\n\r\n", strings.ToArray());
        }

        /// <summary>
        /// Runs once before first use of the type. Start bits 7, 6, 3 and 2 with widths 1, 3, 1 and
        /// 3 add up to eight bits; counted downward from each start bit, they put each unit bit
        /// just above its 3-bit multiplier, one pair per nibble. The exact bit numbering is applied
        /// by CltNumberTransforms.
        /// </summary>
        static CltMfrDelayTimeUnitLtp8800DataValue()
        {
            mCurrentFaultUnitField = new FieldDef(7, 1);
            mCurrentDelayMultiplierField = new FieldDef(6, 3);
            mVoltageOtherFaultUnitField = new FieldDef(3, 1);
            mVoltageOtherDelayMultiplierField = new FieldDef(2, 3);
        }

        /// <summary>
        /// Writes all 16 bits through WordValue, while the four properties work only on ByteValue.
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
        /// True only when every bit in the mask is set; the int mask is cast to byte first.
        /// </summary>
        private bool mGetBit(int bit)
        {
            return (mDataValue.ByteValue & (byte)bit) == (byte)bit;
        }

        /// <summary>
        /// Any value other than exactly 1 clears the masked bits.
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

        private void mSetField(FieldDef def, byte value)
        {

            // Copied to a local so it can be passed by ref, then written back in one assignment.
            byte oldValue = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref oldValue, def.StartBit, def.NumBits, value);
            mDataValue.ByteValue = oldValue;
        }

        private UInt16 mGetField(FieldDef def)
        {
            // The byte is widened to UInt16 for GetBitField, so the result never exceeds 255 and,
            // for these widths, never exceeds 7.
            return CltNumberTransforms.GetBitField((UInt16)mDataValue.ByteValue, def.StartBit, def.NumBits);
        }

        // current
        private static readonly FieldDef mCurrentFaultUnitField;
        /// <summary>
        /// Static readonly and assigned only in the static constructor, so all instances share the
        /// same four layouts.
        /// </summary>
        private static readonly FieldDef mCurrentDelayMultiplierField;
        // general fault
        private static readonly FieldDef mVoltageOtherFaultUnitField;
        private static readonly FieldDef mVoltageOtherDelayMultiplierField;
    }
}
