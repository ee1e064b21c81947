/*
 * Models a data-logging configuration register as a 3-bit sampling-interval code plus one enable
 * bit for each of nine measured channels, shown in a property grid. The constructor passes the
 * base the command name, the field-value pair and the field list from calcFields. Each property
 * reads or writes its own bits in the shared dataValue. LogIntervalSeconds turns the interval code
 * into seconds. LogChans turns the enable bits into an ordered channel list, and NumChansSelwected
 * counts that list.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286MfrLogConfigRegModel : RegisterModelLongFieldsBase
    {

		/// <summary>
		/// Reassigned to a fresh array each time an instance is constructed.
		/// </summary>
		private static FieldDefLong[] _FieldDefLongs;
		/// <summary>
		/// A null fvp gives the base a null name instead of throwing on fvp.PmbusCommand.
		/// </summary>
		public Obderen4286MfrLogConfigRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

 
        /// <summary>
        /// These members have no explicit values, so they run from 0 (Iout) to 8 (Adin2) in
        /// declared order. LogChans adds them in the same order.
        /// </summary>
        public enum eLogChan
        {
            [PropertyValueDisplayedAs("IOUT")]
            Iout,
            [PropertyValueDisplayedAs("PIN")]
            Pin,
            [PropertyValueDisplayedAs("VIN")]
            Vin,
            [PropertyValueDisplayedAs("VOUT")]
            Vout,
            [PropertyValueDisplayedAs("VDS")]
            Vds,
            [PropertyValueDisplayedAs("CH1")]
            Ch1,
            [PropertyValueDisplayedAs("CH2")]
            Ch2,
            [PropertyValueDisplayedAs("ADIN1")]
            Adin1,
            [PropertyValueDisplayedAs("ADIN2")]
            Adin2
        }
        private int _numChansSelected;

		/// <summary>
		/// Every 3-bit code from 0 to 7 has a member.
		/// </summary>
		public enum eLogInterval
		{
			[PropertyValueDisplayedAs("(3'b 000) 0.28 ms")]
			Interval0p28 = 0,
			[PropertyValueDisplayedAs("(3'b 001) 0.57 ms")]
			Interval0p57 = 1,
			[PropertyValueDisplayedAs("(3'b 010) 1.13 ms")]
			Intervalp13 = 2,
			[PropertyValueDisplayedAs("(3'b 011) 2.27 ms")]
			Interval2p27 = 3,
			[PropertyValueDisplayedAs("(3'b 100) 4.53 ms")]
			Interval4p53 = 4,
			[PropertyValueDisplayedAs("(3'b 101) 9.06 ms")]
			Interval9p06 = 5,
			[PropertyValueDisplayedAs("(3'b 110) 18.12 ms")]
			Interval18p12 = 6,
			[PropertyValueDisplayedAs("(3'b 111) 36.25 ms")]
			Interval36p25 = 7,
		}

		/// <summary>
		/// This method is declared above the static field definitions, but it only runs from the
		/// constructor. The language guarantees that static initialization has filled those fields
		/// by then. The base receives the list in the order written here, from offset 15 down to 0.
		/// </summary>
		private static FieldDefLong[] calcFields()
		{
		return _FieldDefLongs = new FieldDefLong[] { 
        fieldInvHist,
		fieldLogInterval,
        fieldLogAdin2,
        fieldLogAdin1,
        fieldLogCh2Iout,
        fieldLogCh1Iout,
        fieldLogVds,
        fieldLogVout,
        fieldLogVin,
        fieldLogPin,
        fieldLogIout,
		}; 
		}

		/// <summary>
		/// This field appears only in the field list and has no property of its own.
		/// </summary>
		static FieldDefLong fieldInvHist = new FieldDefLong(bitOffset: 15, bitWidth: 1);
		static FieldDefLong fieldLogInterval = new FieldDefLong(bitOffset: 14, bitWidth: 3);
		/// <summary>
		/// Each one-bit enable flag has its own offset, from 8 (ADIN2) down to 0 (IOUT).
		/// </summary>
		static FieldDefLong fieldLogAdin2 = new FieldDefLong(bitOffset: 8, bitWidth: 1);
		static FieldDefLong fieldLogAdin1 = new FieldDefLong(bitOffset: 7, bitWidth: 1);
		static FieldDefLong fieldLogCh2Iout = new FieldDefLong(bitOffset: 6, bitWidth: 1);
		static FieldDefLong fieldLogCh1Iout = new FieldDefLong(bitOffset: 5, bitWidth: 1);
		static FieldDefLong fieldLogVds = new FieldDefLong(bitOffset: 4, bitWidth: 1);
		static FieldDefLong fieldLogVout = new FieldDefLong(bitOffset: 3, bitWidth: 1);
		static FieldDefLong fieldLogVin = new FieldDefLong(bitOffset: 2, bitWidth: 1);
		static FieldDefLong fieldLogPin = new FieldDefLong(bitOffset: 1, bitWidth: 1);
		static FieldDefLong fieldLogIout = new FieldDefLong(bitOffset: 0, bitWidth: 1);


		/// <summary>
		/// Radio buttons offer the eight interval codes from eLogInterval.
		/// </summary>
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[SortedProperty(1)]
		[PropertyFeel("radiobutton")]
		public eLogInterval LOG_INTERVAL
		{ 
			get { return fieldLogInterval.GetValueAsEnum<eLogInterval>(dataValue); } 
			set { fieldLogInterval.SetValueAsEnum<eLogInterval>(dataValue, value); } 
		}
		/// <summary>
		/// The interval is 2^code times 0.000283203125 s. For example, code 4 gives 16 × 0.000283203125 =
		/// 0.00453125 s, about 4.53 ms, and code 7 gives 128 × 0.000283203125 = 0.03625 s. The display
		/// labels are rounded, so they can differ slightly in the last digit.
		/// </summary>
		[Browsable(false)]
		public float LogIntervalSeconds { get { return (float)System.Math.Pow(2, (int)LOG_INTERVAL) * 0.000283203125f; } }
		/// <summary>
		/// The two labels are the grid text for the set bit and the clear bit.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) ADIN2 Selected for Data Logging", "(1'b 0) Not Selected")]
		[SortedProperty(2)]
		public bool LOG_ADIN2
		{ 
			get { return fieldLogAdin2.GetValueAsBool(dataValue); } 
			set { fieldLogAdin2.SetValueAsBool(dataValue, value); } 
		}
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) ADIN1 Selected for Data Logging", "(1'b 0) Not Selected")]
		[SortedProperty(3)]
		public bool LOG_ADIN1
		{ 
			get { return fieldLogAdin1.GetValueAsBool(dataValue); } 
			set { fieldLogAdin1.SetValueAsBool(dataValue, value); } 
		}
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) CH2 IOUT (VSENSE2+ - VSENSE2-) Selected for Data Logging", "(1'b 0) Not Selected")]
		[SortedProperty(4)]
		public bool LOG_CH2_IOUT
		{ 
			get { return fieldLogCh2Iout.GetValueAsBool(dataValue); } 
			set { fieldLogCh2Iout.SetValueAsBool(dataValue, value); } 
		}
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) CH1 IOUT (VSENSE1+ - VSENSE1-) Selected for Data Logging", "(1'b 0) Not Selected")]
		[SortedProperty(5)]
		public bool LOG_CH1_IOUT
		{ 
			get { return fieldLogCh1Iout.GetValueAsBool(dataValue); } 
			set { fieldLogCh1Iout.SetValueAsBool(dataValue, value); } 
		}
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) VDS Selected for Data Logging", "(1'b 0) Not Selected")]
		[SortedProperty(6)]
		public bool LOG_VDS
		{ 
			get { return fieldLogVds.GetValueAsBool(dataValue); } 
			set { fieldLogVds.SetValueAsBool(dataValue, value); } 
		}
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) VOUT (SOURCE) Selected for Data Logging", "(1'b 0) Not Selected")]
		[SortedProperty(7)]
		public bool LOG_VOUT
		{ 
			get { return fieldLogVout.GetValueAsBool(dataValue); } 
			set { fieldLogVout.SetValueAsBool(dataValue, value); } 
		}
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) VIN (VDD) Selected for Data Logging", "(1'b 0) Not Selected")]
		[SortedProperty(8)]
		public bool LOG_VIN
		{ 
			get { return fieldLogVin.GetValueAsBool(dataValue); } 
			set { fieldLogVin.SetValueAsBool(dataValue, value); } 
		}
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) PIN Selected for Data Logging", "(1'b 0) Not Selected")]
		[SortedProperty(9)]
		public bool LOG_PIN
		{ 
			get { return fieldLogPin.GetValueAsBool(dataValue); } 
			set { fieldLogPin.SetValueAsBool(dataValue, value); } 
		}
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) IOUT (VSENSE+ - VSENSE-) Selected for Data Logging", "(1'b 0) Not Selected")]
		[SortedProperty(10)]
		public bool LOG_IOUT
		{ 
			get { return fieldLogIout.GetValueAsBool(dataValue); } 
			set { fieldLogIout.SetValueAsBool(dataValue, value); } 
		}

        /// <summary>
        /// ValueString is always empty for this model.
        /// </summary>
        public override string ValueString { get { return $""; } }

        [Browsable(false)]
        public List<eLogChan> LogChans
        {
            get
            {
                // The flags are checked from IOUT (offset 0) upward, so the list follows eLogChan
                // order. For example, with LOG_IOUT, LOG_VIN and LOG_ADIN1 set the result is
                // [Iout, Vin, Adin1]. With no flag set it is an empty list, not null. Each read
                // builds a new list from the current dataValue.
                List<eLogChan> logChans = new List<eLogChan>();
                if (LOG_IOUT)
                    logChans.Add(eLogChan.Iout);
                if (LOG_PIN)
                    logChans.Add(eLogChan.Pin);
                if (LOG_VIN)
                    logChans.Add(eLogChan.Vin);
                if (LOG_VOUT)
                    logChans.Add(eLogChan.Vout);
                if (LOG_VDS)
                    logChans.Add(eLogChan.Vds);
                if (LOG_CH1_IOUT)
                    logChans.Add(eLogChan.Ch1);
                if (LOG_CH2_IOUT) 
                    logChans.Add(eLogChan.Ch2);
                if (LOG_ADIN1)
                    logChans.Add(eLogChan.Adin1);
                if (LOG_ADIN2)
                    logChans.Add(eLogChan.Adin2);
                return logChans;

            }
        }

        /// <summary>
        /// Each read rebuilds LogChans just to count it. With the three flags in the example above
        /// it returns 3, and it can return at most 9.
        /// </summary>
        [Browsable(false)]
        public int NumChansSelwected { get { return LogChans.Count;  } }
    }
}
