/*
 * Maps the eight bits of a PMBus status byte onto boolean properties for a SmartPropertyGrid view.
 * Each property reads and writes dataValue through a shared static FieldDef. The static
 * constructor creates all eight definitions before the first instance is made. Each constructor
 * call then runs calcFields to build the array the base receives. That array holds only the bit-7
 * and bit-6 definitions; the other six are used by their properties but are not passed to the
 * base. The layout of bits 5 to 0 matches the fault register model.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class Obderen4215StatusRegModel:RegisterModelBase
    {
		/// <summary>
		/// A null pair gives the base a null name instead of being dereferenced here.
		/// </summary>
		public Obderen4215StatusRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		/// <summary>
		/// Static and shared, so the latest construction's array is the one held here.
		/// </summary>
		private static FieldDef[] _fieldDefs;
		private static FieldDef fieldOnStatus;
		private static FieldDef fieldGpioStatus;
		private static FieldDef fieldFetShortPresent;
		private static FieldDef fieldEnPinStatus;
		private static FieldDef fieldPowerBad;
		private static FieldDef fieldOCCooldownStatus;
		private static FieldDef fieldUVStatus;
		private static FieldDef fieldOVStatus;
		/// <summary>
		/// 0xFFFF, covering the full low 16 bits.
		/// </summary>
		public override ulong VerificationMask
		{
			get
			{
				return 65535uL;
			}
		}
		/// <summary>
		/// Each access returns a new single-entry list containing STATUS_WORD.
		/// </summary>
		public override List<string> ExtraLtProdFields => new List<string>(new string[1]
		{
			"STATUS_WORD"
		}).ToList();
		/// <summary>
		/// The getter extracts this flag from dataValue through fieldOnStatus, and the setter
		/// writes it back through the same FieldDef.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyDisable]
		[PropertyValueDisplayedAs(new string[]
		{
			"(1'b 1) MOSFETs commanded to turn on",
			"(1'b 0) MOSFETs NOT commanded to turn on"
		})]
		[PropertyFeel("checkbox")]
		[SortedProperty(2)]
		public bool FET_ON
		{
			get
			{
				return fieldOnStatus.GetValueAsBool(dataValue);
			}
			set
			{
				fieldOnStatus.SetValueAsBool(dataValue, value);
			}
		}
		/// <summary>
		/// Backed by fieldGpioStatus, one of the two definitions calcFields passes to the base.
		/// </summary>
		[PropertyDisable]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new string[]
		{
			"(1'b 1) GPIO pin is high",
			"(1'b 0) GPIo pin is low"
		})]
		[SortedProperty(2)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool GPIO_PIN
		{
			get
			{
				return fieldGpioStatus.GetValueAsBool(dataValue);
			}
			set
			{
				fieldGpioStatus.SetValueAsBool(dataValue, value);
			}
		}
		/// <summary>
		/// Backed by fieldFetShortPresent.
		/// </summary>
		[SortedProperty(4)]
		[PropertyValueDisplayedAs(new string[]
		{
			"(1'b 1) ADCs have detected a shorted MOSFET",
			"(1'b 0) OK"
		})]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyDisable]
		[PropertyFeel("checkbox")]
		public bool FET_SHORT_PRESENT
		{
			get
			{
				return fieldFetShortPresent.GetValueAsBool(dataValue);
			}
			set
			{
				fieldFetShortPresent.SetValueAsBool(dataValue, value);
			}
		}
		/// <summary>
		/// The checkbox shows the stored bit. The label text ties a set bit to a low ENB pin.
		/// </summary>
		[SortedProperty(5)]
		[PropertyDisable]
		[PropertyValueDisplayedAs(new string[]
		{
			"(1'b 1) ENB pin is low (enabled)",
			"(1'b 0) ENB pin is high (disabled)"
		})]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool ENB_PIN
		{
			get
			{
				return fieldEnPinStatus.GetValueAsBool(dataValue);
			}
			set
			{
				fieldEnPinStatus.SetValueAsBool(dataValue, value);
			}
		}
		/// <summary>
		/// Backed by fieldPowerBad. Its labels are written in terms of the power-good threshold.
		/// </summary>
		[SortedProperty(6)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyDisable]
		[PropertyValueDisplayedAs(new string[]
		{
			"(1'b 1) Output Voltage is greater than power-good threshold",
			"(1'b 0) Output Voltage NOT greater than power-good threshold"
		})]
		public bool POWER_BAD
		{
			get
			{
				return fieldPowerBad.GetValueAsBool(dataValue);
			}
			set
			{
				fieldPowerBad.SetValueAsBool(dataValue, value);
			}
		}
		/// <summary>
		/// Backed by fieldOCCooldownStatus.
		/// </summary>
		[SortedProperty(7)]
		[PropertyValueDisplayedAs(new string[]
		{
			"(1'b 1) An overcurrent fault has occurred and the part is going through a cool-down cycle.",
			"(1'b 0) OK"
		})]
		[PropertyDisable]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		public bool OC_COOLDOWN
		{
			get
			{
				return fieldOCCooldownStatus.GetValueAsBool(dataValue);
			}
			set
			{
				fieldOCCooldownStatus.SetValueAsBool(dataValue, value);
			}
		}
		/// <summary>
		/// Backed by fieldUVStatus.
		/// </summary>
		[PropertyFeel("checkbox")]
		[PropertyDisable]
		[PropertyValueDisplayedAs(new string[]
		{
			"(1'b 1) Input under-voltage ",
			"(1'b 0) OK"
		})]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(8)]
		public bool UV_STATUS
		{
			get
			{
				return fieldUVStatus.GetValueAsBool(dataValue);
			}
			set
			{
				fieldUVStatus.SetValueAsBool(dataValue, value);
			}
		}
		/// <summary>
		/// Backed by fieldOVStatus.
		/// </summary>
		[SortedProperty(9)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyDisable]
		[PropertyValueDisplayedAs(new string[]
		{
			"(1'b 1) Input is over-voltage",
			"(1'b 0) OK"
		})]
		public bool OV_STATUS
		{
			get
			{
				return fieldOVStatus.GetValueAsBool(dataValue);
			}
			set
			{
				fieldOVStatus.SetValueAsBool(dataValue, value);
			}
		}
		public override string ValueString
		{
			get
			{
				// Inserts dataValue three times and the raw word once. For example, 8 and 136 give
				// "8 (Ldo81368)<now>".
				return string.Format("{0} (Ldo{0}{1}{0})<now>", new object[] { dataValue, _fvp.CurrentValue.RawUShortVal });
			}
		}
		private static FieldDef[] calcFields()
		{
			// Only fieldOnStatus and fieldGpioStatus go into this two-element array.
			_fieldDefs = new FieldDef[2]
			{
				fieldOnStatus,
				fieldGpioStatus
			};
			return _fieldDefs;
		}
		static Obderen4215StatusRegModel()
		{
			// The first arguments go from 7 down to 0 with no gaps, so all eight bits of the low
			// byte are mapped. Every field takes 1 as its second argument.
			fieldOnStatus = new FieldDef(7, 1);
			fieldGpioStatus = new FieldDef(6, 1);
			fieldFetShortPresent = new FieldDef(5, 1);
			fieldEnPinStatus = new FieldDef(4, 1);
			fieldPowerBad = new FieldDef(3, 1);
			fieldOCCooldownStatus = new FieldDef(2, 1);
			fieldUVStatus = new FieldDef(1, 1);
			fieldOVStatus = new FieldDef(0, 1);
		}
	}
}
