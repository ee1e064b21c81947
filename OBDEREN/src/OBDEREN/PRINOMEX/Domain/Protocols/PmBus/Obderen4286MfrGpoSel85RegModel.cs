/*
 * Presents a PMBus register value as four 4-bit output-select fields in a property grid. The
 * constructor passes the base class the command name, the field-value pair and the field list from
 * calcFields. Each property then reads or writes its own bits in the shared dataValue through one
 * static FieldDefLong. The field definitions are static and shared by every instance, so only
 * dataValue differs between instances.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286MfrGpoSel85RegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp gives the base a null name instead of throwing on fvp.PmbusCommand, and fvp
        /// itself is still passed on. calcFields must be static because it runs inside the
        /// base-constructor call, before the instance exists.
        /// </summary>
        public Obderen4286MfrGpoSel85RegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

		/// <summary>
		/// Every construction overwrites this with a new array holding the same four definitions.
		/// </summary>
		private static FieldDefLong[] _FieldDefLongs;
 
		/// <summary>
		/// Codes 11 to 14 have no member here.
		/// </summary>
		public enum eGpioSel5
		{
			[PropertyValueDisplayedAs("(4'b 0000) Tri-State")]
			Tristate = 0,
			[PropertyValueDisplayedAs("(4'b 0001) GPOn")]
			Gpo4 = 1,
			[PropertyValueDisplayedAs("(4'b 0010) CMPOUT")]
			CmpOut = 2,
			[PropertyValueDisplayedAs("(4'b 0011) PWR_GOOD")]
			PwrGood = 3,
			[PropertyValueDisplayedAs("(4'b 0100) FAULT")]
			Fault = 4,
			[PropertyValueDisplayedAs("(4'b 0101) IOUT_OC_STATUS")]
			IoutOcStatus = 5,
			[PropertyValueDisplayedAs("(4'b 0110) ADC_SS_DONE (OBDEREN4287 only)")]
			AdcSsDone = 6,
			[PropertyValueDisplayedAs("(4'b 0111) SHED_LOADS")]
			ShedLoads = 7,
			[PropertyValueDisplayedAs("(4'b 1000) OP1_STATUS")]
			Op1Status = 8,
			[PropertyValueDisplayedAs("(4'b 1001) ALERT")]
			Alert = 9,
			[PropertyValueDisplayedAs("(4'b 1010) L_ALERT")]
			LAlert = 10,
			[PropertyValueDisplayedAs("(4'b 1111) COMM (OBDEREN4287 only)")]
			Comm = 15,
		}

		/// <summary>
		/// The offsets step down by 4 and each width is 4, so the four selector fields sit side by
		/// side without overlapping.
		/// </summary>
		static FieldDefLong fieldSel8 = new FieldDefLong(bitOffset: 15, bitWidth: 4);
		static FieldDefLong fieldSel7 = new FieldDefLong(bitOffset: 11, bitWidth: 4);
		static FieldDefLong fieldSel6 = new FieldDefLong(bitOffset: 7, bitWidth: 4);
		static FieldDefLong fieldSel5 = new FieldDefLong(bitOffset: 3, bitWidth: 4);


		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[SortedProperty(0)]
		[PropertyFeel("radiobutton")]
		public eGpioSel4 SEL8
		{ 
			get { return fieldSel8.GetValueAsEnum<eGpioSel4>(dataValue); } 
			set { fieldSel8.SetValueAsEnum<eGpioSel4>(dataValue, value); } 
		}
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[SortedProperty(1)]
		[PropertyFeel("radiobutton")]
		public eGpioSel4 SEL7
		{ 
			get { return fieldSel7.GetValueAsEnum<eGpioSel4>(dataValue); } 
			set { fieldSel7.SetValueAsEnum<eGpioSel4>(dataValue, value); } 
		}
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[SortedProperty(2)]
		[PropertyFeel("radiobutton")]
		public eGpioSel4 SEL6
		{ 
			get { return fieldSel6.GetValueAsEnum<eGpioSel4>(dataValue); } 
			set { fieldSel6.SetValueAsEnum<eGpioSel4>(dataValue, value); } 
		}
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[SortedProperty(3)]
		[PropertyFeel("radiobutton")]
		public eGpioSel5 SEL5
		{ 
			get { return fieldSel5.GetValueAsEnum<eGpioSel5>(dataValue); } 
			set { fieldSel5.SetValueAsEnum<eGpioSel5>(dataValue, value); } 
		}

        /// <summary>
        /// ValueString is always empty for this model.
        /// </summary>
        public override string ValueString { get { return $""; } }
		/// <summary>
		/// The base receives the fields in this order, from the highest offset to the lowest.
		/// </summary>
		private static FieldDefLong[] calcFields()
		{ return _FieldDefLongs = new FieldDefLong[] {fieldSel8, fieldSel7, fieldSel6, fieldSel5,}; }

	}
}
