/*
 * Models a PMBus register as two bit fields, a startup overcurrent setting and a reporting-average
 * sample count, and exposes each as an enum property for the property grid. The static constructor
 * creates both FieldDefLong descriptors before any instance exists, so calcFields, called from the
 * instance constructor, hands the base class a populated array. Each property reads or writes its
 * own field within the base class's dataValue through its descriptor.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using System.ComponentModel;

	using OBDEREN.PRINOMEX.PropertyStuff;

	using VisualHint.SmartPropertyGrid;

	[TypeConverter(typeof(HexFieldsRegConverter)),]
	public class Max16545Config2RegModel : RegisterModelLongFieldsBase
	{
		/// <summary>
		/// Passes the command name, or null when fvp is null, together with the field list; the
		/// null check only guards the name lookup, and fvp itself is forwarded as given.
		/// </summary>
		public Max16545Config2RegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		#region Static Fields and Constructor
		private static FieldDefLong[] _FieldDefLongs;

		/// <summary>
		/// Each member's value is the raw four-digit code, and the sample count doubles per step:
		/// code n averages 2^n samples, so code 10 (1010b) means 1024 samples.
		/// </summary>
		public enum eNumSamples
		{
			[PropertyValueDisplayedAs("0000b: 1 sample (for reporting averaging)")]
			samples1 = 0,
			[PropertyValueDisplayedAs("0001b: 2 samples (for reporting averaging)")]
			samples2 = 1,
			[PropertyValueDisplayedAs("0010b: 4 samples (for reporting averaging)")]
			samples4 = 2,
			[PropertyValueDisplayedAs("0011b: 8 samples (for reporting averaging)")]
			samples8 = 3,
			[PropertyValueDisplayedAs("0100b: 16 samples (for reporting averaging)")]
			samples16 = 4,
			[PropertyValueDisplayedAs("0101b: 32 samples (for reporting averaging)")]
			samples32 = 5,
			[PropertyValueDisplayedAs("0110b: 64 samples (for reporting averaging)")]
			samples64 = 6,
			[PropertyValueDisplayedAs("0111b: 128 samples (for reporting averaging)")]
			samples128 = 7,
			[PropertyValueDisplayedAs("1000b: 256 samples (for reporting averaging)")]
			samples256 = 8,
			[PropertyValueDisplayedAs("1001b: 512 samples (for reporting averaging)")]
			samples512 = 9,
			[PropertyValueDisplayedAs("1010b: 1024 samples (for reporting averaging)")]
			samples1024 = 10,
			[PropertyValueDisplayedAs("1011b: 2048 samples (for reporting averaging)")]
			samples2048 = 11,
			[PropertyValueDisplayedAs("1100b: 4096 samples (for reporting averaging)")]
			samples4096 = 12,
			[PropertyValueDisplayedAs("1101b: 8192 samples (for reporting averaging)")]
			samples8192 = 13,
			[PropertyValueDisplayedAs("1110b: 16384 samples (for reporting averaging)")]
			samples16384 = 14,
			[PropertyValueDisplayedAs("1111b: 32768 samples (for reporting averaging)")]
			samples32768 = 15
		}

		/// <summary>
		/// Member values are the raw two-digit codes and do not rise with current: 10b means 8A,
		/// below the 16A of 00b; no member is declared for 11b.
		/// </summary>
		public enum eSuOcpCfg
		{
			[PropertyValueDisplayedAs("00b: 16A (startup OCP)")]
			a16 = 0,
			[PropertyValueDisplayedAs("01b: 24A (startup OCP)")]
			a24 = 1,
			[PropertyValueDisplayedAs("10b: 8A (startup OCP)")]
			a08 = 2
		}

		/// <summary>
		/// Rebuilds the array on each instance construction from the static descriptors, with the
		/// startup OCP field first, matching the order given by the SortedProperty numbers.
		/// </summary>
		private static FieldDefLong[] calcFields()
		{
			_FieldDefLongs = new FieldDefLong[]
			{
				_suOcpCfg,
				_numSamplesAveraging,
			};
			return _FieldDefLongs;
		}

		private static readonly FieldDefLong _suOcpCfg;
		private static readonly FieldDefLong _numSamplesAveraging;

		[SortedProperty(1), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
		public eSuOcpCfg SU_OCP_CFG
		{
			get
			{
				return _suOcpCfg.GetValueAsEnum<eSuOcpCfg>(dataValue);
			}
			set
			{
				_suOcpCfg.SetValueAsEnum(dataValue, value);
			}
		}

		[SortedProperty(2), PropertyFeel("list"),]
		public eNumSamples NUM_SAMPLES_AVERAGING
		{
			get
			{
				return _numSamplesAveraging.GetValueAsEnum<eNumSamples>(dataValue);
			}
			set
			{
				_numSamplesAveraging.SetValueAsEnum(dataValue, value);
			}
		}

		public override string ValueString
		{
			get
			{
				return $"";
			}
		}

		static Max16545Config2RegModel()
		{

			// The second argument matches the binary width shown in each enum's display strings:
			// two digits for the startup OCP codes, four for the sample counts.
			_suOcpCfg = new FieldDefLong(5, 2);

			_numSamplesAveraging = new FieldDefLong(3, 4);
		}
		#endregion Static Fields and Constructor
	}
}
