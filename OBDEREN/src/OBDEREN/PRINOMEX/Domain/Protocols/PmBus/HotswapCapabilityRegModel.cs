/*
 * Decodes the PMBus hotswap capability register into read-only grid properties. The base class
 * receives the command name, the FieldValuePair and the field definitions built by calcFields, and
 * each property getter extracts its own field from dataValue through the matching static
 * FieldDefLong.
 */
using VisualHint.SmartPropertyGrid;
using System.Windows.Forms;
using System.ComponentModel;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Drawing.Design;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Hotswap Capability Register (Pmbus 1.2 section 10.8.7)
	/// </summary>
	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class HotswapCapabilityRegModel : RegisterModelLongFieldsBase
	{
		/// <summary>
		/// When fvp is null, the base class gets a null name, and the null fvp itself is still
		/// passed on.
		/// </summary>
		public HotswapCapabilityRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		/// <summary>
		/// Maximum supported bus speeds
		/// </summary>
		public enum ePecSupport
		{
			[PropertyValueDisplayedAs("00b: 100 kHz max supported bus speed")]
			max100	= 0x00,
			[PropertyValueDisplayedAs("01b: 400 kHz max supported bus speed")]
			max400	= 0x01,
			[PropertyValueDisplayedAs("10b: 1 MHz max supported bus speed")]
			max1000	= 0x02,
		}

		/// <summary>
		/// Holds the array that calcFields built most recently, and is shared by every instance.
		/// </summary>
		private static FieldDefLong[]	_FieldDefLongs;
		private static readonly FieldDefLong	
			_pecSupport= new FieldDefLong(7, 1), 
			_maxBusSpeed = new FieldDefLong(6, 2),
			_smbalertSupport = new FieldDefLong(4, 1);

		private static FieldDefLong[] calcFields()
		{
			// This runs on each construction and rebuilds the shared array in the order PEC, bus
			// speed, SMBALERT. The static readonly definitions are already initialised by then, so
			// none of the entries is null.
			_FieldDefLongs = new FieldDefLong[]{_pecSupport, _maxBusSpeed, _smbalertSupport};
			return _FieldDefLongs;
		}	
		
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("1b: Supports PEC (packet error correction)", "0b: PEC not supported")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(1)]
		public bool PEC_SUPPORT { get { return _pecSupport.GetValueAsBool(dataValue); } }

		/// <summary>
		/// PMBus 1.2 (page 151)
		/// </summary>
		[PropertyFeel("list")]
		[SortedProperty(2)]
		public ePecSupport MAX_BUS_SPEED { get { return _maxBusSpeed.GetValueAsEnum<ePecSupport>(dataValue); } }

		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs("1b: SMBAlert and ARA is supported", "0b: SMBAlert and ARA is NOT supported")]
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
		public bool SMBALERT_SUPPORT { get { return _smbalertSupport.GetValueAsBool(dataValue); } }

		public override string ValueString
		{
			get
			{
				return string.Format("{0}", "");
			}
		}
	}
}
