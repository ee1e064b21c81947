/*
 * Lists the manufacturer command codes and a second group of M001 codes for the device, on top of
 * the shared PMBus command set from the base class. The accessors send these codes straight
 * through the base's Master to DeviceAddress, so they rely on the master and address handed to the
 * base constructor. A static helper turns the manufacturer-specific status byte into text.
 */
using System;
using Linear.common.mh.LabInterfaces;

namespace Linear.ixteno.fenvanix.common
{
	/// <summary>
	/// Command codes and accessors for the FENVANIX, layered on the common PMBus command set. Each
	/// accessor performs a bus transaction on every get or set; nothing is cached.
	/// </summary>
	public class FenvanixPMBusCommands : ObderenCommonPMBusCommands
	{
		public const byte MFR_CHANNEL_STATE = 0xBC;
		public const byte MFR_AVP = 0xD3;
		public const byte MFR_PWM_MODE = 0xD4;
		public const byte MFR_OT_FAULT_RESPONSE = 0xD6;
		public const byte MFR_IOUT_PEAK = 0xD7;
		public const byte MFR_CHANNEL_ADDRESS = 0xD8;
		public const byte MFR_GPIO_TEST = 0xE2;
		public const byte MFR_IIN_OFFSET = 0xE9;
		public const byte MFR_TRIM = 0xEB;
		public const byte MFR_READ_IIN = 0xED;
		public const byte MFR_COMPARE_USER_ALL = 0xF0;
		public const byte MFR_EEPROM_STATUS = 0xF1;
		public const byte MFR_EEPROM_OPERATION = 0xF2;
		public const byte MFR_TEMPERATURE2_PEAK = 0xF4;
		public const byte MFR_PHASE = 0xF5;
		public const byte MFR_RAIL_ADDRESS = 0xFA;
		public const byte MFR_REAL_TIME = 0xFB;
		public const byte MFR_ROM_CRC = 0xFC;
		public const byte MFR_RESET = 0xFD;

		public const byte M001_internal_adc_result = 0x01;
		public const byte M001_internal_adc_control = 0x02;
		public const byte M001_internal_adc_faults = 0x03;
		public const byte M001_internal_test_modes = 0x0A;
		public const byte M001_internal_vin_adc_adjust = 0x16;
		public const byte M001_internal_vout_adc_adjust = 0x19;
		public const byte M001_internal_vfbdac_adj = 0x1B;
		public const byte M001_internal_vfbdac_sp_offset_low = 0x20;
		public const byte M001_internal_vfbdac_sp_offset_high = 0x21;
		public const byte M001_internal_eeprom_control = 0x2D;
		public const byte M001_internal_eeprom_status = 0x2E;
		public const byte M001_internal_eeprom_address = 0x2F;
		public const byte M001_internal_trim = 0x35;
		public const byte M001_a3880_common = 0x40;
		public const byte M001_a3880_adc_select = 0x42;
		public const byte M001_a3880_ov = 0x46;
		public const byte M001_a3880_sp = 0x47;
		public const byte M001_a3880_uv = 0x48;
		public const byte M001_a3880_disable = 0x49;
		public const byte M001_a3880_ilimit = 0x4D;

		/// <summary>
		/// Passes a null master and device address 92 to the base, so an instance built this way
		/// carries no bus master of its own.
		/// </summary>
		public FenvanixPMBusCommands()
			: base(null, 92) { }

		public FenvanixPMBusCommands(IPMBusMaster1p2 master, int deviceAddress)
			: base(master, deviceAddress) { }

		public FenvanixPMBusCommands(IPMBusMaster1p2 master, int deviceAddress, bool testMode)
			: base(master, deviceAddress, testMode) { }

		/// <summary>
		/// Adds a name for each set bit of the manufacturer-specific status byte, checked from bit
		/// 7 down to bit 0, and joins the names with no separator; 0x00 gives an empty string and
		/// 0xC0 gives "OT_FAULTOT_WARNING".
		/// </summary>
		public static string StatusMfrSpecificToString(byte value)
		{
			string result = "";
			if ((value & 0x80) != 0)
				result += "OT_FAULT";
			if ((value & 0x40) != 0)
				result += "OT_WARNING";
			if ((value & 0x20) != 0)
				result += "UV_FAULT";
			if ((value & 0x10) != 0)
				result += "UV_WARNING";
			if ((value & 0x8) != 0)
				result += "VIN_OV_WARNING";
			if ((value & 0x4) != 0)
				result += "OVERLAP_FAULT";
			if ((value & 0x2) != 0)
				result += "VR_HOT";
			if ((value & 0x1) != 0)
				result += "CML";
			return result;
		}

		/// <summary>
		/// Sends only the command code with no data bytes, so the device acts on the code alone.
		/// </summary>
		public void MfrReset()
		{
			Master.SendCommand(DeviceAddress, MFR_RESET);
		}

		/// <summary>
		/// Each get issues a one-byte read and each set a one-byte write of the same code, so
		/// reading back after a write costs a second bus transaction.
		/// </summary>
		public byte MfrPwmMode
		{
			get { return Master.ReadByte(DeviceAddress, MFR_PWM_MODE); }
			set { Master.WriteByte(DeviceAddress, MFR_PWM_MODE, value); }
		}

		public byte MfrEepromOperation
		{
			get { return Master.ReadByte(DeviceAddress, MFR_EEPROM_OPERATION); }
			set { Master.WriteByte(DeviceAddress, MFR_EEPROM_OPERATION, value); }
		}

		public byte MfrEepromStatus
		{
			get { return Master.ReadByte(DeviceAddress, MFR_EEPROM_STATUS); }
			set { Master.WriteByte(DeviceAddress, MFR_EEPROM_STATUS, value); }
		}

		/// <summary>
		/// Unlike the byte-wide properties above, this one reads and writes a 16-bit word.
		/// </summary>
		public UInt16 MfrGpioTest
		{
			get { return Master.ReadWord(DeviceAddress, MFR_GPIO_TEST); }
			set { Master.WriteWord(DeviceAddress, MFR_GPIO_TEST, value); }
		}
	}
}
