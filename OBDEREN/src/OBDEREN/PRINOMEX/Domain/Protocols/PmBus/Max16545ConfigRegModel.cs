/*
 * Models a PMBus configuration register as seven bit fields: current ADC enable, soft-start delay,
 * power-good threshold, severe and moderate overcurrent settings, input overvoltage threshold and
 * alert averaging. Static FieldDefLong descriptors are created once in the static constructor,
 * then calcFields passes them to the base class each time an instance is built. Each property
 * reads or writes its own field within the base class's dataValue through its descriptor;
 * single-bit fields appear as booleans and the rest as enums.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using System.ComponentModel;
	using System.Runtime.CompilerServices;

	using VisualHint.SmartPropertyGrid;

	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class Max16545ConfigRegModel : RegisterModelLongFieldsBase
	{
		public Max16545ConfigRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		#region Static Fields and Constructor
		private static FieldDefLong[] _FieldDefLongs;

		/// <summary>
		/// Only three codes are named; the two-digit code 11b has no member.
		/// </summary>
		public enum eSSCfg
		{
			[PropertyValueDisplayedAs("00b: 0 ms (soft-start delay)")]
			ms00 = 0,
			[PropertyValueDisplayedAs("01b: 10 ms (soft-start delay)")]
			ms10 = 1,
			[PropertyValueDisplayedAs("10b: 20 ms (soft-start delay)")]
			ms20 = 2
		}

		public enum ePGTh
		{
			[PropertyValueDisplayedAs("00b: PG = 11V, SC = 9V")]
			v11 = 0,
			[PropertyValueDisplayedAs("01b: PG = 10V, SC = 8V")]
			v10 = 1,
			[PropertyValueDisplayedAs("10b: PG = 9V, SC = 7V")]
			v09 = 2,
			[PropertyValueDisplayedAs("11b: PG = 8V, SC = 6V")]
			v08 = 3
		}

		public enum eNumAvesAlert
		{
			[PropertyValueDisplayedAs("00b: 1 sample (averaging for PMBus warning levels)")]
			samples1 = 0,
			[PropertyValueDisplayedAs("01b: 2 samples (averaging for PMBus warning levels)")]
			samples2 = 1,
			[PropertyValueDisplayedAs("10b: 4 samples (averaging for PMBus warning levels)")]
			samples4 = 2,
			[PropertyValueDisplayedAs("11b: 8 samples (averaging for PMBus warning levels)")]
			samples8 = 3
		}

		/// <summary>
		/// Values are raw codes, not ordered by voltage: 01b is the lowest threshold at 14V and 00b
		/// is 16V, so reordering or renumbering members would change the code that is written.
		/// </summary>
		public enum eOvpTh
		{
			[PropertyValueDisplayedAs("00b: 16V = VIN_OV threshold")]
			v16 = 0,
			[PropertyValueDisplayedAs("01b: 14V = VIN_OV threshold")]
			v14 = 1,
			[PropertyValueDisplayedAs("10b: 17V = VIN_OV threshold")]
			v17 = 2,
			[PropertyValueDisplayedAs("11b: 18V = VIN_OV threshold")]
			v18 = 3
		}

		/// <summary>
		/// Codes do not rise with timeout: 11b is the shortest at 10 us and 01b the longest at 250
		/// ms.
		/// </summary>
		public enum eMocpCfg
		{
			[PropertyValueDisplayedAs("00b: 100 us (moderate OCP timeout)")]
			us100 = 0,
			[PropertyValueDisplayedAs("01b: 250 ms (moderate OCP timeout)")]
			ms250 = 1,
			[PropertyValueDisplayedAs("10b: 100 ms (moderate OCP timeout)")]
			ms100 = 2,
			[PropertyValueDisplayedAs("11b: 10 us (moderate OCP timeout)")]
			us010 = 3
		}

		/// <summary>
		/// Array order runs from the descriptor with the highest first argument (13) down to the
		/// lowest (1), the same order as the SortedProperty numbers on the properties.
		/// </summary>
		private static FieldDefLong[] calcFields()
		{
			_FieldDefLongs = new FieldDefLong[]
			{
				_iAdcDisable,
				_ssCfg,
				_pwrgdThreshold,
				_ocpCfg,
				_mocpCfg,
				_ovpThreshold,
				_numAvesAlert,
			};
			return _FieldDefLongs;
		}

		private static readonly FieldDefLong _iAdcDisable;
		private static readonly FieldDefLong _ssCfg;
		private static readonly FieldDefLong _pwrgdThreshold;
		private static readonly FieldDefLong _ocpCfg;
		private static readonly FieldDefLong _mocpCfg;
		private static readonly FieldDefLong _ovpThreshold;
		private static readonly FieldDefLong _numAvesAlert;

		/// <summary>
		/// True means the current ADC is off, so the checkbox is ticked when the bit reads 1b.
		/// </summary>
		[SortedProperty(1), PropertyValueDisplayedAs("1b: I-ADC Disabled", "0b: I-ADC Enabled"), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook))]
		public bool I_ADC_DISABLE
		{
			get
			{
				return _iAdcDisable.GetValueAsBool(dataValue);
			}
			set
			{
				_iAdcDisable.SetValueAsBool(dataValue, value);
			}
		}

		[SortedProperty(2), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
		public eSSCfg SS_CFG
		{
			get
			{
				return _ssCfg.GetValueAsEnum<eSSCfg>(dataValue);
			}
			set
			{
				_ssCfg.SetValueAsEnum(dataValue, value);
			}
		}

		[SortedProperty(3), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
		public ePGTh PWRGD_THRESHOLD
		{
			get
			{
				return _pwrgdThreshold.GetValueAsEnum<ePGTh>(dataValue);
			}
			set
			{
				_pwrgdThreshold.SetValueAsEnum(dataValue, value);
			}
		}

		/// <summary>
		/// A single bit shown as two radio choices: false selects 130% and true 150% of the
		/// reference overcurrent level.
		/// </summary>
		[SortedProperty(4), PropertyValueDisplayedAs(true, new object[] { false, "0b: Severe OCP = 130% of reference OCP", true, "1b: Severe OCP = 150% of reference OCP" }), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
		public bool OCP_CFG
		{
			get
			{
				return _ocpCfg.GetValueAsBool(dataValue);
			}
			set
			{
				_ocpCfg.SetValueAsBool(dataValue, value);
			}
		}

		[SortedProperty(5), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
		public eMocpCfg MOCP_CFG
		{
			get
			{
				return _mocpCfg.GetValueAsEnum<eMocpCfg>(dataValue);
			}
			set
			{
				_mocpCfg.SetValueAsEnum(dataValue, value);
			}
		}

		[SortedProperty(6), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
		public eOvpTh OVP_THRESHOLD
		{
			get
			{
				return _ovpThreshold.GetValueAsEnum<eOvpTh>(dataValue);
			}
			set
			{
				_ovpThreshold.SetValueAsEnum(dataValue, value);
			}
		}

		[SortedProperty(7), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
		public eNumAvesAlert NUM_AVES_ALERT
		{
			get
			{
				return _numAvesAlert.GetValueAsEnum<eNumAvesAlert>(dataValue);
			}
			set
			{
				_numAvesAlert.SetValueAsEnum(dataValue, value);
			}
		}

		public override string ValueString
		{
			get
			{
				return $"";
			}
		}

		static Max16545ConfigRegModel()
		{

			// The second argument matches the width in the display strings: 1 for the two boolean
			// fields, 2 for each enum field.
			_iAdcDisable = new FieldDefLong(13, 1);

			_ssCfg = new FieldDefLong(12, 2);

			_pwrgdThreshold = new FieldDefLong(9, 2);

			_ocpCfg = new FieldDefLong(7, 1);

			_mocpCfg = new FieldDefLong(6, 2);

			_ovpThreshold = new FieldDefLong(3, 2);

			_numAvesAlert = new FieldDefLong(1, 2);
		}
		#endregion Static Fields and Constructor
	}
}
