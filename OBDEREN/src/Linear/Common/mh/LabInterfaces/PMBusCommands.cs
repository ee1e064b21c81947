#define TRACE

using System;
using System.Collections;			// For ArrayList
using System.Diagnostics;			// For Debug.WriteLine()
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces
	{
	/// <summary>
	/// Wraps the PMBus command codes of one device address. Voltage-output values are scaled by a
	/// multiplier taken from VOUT_MODE, and most other analog values use the signed Linear11
	/// format.
	/// </summary>
	public class PMBusCommands : PMBusCommandBase
		{
		/// <summary>
		/// The scale for all VOUT-based values, 2^exponent. It is cached and recomputed only when
		/// the device address changes or RefreshVoutMultiplier is called.
		/// </summary>
		private double voutModeMultiplier;
		private readonly bool testMode;
		/// <summary>
		/// Stands in for VOUT_MODE when testMode is true. The value 20 decodes to exponent -12, a
		/// multiplier of 1/4096.
		/// </summary>
		private int defaultVoutMode;
		#region VoltageCommands

		public const byte PAGE = 0x00;
		public const byte OPERATION = 0x01;
		public const byte ON_OFF_CONFIG = 0x02;
		public const byte CLEAR_FAULTS = 0x03;
		public const byte WRITE_PROTECT = 0x10;
		public const byte STORE_USER_ALL = 0x15;
		public const byte RESTORE_USER_ALL = 0x16;
		public const byte CAPABILITY = 0x19;

		// voltage commands
		public const byte VOUT_MODE = 0x20;
		public const byte VOUT_COMMAND = 0x21;
		public const byte VOUT_MAX = 0x24;
		public const byte VOUT_MARGIN_HIGH = 0x25;
		public const byte VOUT_MARGIN_LOW = 0x26;
		public const byte VOUT_TRANSITION_RATE = 0x27;

		public const byte FREQUENCY_SWITCH = 0x33;
		public const byte VIN_ON = 0x35;
		public const byte VIN_OFF = 0x36;

		public const byte IOUT_CAL_GAIN = 0x38;
		public const byte IOUT_CAL_OFFSET = 0x39;

		// Fault Limits
		public const byte VOUT_OV_FAULT_LIMIT = 0x40;
		public const byte VOUT_OV_FAULT_RESPONSE = 0x41;
		public const byte VOUT_OV_WARN_LIMIT = 0x42;
		public const byte VOUT_UV_WARN_LIMIT = 0x43;
		public const byte VOUT_UV_FAULT_LIMIT = 0x44;
		public const byte VOUT_UV_FAULT_RESPONSE = 0x45;
		public const byte IOUT_OC_FAULT_LIMIT = 0x46;
		public const byte IOUT_OC_FAULT_RESPONSE = 0x47;
		public const byte IOUT_OC_LV_FAULT_LIMIT = 0x48;
		public const byte IOUT_OC_LV_FAULT_RESPONSE = 0x49;
		public const byte IOUT_OC_WARN_LIMIT = 0x4A;
		public const byte IOUT_UC_FAULT_LIMIT = 0x4B;
		public const byte IOUT_UC_FAULT_RESPONSE = 0x4C;
		public const byte OT_FAULT_LIMIT = 0x4F;
		public const byte OT_FAULT_RESPONSE = 0x50;
		public const byte OT_WARN_LIMIT = 0x51;
		public const byte UT_WARN_LIMIT = 0x52;
		public const byte UT_FAULT_LIMIT = 0x53;
		public const byte UT_FAULT_RESPONSE = 0x54;
		public const byte VIN_OV_FAULT_LIMIT = 0x55;
		public const byte VIN_OV_FAULT_RESPONSE = 0x56;
		public const byte VIN_OV_WARN_LIMIT = 0x57;
		public const byte VIN_UV_WARN_LIMIT = 0x58;
		public const byte VIN_UV_FAULT_LIMIT = 0x59;
		public const byte VIN_UV_FAULT_RESPONSE = 0x5a;
		public const byte IIN_OC_FAULT_LIMIT = 0x5b;
		public const byte IIN_OC_FAULT_RESPONSE = 0x5c;
		public const byte IIN_OC_WARN_LIMIT = 0x5d;
        public const byte POWER_GOOD_ON = 0x5E;
        public const byte POWER_GOOD_OFF = 0x5F;
        public const byte TON_DELAY = 0x60;
		public const byte TON_RISE = 0x61;
		public const byte TON_MAX_FAULT_LIMIT = 0x62;
		public const byte TON_MAX_FAULT_RESPONSE = 0x63;
		public const byte TOFF_DELAY = 0x64;
		public const byte TOFF_FALL = 0x65;
		public const byte TOFF_MAX_WARN_LIMIT = 0x66;

		// status commands
		public const byte STATUS_BYTE = 0x78;
		public const byte STATUS_WORD = 0x79;
		public const byte STATUS_VOUT = 0x7A;
		public const byte STATUS_IOUT = 0x7B;
		public const byte STATUS_INPUT = 0x7C;
		public const byte STATUS_TEMPERATURE = 0x7D;
		public const byte STATUS_CML = 0x7E;
		public const byte STATUS_MFR_SPECIFIC = 0x80;


		// Read averaged telemetry
		public const byte READ_VIN = 0x88;
		public const byte READ_IIN = 0x89;
		public const byte READ_VOUT = 0x8B;
		public const byte READ_IOUT = 0x8C;
		public const byte READ_TEMPERATURE_1 = 0x8D;
		public const byte READ_TEMPERATURE_2 = 0x8E;
		public const byte READ_TEMPERATURE_3 = 0x8F;
		public const byte READ_DUTY_CYCLE = 0x94;
		public const byte READ_FREQUENCY = 0x95;
		public const byte READ_POUT = 0x96;
		public const byte READ_PIN = 0x97;




		// MFR_REVISION (0x9b) is described as 2 bytes, byte 0 is the pmbus rev
		// and byte 1 is the part revision

		public const byte PMBUS_REVISION = 0x98;
		// MFR commands
		public const byte MFR_ID = 0x99;
		public const byte MFR_MODEL = 0x9a;
		public const byte MFR_REVISION = 0x9b;
		public const byte MFR_LOCATION = 0x9c;
		public const byte MFR_DATE = 0x9d;
		public const byte MFR_SERIAL = 0x9e;

		public const byte MFR_VIN_MIN = 0xa0;
		public const byte MFR_VIN_MAX = 0xa1;
		public const byte MFR_IIN_MAX = 0xa2;
		public const byte MFR_PIN_MAX = 0xa3;
		public const byte MFR_VOUT_MIN = 0xa4;
		public const byte MFR_VOUT_MAX = 0xa5;
		public const byte MFR_IOUT_MAX = 0xa6;
		public const byte MFR_POUT_MAX = 0xa7;
		public const byte MFR_TAMBIENT_MAX = 0xa8;
		public const byte MFR_TAMBIENT_MIN = 0xa9;

		// User Data
		public const byte USER_DATA_00 = 0xB0;
		public const byte USER_DATA_01 = 0xB1;
		public const byte USER_DATA_02 = 0xB2;
		public const byte USER_DATA_03 = 0xB3;
		public const byte USER_DATA_04 = 0xB4;
		public const byte USER_DATA_05 = 0xB5;
		public const byte USER_DATA_06 = 0xB6;
		public const byte USER_DATA_07 = 0xB7;
		public const byte USER_DATA_08 = 0xB8;
		public const byte USER_DATA_09 = 0xB9;
		public const byte USER_DATA_10 = 0xBA;
		public const byte USER_DATA_11 = 0xBB;
		public const byte USER_DATA_12 = 0xBC;
		public const byte USER_DATA_13 = 0xBD;
		public const byte USER_DATA_14 = 0xBE;
		public const byte USER_DATA_15 = 0xBF;



		#endregion VoltageCommands


		// Master device will either be the PMBusMaster1p2d device (testMode == false) ,
		// or a test master (testMode == true).
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PMBusCommands(IPMBusMaster1p2 master, int deviceAddress)
			: base(master, deviceAddress)
			{
			// The default must be set before the handler call below, because in test mode the
			// handler uses it in place of a device read.
			voutModeMultiplier = 1.0;
			defaultVoutMode = 20;
			OnDeviceAddressChanged += new PMBusDeviceAddressEvent(PMBusCommands_NewDeviceAddress);

			// Do this here rather than in base class because it no longer resides in base class
			PMBusCommands_NewDeviceAddress(deviceAddress);
			}

		/// <summary>
		/// Same as the other constructor, but testMode can skip the device read of VOUT_MODE.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PMBusCommands(IPMBusMaster1p2 master, int deviceAddress, bool testMode)
			: base(master, deviceAddress)
			{
			voutModeMultiplier = 1.0;
			defaultVoutMode = 20;

			// This must be assigned before the handler call below, which checks testMode to decide
			// whether to talk to the device.
			this.testMode = testMode;
			OnDeviceAddressChanged += new PMBusDeviceAddressEvent(PMBusCommands_NewDeviceAddress);

			// Do this here rather than in base class because it no longer resides in base class
			PMBusCommands_NewDeviceAddress(deviceAddress);
			}

		/// <summary>
		/// Recomputes voutModeMultiplier from VOUT_MODE. It runs once from each constructor and
		/// again on every device address change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PMBusCommands_NewDeviceAddress(int newDeviceAddress)
			{
			// This gets the value set by pinstraps
			// be wary of using voltage command without care

			// Used in test mode, where the command is not read from the device
			int vm = defaultVoutMode;

			// Only a real device is read. In test mode DefaultVoutMode is used unchanged.
			if (!testMode)
				vm = Master.ReadByte(DeviceAddress, VOUT_MODE);
				
			

			// Only 0..31 is accepted, so a byte with any of its top three bits set throws here.
			// When that happens the multiplier keeps its previous value.
			if ((vm < 0) || (vm > 31))
				throw new System.ApplicationException("Invalid vout_mode value");

			// Treats the value as a 5-bit two's-complement exponent. For example, 20 becomes -12
			// and 15 stays 15, so the range is -16..15.
			if (vm > 15)
				vm -= 32;

			// Example: exponent -12 gives 2^-12 = 0.000244140625 volts per count.
			voutModeMultiplier = (Math.Pow(2.0, vm));
			}

		/// <summary>
		/// Encodes x as Linear11, with a 5-bit signed exponent in bits 15..11 and an 11-bit signed
		/// mantissa in bits 10..0. The exponent is chosen as small as possible while the mantissa
		/// stays within 11 bits. This keeps the most precision.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ushort ToLinear11Signed(double x)
			{
			// Starts from the largest exponent, 15. If the mantissa does not fit even here, x is
			// out of range for the format.
			int nRadix = 15;
			// The cast truncates toward zero, so the encoded value is never larger in magnitude
			// than x.
			int iMantissa = (int)(x / Math.Pow(2.0, nRadix));

			// The limit is about ±1024 * 2^15, roughly ±33.5 million. Larger values throw rather
			// than wrap.
			if ((iMantissa > 1023) || (iMantissa < -1024))
				throw new System.ArgumentOutOfRangeException("x",
					"Value was either too large or too small for a Linear11Signed number.");

            // Lowers the exponent until the mantissa fills at least 10 bits (|m| >= 512) or the
            // exponent reaches -16. Example: 3.3 stops at exponent -8 with mantissa 844, since 3.3
            // * 256 = 844.8.
            do
			{
				// Once |mantissa| is 512 or more, halving the exponent again would double it past
				// the 11-bit limit, so the loop stops here; at -512 it stops only when the next
				// mantissa would fall below -1024.
				if ((iMantissa >= 512) || (iMantissa < -512) || ((int)(x / Math.Pow(2.0, nRadix - 1)) < -1024))
					break;

				nRadix--;
				iMantissa = (int)(x / Math.Pow(2.0, nRadix));
			} while (nRadix > -16);

			// Turns a negative exponent into its 5-bit two's-complement form. Example: -8 becomes
			// 24.
			if (nRadix < 0)
				nRadix = nRadix + 32;

			// Example: 24 << 11 = 0xC000.
			nRadix = nRadix << 11;

			// Turns a negative mantissa into 11-bit two's complement. Example: -1 becomes 0x7FF.
			if (iMantissa < 0)
				iMantissa = iMantissa + 0x800;

			// Example: 0x34C | 0xC000 = 0xC34C for 3.3, which decodes back to 3.296875. Zero ends
			// with exponent -16 and encodes as 0x8000.
			return (ushort)((ushort)iMantissa | (ushort)nRadix);
			}

		/// <summary>
		/// Decodes a Linear11 word. Every 16-bit input maps to a value, so this never throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double FromLinear11Signed(ushort lin11SValue)
			{
			// The low 11 bits hold the signed mantissa.
			int iMantissa = lin11SValue & 0x7FF;
			// The top 5 bits hold the signed exponent. They are masked here and shifted down on
			// the next line.
			int nRadix = lin11SValue & 0xF800;
			nRadix >>= 11;

			// Exponents 16..31 stand for -16..-1. Example: 24 becomes -8.
			if (nRadix >= 16)
				nRadix -= 32;

			// Mantissas 1024..2047 stand for -1024..-1.
			if (iMantissa >= 1024)
				iMantissa -= 2048;

			// Example: 0xC34C gives 844 * 2^-8 = 3.296875.
			return iMantissa * (Math.Pow(2.0, nRadix));
			}

		/// <summary>
		/// Lists the names of the set STATUS_BYTE bits from bit 7 down to bit 0. Each name is
		/// followed by ", ". No bits set gives an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DetailStatusByte(byte statusByte)
			{
			string sTxt = "";

			if ((statusByte & 0x80) != 0)
				sTxt += "BUSY, ";

			if ((statusByte & 0x40) != 0)
				sTxt += "OFF, ";

			if ((statusByte & 0x20) != 0)
				sTxt += "VOUT_OV_FAULT, ";

			if ((statusByte & 0x10) != 0)
				sTxt += "IOUT_OC_FAULT, ";

			if ((statusByte & 0x08) != 0)
				sTxt += "VIN_UV_FAULT, ";

			if ((statusByte & 0x04) != 0)
				sTxt += "TEMP_FAULT, ";

			if ((statusByte & 0x02) != 0)
				sTxt += "CML_FAULT, ";

			if ((statusByte & 0x01) != 0)
				sTxt += "NONE_OF_THE_ABOVE, ";

			return sTxt;
			}

		/// <summary>
		/// Lists STATUS_WORD bits from bit 15 down to bit 0, each followed by ", ". The low byte
		/// reuses the STATUS_BYTE names, so one name can appear twice. An example is BUSY for
		/// 0x8080.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DetailStatusWord(ushort statusWord)
			{
			string sTxt = "";

			if ((statusWord & 0x8000) != 0)
				sTxt += "BUSY, ";

			if ((statusWord & 0x4000) != 0)
				sTxt += "OFF, ";

			if ((statusWord & 0x2000) != 0)
				sTxt += "VOUT_OV_FAULT, ";

			if ((statusWord & 0x1000) != 0)
				sTxt += "IOUT_OC_FAULT, ";

			if ((statusWord & 0x800) != 0)
				sTxt += "VIN_UV_FAULT, ";

			if ((statusWord & 0x400) != 0)
				sTxt += "TEMP_FAULT, ";

			if ((statusWord & 0x200) != 0)
				sTxt += "CML_FAULT, ";

			if ((statusWord & 0x100) != 0)
				sTxt += "NONE_OF_THE_ABOVE, ";

			if ((statusWord & 0x80) != 0)
				sTxt += "BUSY, ";

			if ((statusWord & 0x40) != 0)
				sTxt += "OFF, ";

			if ((statusWord & 0x20) != 0)
				sTxt += "VOUT_OV_FAULT, ";

			if ((statusWord & 0x10) != 0)
				sTxt += "IOUT_OC_FAULT, ";

			if ((statusWord & 0x08) != 0)
				sTxt += "VIN_UV_FAULT, ";

			if ((statusWord & 0x04) != 0)
				sTxt += "TEMP_FAULT, ";

			if ((statusWord & 0x02) != 0)
				sTxt += "CML_FAULT, ";

			if ((statusWord & 0x01) != 0)
				sTxt += "NONE_OF_THE_ABOVE, ";

			return sTxt;
			}

		/// <summary>
		/// Names the set STATUS_VOUT bits, each followed by ", ". It returns an empty string for 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DetailStatusVout(byte statusVout)
			{
			string sTxt = "";

			if ((statusVout & 0x80) != 0)
				sTxt += "VOUT_OV_FAULT, ";

			if ((statusVout & 0x40) != 0)
				sTxt += "VOUT_OV_WARNING, ";

			if ((statusVout & 0x20) != 0)
				sTxt += "VOUT_UV_WARNING, ";

			if ((statusVout & 0x10) != 0)
				sTxt += "VOUT_UV_FAULT, ";

			if ((statusVout & 0x08) != 0)
				sTxt += "VOUT_MAX_WARNING, ";

			if ((statusVout & 0x04) != 0)
				sTxt += "TON_MAX_FAULT, ";

			if ((statusVout & 0x02) != 0)
				sTxt += "TOFF_MAX_WARNING, ";

			if ((statusVout & 0x01) != 0)
				sTxt += "VOUT_MIN_FAULT, ";

			return sTxt;
			}

		/// <summary>
		/// Names the set STATUS_IOUT bits, each followed by ", ". It returns an empty string for 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DetailStatusIout(byte statusIout)
			{
			string sTxt = "";

			if ((statusIout & 0x80) != 0)
				sTxt += "IOUT_OC_FAULT, ";

			if ((statusIout & 0x40) != 0)
				sTxt += "IOUT_OC_LV_FAULT, ";

			if ((statusIout & 0x20) != 0)
				sTxt += "IOUT_OC_WARNING, ";

			if ((statusIout & 0x10) != 0)
				sTxt += "IOUT_UC_FAULT, ";

			if ((statusIout & 0x08) != 0)
				sTxt += "CURRENT_SHARE_FAULT, ";

			if ((statusIout & 0x04) != 0)
				sTxt += "IN_POWER_LIMITING_MODE, ";

			if ((statusIout & 0x02) != 0)
				sTxt += "POUT_OP_FAULT, ";

			if ((statusIout & 0x01) != 0)
				sTxt += "POUT_OP_WARNING, ";

			return sTxt;
			}

		/// <summary>
		/// Names the set STATUS_TEMPERATURE bits. Bits 3..0 all map to the same text, so that text
		/// can repeat up to four times.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DetailStatusTemperature(byte statusTemperature)
			{
			string sTxt = "";

			if ((statusTemperature & 0x80) != 0)
				sTxt += "OVERTEMPERATURE_FAULT, ";

			if ((statusTemperature & 0x40) != 0)
				sTxt += "OVERTEMPERATURE_WARNING, ";

			if ((statusTemperature & 0x20) != 0)
				sTxt += "UNDERTEMPERATURE_WARNING, ";

			if ((statusTemperature & 0x10) != 0)
				sTxt += "UNDERTEMPERATURE_FAULT, ";

			if ((statusTemperature & 0x08) != 0)
				sTxt += "NONE_OF_THE_ABOVE, ";

			if ((statusTemperature & 0x04) != 0)
				sTxt += "NONE_OF_THE_ABOVE, ";

			if ((statusTemperature & 0x02) != 0)
				sTxt += "NONE_OF_THE_ABOVE, ";

			if ((statusTemperature & 0x01) != 0)
				sTxt += "NONE_OF_THE_ABOVE, ";


			return sTxt;
			}

		/// <summary>
		/// Names the set STATUS_INPUT bits, each followed by ", ". It returns an empty string for
		/// 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DetailStatusInput(byte statusInput)
			{
			string sTxt = "";

			if ((statusInput & 0x80) != 0)
				sTxt += "VIN_OV_FAULT, ";

			if ((statusInput & 0x40) != 0)
				sTxt += "VIN_OV_WARNING, ";

			if ((statusInput & 0x20) != 0)
				sTxt += "VIN_UV_WARNING, ";

			if ((statusInput & 0x10) != 0)
				sTxt += "VIN_UV_FAULT, ";

			if ((statusInput & 0x08) != 0)
				sTxt += "UNIT_OFF, ";

			if ((statusInput & 0x04) != 0)
				sTxt += "IIN_OC_FAULT, ";

			if ((statusInput & 0x02) != 0)
				sTxt += "IIN_OC_WARNING, ";

			if ((statusInput & 0x01) != 0)
				sTxt += "PIN_OP_WARNING, ";

			return sTxt;
			}

		/// <summary>
		/// Names the set STATUS_CML bits. The bit 0 text has no trailing separator, unlike the
		/// others.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DetailStatusCml(byte statusCml)
			{
			string sTxt = "";

			if ((statusCml & 0x80) != 0)
				sTxt += "INVALID_CED, ";

			if ((statusCml & 0x40) != 0)
				sTxt += "PACKET_ERROR_CHECK_FAILED, ";

			if ((statusCml & 0x20) != 0)
				sTxt += "REPEATED_START_FAULT, ";

			if ((statusCml & 0x10) != 0)
				sTxt += "UNSUPPORTED_CMD, ";

			if ((statusCml & 0x08) != 0)
				sTxt += "INVALID_BAD_DATA, ";

			if ((statusCml & 0x04) != 0)
				sTxt += "NONE_OF_THE_ABOVE, ";

			if ((statusCml & 0x02) != 0)
				sTxt += "MEMORY_FAULT, ";

			if ((statusCml & 0x01) != 0)
				sTxt += "OTHER_FAULT";

			return sTxt;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearFaults()
			{
			Master.SendCommand(DeviceAddress, CLEAR_FAULTS);
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StoreUserAll()
			{
			Master.SendCommand(DeviceAddress, STORE_USER_ALL);
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RestoreUserAll()
			{
			Master.SendCommand(DeviceAddress, RESTORE_USER_ALL);
			}

		/// <summary>
		/// Re-reads VOUT_MODE, or reapplies DefaultVoutMode in test mode. Call this after the mode
		/// changes on the device, or after DefaultVoutMode is set, because the cached multiplier is
		/// not updated otherwise.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshVoutMultiplier()
			{
			// Refresh VoutMultiplier value
			PMBusCommands_NewDeviceAddress(DeviceAddress);
			}

		/// <summary>
		/// Just read the multiplier determined when the device address was most recently changed.
		/// This is cached to prevent the need to re-read the voutMode all the time.
		/// </summary>
		public double VoutModeMultiplier
			{
			// Returns the cached value with no bus traffic, so it can be stale until the next
			// refresh.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return voutModeMultiplier;
				}
			}

        /// <summary>
        /// This is the VOUT_COMMAND PMBus command.
        /// Units are volts."
        /// </summary>
        public double VoutCommand
            {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
                {
                // The raw word is treated as an unsigned count and scaled by 2^exponent. Example:
                // 4915 at 1/4096 is about 1.19995 V.
                return VoutModeMultiplier * Master.ReadWord(DeviceAddress, VOUT_COMMAND);
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
                {
                // Converts volts to counts. Example: 1.2 V / (1/4096) = 4915.2.
                double temp = (double)value / (double)VoutModeMultiplier;
                // Counts must fit an unsigned 16-bit word. A negative voltage, or anything above
                // 65535 counts, throws before any bus write.
                if (temp < 0 || temp > 65535 )
                    throw new System.ArgumentOutOfRangeException("value", "Valid values need to be between 0 ~ 65535");

                // The cast truncates, so 4915.2 is written as 4915. The value read back can be up
                // to one count below the value requested.
                ushort argu1 = (ushort)temp;
                Master.WriteWord(DeviceAddress, VOUT_COMMAND, argu1);
                }
            }

		/// <summary>
		/// This is the VOUT_MAX PMBus command.
		/// Units are volts."
		/// </summary>
		public double VoutMax
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				// Unsigned count times the cached VOUT_MODE multiplier.
				return VoutModeMultiplier * Master.ReadWord(DeviceAddress, VOUT_MAX);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				// Same conversion and 0..65535 count check as VoutCommand. The fraction is
				// truncated on the cast below.
				double temp = value / (double)VoutModeMultiplier;
				if (temp < 0 || temp > 65535)
					throw new System.ArgumentOutOfRangeException("value", "Valid values need to be between 0 ~ 65535");

				ushort argu1 = (ushort)temp;
				Master.WriteWord(DeviceAddress, VOUT_MAX, argu1);
				}
			}

		/// <summary>
		/// This is the VOUT_MARGIN_LOW PMBus command.
		/// Units are volts."
		/// </summary>
		public double VoutMarginLow
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				// Unsigned count times the cached VOUT_MODE multiplier.
				return VoutModeMultiplier * Master.ReadWord(DeviceAddress, VOUT_MARGIN_LOW);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				// Same conversion and 0..65535 count check as VoutCommand. The fraction is
				// truncated on the cast below.
				double temp = value / (double)VoutModeMultiplier;
				if (temp < 0 || temp > 65535)
					throw new System.ArgumentOutOfRangeException("value", "Valid values need to be between 0 ~ 65535");

				ushort argu1 = (ushort)temp;
				Master.WriteWord(DeviceAddress, VOUT_MARGIN_LOW, argu1);
				}
			}

		/// <summary>
		/// This is the VOUT_MARGIN_HIGH PMBus command.
		/// Units are volts."
		/// </summary>
		public double VoutMarginHigh
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				// Unsigned count times the cached VOUT_MODE multiplier.
				return VoutModeMultiplier * Master.ReadWord(DeviceAddress, VOUT_MARGIN_HIGH);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				// Same conversion and 0..65535 count check as VoutCommand. The fraction is
				// truncated on the cast below.
				double temp = value / (double)VoutModeMultiplier;
				if (temp < 0 || temp > 65535)	//  table 9-16 from the PMBus spec: 0 <= VOUT_MARGIN < VOUT_MAX < TWO_TO_N
					throw new System.ArgumentOutOfRangeException("value", "Valid values need to be between 0 ~ 65535");

				ushort argu1 = (ushort)temp;
				Master.WriteWord(DeviceAddress, VOUT_MARGIN_HIGH, argu1);
				}
			}

		/// <summary>
		/// This is the VOUT_OV_FAULT_LIMIT PMBus command.
		/// Units are volts."
		/// </summary>
		public double VoutOvFaultLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				// Unsigned count times the cached VOUT_MODE multiplier.
				return VoutModeMultiplier * Master.ReadWord(DeviceAddress, VOUT_OV_FAULT_LIMIT);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				// Same conversion and 0..65535 count check as VoutCommand. The fraction is
				// truncated on the cast below.
				double temp = value / (double)VoutModeMultiplier;
                if (temp < 0 || temp > 65535)
					throw new System.ArgumentOutOfRangeException("value", "Valid values need to be between 0 ~ 65535");

				ushort argu1 = (ushort)temp;
				Master.WriteWord(DeviceAddress, VOUT_OV_FAULT_LIMIT, argu1);
				}
			}

		/// <summary>
		/// This is the VOUT_OV_WARN_LIMIT PMBus command.
		/// Units are volts."
		/// </summary>
		public double VoutOvWarnLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				// Unsigned count times the cached VOUT_MODE multiplier.
				return VoutModeMultiplier * Master.ReadWord(DeviceAddress, VOUT_OV_WARN_LIMIT);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				// Same conversion and 0..65535 count check as VoutCommand. The fraction is
				// truncated on the cast below.
				double temp = value / (double)VoutModeMultiplier;
				if (temp < 0 || temp > 65535)
					throw new System.ArgumentOutOfRangeException("value", "Valid values need to be between 0 ~ 65535");

				ushort argu1 = (ushort)temp;
				Master.WriteWord(DeviceAddress, VOUT_OV_WARN_LIMIT, argu1);
				}
			}

		/// <summary>
		/// This is the VOUT_UV_WARN_LIMIT PMBus command.
		/// Units are volts."
		/// </summary>
		public double VoutUvWarnLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				// Unsigned count times the cached VOUT_MODE multiplier.
				return VoutModeMultiplier * Master.ReadWord(DeviceAddress, VOUT_UV_WARN_LIMIT);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				// Same conversion and 0..65535 count check as VoutCommand. The fraction is
				// truncated on the cast below.
				double temp = value / (double)VoutModeMultiplier;
				if (temp < 0 || temp > 65535)
					throw new System.ArgumentOutOfRangeException("value", "Valid values need to be between 0 ~ 65535");

				ushort argu1 = (ushort)temp;
				Master.WriteWord(DeviceAddress, VOUT_UV_WARN_LIMIT, argu1);
				}
			}

		/// <summary>
		/// This is the VOUT_UV_FAULT_LIMIT PMBus command.
		/// Units are volts."
		/// </summary>
		public double VoutUvFaultLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				// Unsigned count times the cached VOUT_MODE multiplier.
				return VoutModeMultiplier * Master.ReadWord(DeviceAddress, VOUT_UV_FAULT_LIMIT);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				// Same conversion and 0..65535 count check as VoutCommand. The fraction is
				// truncated on the cast below.
				double temp = value / (double)VoutModeMultiplier;
				if (temp < 0 || temp > 65535)
					throw new System.ArgumentOutOfRangeException("value", "Valid values need to be between 0 ~ 65535");

				ushort argu1 = (ushort)temp;
				Master.WriteWord(DeviceAddress, VOUT_UV_FAULT_LIMIT, argu1);
				}
			}

        /// <summary>
        /// POWER_GOOD_ON in volts, using the same VOUT_MODE scaling as the other output-voltage
        /// values.
        /// </summary>
        public double PowerGoodOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return VoutModeMultiplier * Master.ReadWord(DeviceAddress, POWER_GOOD_ON);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Same conversion and 0..65535 count check as VoutCommand. The fraction is
                // truncated.
                double temp = value / (double)VoutModeMultiplier;
                if (temp < 0 || temp > 65535)
                    throw new System.ArgumentOutOfRangeException("value", "Valid values need to be between 0 ~ 65535");

                ushort arg = (ushort)temp;
                Master.WriteWord(DeviceAddress, POWER_GOOD_ON, arg);
            }
        }

        /// <summary>
        /// POWER_GOOD_OFF in volts, using the same VOUT_MODE scaling as the other output-voltage
        /// values.
        /// </summary>
        public double PowerGoodOff
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return VoutModeMultiplier * Master.ReadWord(DeviceAddress, POWER_GOOD_OFF);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Same conversion and 0..65535 count check as VoutCommand. The fraction is
                // truncated.
                double temp = value / (double)VoutModeMultiplier;
                if (temp < 0 || temp > 65535)
                    throw new System.ArgumentOutOfRangeException("value", "Valid values need to be between 0 ~ 65535");

                ushort arg = (ushort)temp;
                Master.WriteWord(DeviceAddress, POWER_GOOD_OFF, arg);
            }
        }
		

		/// <summary>
		/// This is the READ_VOUT PMBus command.
		/// Units are volts."
		/// </summary>
		public double ReadVout
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				// Measured output in volts, using the same VOUT_MODE scaling as the set points.
				return VoutModeMultiplier * Master.ReadWord(DeviceAddress, READ_VOUT);
				}
			}

		/// <summary>
		/// This is the VOUT_OV_FAULT_RESPONSE PMBus command.
		/// </summary>
		public byte VoutOvFaultResponse
			{
			// Raw response byte. No decoding or validation is done here.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, VOUT_OV_FAULT_RESPONSE);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, VOUT_OV_FAULT_RESPONSE, value);
				}
			}

		/// <summary>
		/// This is the VOUT_UV_FAULT_RESPONSE PMBus command.
		/// </summary>
		public byte VoutUvFaultResponse
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, VOUT_UV_FAULT_RESPONSE);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, VOUT_UV_FAULT_RESPONSE, value);
				}
			}

		#region IOUT

		/// <summary>
		/// This is the IOUT_OC_FAULT_RESPONSE PMBus command.
		/// </summary>
		public byte IoutOcFaultResponse
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, IOUT_OC_FAULT_RESPONSE);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, IOUT_OC_FAULT_RESPONSE, value);
				}
			}

		/// <summary>
		/// This is the IOUT_UC_FAULT_RESPONSE PMBus command.
		/// </summary>
		public byte IoutUcFaultResponse
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, IOUT_UC_FAULT_RESPONSE);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, IOUT_UC_FAULT_RESPONSE, value);
				}
			}

		/// <summary>
		/// This is the IOUT_CAL_GAIN PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are milliohms.
		/// </summary>
		public double IoutCalGain
			{
			// Linear11 decode. The value is in the units of the summary.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, IOUT_CAL_GAIN));
				}

			// Linear11 encoding truncates toward zero and throws ArgumentOutOfRangeException for
			// magnitudes of about 33.5 million or more. This applies to every Linear11 setter in
			// this class.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, IOUT_CAL_GAIN, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the IOUT_CAL_OFFSET PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are amps.
		/// </summary>
		public double IoutCalOffset
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, IOUT_CAL_OFFSET));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, IOUT_CAL_OFFSET, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the IOUT_OC_FAULT_LIMIT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are amps.
		/// </summary>
		public double IoutOcFaultLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, IOUT_OC_FAULT_LIMIT));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, IOUT_OC_FAULT_LIMIT, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the IOUT_OC_WARN_LIMIT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are amps.
		/// </summary>
		public double IoutOcWarnLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, IOUT_OC_WARN_LIMIT));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, IOUT_OC_WARN_LIMIT, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the IOUT_UC_FAULT_LIMIT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are amps."
		/// </summary>
		public double IoutUcFaultLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, IOUT_UC_FAULT_LIMIT));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, IOUT_UC_FAULT_LIMIT, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the READ_IOUT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are amps."
		/// </summary>
		public double ReadIout
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, READ_IOUT));
				}
			}

		#endregion IOUT

		#region POUT

		/// <summary>
		/// This is the READ_POUT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are watts.
		/// </summary>
		public double ReadPout
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, READ_POUT));
				}
			}

		#endregion POUT

		#region IIN

		/// <summary>
		/// This is the IIN_OC_FAULT_LIMIT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are amps."
		/// </summary>
		public double IinOcFaultLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, IIN_OC_FAULT_LIMIT));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, IIN_OC_FAULT_LIMIT, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the IIN_OC_WARN_LIMIT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are amps."
		/// </summary>
		public double IinOcWarnLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, IIN_OC_WARN_LIMIT));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, IIN_OC_WARN_LIMIT, ToLinear11Signed(value));
				}
			}

		#endregion IIN

		#region VIN

		/// <summary>
		/// This is the VIN_OV_FAULT_RESPONSE PMBus command.
		/// </summary>
		public byte VinOvFaultResponse
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, VIN_OV_FAULT_RESPONSE);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, VIN_OV_FAULT_RESPONSE, value);
				}
			}

		/// <summary>
		/// This is the VIN_OV_FAULT_LIMIT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are volts."
		/// </summary>
		public double VinOvFaultLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, VIN_OV_FAULT_LIMIT));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, VIN_OV_FAULT_LIMIT, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the VIN_OV_WARN_LIMIT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are volts."
		/// </summary>
		public double VinOvWarnLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, VIN_OV_WARN_LIMIT));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, VIN_OV_WARN_LIMIT, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the VIN_UV_WARN_LIMIT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are volts."
		/// </summary>
		public double VinUvWarnLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, VIN_UV_WARN_LIMIT));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, VIN_UV_WARN_LIMIT, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the VIN_UV_FAULT_RESPONSE PMBus command.
		/// </summary>
		public byte VinUvFaultResponse
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, VIN_UV_FAULT_RESPONSE);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, VIN_UV_FAULT_RESPONSE, value);
				}
			}

		/// <summary>
		/// This is the VIN_UV_FAULT_LIMIT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are volts."
		/// </summary>
		public double VinUvFaultLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, VIN_UV_FAULT_LIMIT));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, VIN_UV_FAULT_LIMIT, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the VIN_ON PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are volts."
		/// </summary>
		public double VinOn
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, VIN_ON));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, VIN_ON, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the VIN_OFF PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are volts."
		/// </summary>
		public double VinOff
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, VIN_OFF));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, VIN_OFF, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the READ_VIN PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are volts."
		/// </summary>
		public double ReadVin
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, READ_VIN));
				}
			}

		/// <summary>
		/// This is the READ_IIN PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are amps".
		/// </summary>
		public double ReadIin
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, READ_IIN));
				}
			}

		/// <summary>
		/// This is the READ_PIN PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are watts.
		/// </summary>
		public double ReadPin
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, READ_PIN));
				}
			}

		#endregion VIN

		#region Frequency

		/// <summary>
		/// This is the VOUT_TRANSITION_RATE PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are mV/us.
		/// </summary>
		public double VoutTransitionRate
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, VOUT_TRANSITION_RATE));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, VOUT_TRANSITION_RATE, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the FREQUENCY_SWITCH PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are kHz.
		/// </summary>
		public double FrequencySwitch
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, FREQUENCY_SWITCH));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, FREQUENCY_SWITCH, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the READ_FREQUENCY PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are kHz.
		/// </summary>
		public double ReadFrequency
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, READ_FREQUENCY));
				}
			}

		/// <summary>
		/// This is the READ_DUTY_CYCLE PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are percent.
		/// </summary>
		public double ReadDutyCycle
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, READ_DUTY_CYCLE));
				}
			}
		#endregion Frequency

		#region TIMING

		/// <summary>
		/// This is the TON_DELAY PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are ms.
		/// </summary>
		public double TonDelay
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, TON_DELAY));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, TON_DELAY, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the TON_RISE PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are ms.
		/// </summary>
		public double TonRise
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, TON_RISE));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, TON_RISE, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the TON_MAX_FAULT_LIMIT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are ms.
		/// </summary>
		public double TonMaxFaultLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, TON_MAX_FAULT_LIMIT));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, TON_MAX_FAULT_LIMIT, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the TON_MAX_FAULT_RESPONSE PMBus command.
		/// </summary>
		public byte TonMaxFaultResponse
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, TON_MAX_FAULT_RESPONSE);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, TON_MAX_FAULT_RESPONSE, value);
				}
			}

		/// <summary>
		/// This is the TOFF_DELAY PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are ms.
		/// </summary>
		public double ToffDelay
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, TOFF_DELAY));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, TOFF_DELAY, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the TOFF_FALL PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are ms.
		/// </summary>
		public double ToffFall
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, TOFF_FALL));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, TOFF_FALL, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the TOFF_MAX_WARN_LIMIT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are ms.
		/// </summary>
		public double ToffMaxWarnLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, TOFF_MAX_WARN_LIMIT));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, TOFF_MAX_WARN_LIMIT, ToLinear11Signed(value));
				}
			}
		#endregion TIMING

		#region TEMPERATURE

		/// <summary>
		/// This is the OVERTEMPERATURE_FAULT_LIMIT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are degrees Celsius.
		/// </summary>
		public double OverTemperatureFaultLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, OT_FAULT_LIMIT));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, OT_FAULT_LIMIT, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the OT_FAULT_RESPONSE PMBus command.
		/// </summary>
		public byte OverTemperatureFaultResponse
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, OT_FAULT_RESPONSE);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, OT_FAULT_RESPONSE, value);
				}
			}

		/// <summary>
		/// This is the OT_WARN_LIMIT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are degrees Celsius."
		/// </summary>
		public double OverTemperatureWarnLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, OT_WARN_LIMIT));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, OT_WARN_LIMIT, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the UT_WARN_LIMIT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are degrees Celsius."
		/// </summary>
		public double UnderTemperatureWarnLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, UT_WARN_LIMIT));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, UT_WARN_LIMIT, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the UNDERTEMPERATURE_FAULT_LIMIT PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are degrees Celsius.
		/// </summary>
		public double UnderTemperatureFaultLimit
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, UT_FAULT_LIMIT));
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, UT_FAULT_LIMIT, ToLinear11Signed(value));
				}
			}

		/// <summary>
		/// This is the UT_FAULT_RESPONSE PMBus command.
		/// </summary>
		public byte UnderTemperatureFaultResponse
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, UT_FAULT_RESPONSE);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, UT_FAULT_RESPONSE, value);
				}
			}

		/// <summary>
		/// This is the READ_TEMPERATURE_1 PMBus command.  We are returning it as a double but it has LINEAR-11
		/// limitations.
		/// Units are degrees Celsius.
		/// </summary>
		public double ReadTemperatiure1
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, READ_TEMPERATURE_1));
				}
			}
		public double ReadTemperatiure2
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, READ_TEMPERATURE_2));
				}
			}
		public double ReadTemperatiure3
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return FromLinear11Signed(Master.ReadWord(DeviceAddress, READ_TEMPERATURE_3));
				}
			}

		#endregion TEMPERATURE

		#region StatusWord converters

		/// <summary>
		/// Names the high-byte bits of STATUS_WORD, then appends StatusByteToString of the low
		/// byte. Unlike DetailStatusWord, the output has no trailing separator when bit 0 is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string StatusWordToString(ushort value)
			{
			string msg = "";

			if ((value & 0x8000) != 0)
				msg += "BUSY, ";

			if ((value & 0x4000) != 0)
				msg += "OFF, ";

			if ((value & 0x2000) != 0)
				msg += "VOUT_OV_FAULT, ";

			if ((value & 0x1000) != 0)
				msg += "IOUT_OC_FAULT, ";

			if ((value & 0x0800) != 0)
				msg += "VIN_UV_FAULT, ";

			if ((value & 0x0400) != 0)
				msg += "TEMP_FAULT, ";

			if ((value & 0x0200) != 0)
				msg += "CML_FAULT, ";

			if ((value & 0x0100) != 0)
				msg += "NONE_OF_THE_ABOVE, ";

			// The low byte of STATUS_WORD uses the STATUS_BYTE bit layout, so it is delegated
			// rather than repeated.
			msg += StatusByteToString((byte)(value & 0xff));

			return msg;
			}

		/// <summary>
		/// Same bit names as DetailStatusByte, but the bit 0 text has no trailing ", ".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string StatusByteToString(byte value)
			{
			string msg = "";

			if ((value & 0x80) != 0)
				msg += "BUSY, ";

			if ((value & 0x40) != 0)
				msg += "OFF, ";

			if ((value & 0x20) != 0)
				msg += "VOUT_OV_FAULT, ";

			if ((value & 0x10) != 0)
				msg += "IOUT_OC_FAULT, ";

			if ((value & 0x08) != 0)
				msg += "VIN_UV_FAULT, ";

			if ((value & 0x04) != 0)
				msg += "TEMP_FAULT, ";

			if ((value & 0x02) != 0)
				msg += "CML_FAULT, ";

			if ((value & 0x01) != 0)
				msg += "NONE_OF_THE_ABOVE";

			return msg;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string StatusVoutToString(byte value)
			{
			string msg = "";

			if ((value & 0x80) != 0)
				msg += "VOUT_OV_FAULT, ";

			if ((value & 0x40) != 0)
				msg += "VOUT_OV_WARNING, ";

			if ((value & 0x20) != 0)
				msg += "VOUT_UV_WARNING, ";

			if ((value & 0x10) != 0)
				msg += "VOUT_UV_FAULT, ";

			if ((value & 0x08) != 0)
				msg += "VOUT_MAX_WARNING, ";

			if ((value & 0x04) != 0)
				msg += "TON_MAX_FAULT, ";

			if ((value & 0x02) != 0)
				msg += "TOFF_MAX_WARNING, ";

			if ((value & 0x01) != 0)
				msg += "VOUT_MIN_FAULT";

			return msg;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string StatusIoutToString(byte value)
			{
			string msg = "";

			if ((value & 0x80) != 0)
				msg += "IOUT_OC_FAULT, ";

			if ((value & 0x40) != 0)
				msg += "IOUT_OC_LV_FAULT, ";

			if ((value & 0x20) != 0)
				msg += "IOUT_OC_WARNING, ";

			if ((value & 0x10) != 0)
				msg += "IOUT_UC_FAULT, ";

			if ((value & 0x08) != 0)
				msg += "CURRENT_SHARE_FAULT, ";

			if ((value & 0x04) != 0)
				msg += "IN_POWER_LIMITING_MODE, ";

			if ((value & 0x02) != 0)
				msg += "POUT_OP_FAULT, ";

			if ((value & 0x01) != 0)
				msg += "POUT_OP_WARNING";

			return msg;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string StatusInputToString(byte value)
			{
			string msg = "";

			if ((value & 0x80) != 0)
				msg += "VIN_OV_FAULT, ";

			if ((value & 0x40) != 0)
				msg += "VIN_OV_WARNING, ";

			if ((value & 0x20) != 0)
				msg += "VIN_UV_WARNING, ";

			if ((value & 0x10) != 0)
				msg += "VIN_UV_FAULT, ";

			if ((value & 0x08) != 0)
				msg += "UNIT_OFF, ";

			if ((value & 0x04) != 0)
				msg += "IIN_OC_FAULT, ";

			if ((value & 0x02) != 0)
				msg += "IIN_OC_WARNING, ";

			if ((value & 0x01) != 0)
				msg += "PIN_OP_WARNING";

			return msg;
			}

		/// <summary>
		/// Bits 3..0 share one text, written with spaces here rather than underscores as in
		/// DetailStatusTemperature.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string StatusTemperatureToString(byte value)
			{
			string msg = "";

			if ((value & 0x80) != 0)
				msg += "OVERTEMPERATURE_FAULT, ";

			if ((value & 0x40) != 0)
				msg += "OVERTEMPERATURE_WARNING, ";

			if ((value & 0x20) != 0)
				msg += "UNDERTEMPERATURE_WARNING, ";

			if ((value & 0x10) != 0)
				msg += "UNDERTEMPERATURE_FAULT, ";

			if ((value & 0x08) != 0)
				msg += "NONE OF THE ABOVE, ";

			if ((value & 0x04) != 0)
				msg += "NONE OF THE ABOVE, ";

			if ((value & 0x02) != 0)
				msg += "NONE OF THE ABOVE, ";

			if ((value & 0x01) != 0)
				msg += "NONE OF THE ABOVE, ";

			return msg;
			}

		/// <summary>
		/// The bit 2 text uses spaces, unlike DetailStatusCml, which uses underscores.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string StatusCMLToString(byte value)
			{
			string msg = "";

			if ((value & 0x80) != 0)
				msg += "INVALID_CED, ";

			if ((value & 0x40) != 0)
				msg += "PACKET_ERROR_CHECK_FAILED, ";

			if ((value & 0x20) != 0)
				msg += "REPEATED_START_FAULT, ";

			if ((value & 0x10) != 0)
				msg += "UNSUPPORTED_CMD, ";

			if ((value & 0x08) != 0)
				msg += "INVALID_BAD_DATA, ";

			if ((value & 0x04) != 0)
				msg += "NONE OF THE ABOVE, ";

			if ((value & 0x02) != 0)
				msg += "MEMORY_FAULT, ";

			if ((value & 0x01) != 0)
				msg += "OTHER_FAULT";

			return msg;
			}
		#endregion StatusWord converters

		#region StatusFlags

		/// <summary>
		/// This is the Status Byte PMBus command
		/// </summary>
		public byte StatusByte
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, STATUS_BYTE);
				}

			// Writes the byte as given. Whether the device accepts a write to a status register
			// depends on the device.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, STATUS_BYTE, value);
				}
			}

		/// <summary>
		/// This is the Status Word PMBus command
		/// </summary>
		public ushort StatusWord
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadWord(DeviceAddress, STATUS_WORD);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteWord(DeviceAddress, STATUS_WORD, value);
				}
			}

		/// <summary>
		/// This is the Status Vout PMBus command
		/// </summary>
		public byte StatusVout
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, STATUS_VOUT);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, STATUS_VOUT, value);
				}
			}

		/// <summary>
		/// This is the Status Iout PMBus command
		/// </summary>
		public byte StatusIout
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, STATUS_IOUT);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, STATUS_IOUT, value);
				}
			}

		/// <summary>
		/// This is the Status CML PMBus command
		/// </summary>
		public byte StatusCML
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, STATUS_CML);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, STATUS_CML, value);
				}
			}

		/// <summary>
		/// This is the Status Input PMBus command
		/// </summary>
		public byte StatusInput
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, STATUS_INPUT);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, STATUS_INPUT, value);
				}
			}

		/// <summary>
		/// This is the Status Temperature PMBus command
		/// </summary>
		public byte StatusTemperature
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, STATUS_TEMPERATURE);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, STATUS_TEMPERATURE, value);
				}
			}

		/// <summary>
		/// This is the Status Mfr Specific PMBus command
		/// </summary>
		public byte StatusMfrSpecific
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, STATUS_MFR_SPECIFIC);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, STATUS_MFR_SPECIFIC, value);
				}
			}

		#endregion StatusFlags

		#region Mfr info


		/// <summary>
		/// Fixed at construction. When true, VOUT_MODE is never read from the device.
		/// </summary>
		public bool TestMode
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return testMode;
				}
			}
		public int DefaultVoutMode
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return defaultVoutMode;
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				if ((value < 0) || (value > 31))
					throw new System.ApplicationException("Invalid vout_mode value");

				// Changing this does not update the cached multiplier until RefreshVoutMultiplier
				// runs or the address changes.
				defaultVoutMode = value;
				}
			}
		#endregion Mfr info

		#region OperationFlags


		/// <summary>
		/// This is the Paging PMBus command
		/// </summary>
		public byte Page
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, PAGE);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, PAGE, value);
				}
			}

		/// <summary>
		/// This is the WRITE_PROTECT PMBus command.
		/// </summary>
		public byte WriteProtect
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return Master.ReadByte(DeviceAddress, WRITE_PROTECT);
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				Master.WriteByte(DeviceAddress, WRITE_PROTECT, value);
				}
			}

		/// <summary>
		/// These OPERATION flags each compare a masked field of the same byte. So at most one
		/// off/on state is true, and at most one margin state is true.
		/// </summary>
		public bool OperationFastOff
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				// The top two bits 00 mean immediate off.
				return (Master.ReadByte(DeviceAddress, OPERATION) & 0xc0) == 0;
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				// Setting false does nothing. Setting true overwrites the whole OPERATION byte, so
				// the low bits become 0.
				if (value)
					{
					Master.WriteByte(DeviceAddress, OPERATION, 0);
					}
				}
			}

		public bool OperationSequenceOff
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				// The top two bits 01 mean soft off.
				return (Master.ReadByte(DeviceAddress, OPERATION) & 0xc0) == 0x40;
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				if (value)
					{
					Master.WriteByte(DeviceAddress, OPERATION, 0x40);
					}
				}
			}

		public bool OperationSequenceOn
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				// The top two bits 10 mean on. The margin states also set bit 7, so this is true
				// in them too.
				return (Master.ReadByte(DeviceAddress, OPERATION) & 0xc0) == 0x80;
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				if (value)
					{
					Master.WriteByte(DeviceAddress, OPERATION, 0x80);
					}
				}
			}

		/// <summary>
		/// Bits 7..2 are compared, so the margin field and the fault-handling bits must both match.
		/// Only bits 1..0 are ignored.
		/// </summary>
		public bool OperationMarginLow
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return (Master.ReadByte(DeviceAddress, OPERATION) & 0xfc) == 0x98;
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				// Like the other OPERATION setters, true writes the whole byte and false writes
				// nothing.
				if (value)
					{
					Master.WriteByte(DeviceAddress, OPERATION, 0x98);
					}
				}
			}

		public bool OperationMarginLowIgnoreFaults
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return (Master.ReadByte(DeviceAddress, OPERATION) & 0xfc) == 0x94;
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				if (value)
					{
					Master.WriteByte(DeviceAddress, OPERATION, 0x94);
					}
				}
			}

		public bool OperationMarginHigh
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return (Master.ReadByte(DeviceAddress, OPERATION) & 0xfc) == 0xa8;
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				if (value)
					{
					Master.WriteByte(DeviceAddress, OPERATION, 0xa8);
					}
				}
			}

		public bool OperationMarginHighIgnoreFaults
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return (Master.ReadByte(DeviceAddress, OPERATION) & 0xfc) == 0xa4;
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				if (value)
					{
					Master.WriteByte(DeviceAddress, OPERATION, 0xa4);
					}
				}
			}
		#endregion OperationFlags
		#region ON_DFF_Config

		/// <summary>
		/// Each ON_OFF_CONFIG setter does a read-modify-write on one bit, then reads back to
		/// confirm it. A device that does not keep the exact byte causes an ApplicationException
		/// after the write has already been sent.
		/// </summary>
		public bool OnOffConfigControlRequiredAtPowerUp
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return (Master.ReadByte(DeviceAddress, ON_OFF_CONFIG) & 0x10) != 0;
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				byte b = Master.ReadByte(DeviceAddress, ON_OFF_CONFIG);
				if (value)
					{
					b |= 0x10;
					}
				else
					{
					// 0xEF is ~0x10, so only bit 4 is cleared.
					b &= 0xEF;
					}

				Master.WriteByte(DeviceAddress, ON_OFF_CONFIG, b);
				// The whole byte is compared, not just bit 4. A change in any other bit between
				// the write and the read-back also throws.
				if (b != Master.ReadByte(DeviceAddress, ON_OFF_CONFIG))
					{
					throw new System.ApplicationException("Couldn't program power-up control requirement");
					}
				}
			}

		public bool OnOffConfigOperationRequired
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return (Master.ReadByte(DeviceAddress, ON_OFF_CONFIG) & 0x08) != 0;
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				byte b = Master.ReadByte(DeviceAddress, ON_OFF_CONFIG);
				if (value)
					{
					b |= 0x08;
					}
				else
					{
					// 0xF7 is ~0x08, so only bit 3 is cleared.
					b &= 0xF7;
					}

				Master.WriteByte(DeviceAddress, ON_OFF_CONFIG, b);
				if (b != Master.ReadByte(DeviceAddress, ON_OFF_CONFIG))
					{
					throw new System.ApplicationException("Couldn't program power-up operation flag");
					}
				}
			}

		public bool OnOffConfigControlRequired
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return (Master.ReadByte(DeviceAddress, ON_OFF_CONFIG) & 0x04) != 0;
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				byte b = Master.ReadByte(DeviceAddress, ON_OFF_CONFIG);
				if (value)
					{
					b |= 0x04;
					}
				else
					{
					// 0xFB is ~0x04, so only bit 2 is cleared.
					b &= 0xFB;
					}

				Master.WriteByte(DeviceAddress, ON_OFF_CONFIG, b);
				if (b != Master.ReadByte(DeviceAddress, ON_OFF_CONFIG))
					{
					throw new System.ApplicationException("Couldn't program control required");
					}
				}
			}

		public bool OnOffConfigControlPolariy
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return (Master.ReadByte(DeviceAddress, ON_OFF_CONFIG) & 0x02) != 0;
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				byte b = Master.ReadByte(DeviceAddress, ON_OFF_CONFIG);
				if (value)
					{
					b |= 0x02;
					}
				else
					{
					// 0xFD is ~0x02, so only bit 1 is cleared.
					b &= 0xFD;
					}

				Master.WriteByte(DeviceAddress, ON_OFF_CONFIG, b);
				if (b != Master.ReadByte(DeviceAddress, ON_OFF_CONFIG))
					{
					throw new System.ApplicationException("Couldn't program control polarity");
					}
				}
			}

		public bool OnOffConfigControlFastOff
			{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
				{
				return (Master.ReadByte(DeviceAddress, ON_OFF_CONFIG) & 0x01) != 0;
				}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
				{
				byte b = Master.ReadByte(DeviceAddress, ON_OFF_CONFIG);
				if (value)
					{
					b |= 0x01;
					}
				else
					{
					// 0xFE is ~0x01, so only bit 0 is cleared.
					b &= 0xFE;
					}

				Master.WriteByte(DeviceAddress, ON_OFF_CONFIG, b);
				if (b != Master.ReadByte(DeviceAddress, ON_OFF_CONFIG))
					{
					throw new System.ApplicationException("Couldn't program control unit-reset");
					}
				}
			}
		#endregion ON_DFF_Config


		}
	}
