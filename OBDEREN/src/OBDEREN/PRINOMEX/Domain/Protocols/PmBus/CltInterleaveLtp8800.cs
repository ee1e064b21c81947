/*
 * Presents the LTP8800 INTERLEAVE command word as three editable fields for a property grid, and
 * moves that word to and from a device page. DataValue holds one PmBusDataValue. Its GroupID,
 * NumberInGroup and InterleaveOrder properties each read or rewrite a 4-bit slice of that value's
 * 16-bit word through CltNumberTransforms, so edits change the word in place. Read replaces the
 * held value with what the device page returns and Write sends it back, so both go through the
 * page passed to the constructor. Converter lets the grid show the object as its hex word plus a
 * label and expand it into those fields.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.PmbusNumLib;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// This class involves the data value of an interleave command, specifically for LTP8800 part.
    /// </summary>
    public class CltInterleaveLtp8800
    {
        [Serializable]
        public class DataValue : PmbusDataValueWrapperBase, ISerializable
        {
            /// <summary>
            /// Sixteen steps, 0 to 15, which exactly fill the 4-bit InterleaveOrder field.
            /// </summary>
            public enum eInterleaveOrder : int
            {
                e0  = 0,
                e1  = 1,
                e2  = 2,
                e3  = 3,
                e4  = 4,
                e5  = 5,
                e6  = 6,
                e7  = 7,
                e8  = 8,
                e9  = 9,
                e10 = 10,
                e11 = 11,
                e12 = 12,
                e13 = 13,
                e14 = 14,
                e15 = 15
            }

            [SortedProperty(1)]
            public ushort GroupID { get { return mGetField(mGroupID); } set { mSetField(mGroupID, (byte)value); } }

            [SortedProperty(2)]
            public byte NumberInGroup { get { return (byte)mGetField(mNumberInGroup); } set { mSetField(mNumberInGroup, value); } }

            /// <summary>
            /// These are the labels for the grid's drop-down list. Each order n is shown as n steps
            /// of one sixteenth of tSW; for example e5 reads "5 x 22.5 (5 x tSW/16)".
            /// </summary>
            [SortedProperty(3)]
            [PropertyValueDisplayedAs(true, new object[] {
                                      eInterleaveOrder.e0, "0 x 22.5 (0 x tSW/16)",
                                      eInterleaveOrder.e1, "1 x 22.5 (1 x tSW/16)",
                                      eInterleaveOrder.e2, "2 x 22.5 (2 x tSW/16)",
                                      eInterleaveOrder.e3, "3 x 22.5 (3 x tSW/16)",
                                      eInterleaveOrder.e4, "4 x 22.5 (4 x tSW/16)",
                                      eInterleaveOrder.e5, "5 x 22.5 (5 x tSW/16)",
                                      eInterleaveOrder.e6, "6 x 22.5 (6 x tSW/16)",
                                      eInterleaveOrder.e7, "7 x 22.5 (7 x tSW/16)",
                                      eInterleaveOrder.e8, "8 x 22.5 (8 x tSW/16)",
                                      eInterleaveOrder.e9, "9 x 22.5 (9 x tSW/16)",
                                      eInterleaveOrder.e10, "10 x 22.5 (10 x tSW/16)",
                                      eInterleaveOrder.e11, "11 x 22.5 (11 x tSW/16)",
                                      eInterleaveOrder.e12, "12 x 22.5 (12 x tSW/16)",
                                      eInterleaveOrder.e13, "13 x 22.5 (13 x tSW/16)",
                                      eInterleaveOrder.e14, "14 x 22.5 (14 x tSW/16)",
                                      eInterleaveOrder.e15, "15 x 22.5 (15 x tSW/16)" })]
            [PropertyFeel("list")]
            public eInterleaveOrder InterleaveOrder { get { return (eInterleaveOrder)mGetField(mInterleaveOrder); } set { mSetField(mInterleaveOrder, (byte)value); } }

            /// <summary>
            /// Wraps the data value it is given instead of creating one. Working modes are copied
            /// from the page only when a page is given. With a null page the fields can still be
            /// decoded and edited, but Write and Read go through mDevicePage.
            /// </summary>
            public DataValue(IDevicePage devicePage, PmBusDataValue dv) 
            {
                mCommand = CltPmbusCommand.INTERLEAVE;
                mDevicePage = devicePage;
                mDataValue = dv;

                if (devicePage != null) mDataValue.SetWorkingModes(devicePage.WorkingModes);                
            }

            /// <summary>
            /// This is the serialization constructor for ISerializable, and it sets only the
            /// command code.
            /// </summary>
            protected DataValue(SerializationInfo info, StreamingContext context) 
            {
                mCommand = CltPmbusCommand.INTERLEAVE;
            }

            public void  Write()                { mDevicePage.WriteCommandValue(mCommand, mDataValue); }
            /// <summary>
            /// Reassigns mDataValue to whatever the page returns, and the field getters then decode
            /// that value.
            /// </summary>
            public void  Read()                 { mDataValue = mDevicePage.ReadCommandValue(mCommand); }
            [Browsable(false)]
            public PmBusDataValue  PmbusDataValue    { get { return mDataValue; } }
            public void   GetObjectData(SerializationInfo info, StreamingContext context) { }

            public override string ToString()   { return "OBDEREN Interleave Command"; }

            public void   SetValue(ushort value)                { mDataValue.WordValue.EntireWord = value; }
            protected override PmBusDataValue mGetPmbusDataValue() { return (mDataValue); }

            private bool            mGetBit(int bit)            { return ((mDataValue.WordValue.EntireWord & (ushort)bit) == (ushort)bit); }
            private void            mSetBit(int bit, byte value){ if (value == 1) mDataValue.WordValue.EntireWord |= ((ushort)bit); else mDataValue.WordValue.EntireWord = (ushort)(mDataValue.WordValue.EntireWord & ~((ushort)bit)); }
            private ushort          mGetField(FieldDef def)     { return (CltNumberTransforms.GetBitField(mDataValue.WordValue.EntireWord, def.StartBit, def.NumBits)); }
            /// <summary>
            /// The word is copied to a local because a property cannot be passed by ref.
            /// SetBitField edits the copy, and the result is stored back in one assignment.
            /// </summary>
            private void            mSetField(FieldDef def, ushort value) { ushort temp = mDataValue.WordValue.EntireWord; CltNumberTransforms.SetBitField(ref temp, def.StartBit, def.NumBits, value); mDataValue.WordValue.EntireWord = temp; }

            /// <summary>
            /// Field layouts given as start bit and width, passed to CltNumberTransforms. The
            /// starts 11, 7 and 3 are four apart, so the three 4-bit fields do not overlap.
            /// </summary>
            private static readonly FieldDef                       mGroupID              = new FieldDef(11, 4);
            private static readonly FieldDef                       mNumberInGroup        = new FieldDef(7, 4);
            private static readonly FieldDef                       mInterleaveOrder      = new FieldDef(3, 4);            

            /// <summary>
            /// This is the word that every field property reads and writes, and Read replaces it as
            /// a whole.
            /// </summary>
            private PmBusDataValue                 mDataValue;
            private CltPmbusCommand                mCommand;
            private IPmbusDevicePage               mDevicePage;                        
        }

        /// <summary>
        /// Type converter for the property grid. It renders DataValue as one summary string and,
        /// being an ExpandableObjectConverter, exposes its properties as child rows.
        /// </summary>
        public class Converter : ExpandableObjectConverter
        {
            private static readonly Regex mHexRegex = new Regex("^0x[0-9a-f]{4}$", RegexOptions.Compiled);

            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            {
                if (destinationType == typeof(string))
                    return true;

                return base.CanConvertTo(context, destinationType);
            }

            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                // Text input is refused, so the summary string cannot be typed over; the value
                // changes only through its child fields.
                if (sourceType == typeof(string)) return (false);

                return base.CanConvertFrom(context, sourceType);
            }
            
            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
            {
                return (base.GetProperties(context, value, attributes));
            }

            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                return base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string))
                {
                    // A null value renders as an empty string instead of reaching the cast below.
                    if (value == null)
                        return (string.Empty);

                    // Any non-null value that is not a DataValue makes this cast throw
                    // InvalidCastException.
                    DataValue dv = (DataValue)value;

                    // Shows the raw word as four lowercase hex digits, e.g. "0x0028 : OBDEREN
                    // Interleave Command".
                    return (string.Format("0x{0:x4} : {1}", dv.PmbusDataValue.WordValue.EntireWord, dv.ToString()));
                }
                return (base.ConvertTo(context, culture, value, destinationType));
            }

            public override bool GetPropertiesSupported(ITypeDescriptorContext context)
            {
                // When a context is supplied, as the grid does, expansion is always reported as
                // supported; without one the base class decides.
                if (context != null)
                    return (true);

                return (base.GetPropertiesSupported(context));
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return (base.GetStandardValuesSupported(context));
            }
        }
    }
}
