/*
 * Wraps a PMBus data value for MFR_CONFIG_OBDEREN7841 and shows a one-bit temperature mode and a
 * two-bit DAC slew rate as radio-button properties. Each property reads and writes through a
 * static PmbusFieldDef that extracts or replaces its bits within mDataValue, so both properties
 * share one stored value. Read and Write move that value to and from the device page, and SetValue
 * overwrites its whole word.
 */
using System.Text;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;


using System;
using VisualHint.SmartPropertyGrid;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{

    [Serializable()]
    public class CltObderen7841MfrConfigDataValue : PmbusDataValueWrapperBase, ISerializable

    {

        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(1)]
        public eTempSelect TEMP_MODE
        {
            // The raw field is cast to eTempSelect without a check. The field is one bit wide, so
            // 0 maps to Internal and 1 maps to External.
            get { return (eTempSelect)mGetField(mExtTempSelect); }
            set { mSetField(mExtTempSelect, (UInt16)value); }
        }

        /// <summary>
        /// Only three of the four values a two-bit field can hold are named. A raw 3 casts to an
        /// eDacSlewRate value with no name.
        /// </summary>
        public enum eDacSlewRate
        {
            [PropertyValueDisplayedAs("2'b00 (Nominal DAC Slew Rate)")]
            Nominal = 0x0000,
            
            [PropertyValueDisplayedAs("2'b01 (Slow DAC Slew Rate)")]
            Slow = 0x0001,
            
            [PropertyValueDisplayedAs("2'b10 (Fast DAC Slew Rate)")]
            Fast = 0x0002,
        }
        
        
        public enum eTempSelect
        { 
            [PropertyValueDisplayedAs("1'b0 (Internal Temperature Mode)")]
            Internal = 0x0000,
            
            [PropertyValueDisplayedAs("1'b1 (External Temp Mode)")]
            External=0x0001,
        }
        
        [PropertyFeel("radiobutton")]
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eDacSlewRate DAC_SLEW_RATE
        {
            get { return (eDacSlewRate)mGetField(mSlewRateField); }

            // Writes the enum's number as the field value; for example, Fast stores 2.
            set { mSetField(mSlewRateField, (UInt16)value); }
        }




        /// <summary>
        /// When devicePage is non-null, dv must also be non-null, because the page's working modes
        /// are set on it.
        /// </summary>
        public CltObderen7841MfrConfigDataValue(IDevicePage devicePage, PmBusDataValue dv)
            : base()
        {
            mDevicePage = devicePage;
            mDataValue = dv;
            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        protected CltObderen7841MfrConfigDataValue(SerializationInfo info, StreamingContext context)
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
            list.Add("" + "" + "");
            return string.Join("" + "", list.ToArray());
        }

        public void Write()
        {
            // Requires a device page, because the value is sent through mDevicePage.
            mDevicePage.WriteCommandValue(CltPmbusCommand.MFR_CONFIG_OBDEREN7841, mDataValue);
        }

        public void Read()
        {
            // Swaps in the object the page returns, so the properties then read the device's word.
            mDataValue = mDevicePage.ReadCommandValue(CltPmbusCommand.MFR_CONFIG_OBDEREN7841);
        }


        public void SetValue(UInt16 value)
        {
            mDataValue.WordValue.EntireWord = value;
        }
#endregion COMMAND SENDERS






#region PMBUS FIELD ACCESS

        protected override PmBusDataValue mGetPmbusDataValue()
        { return mDataValue; }

        /// <summary>
        /// Leaves bit extraction to PmbusFieldDef, which receives the whole data value rather than
        /// a single byte.
        /// </summary>
        private UInt16 mGetField(PmbusFieldDef mode)
        {
            return mode.GetField(mDataValue);
        }


        private void mSetField(PmbusFieldDef mode, UInt16 fieldValue)
        {

            mode.SetField(mDataValue, fieldValue);

        }

#endregion PMBUS FIELD ACCESS



#region PMBUS BIT ACCESS




        /// <summary>
        /// Each field is given as a start bit and a width. The slew-rate width of 2 allows the
        /// three named rates plus one value with no name.
        /// </summary>
        private static readonly PmbusFieldDef mExtTempSelect = new PmbusFieldDef(2, 1);
        private static readonly PmbusFieldDef mSlewRateField = new PmbusFieldDef(1,2);
#endregion PMBUS BIT ACCESS
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;
        
    }
}
