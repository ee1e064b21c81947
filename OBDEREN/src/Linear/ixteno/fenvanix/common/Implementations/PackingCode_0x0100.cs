/*
 * Builds the command table for one packing layout of a non-volatile memory image, using the shared
 * logic in Ltcg1NvmPackingBase. The constructor passes fixed sizing numbers to the base.
 * SiliconRevision reports the revision string this layout belongs to. DataLoaded fills the table
 * with 199 AddCommand calls. Each call supplies a sequential index, a name, an increasing number
 * and a hexadecimal value, and some calls add a trailing count or array.
 */
using Linear.ixteno.belvatec.common;

namespace Linear.ixteno.fenvanix.common.Implementations
{
	// PackingCode                   = 0x0100
	// Unique Command Count          = 199
	internal class PackingCode_0x0100 : Ltcg1NvmPackingBase
	{
		#region Methods

		/// <summary>
		/// Passes 2, 199 and 7 to the base constructor. The 199 equals the header's unique command
		/// count and the number of AddCommand calls in DataLoaded, whose indices run from 0 to 198
		/// without gaps. If an entry is added or removed, keep this argument and that index range
		/// in step.
		/// </summary>
		internal PackingCode_0x0100()
			: base( 2, 199, 7 )
		{
		}

		/// <summary>
		/// Returns a constant string, so every instance of this layout reports the same revision.
		/// </summary>
		public override string SiliconRevision
		{
			get { return @"Rev 2.00"; }
		}

