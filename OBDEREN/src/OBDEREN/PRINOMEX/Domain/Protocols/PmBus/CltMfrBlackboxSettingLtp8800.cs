/*
 * Wraps the MFR_BLACKBOX_SETTING value of one device page so that a property grid can show it and
 * edit it as two enumerated fields. DataValue holds a PmBusDataValue. The MaxRecords and
 * RecordingOptions properties read and write bit fields in its ByteValue through mGetField and
 * mSetField, so edits change only the held value until Write sends it to the device page. Read
 * fetches a fresh value from the page. Converter shows a DataValue as its byte in hex followed by
 * the command name, and reports it as expandable while refusing text input.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;

using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltMfrBlackboxSettingLtp8800
    {
        #region DataValue
        /// <summary>
        /// DataValue class for MFR_BLACKBOX_SETTING on LTP8800
        /// </summary>
        [Serializable]
        public class DataValue : PmbusDataValueWrapperBase, ISerializable
        {
            #region Public Properties and Enumerations
            /// <summary>
            /// Members are the raw field contents: the getter casts the extracted field straight to
            /// this type, and the setter casts it back to byte.
            /// </summary>
            public enum eMaxRecords
            { Max150k = 0,     // 0x0 --> Max record number = 150,000 -- recommended when at < 85degC
              Max16k = 1 };    // 0x1 --> Max record number = 16,000 -- recommended when at 125degC
            /// <summary>
            /// The grid shows the property as radio buttons, with the paired label for each member;
            /// SortedProperty(1) and SortedProperty(2) set the order of the two properties.
            /// </summary>
            [PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook)), PropertyValueDisplayedAs(true,
                eMaxRecords.Max150k, "0x00 (Max record number = 150,000 -- recommended when at < 85degC)",
                eMaxRecords.Max16k,  "0x01 (Max record number = 16,000 -- recommended when at 125degC)"),
            SortedProperty(1)]
            public eMaxRecords MaxRecords
            {
                // The field is extracted from the byte and cast with no range check, so a field
                // value that matches no member comes back as an unnamed enum value.
                get { return (eMaxRecords)mGetField(mMaxRecords); }
                // Only this field of the held value is rewritten; nothing goes to the device until
                // Write is called.
                set { mSetField(mMaxRecords, (byte)value); }
            }

            public enum eRecordingOptions
            { RecordNone = 0,                    // 0x0 --> No recording
              RecordJustBeforeShutdown = 1,      // 0x1 --> Record only telemetry just before the final shutdown
              RecordShutdownAndRetries = 2,      // 0x2 --> Record telemetry of final shutdown and all retry attempts
              RecordAll = 3 };                   // 0x3 --> Record telemetry of final shutdown, all retry attempts, and normal unit-off per the CTRL pin and the OPERATION command
            [PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook)), PropertyValueDisplayedAs(true,
                eRecordingOptions.RecordNone,                   "0x0 (No recording)",
                eRecordingOptions.RecordJustBeforeShutdown,     "0x1 (Record only telemetry just before the final shutdown)",
                eRecordingOptions.RecordShutdownAndRetries,     "0x2 (Record telemetry of final shutdown and all retry attempts)",
                eRecordingOptions.RecordAll,                    "0x3 (Record telemetry of final shutdown, all retry attempts, and normal unit-off per the CTRL pin and the OPERATION command)"),
            SortedProperty(2)]
            public eRecordingOptions RecordingOptions
            {
                // Same extraction as MaxRecords, but with the RecordingOptions field definition.
                get { return (eRecordingOptions)mGetField(mRecordingOptions); }
                set { mSetField(mRecordingOptions, (byte)value); }
            }
            #endregion Public Properties and Enumerations

            #region Constructor
            /// <summary>
            /// devicePage may be null, which only skips copying its working modes into dv; Read and
            /// Write still need a page to work on.
            /// </summary>
            public DataValue(IDevicePage devicePage, PmBusDataValue dv)
            {
                mCommand = CltPmbusCommand.MFR_BLACKBOX_SETTING;

                mDevicePage = devicePage;
                mDataValue = dv;
                if (devicePage != null) { mDataValue.SetWorkingModes(devicePage.WorkingModes); };
            }
            #endregion Constructor

            /// <summary>
            /// Serialization constructor: only the command is restored, and GetObjectData writes
            /// nothing, so no device page or value comes back with the object.
            /// </summary>
            protected DataValue(SerializationInfo info, StreamingContext context)
            {
                mCommand = CltPmbusCommand.MFR_BLACKBOX_SETTING;
            }

            /// <summary>
            /// Sends the held value, with every field edit made so far, to the device page under
            /// the command set in the constructor.
            /// </summary>
            public void Write()
            {
                mDevicePage.WriteCommandValue(mCommand, mDataValue);
            }

            /// <summary>
            /// Replaces the held value object with the one the page returns, so a PmbusDataValue
            /// reference taken earlier still points at the old object.
            /// </summary>
            public void Read()
            {
                mDataValue = mDevicePage.ReadCommandValue(mCommand);
            }

            [Browsable(false)]
            public PmBusDataValue PmbusDataValue { get { return mDataValue; } }

            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
            }

            /// <summary>
            /// Returns fixed text whatever the value holds; Converter.ConvertTo puts it after the
            /// hex byte.
            /// </summary>
            public override string ToString()
            {
                return "MFR_BLACKBOX_SETTING (0xF0)";

            }
            /// <summary>
            /// Sets the whole word, while the field properties read and write ByteValue.
            /// </summary>
            public void SetValue(UInt16 value)
            {
                mDataValue.WordValue.EntireWord = value;
            }
            #region PmbusDataValueWrapperBase Members
            protected override PmBusDataValue mGetPmbusDataValue()
            {
                return mDataValue;
            }
            #endregion PmbusDataValueWrapperBase Members


            #region Privates
            /// <summary>
            /// bit is a mask, not a bit index: mGetBit(4) tests 0x04, and the result is true only
            /// when every bit of the mask is set.
            /// </summary>
            private bool mGetBit(int bit)
            {
                bool value = ((mDataValue.ByteValue) & (byte)bit) == (byte)bit;
                return value;
            }

            /// <summary>
            /// Only a value of 1 sets the mask bits; any other value, including 2, clears them.
            /// </summary>
            private void mSetBit(int bit, byte value)
            {
                if (value == 1)
                {
                    mDataValue.ByteValue = (byte)(mDataValue.ByteValue | (byte)bit);
                }
                else
                {
                    mDataValue.ByteValue = (byte)(mDataValue.ByteValue & ~((byte)bit));
                }
            }

            /// <summary>
            /// The byte is widened to 16 bits before extraction; the start and width of the field
            /// come from def.
            /// </summary>
            private UInt16 mGetField(FieldDef def)
            {
                byte dv = mDataValue.ByteValue;
                UInt16 value = CltNumberTransforms.GetBitField((UInt16)dv, def.StartBit, def.NumBits);
                return value;
            }

            /// <summary>
            /// Works on a local copy of the byte because SetBitField takes it by ref, then stores
            /// the result back into the held value.
            /// </summary>
            private void mSetField(FieldDef def, byte value)
            {
                byte dv = mDataValue.ByteValue;
                CltNumberTransforms.SetBitField(ref dv, def.StartBit, def.NumBits, value);
                mDataValue.ByteValue = dv;
            }

            /// <summary>
            /// Both constructors set this to MFR_BLACKBOX_SETTING; Read and Write address the page
            /// with it.
            /// </summary>
            private CltPmbusCommand mCommand;
            /// <summary>
            /// Both fields live in the low byte of the value. FieldDef takes (highest bit, bit
            /// count), so MaxRecords is bit 2 and RecordingOptions is bits 1..0; they do not overlap.
            /// </summary>
            private static readonly FieldDef mMaxRecords = new FieldDef(2 ,1);
            private static readonly FieldDef mRecordingOptions = new FieldDef(1 ,2);

            /// <summary>
            /// The value that the field properties, Write and the converter work on; each Read
            /// replaces it.
            /// </summary>
            private PmBusDataValue mDataValue;
            private IPmbusDevicePage mDevicePage;

            #endregion Privates
        }
        #endregion DataValue

        #region Converter  Data
        public class Converter : System.ComponentModel.ExpandableObjectConverter
        {
            public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
            {
                if (destinationType == typeof(System.String)){return true;}
                return base.CanConvertTo(context, destinationType);
            }

            public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType)
            {
                // Text cannot be converted back into a DataValue, so the value changes only
                // through its field properties.
                if (sourceType == typeof(System.String)){return false;}
                return base.CanConvertFrom(context, sourceType);
            }

            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
            {
                return base.GetProperties(context, value, attributes);
            }

            public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                return base.ConvertFrom(context, culture, value);
            }

            /// <summary>
            /// Example: a held byte of 0x05 becomes "0x05 (MFR_BLACKBOX_SETTING (0xF0))". A null
            /// value gives an empty string, and an object that is not a DataValue fails the cast.
            /// </summary>
            public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
            {
                if (destinationType== typeof(System.String))
                {
                    if (value == null) return string.Empty;
                    DataValue dv = (DataValue)value;
                    string str;
                    str = String.Format("0x{0:X2} ({1})", dv.PmbusDataValue.ByteValue, dv.ToString());

                    return str;
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }

            public override bool GetPropertiesSupported(ITypeDescriptorContext context)
            {
                // With a context, the value is reported as having sub-properties, and
                // GetProperties hands back the base class list of them.
                if (context!=null)
                    return true;
                return base.GetPropertiesSupported(context);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return base.GetStandardValuesSupported(context);
            }

            static Regex mHexRegex = new Regex(@"[xX][0-9a-f]+", RegexOptions.Compiled);
        }
        #endregion Converters
    }
}
