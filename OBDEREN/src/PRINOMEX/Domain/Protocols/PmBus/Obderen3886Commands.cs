/*
 * Supplies one PMBus device's voltage limits and its datasheet command table, exposed as a single
 * shared instance. A static constructor creates that instance, and callers reach it through
 * Instance. Datasheet lookups such as names, default values and product mappings are all passed to
 * a RegularCommandsWithXmlDatasheetInfo object. That object is built on first use and is handed
 * myCreateCommandInfo as a callback so it can fill its command table.
 */
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Constant limit properties override the base class, and every datasheet query goes through
	/// the lazily built helper returned by datasheetInfo().
	/// </summary>
	public class Obderen3886Commands : Obderen3886CommandsBase
	{
		/// <summary>
		/// Set once by the static constructor and never reassigned afterwards.
		/// </summary>
		private static Obderen3886Commands _instance;

		/// <summary>
		/// Null until the first call to datasheetInfo(), then cached for the life of the instance.
		/// </summary>
		private RegularCommandsWithXmlDatasheetInfo _datasheetInfo;

		/// <summary>
		/// The constructor is protected, so only this class and derived classes can create
		/// instances; other code uses Instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected Obderen3886Commands()
		{
		}

		public override float maxHiRangeVout
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 13.8f;
			}
		}

		public override float maxLoRangeVout
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 7.0f;
			}
		}

		public override float maxVin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 60.0f;
			}
		}

		/// <summary>
		/// The high-range maximum (14.0) sits 0.2 above maxHiRangeVout (13.8).
		/// </summary>
		public override float maxHiRangeVoutMax
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 14.0f;
			}
		}

		/// <summary>
		/// The low-range maximum and maxLoRangeVout are both 7.0, so this range has no margin
		/// between them.
		/// </summary>
		public override float maxLoRangeVoutMax
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 7.0f;
			}
		}

		/// <summary>
		/// Never null when read, because the static constructor runs before the first access to any
		/// static member.
		/// </summary>
		public static Obderen3886Commands Instance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Obderen3886Commands._instance;
			}
		}

		/// <summary>
		/// Reading this property builds the datasheet helper if it does not yet exist.
		/// </summary>
		public override LtProdMappingsBase LtProdMappings
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return datasheetInfo().LtProdMappings;
			}
		}

		protected override float minimumVoutInHiRange
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2.0f;
			}
		}

		/// <summary>
		/// Looks a name up by its raw command code; the overload below does the same for a
		/// CltPmbusCommand.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetDatasheetName(ushort cmd)
		{
			return datasheetInfo().GetDatasheetName(cmd);
		}

		/// <summary>
		/// The property bag is passed through unchanged, so the helper decides how the page context
		/// affects the default value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
		{
			return datasheetInfo().GetDefaultValue(bag, cmd);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetDatasheetName(CltPmbusCommand cmd)
		{
			return datasheetInfo().GetDatasheetName(cmd);
		}

		/// <summary>
		/// Registers each command code with a datasheet name and a default value. The cast on each
		/// value picks the overload: (ushort) selects the integer form, while a double literal or a
		/// (double) cast selects the floating form. Float literals such as 0.25f, 6.5f or 29.75f
		/// are exact in binary, so widening them to double leaves the value unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
		{
			cmds.addDatasheetInfo(0x01, "~CHANNEL", (ushort)0x40);
			cmds.addDatasheetInfo(0x02, "~MFR_COMMON", (ushort)0x1e);
			cmds.addDatasheetInfo(0x10, "~VOUT_COMMAND", (ushort)0x00);
			cmds.addDatasheetInfo(0x21, "~VOUT_MAX", (double)2.0f);
			cmds.addDatasheetInfo(0x24, "~VOUT_MARGIN_HIGH", (double)14.0f);
			cmds.addDatasheetInfo(0x25, "~VOUT_MARGIN_LOW", 2.1);
			cmds.addDatasheetInfo(0x26, "~VOUT_TRANSITION_RATE", 1.9);
			cmds.addDatasheetInfo(0x27, "~VOUT_DROOP", (double)0.25f);
			cmds.addDatasheetInfo(0x33, "~POWER_GOOD_ON", (double)350);
			cmds.addDatasheetInfo(0x35, "~VIN_MAX", (double)6.5f);
			cmds.addDatasheetInfo(0x36, "~VIN_TARGET", (double)6.0f);
			cmds.addDatasheetInfo(0x38, "~FREQUENCY_SWITCH", 1.8);
			cmds.addDatasheetInfo(0x40, "~VIN_ON", 2.2);
			cmds.addDatasheetInfo(0x41, "~VIN_OFF", (ushort)184);
			cmds.addDatasheetInfo(0x42, "~INTERLEAVE", 2.15);
			cmds.addDatasheetInfo(0x43, "~IOUT_CAL_GAIN", 1.85);
			cmds.addDatasheetInfo(0x44, "~IOUT_CAL_OFFSET", 1.8);
			cmds.addDatasheetInfo(0x45, "~VOUT_OV_FAULT_LIMIT", (ushort)184);
			cmds.addDatasheetInfo(0x46, "~VOUT_OV_FAULT_RESPONSE", (double)29.75f);
			cmds.addDatasheetInfo(0x47, "~VOUT_OV_WARN_LIMIT", (ushort)0);
			cmds.addDatasheetInfo(0x4a, "~VOUT_UV_FAULT_RESPONSE", (double)20.0f);
			cmds.addDatasheetInfo(0x4f, "~OT_FAULT_LIMIT", (double)100);
			cmds.addDatasheetInfo(0x50, "~OT_FAULT_RESPONSE", (ushort)184);
			cmds.addDatasheetInfo(0x51, "~OT_WARN_LIMIT", (double)85);
			cmds.addDatasheetInfo(0x53, "~UT_WARN_LIMIT", (double)-40.0f);
			cmds.addDatasheetInfo(0x54, "~UT_FAULT_RESPONSE", (ushort)184);
			cmds.addDatasheetInfo(0x55, "~VIN_OV_FAULT_LIMIT", (double)48);
			cmds.addDatasheetInfo(0x56, "~VIN_OV_FAULT_RESPONSE", (ushort)128);
			cmds.addDatasheetInfo(0x58, "~IIN_OC_WARN_LIMIT", 6.3);
			cmds.addDatasheetInfo(0x5d, "~POWER_GOOD_OFF", (double)10.0f);
			cmds.addDatasheetInfo(0x60, "~TON_DELAY", (double)0);
			cmds.addDatasheetInfo(0x61, "~TON_RISE", (double)8.0f);
			cmds.addDatasheetInfo(0x62, "~TON_MAX_FAULT_LIMIT", (double)10.0f);
			cmds.addDatasheetInfo(0x63, "~TON_MAX_FAULT_RESPONSE", (ushort)184);
			cmds.addDatasheetInfo(0x64, "~TOFF_DELAY", (double)0);
			cmds.addDatasheetInfo(0x65, "~TOFF_FALL", (double)8.0f);
			cmds.addDatasheetInfo(0x66, "~TOFF_MAX_WARN_LIMIT", (double)150);
			cmds.addDatasheetInfo(0x7a, "~VOUT_SCALE_LOOP", (ushort)0);
			cmds.addDatasheetInfo(0x7b, "~IOUT_GAIN", (ushort)0);
			cmds.addDatasheetInfo(0x7c, "~IOUT_OFFSET", (ushort)0);
			cmds.addDatasheetInfo(0x7d, "~TEMP_GAIN", (ushort)0);
			cmds.addDatasheetInfo(0x7e, "~TEMP_OFFSET", (ushort)0);
			cmds.addDatasheetInfo(0x80, "~POUT_AVG_FILTER", (ushort)17);
			// The five USER_DATA entries are all registered with a default of zero.
			cmds.addDatasheetInfo(0xb0, "~USER_DATA_00", (ushort)0);
			cmds.addDatasheetInfo(0xb1, "~USER_DATA_01", (ushort)0);
			cmds.addDatasheetInfo(0xb2, "~USER_DATA_02", (ushort)0);
			cmds.addDatasheetInfo(0xb3, "~USER_DATA_03", (ushort)0);
			cmds.addDatasheetInfo(0xb4, "~USER_DATA_04", (ushort)0);
			cmds.addDatasheetInfo(0xb9, "~POUT_MAX", (double)0);
			cmds.addDatasheetInfo(0xba, "~MAX_DUTY", (double)0);
			// These MFR_ entries give integer defaults through the ushort overload, apart from the
			// VIN_MIN, VIN_MAX, RESTART_DELAY, EE_ERASE and CHAN_FAULT_LOG entries, which use
			// doubles.
			cmds.addDatasheetInfo(0xd0, "~MFR_CHAN_CONFIG", (ushort)29);
			cmds.addDatasheetInfo(0xd1, "~MFR_CONFIG_ALL", (ushort)97);
			cmds.addDatasheetInfo(0xd2, "~MFR_CONFIG_OBDEREN3886", (ushort)27027);
			cmds.addDatasheetInfo(0xd3, "~MFR_CONFIG_OBDEREN3886", (ushort)112);
			cmds.addDatasheetInfo(0xd4, "~MFR_CONFIG_PMBUS_HIGH_VERSION", (ushort)193);
			cmds.addDatasheetInfo(0xd5, "~MFR_CONFIG_PMBUS_LOW_VERSION", (ushort)192);
			cmds.addDatasheetInfo(0xdb, "~MFR_VIN_MIN", (double)350);
			cmds.addDatasheetInfo(0xdc, "~MFR_VIN_MAX", (double)500);
			cmds.addDatasheetInfo(0xe6, "~MFR_RETRY_DELAY", (ushort)79);
			cmds.addDatasheetInfo(0xe8, "~MFR_RESTART_DELAY", (double)5.0f);
			cmds.addDatasheetInfo(0xe9, "~MFR_VOUT_PEAK", (ushort)35815);
			cmds.addDatasheetInfo(0xf5, "~MFR_DATE", (ushort)16);
			cmds.addDatasheetInfo(0xf6, "~MFR_EE_UNLOCK", (ushort)3900);
			cmds.addDatasheetInfo(0xf7, "~MFR_EE_ERASE", (double)2000);
			cmds.addDatasheetInfo(0xf8, "~MFR_EE_DATA", (ushort)16384);
			cmds.addDatasheetInfo(0xf9, "~MFR_CHAN_FAULT_LOG", (double)0);
			cmds.addDatasheetInfo(0xfa, "~MFR_CHAN_FAULT_LOG_CLEAR", (ushort)128);
		}

		/// <summary>
		/// The first call creates the helper, passing myCreateCommandInfo as a voidD delegate, this
		/// instance and -12. Later calls return the cached object, so the table is built by the
		/// helper rather than here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected XmlDrivenCommandsBase datasheetInfo()
		{
			if (_datasheetInfo == null)
			{
				_datasheetInfo = new RegularCommandsWithXmlDatasheetInfo(new RegularCommandsWithXmlDatasheetInfo.voidD(this.myCreateCommandInfo), this, -12);
			}
			return _datasheetInfo;
		}

		/// <summary>
		/// Runs once per application domain, before Instance is first read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static Obderen3886Commands()
		{
			_instance = new Obderen3886Commands();
		}
	}
}