		/// <summary>
		/// Overrides the base member and registers every entry with one straight-line AddCommand
		/// call each, with no loops or conditions. Calling it more than once repeats the same 199
		/// calls; what that does is up to AddCommand in the base class.
		/// </summary>
		public override void DataLoaded()
		{
			// Arguments are the index, the name, a number and a hexadecimal value, in that order.
			// Across all 199 entries the index rises by exactly one each time, and the third
			// argument strictly increases with no repeats.
			AddCommand(   0, @"CLEAR_FAULTS", 0, 0x2500 );
			AddCommand(   1, @"PAGE", 1, 0x2600 );
			AddCommand(   2, @"OPERATION", 2, 0x2601 );
			AddCommand(   3, @"ON_OFF_CONFIG", 3, 0x2101 );
			// The third argument is not dense: it jumps here from 3 to 16, and later from 38 to
			// 51. A new entry must fit between its neighbours' values to keep the ascending order.
			AddCommand(   4, @"WRITE_PROTECT", 16, 0x2702 );
			AddCommand(   5, @"STORE_USER_ALL", 21, 0x2103 );
			AddCommand(   6, @"RESTORE_USER_ALL", 22, 0x2104 );
			AddCommand(   7, @"CAPABILITY", 25, 0x2505 );
			AddCommand(   8, @"VOUT_MODE", 32, 0x1600 );
			AddCommand(   9, @"VOUT_COMMAND", 33, 0x1A01 );
			AddCommand(  10, @"VOUT_TRIM", 36, 0x1A03 );
			AddCommand(  11, @"VOUT_CAL_OFFSET", 37, 0x1A05 );
			AddCommand(  12, @"VOUT_MAX", 38, 0x1A07 );
			AddCommand(  13, @"VOUT_MARGIN_HIGH", 51, 0x1B00 );
			AddCommand(  14, @"VOUT_MARGIN_LOW", 53, 0x1B02 );
			AddCommand(  15, @"VOUT_TRANSITION_RATE", 54, 0x1B04 );
			AddCommand(  16, @"FREQUENCY_SWITCH", 56, 0x1A09 );
			AddCommand(  17, @"VIN_ON", 64, 0x1A0B );
			AddCommand(  18, @"VIN_OFF", 65, 0x2602 );
			AddCommand(  19, @"IOUT_CAL_GAIN", 66, 0x1A0D );
			AddCommand(  20, @"POUT_MAX", 67, 0x1A0F );
			AddCommand(  21, @"ISNS_CAL_GAIN", 68, 0x1A11 );
			AddCommand(  22, @"VOUT_OV_FAULT_LIMIT", 69, 0x2603 );
			AddCommand(  23, @"VOUT_OV_FAULT_RESPONSE", 70, 0x1A13 );
			AddCommand(  24, @"VOUT_UV_FAULT_LIMIT", 71, 0x2604 );
			AddCommand(  25, @"VOUT_UV_FAULT_RESPONSE", 74, 0x1A15 );
			AddCommand(  26, @"VOUT_UV_WARN_LIMIT", 79, 0x1A17 );
			AddCommand(  27, @"IOUT_OC_FAULT_LIMIT", 80, 0x2605 );
			AddCommand(  28, @"IOUT_OC_FAULT_RESPONSE", 81, 0x1A19 );
			AddCommand(  29, @"IOUT_OC_LV_FAULT_LIMIT", 83, 0x1A1B );
			AddCommand(  30, @"IOUT_OC_LV_FAULT_RESPONSE", 84, 0x2606 );
			AddCommand(  31, @"IOUT_OC_WARN_LIMIT", 85, 0x1B06 );
			AddCommand(  32, @"OT_FAULT_LIMIT", 86, 0x2607 );
			AddCommand(  33, @"OT_FAULT_RESPONSE", 88, 0x1B08 );
			AddCommand(  34, @"OT_WARN_LIMIT", 93, 0x1B0A );
			AddCommand(  35, @"VIN_OV_FAULT_LIMIT", 94, 0x1A1D );
			AddCommand(  36, @"VIN_OV_FAULT_RESPONSE", 95, 0x1A1F );
			AddCommand(  37, @"VIN_UV_WARN_LIMIT", 96, 0x1A21 );
			AddCommand(  38, @"IIN_OC_FAULT_LIMIT", 97, 0x1A23 );
			AddCommand(  39, @"IIN_OC_FAULT_RESPONSE", 98, 0x1A25 );
			AddCommand(  40, @"POWER_GOOD_ON", 99, 0x2608 );
			AddCommand(  41, @"POWER_GOOD_OFF", 100, 0x1A27 );
			AddCommand(  42, @"TON_DELAY", 101, 0x1A29 );
			AddCommand(  43, @"TON_RISE", 102, 0x1A2B );
			AddCommand(  44, @"TON_MAX_FAULT_LIMIT", 120, 0x2409 );
			AddCommand(  45, @"TON_MAX_FAULT_RESPONSE", 121, 0x280A );
			AddCommand(  46, @"TOFF_DELAY", 122, 0x240C );
			AddCommand(  47, @"TOFF_FALL", 123, 0x240D );
			AddCommand(  48, @"TOFF_MAX_WARN_LIMIT", 124, 0x2506 );
			AddCommand(  49, @"STATUS_BYTE", 125, 0x240E );
			AddCommand(  50, @"STATUS_WORD", 126, 0x2507 );
			AddCommand(  51, @"STATUS_VOUT", 128, 0x240F );
			AddCommand(  52, @"STATUS_IOUT", 136, 0x190C );
			AddCommand(  53, @"STATUS_INPUT", 137, 0x190E );
			AddCommand(  54, @"STATUS_TEMPERATURE", 139, 0x182D );
			AddCommand(  55, @"STATUS_MFR_SPECIFIC", 140, 0x182F );
			AddCommand(  56, @"READ_VIN", 141, 0x1831 );
			AddCommand(  57, @"READ_IIN", 142, 0x1910 );
			AddCommand(  58, @"READ_VOUT", 148, 0x1833 );
			AddCommand(  59, @"READ_IOUT", 149, 0x2908 );
			AddCommand(  60, @"READ_TEMPERATURE_1", 150, 0x1835 );
			AddCommand(  61, @"READ_TEMPERATURE_2", 152, 0x1712 );
			// From here some calls carry a fifth integer argument, here 3. This block of six
			// consecutive entries, 62 to 67, all use it, with values 3, 7, 5, 3, 6 and 9. Calls
			// without it take AddCommand's other form.
			AddCommand(  62, @"FAULT_LOG", 153, 0x1D13, 3 );
			AddCommand(  63, @"FAULT_LOG_STORE", 154, 0x1D17, 7 );
			AddCommand(  64, @"READ_PM_COUNT", 155, 0x1F1F, 5 );
			AddCommand(  65, @"READ_PIN", 156, 0x1F25, 3 );
			AddCommand(  66, @"READ_POUT", 157, 0x1F29, 6 );
			AddCommand(  67, @"MFR_ID", 158, 0x1F30, 9 );
			AddCommand(  68, @"MFR_MODEL", 165, 0x1837 );
			AddCommand(  69, @"MFR_REVISION", 176, 0x1B3A );
			AddCommand(  70, @"MFR_DATE", 177, 0x1A39 );
			AddCommand(  71, @"MFR_SERIAL", 178, 0x1B3C );
			AddCommand(  72, @"VIN_UV_FAULT_LIMIT", 179, 0x1A3B );
			AddCommand(  73, @"VIN_UV_FAULT_RESPONSE", 180, 0x1B3E );
			AddCommand(  74, @"IOUT_UC_FAULT_LIMIT", 188, 0x2810 );
			AddCommand(  75, @"IOUT_UC_FAULT_RESPONSE", 189, 0x250A );
			AddCommand(  76, @"OT_UC_FAULT_LIMIT", 190, 0x250B );
			AddCommand(  77, @"OT_UC_FAULT_RESPONSE", 191, 0x290C );
			AddCommand(  78, @"IIN_UC_FAULT_LIMIT", 208, 0x2612 );
			AddCommand(  79, @"IIN_UC_FAULT_RESPONSE", 209, 0x270E );
			AddCommand(  80, @"USER_DATA_00", 210, 0x2A13 );
			AddCommand(  81, @"USER_DATA_01", 211, 0x1A3D );
			AddCommand(  82, @"USER_DATA_02", 212, 0x163F );
			AddCommand(  83, @"USER_DATA_03", 213, 0x2615 );
			AddCommand(  84, @"USER_DATA_04", 214, 0x250F );
			AddCommand(  85, @"USER_DATA_05", 215, 0x1840 );
			AddCommand(  86, @"USER_DATA_06", 216, 0x2616 );
			AddCommand(  87, @"USER_DATA_07", 219, 0x1A42 );
			AddCommand(  88, @"USER_DATA_08", 220, 0x1A44 );
			AddCommand(  89, @"USER_DATA_09", 221, 0x1846 );
			AddCommand(  90, @"USER_DATA_10", 222, 0x1940 );
			AddCommand(  91, @"USER_DATA_11", 223, 0x1848 );
			AddCommand(  92, @"USER_DATA_12", 226, 0x2817 );
			AddCommand(  93, @"USER_DATA_13", 227, 0x2110 );
			AddCommand(  94, @"USER_DATA_14", 229, 0x2911 );
			AddCommand(  95, @"USER_DATA_15", 230, 0x1742 );
			AddCommand(  96, @"MFR_ADC_COMMAND", 231, 0x1943 );
			AddCommand(  97, @"MFR_ADC_CONFIG", 233, 0x1A4A );
			AddCommand(  98, @"MFR_ADC_ALARM_CONFIG", 234, 0x2113 );
			AddCommand(  99, @"MFR_ADC_OT_WARN_LIMIT", 235, 0x2D14, 5 );
			AddCommand( 100, @"MFR_ADC_UT_WARN_LIMIT", 236, 0x211A );
			AddCommand( 101, @"MFR_ADC_TEMP2_LEAK_COMP", 237, 0x184C );
			// Carries by far the largest trailing integer in the table, 147. Every other
			// single-integer trailing argument is between 3 and 9.
			AddCommand( 102, @"MFR_INTERNAL1", 238, 0x2D1B, 147 );
			AddCommand( 103, @"MFR_INTERNAL2", 239, 0x25AF );
			AddCommand( 104, @"MFR_IIN_CAL_GAIN", 240, 0x21B0 );
			AddCommand( 105, @"MFR_ION_OFFSET_INDEX", 241, 0x1545 );
			AddCommand( 106, @"MFR_DAC_OVERRIDE", 242, 0x1546 );
			AddCommand( 107, @"MFR_IOUT_CAL_GAIN", 243, 0x25B1 );
			AddCommand( 108, @"MFR_OVUV_CONFIG", 244, 0x1947 );
			AddCommand( 109, @"MFR_TEMP_SHARE", 245, 0x1749 );
			AddCommand( 110, @"MFR_DC2526_CONFIG", 246, 0x1A4E );
			AddCommand( 111, @"MFR_IOUT_CAL_GAIN_TC", 248, 0x1A50 );
			AddCommand( 112, @"MFR_IOUT_CAL_GAIN_TEMPCO", 249, 0x1A52 );
			AddCommand( 113, @"MFR_READ_IOUT", 250, 0x2619 );
			AddCommand( 114, @"MFR_GPIO_RESPONSE", 251, 0x1D4A, 6 );
			AddCommand( 115, @"MFR_PWM_CONFIG", 252, 0x29B2 );
			AddCommand( 116, @"MFR_READ_IIN", 253, 0x21B4 );
			AddCommand( 117, @"MFR_PADDING", 256, 0x25B5 );
			AddCommand( 118, @"MFR_SPECIAL_ID", 257, 0x2DB6, 4 );
			// Entry 119's name breaks the upper-case, underscore-separated pattern used by entries
			// 0 through 118. Keep the string exactly as it is.
			AddCommand( 119, @"TPS548B21", 258, 0x25BB );
			// Entries 120 to 132 all use the name "Skip", so 13 entries share one name. Only the
			// index and the later arguments tell them apart, so code that looks entries up by name
			// cannot tell these apart.
			AddCommand( 120, @"Skip", 259, 0x25BC );
			AddCommand( 121, @"Skip", 260, 0x29BD );
			AddCommand( 122, @"Skip", 261, 0x29BF );
			AddCommand( 123, @"Skip", 262, 0x25C1 );
			AddCommand( 124, @"Skip", 263, 0x25C2 );
			AddCommand( 125, @"Skip", 264, 0x241A );
			AddCommand( 126, @"Skip", 265, 0x25C3 );
			AddCommand( 127, @"Skip", 266, 0x25C4 );
			AddCommand( 128, @"Skip", 267, 0x25C5 );
			AddCommand( 129, @"Skip", 268, 0x25C6 );
			AddCommand( 130, @"Skip", 270, 0x281B );
			AddCommand( 131, @"Skip", 271, 0x241D );
			AddCommand( 132, @"Skip", 272, 0x241E );
			// Entries 133 through 198 all have an empty name, so 66 entries share it. Just like
			// the "Skip" block, only their index and numbers identify them.
			AddCommand( 133, @"", 273, 0x241F );
			AddCommand( 134, @"", 274, 0x2420 );
			AddCommand( 135, @"", 275, 0x25C7 );
			AddCommand( 136, @"", 276, 0x25C8 );
			AddCommand( 137, @"", 277, 0x29C9 );
			// The first empty-named entry with a trailing integer, 4. Entries 150 and 169 use the
			// same form later, with 4 and 5.
			AddCommand( 138, @"", 278, 0x1F51, 4 );
			AddCommand( 139, @"", 279, 0x1B56 );
			AddCommand( 140, @"", 280, 0x1B58 );
			// The third AddCommand form, taking an integer array. Only entries 141, 142 and 156
			// use it, and each passes { 4, 4 }.
			AddCommand( 141, @"", 281, 0x1E54, new int[] { 4, 4 } );
			AddCommand( 142, @"", 282, 0x1E59, new int[] { 4, 4 } );
			AddCommand( 143, @"", 283, 0x1A5E );
			AddCommand( 144, @"", 284, 0x1660 );
			AddCommand( 145, @"", 285, 0x1661 );
			AddCommand( 146, @"", 286, 0x1662 );
			AddCommand( 147, @"", 287, 0x1663 );
			AddCommand( 148, @"", 288, 0x1664 );
			AddCommand( 149, @"", 289, 0x1665 );
			AddCommand( 150, @"", 290, 0x1F5A, 4 );
			AddCommand( 151, @"", 291, 0x1B5F );
			AddCommand( 152, @"", 292, 0x2421 );
			AddCommand( 153, @"", 293, 0x25CB );
			AddCommand( 154, @"", 294, 0x2422 );
			AddCommand( 155, @"", 295, 0x2823 );
			AddCommand( 156, @"", 296, 0x2C25, new int[] { 4, 4 } );
			AddCommand( 157, @"", 297, 0x1B61 );
			AddCommand( 158, @"", 298, 0x242A );
			AddCommand( 159, @"", 299, 0x242B );
			AddCommand( 160, @"", 300, 0x25CC );
			AddCommand( 161, @"", 301, 0x25CD );
			AddCommand( 162, @"", 302, 0x25CE );
			AddCommand( 163, @"", 303, 0x25CF );
			AddCommand( 164, @"", 304, 0x25D0 );
			AddCommand( 165, @"", 305, 0x25D1 );
			AddCommand( 166, @"", 306, 0x25D2 );
			AddCommand( 167, @"", 307, 0x25D3 );
			AddCommand( 168, @"", 308, 0x25D4 );
			// Entry 169 carries a trailing 5. Its hexadecimal value, 0x2FD5, has the highest upper
			// byte in the table.
			AddCommand( 169, @"", 309, 0x2FD5, 5 );
			AddCommand( 170, @"", 310, 0x25DB );
			AddCommand( 171, @"", 311, 0x25DC );
			AddCommand( 172, @"", 312, 0x25DD );
			AddCommand( 173, @"", 313, 0x1866 );
			AddCommand( 174, @"", 314, 0x25DE );
			AddCommand( 175, @"", 315, 0x25DF );
			// The third argument skips from 315 to 320 here, and later from 323 to 325. The
			// ascending order still holds across these gaps.
			AddCommand( 176, @"", 320, 0x29E0 );
			AddCommand( 177, @"", 321, 0x29E2 );
			AddCommand( 178, @"", 322, 0x29E4 );
			AddCommand( 179, @"", 323, 0x29E6 );
			AddCommand( 180, @"", 325, 0x282C );
			AddCommand( 181, @"", 326, 0x282E );
			AddCommand( 182, @"", 327, 0x2830 );
			AddCommand( 183, @"", 328, 0x2832 );
			AddCommand( 184, @"", 329, 0x2834 );
			AddCommand( 185, @"", 330, 0x2436 );
			AddCommand( 186, @"", 331, 0x25E8 );
			AddCommand( 187, @"", 332, 0x25E9 );
			AddCommand( 188, @"", 333, 0x2437 );
			AddCommand( 189, @"", 334, 0x25EA );
			AddCommand( 190, @"", 335, 0x21EB );
			AddCommand( 191, @"", 336, 0x25EC );
			AddCommand( 192, @"", 337, 0x25ED );
			AddCommand( 193, @"", 338, 0x2438 );
			AddCommand( 194, @"", 339, 0x2439 );
			AddCommand( 195, @"", 340, 0x243A );
			AddCommand( 196, @"", 341, 0x25EE );
			AddCommand( 197, @"", 342, 0x25EF );
			// Last entry, index 198. It is the 199th call, which matches the 199 passed to the
			// base constructor.
			AddCommand( 198, @"", 343, 0x25F0 );
		}

		#endregion Methods
	}
}
