/*
 * Wraps the single byte of the MFR_SYNC_LTP88XX PMBus command so a SmartPropertyGrid can show and
 * edit three of its bits, and turns it into one summary line for the grid. DataValue holds the
 * device page and the PmBusDataValue, and every property getter and setter goes through mGetField
 * and mSetField, which read or rewrite ByteValue in memory only. Nothing reaches the device until
 * Write is called. Read swaps in a freshly read PmBusDataValue, so edits not yet written are
 * replaced by the device's value. Converter formats a DataValue as its hex byte followed by its
 * ToString label.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Linear.Common;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.PmbusNumLib;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltMfrSyncLtp8800
    {
        /// <summary>
        /// Concrete class to be used by the UI
        /// </summary>
        [Serializable]
        public class DataValue : PmbusDataValueWrapperBase, ISerializable
        {
            /// <summary>
            /// Stores mapping of OBDEREN_Field bit positions
            /// </summary>
            private CltPmbusCommand mCommand;
            /// <summary>
            /// Each FieldDef pairs a start bit with a width of one, handed to CltNumberTransforms;
            /// the properties below touch only bits 6, 1 and 0 of the byte.
            /// </summary>
            private static readonly FieldDef mPLLdisable = new FieldDef(6, 1);
            private static readonly FieldDef mJitterEnable = new FieldDef(1, 1);
            private static readonly FieldDef mResolutionEnable5ns = new FieldDef(0, 1);
            /// <summary>
            /// stores PMBus info for serializing
            /// </summary>
            private PmBusDataValue mDataValue;
            /// <summary>
            /// Device page used by Read and Write; with a null page only the in-memory properties
            /// can be used.
            /// </summary>
            private IPmbusDevicePage mDevicePage;

            #region Smart Property Grid Interface

            [SortedProperty(1)]
            [PropertyFeel("checkbox")]
            [PropertyValueDisplayedAs("0x01 (SYNC function DISABLED)", "0x00 (SYNC function ENABLED)")]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            public bool PLLdisable
            {
                // Any nonzero field value reads as true; the setter writes 1 for true and 0 for
                // false, changing bit 6 of the cached byte only.
                get { return mGetField(mPLLdisable) != 0; }
                set { mSetField(mPLLdisable, (byte)(value ? 1 : 0)); }
            }

            [SortedProperty(3)]
            [PropertyFeel("checkbox")]
            [PropertyValueDisplayedAs("0x01 (Jitter on clock ENABLED to randomize frequency components)", "0x00 (Jitter on clock DISABLED)")]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            public bool JitterEnable
            {
                // Same mapping as PLLdisable, applied to bit 1: true writes 1, false writes 0, and
                // the change stays local until Write.
                get { return mGetField(mJitterEnable) != 0; }
                set { mSetField(mJitterEnable, (byte)(value ? 1 : 0)); }
            }
            [SortedProperty(4)]
            [PropertyFeel("radiobutton")]
            [PropertyValueDisplayedAs(typeof(eResolutionEnable5ns),
                                      eResolutionEnable5ns.MultiplesOf10ns,
                                      "0x00 (tSW varies in multiples of 10 ns -- 50% point is synchronized with 5 ns; see the External Frequency Synchronization section)",
                                      eResolutionEnable5ns.MultiplesOf5ns,
                                      "0x01 (tSW varies in multiples of 5 ns)")]
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            public eResolutionEnable5ns ResolutionEnable5ns
            {
                // The one-bit field reads as 0 or 1, which casts straight to MultiplesOf10ns or
                // MultiplesOf5ns; the setter casts the enum back to that number.
                get { return ((eResolutionEnable5ns)(mGetField(mResolutionEnable5ns))); }
                set { mSetField(mResolutionEnable5ns, (byte)value); }
            }

            /// <summary>
            /// Members hold the raw bit value, so they must stay 0 and 1 to fit the one-bit field
            /// at bit 0.
            /// </summary>
            public enum eResolutionEnable5ns : int
            {
                MultiplesOf10ns = 0,
                MultiplesOf5ns = 1,
            }

            #endregion

            /// <summary>
            /// Data Value Constructor
            /// </summary>
            /// <param name="devicePage">The parent device page</param>
            /// <param name="dv">Actual dataValue parsed from PMBus</param>
            public DataValue(IDevicePage devicePage, PmBusDataValue dv)
            {
                // The command code is fixed here, so Read and Write target MFR_SYNC_LTP88XX
                // whichever page is passed.
                mCommand = CltPmbusCommand.MFR_SYNC_LTP88XX;
                mDevicePage = devicePage;
                mDataValue = dv;
                if (devicePage != null)
                {
                    // Copies the page's working modes into the data value before any property is
                    // used; this step is skipped for a null page.
                    mDataValue.SetWorkingModes(devicePage.WorkingModes);
                }
            }

            /// <summary>
            /// Pmbus Data Value Constructor
            /// </summary>
            protected DataValue(SerializationInfo info, StreamingContext context)
            {
                mCommand = CltPmbusCommand.MFR_SYNC_LTP88XX;
            }

            /// <summary>
            /// Used to Write a new value to the I2C device
            /// </summary>
            public void Write()
            {
                // Sends the cached PmBusDataValue, including every bit changed through the
                // properties, to the device page under the fixed command.
                mDevicePage.WriteCommandValue(mCommand, mDataValue);
            }

            /// <summary>
            /// Used to Read the value from the I2C device
            /// </summary>
            public void Read()
            {
                // Replaces the cached object rather than updating it, so a caller still holding
                // the old PmbusDataValue reference keeps the old byte, and unwritten property
                // edits are dropped.
                mDataValue = mDevicePage.ReadCommandValue(mCommand);
            }

            /// <summary>
            /// Underlying PMBus data value
            /// </summary>
            [Browsable(false)]
            public PmBusDataValue PmbusDataValue { get { return mDataValue; } }

            /// <summary>
            /// Serialization
            /// </summary>
            /// <param name="info">Serialization</param>
            /// <param name="context">Serialization</param>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
            }

            public override string ToString()
            {
                return "User Trim Data3";
            }

            /// <summary>
            /// Sets the word value of the underlying data
            /// </summary>
            /// <param name="value"></param>
            public void SetValue(ushort value)
            {
                // Writes the whole word of the underlying value at once, without going through the
                // bit-field properties.
                mDataValue.WordValue.EntireWord = value;
            }


            /// <summary>
            /// Overridden from PmbusDataValueWrapperBase
            /// </summary>
            protected override PmBusDataValue mGetPmbusDataValue()
            {
                // Hands the base class the same cached object that the properties edit and that
                // Read replaces.
                return mDataValue;
            }

            #region Access functions

            /// <summary>
            /// Extracts value of a specified bit
            /// </summary>
            /// <param name="bit">bit</param>
            /// <returns>state of the bit</returns>
            private bool mGetBit(int bit)
            {
                return ((mDataValue.ByteValue & (byte)bit) == (byte)bit);
            }

            /// <summary>
            /// Sets a bit to 0 or 1
            /// </summary>
            /// <param name="bit">bit</param>
            /// <param name="value"></param>
            private void mSetBit(int bit, byte value)
            {
                if (value == 1)
                {
                    mDataValue.ByteValue |= (byte)bit;
                }
                else
                {
                    mDataValue.ByteValue &= (byte)(~(bit));
                }
            }

            /// <summary>
            /// extracts bit field from the underlying data
            /// </summary>
            /// <param name="def">field definition</param>
            private ushort mGetField(FieldDef def)
            {
                // Reads the field from ByteValue on every call, so a getter reflects the latest
                // Read or setter; for these one-bit fields the result is 0 or 1.
                return CltNumberTransforms.GetBitField(mDataValue.ByteValue, def.StartBit, def.NumBits);
            }

            /// <summary>
            /// Sets bit field to the underlying data
            /// </summary>
            /// <param name="def">field definition</param>
            /// <param name="value"></param>
            private void mSetField(FieldDef def, byte value)
            {
                // ByteValue is copied to a local because a property cannot be passed by ref;
                // SetBitField edits the copy and the result is stored back, and without the last
                // line the change would be lost.
                byte data = mDataValue.ByteValue;
                CltNumberTransforms.SetBitField(ref data, def.StartBit, def.NumBits, value);
                mDataValue.ByteValue = data;
            }

            #endregion
        }

        /// <summary>
        /// MFR_SYNC Converter class
        /// </summary>
        public class Converter : ExpandableObjectConverter
        {
            private static readonly Regex mHexRegex = new Regex(@"0x[0-9a-fA-F]", RegexOptions.Compiled);

            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            {
                if (destinationType == typeof(string)) return true;
                return base.CanConvertTo(context, destinationType);
            }

            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                // Rejecting string sources means the grid cannot parse typed text back into a
                // DataValue; the value is edited only through its expanded child properties.
                if (sourceType == typeof(string)) return false;
                return base.CanConvertFrom(context, sourceType);
            }


            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
            {
                return base.GetProperties(context, value, attributes);
            }

            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                return base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {

                if (destinationType == typeof(string))
                {
                    // A null value shows as an empty cell instead of failing on the cast below.
                    if (value == null) return string.Empty;
                    var dataValue = (DataValue)value;
                    // Formats the raw byte as two upper-case hex digits plus the ToString label;
                    // with PLLdisable and ResolutionEnable5ns set (bits 6 and 0) and all other
                    // bits clear, the byte is 0x41 and shows as "0x41 : User Trim Data3".
                    return string.Format("0x{0:X2} : {1}",
                                         dataValue.PmbusDataValue.ByteValue,
                                         dataValue.ToString()
                                         );
                }

                return base.ConvertTo(context, culture, value, destinationType);
            }

            public override bool GetPropertiesSupported(ITypeDescriptorContext context)
            {
                // Returning true whenever a context exists lets the grid expand the value into
                // PLLdisable, JitterEnable and ResolutionEnable5ns; without a context the base
                // class decides.
                if (context != null) return true;
                return base.GetPropertiesSupported(context);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return base.GetStandardValuesSupported(context);
            }
        }
    }
}
