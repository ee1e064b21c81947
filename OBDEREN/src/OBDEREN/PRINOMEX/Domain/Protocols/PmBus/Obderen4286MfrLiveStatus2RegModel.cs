/*
 * Shows a status byte in a property grid as three busy flags and a two-bit mode-pin reading.
 * Construction passes the base the command name, the field-value pair and the field list. Each
 * property reads or writes its bits in the shared dataValue through one static FieldDefLong. This
 * model uses HexFieldsByteRegConverter, not the HexFieldsRegConverter used by the other two
 * models.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286MfrLiveStatus2RegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp yields a null name rather than a dereference of fvp.PmbusCommand, and
        /// calcFields is static because it runs before the instance exists.
        /// </summary>
        public Obderen4286MfrLiveStatus2RegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

		/// <summary>
		/// Every construction reassigns this to a fresh array of the four definitions.
		/// </summary>
		private static FieldDefLong[] _FieldDefLongs;
 
		/// <summary>
		/// Only codes 0, 1 and 3 have members, and code 2 has none.
		/// </summary>
		public enum eModeInput
		{
			[PropertyValueDisplayedAs("(2'b 00) MODE Pin Low")]
			ModeLow = 0,
			[PropertyValueDisplayedAs("(2'b 01) MOD Pin Float")]
			ModeFloat = 1,
			[PropertyValueDisplayedAs("(2'b 11) MODE Pin High")]
			ModeHigh = 3,
		}

		/// <summary>
		/// All four fields lie at offset 7 or below, inside one byte.
		/// </summary>
		static FieldDefLong fieldPmbBusy = new FieldDefLong(bitOffset: 7, bitWidth: 1);
		static FieldDefLong fieldEeBusy = new FieldDefLong(bitOffset: 6, bitWidth: 1);
		static FieldDefLong fieldCfgBusy = new FieldDefLong(bitOffset: 5, bitWidth: 1);
		static FieldDefLong fieldModeInput = new FieldDefLong(bitOffset: 1, bitWidth: 2);


		/// <summary>
		/// The two labels are the grid text for the set bit and the clear bit.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) PMBus is Busy", "(1'b 0) OK")]
		[SortedProperty(1)]
		public bool PMB_BUSY
		{ 
			get { return fieldPmbBusy.GetValueAsBool(dataValue); } 
			set { fieldPmbBusy.SetValueAsBool(dataValue, value); } 
		}
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) EEPROM is Busy", "(1'b 0) OK")]
		[SortedProperty(2)]
		public bool EE_BUSY
		{ 
			get { return fieldEeBusy.GetValueAsBool(dataValue); } 
			set { fieldEeBusy.SetValueAsBool(dataValue, value); } 
		}
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("(1'b 1) EEPROM Busy reading config", "(1'b 0) OK")]
		[SortedProperty(3)]
		public bool CFG_BUSY
		{ 
			get { return fieldCfgBusy.GetValueAsBool(dataValue); } 
			set { fieldCfgBusy.SetValueAsBool(dataValue, value); } 
		}
		/// <summary>
		/// Unlike the three flags, MODE_INPUT carries no PropertyLook or PropertyFeel attribute.
		/// </summary>
		[SortedProperty(4)]
		public eModeInput MODE_INPUT
		{ 
			get { return fieldModeInput.GetValueAsEnum<eModeInput>(dataValue); } 
			set { fieldModeInput.SetValueAsEnum<eModeInput>(dataValue, value); } 
		}

        /// <summary>
        /// ValueString is always empty here.
        /// </summary>
        public override string ValueString { get { return $""; } }
		private static FieldDefLong[] calcFields()
		{ return _FieldDefLongs = new FieldDefLong[] {fieldPmbBusy, fieldEeBusy, fieldCfgBusy, fieldModeInput,}; }

	}
}
