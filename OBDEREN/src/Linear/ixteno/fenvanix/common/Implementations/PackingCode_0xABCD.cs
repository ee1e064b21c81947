/*
 * Builds one fixed command table on top of Ltcg1NvmPackingBase, which supplies the storage and
 * every behaviour beyond what is written here. The constructor only forwards three constants to
 * the base. SiliconRevision hands back a constant text. DataLoaded fills the table with 202
 * AddCommand calls made in a fixed order. Each call passes a running index, a name, a second
 * ascending number and a hexadecimal value. Sixteen of the calls add a trailing int or int array.
 * Nothing in the class branches, reads input or keeps state of its own, so the table's content
 * depends only on the order and arguments of those calls.
 */
using System.Windows.Forms;
using Linear.ixteno.belvatec.common;

namespace Linear.ixteno.fenvanix.common.Implementations
{
    /// <summary>
    /// Overrides exactly two members, SiliconRevision and DataLoaded. Construction, storage of the
    /// registered commands and anything that reads them all come from the base class.
    /// </summary>
    internal class PackingCode_0xABCD : Ltcg1NvmPackingBase
    {
        /// <summary>
        /// All three values go straight to the base constructor, and the body adds nothing. The
        /// middle value, 202, equals the number of AddCommand calls in DataLoaded (indices 0
        /// through 201), so the two currently agree. Keep that in mind whenever the table grows or
        /// shrinks.
        /// </summary>
        internal PackingCode_0xABCD()
            : base(2, 202, 7)
        {
        }

        /// <summary>
        /// Returns the same literal for every instance and on every call. Nothing in this class
        /// computes, caches or changes it, so any difference between packing codes here comes only
        /// from which subclass is built.
        /// </summary>
        public override string SiliconRevision
        {
            get { return "A/B"; }
        }

        /// <summary>
        /// Registers the whole table in one straight pass with no conditions, so calling it always
        /// produces the same entries in the same order. The arguments follow one shape throughout:
        /// running index, name, a second number, a hexadecimal value, and for some entries a
        /// trailing int or int array. Inserting a line mid-table means renumbering every later
        /// index to keep the 0 to 201 run unbroken.
        /// </summary>
        public override void DataLoaded()
        {
            // Both the running index and the second number start at 0 here, but they are separate
            // sequences. The index rises by exactly one per line, while the second number rises
            // strictly but with gaps, ending at 343 on the last entry.
            AddCommand(0, "READ_US_TM_LSB", 0, 0x2500);
            AddCommand(1, "READ_US_TM_MSB", 1, 0x2600);
            AddCommand(2, "READ_US_BURNIN_PD", 2, 0x2601);
            AddCommand(3, "READ_US_BURNIN_TD", 3, 0x2101);
            // Here the index goes from 3 to 4 while the second number jumps from 3 to 16. This is
            // the first place where the two sequences part company, and they never line up again
            // after this entry.
            AddCommand(4, "READ_US_VOUT", 16, 0x2702);
            AddCommand(5, "READ_US_IOUT", 21, 0x2103);
            AddCommand(6, "READ_US_TEMP1", 22, 0x2104);
            AddCommand(7, "READ_US_ICHIP", 25, 0x2505);
            AddCommand(8, "READ_MISC_ENABLE_CONFIG", 32, 0x1600);
            AddCommand(9, "READ_GLOBAL_ENABLE_CONFIG", 33, 0x1A01);
            AddCommand(10, "READ_SEQUENCING_CONFIG", 36, 0x1A03);
            AddCommand(11, "READ_VARIOUS_ENABLE_CONFIG", 37, 0x1A05);
            AddCommand(12, "READ_TIMING_CONFIG", 38, 0x1A07);
            AddCommand(13, "READ_OT_UT_CONFIG", 51, 0x1B00);
            AddCommand(14, "READ_OV_UV_SETTINGS_THRESHOLDS", 53, 0x1B02);
            AddCommand(15, "READ_FREQUENCY_SWITCH", 54, 0x1B04);
            AddCommand(16, "READ_TRACK_DELAY", 56, 0x1A09);
            AddCommand(17, "READ_VOUT_COMMAND", 64, 0x1A0B);
            AddCommand(18, "READ_POUT_MAX", 65, 0x2602);
            AddCommand(19, "READ_IOUT_MAX", 66, 0x1A0D);
            AddCommand(20, "READ_CHIP_SELECT", 67, 0x1A0F);
            AddCommand(21, "READ_OT_WARN_LIMIT", 68, 0x1A11);
            AddCommand(22, "READ_GENERAL_CONFIG", 69, 0x2603);
            AddCommand(23, "READ_PG_ON", 70, 0x1A13);
            AddCommand(24, "READ_TELEMETRY_CONFIG", 71, 0x2604);
            AddCommand(25, "READ_GPIO_ALARM_CONFIG", 74, 0x1A15);
            AddCommand(26, "READ_ALERT_LIMIT", 79, 0x1A17);
            AddCommand(27, "READ_STATUS_CONFIG", 80, 0x2605);
            AddCommand(28, "READ_OUT_STATUS", 81, 0x1A19);
            AddCommand(29, "READ_TIME", 83, 0x1A1B);
            AddCommand(30, "READ_N_VOUT", 84, 0x2606);
            AddCommand(31, "READ_RAW_AD_0", 85, 0x1B06);
            AddCommand(32, "READ_VOUT_PEAK", 86, 0x2607);
            AddCommand(33, "READ_JEDEC_ID_TOP", 88, 0x1B08);
            AddCommand(34, "READ_OBDEREN_PMON_FAULT", 93, 0x1B0A);
            AddCommand(35, "READ_IOUT_PEAK", 94, 0x1A1D);
            AddCommand(36, "READ_DELTA_MAX_MIN", 95, 0x1A1F);
            AddCommand(37, "READ_TEMP1_PEAK", 96, 0x1A21);
            AddCommand(38, "READ_READ_PIN_PEAK", 97, 0x1A23);
            AddCommand(39, "READ_USER_DATA_00", 98, 0x1A25);
            AddCommand(40, "READ_USER_DATA_01", 99, 0x2608);
            AddCommand(41, "READ_USER_DATA_02", 100, 0x1A27);
            AddCommand(42, "READ_USER_DATA_03", 101, 0x1A29);
            AddCommand(43, "READ_USER_DATA_04", 102, 0x1A2B);
            AddCommand(44, "READ_USER_DATA_1E", 120, 0x2409);
            AddCommand(45, "READ_USER_DATA_1F", 121, 0x280A);
            AddCommand(46, "READ_SYNC_PIN_CONFIG", 122, 0x240C);
            AddCommand(47, "READ_TEST_SPACE", 123, 0x240D);
            AddCommand(48, "READ_TEST_CONFIG", 124, 0x2506);
            AddCommand(49, "READ_MFR_MIRROR_CONFIG", 125, 0x240E);
            AddCommand(50, "READ_USER_EEPROM_CONFIG", 126, 0x2507);
            AddCommand(51, "READ_USER_EEPROM_PASSWORD", 128, 0x240F);
            AddCommand(52, "READ_READ_BACK_VOUT_COMMAND_CAL", 136, 0x190C);
            AddCommand(53, "READ_READ_BACK_VOUT_COMMAND_SLOPE", 137, 0x190E);
            AddCommand(54, "READ_READ_BACK_PIN_CAL", 139, 0x182D);
            AddCommand(55, "READ_READ_BACK_PIN_SLOPE", 140, 0x182F);
            AddCommand(56, "READ_READ_BACK_IIN_CAL", 141, 0x1831);
            AddCommand(57, "READ_READ_BACK_IIN_SLOPE", 142, 0x1910);
            AddCommand(58, "READ_OTPROM_WRITE_CYCLE", 148, 0x1833);
            AddCommand(59, "READ_EEPROM_READ_CYCLE", 149, 0x2908);
            AddCommand(60, "READ_NEXT_FAULT_ADDR", 150, 0x1835);
            AddCommand(61, "READ_TEST_USER_DATA_00", 152, 0x1712);
            // This is the first call using the overload with a trailing int, here 3. Six
            // consecutive entries, indices 62 through 67, carry one, with values 3, 7, 5, 3, 6 and
            // 9.
            AddCommand(62, "READ_WRITE_DATA_WORD_ADDR", 153, 0x1D13, 3);
            AddCommand(63, "READ_TEST_WRITE_DATAC_ADDR", 154, 0x1D17, 7);
            AddCommand(64, "READ_TEST_WRITE_DATA_ADDR", 155, 0x1F1F, 5);
            AddCommand(65, "READ_TEST_READ_DATA_ADDR", 156, 0x1F25, 3);
            AddCommand(66, "READ_TEST_READ_DATAC_ADDR", 157, 0x1F29, 6);
            AddCommand(67, "READ_TEST_READ_DATA_ADDR", 158, 0x1F30, 9);
            AddCommand(68, "READ_CHECK_PLUS_RESULT", 165, 0x1837);
            AddCommand(69, "READ_CHECK_MINUS_RESULT", 176, 0x1B3A);
            AddCommand(70, "READ_TEMP_2", 177, 0x1A39);
            AddCommand(71, "READ_VOUT_OV_WARN_LIMIT", 178, 0x1B3C);
            AddCommand(72, "READ_VOUT_OV_FAULT_LIMIT", 179, 0x1A3B);
            AddCommand(73, "READ_VOUT_UV_WARN_LIMIT", 180, 0x1B3E);
            AddCommand(74, "READ_VOUT_UV_FAULT_LIMIT", 189, 0x250A);
            AddCommand(75, "READ_IOUT_OC_WARN_LIMIT", 190, 0x250B);
            AddCommand(76, "READ_IOUT_OC_FAULT_LIMIT", 191, 0x290C);
            // The second number skips from 191 to 208 at this entry, the widest gap anywhere in
            // the table. Indices 77 through 81 then take 208 to 212 without a break.
            AddCommand(77, "READ_ALL_TIME_PEAK_VIN", 208, 0x2610);
            AddCommand(78, "READ_ALL_TIME_PEAK_VOUT", 209, 0x270E);
            AddCommand(79, "READ_ALL_TIME_PEAK_IOUT", 210, 0x2A11);
            AddCommand(80, "READ_ALL_TIME_PEAK_IIN", 211, 0x1A3D);
            AddCommand(81, "READ_ALL_TIME_PEAK_TEMPERATURE", 212, 0x163F);
            AddCommand(82, "READ_CNT_VOUT_OT_FAULT", 213, 0x2613);
            AddCommand(83, "READ_CNT_UV_FAULT", 215, 0x250F);
            AddCommand(84, "READ_CNT_OC_FAULT", 217, 0x2614);
            AddCommand(85, "READ_CNT_VIN_OV_FAULT", 218, 0x2615);
            AddCommand(86, "READ_CNT_VIN_UV_FAULT", 219, 0x1A40);
            AddCommand(87, "READ_CNT_OT_FAULT", 220, 0x1A42);
            AddCommand(88, "READ_CNT_OT_WARN", 221, 0x1844);
            AddCommand(89, "READ_CNT_TOFF_MAX_WARN", 222, 0x1940);
            AddCommand(90, "READ_CNT_VOUT_UV_WARN", 223, 0x1846);
            AddCommand(91, "READ_CNT_TON_MAX_FAULT", 224, 0x2616);
            AddCommand(92, "READ_OBDEREN_MFR_CNT1", 225, 0x1848);
            AddCommand(93, "READ_CNT_VOUT_UV_FAULT", 226, 0x2817);
            AddCommand(94, "READ_CNT_IIN_OC_WARN", 227, 0x1A4A);
            AddCommand(95, "READ_CNT_IOUT_OC_WARN", 229, 0x2910);
            AddCommand(96, "READ_CNT_IOUT_UC_FAULT", 230, 0x2712);
            AddCommand(97, "READ_OBDEREN_MFR_CNT2", 233, 0x1A4C);
            AddCommand(98, "READ_CNT_IIN_OC_FAULT", 234, 0x2113);
            AddCommand(99, "READ_CNT_IOUT_OC_FAULT", 236, 0x2114);
            AddCommand(100, "READ_OBDEREN_MFR_CNT3", 237, 0x184E);
            // The trailing value 147 stands far above the rest. Every other entry with a trailing
            // int uses a value between 3 and 9, so this entry is the outlier if the values are
            // ever range-checked or summed.
            AddCommand(101, "READ_CNT_OTP_WR", 238, 0x2D15, 147);
            AddCommand(102, "READ_CNT_PMON", 239, 0x25A9);
            AddCommand(103, "READ_OBDEREN_MFR_CNT4", 240, 0x2819);
            AddCommand(104, "READ_OBDEREN_MFR_CNT5", 241, 0x1542);
            AddCommand(105, "READ_OBDEREN_MFR_CNT6", 242, 0x1543);
            AddCommand(106, "READ_CNT_EEPROM_RD", 243, 0x25AA);
            AddCommand(107, "READ_OBDEREN_MFR_EEPROM_LOAD_OK", 244, 0x1944);
            AddCommand(108, "READ_OBDEREN_MFR_RETRY_COUNT", 245, 0x1746);
            AddCommand(109, "READ_NV_FAULT_HEAD", 246, 0x1A50);
            // This trailing int is 5, the same value as at index 64 and index 169. Seven entries
            // after index 67 carry a single trailing int: 101, 110, 114, 118, 138, 150 and 169.
            AddCommand(110, "READ_NV_FAULT_HEAD_V", 247, 0x2DAB, 5);
            AddCommand(111, "READ_NV_FAULT_TAIL", 248, 0x1A52);
            AddCommand(112, "READ_NV_FAULT_COUNT", 249, 0x21B1);
            AddCommand(113, "READ_CNT_VOUTOV_WARN", 250, 0x21B2);
            AddCommand(114, "READ_CNT_IOUT_UC_WARN", 251, 0x1D47, 6);
            AddCommand(115, "READ_CNT_OPTP_FAIL", 252, 0x29B3);
            AddCommand(116, "READ_CNT_IOOC_WARN", 253, 0x21B5);
            AddCommand(117, "READ_CNT_IOOC_FAULT", 256, 0x25B6);
            AddCommand(118, "READ_CNT_PMON_WARN", 257, 0x2DB7, 4);
            AddCommand(119, "READ_CNT_PMON_FAULT", 258, 0x25BC);
            AddCommand(120, "READ_CNT_VMON_WARN", 259, 0x25BD);
            AddCommand(121, "READ_CNT_VMON_FAULT", 260, 0x29BE);
            AddCommand(122, "READ_CNT_PMON_INPUT_WARN", 261, 0x29C0);
            AddCommand(123, "READ_CNT_PMON_INPUT_FAULT", 262, 0x25C2);
            AddCommand(124, "READ_CNT_TIN_WARN", 263, 0x25C3);
            AddCommand(125, "READ_CNT_TIN_FAULT", 264, 0x241B);
            AddCommand(126, "READ_CNT_VOUT_WARN", 265, 0x25C4);
            AddCommand(127, "READ_CNT_VOUT_FAULT", 266, 0x25C5);
            AddCommand(128, "READ_CNT_IIN_OC_WARN", 267, 0x25C6);
            AddCommand(129, "READ_CNT_PMON_TRACK_FAULT", 268, 0x25C7);
            AddCommand(130, "READ_CNT_IIN_UC_FAULT", 270, 0x281C);
            AddCommand(131, "READ_ALL_TIME_PEAK_RESET", 271, 0x241E);
            AddCommand(132, "READ_ALL_TIME_PEAK_SAVE", 272, 0x241F);
            AddCommand(133, "READ_CNT_TIN_UT_FAULT", 273, 0x2420);
            AddCommand(134, "READ_CNT_VIN_UV_WARN", 274, 0x2421);
            AddCommand(135, "READ_CNT_VIN_OV_WARN", 275, 0x25C8);
            AddCommand(136, "READ_CNT_TOT_FAULT", 276, 0x25C9);
            AddCommand(137, "READ_CNT_TOT_WARN", 277, 0x29CA);
            AddCommand(138, "READ_CNT_MFR_VIN_OV_FAULT", 278, 0x1F4E, 4);
            AddCommand(139, "READ_CNT_MFR_VIN_UV_FAULT", 279, 0x1B53);
            AddCommand(140, "READ_CNT_MFR_IOUT_OC_FAULT", 280, 0x1B55);
            // This is the first call through the overload taking an int array, here { 4, 4 }.
            // Indices 141, 142 and 156 are the only entries in this form, and all three pass the
            // same two elements.
            AddCommand(141, "READ_CNT_MFR_IOUT_UC_FAULT", 281, 0x1E54, new int[] { 4, 4 });
            AddCommand(142, "READ_CNT_MFR_OT_FAULT", 282, 0x1E59, new int[] { 4, 4 });
            AddCommand(143, "READ_CNT_MFR_VOUT_FAULT", 283, 0x1A5E);
            AddCommand(144, "READ_CNT_SAT_FAULT_P1", 284, 0x1660);
            AddCommand(145, "READ_CNT_SAR_MUX_CHECK_FAULT", 285, 0x1661);
            AddCommand(146, "READ_CNT_EEPROM_LD_FAULT", 286, 0x1662);
            AddCommand(147, "READ_CNT_ISHARE_FAULT", 287, 0x1663);
            AddCommand(148, "READ_CNT_HCA_FAULTP2", 288, 0x1664);
            AddCommand(149, "READ_CNT_HCA_FAULT_P3", 289, 0x1665);
            AddCommand(150, "READ_CNT_CRC_FAULT", 290, 0x1F57, 4);
            AddCommand(151, "READ_CNT_ACTIVE_PULL_DOWN_FAULT", 291, 0x1B5C);
            AddCommand(152, "READ_CNT_SMBUS_FLT_CNTR", 292, 0x2422);
            AddCommand(153, "READ_CNT_OBDEREN_ADDR_ACK", 293, 0x25CC);
            AddCommand(154, "READ_CNT_LOOP_III", 294, 0x2423);
            AddCommand(155, "READ_CNT_MIN_DIFF_ERROR", 295, 0x2824);
            // This is the last of the three array-form calls, again with { 4, 4 }. The entries
            // between index 142 and this one use either the plain four-argument form or, at index
            // 150, a single trailing int.
            AddCommand(156, "READ_CNT_MAX_DIFF_ERROR", 296, 0x2C26, new int[] { 4, 4 });
            AddCommand(157, "READ_CNT_CFG_CHK_ERR", 297, 0x1B5E);
            AddCommand(158, "READ_CNT_RQP_WARN", 298, 0x242B);
            AddCommand(159, "READ_CNT_RQP_FAULT", 299, 0x242C);
            AddCommand(160, "READ_CNT_VPOST_LD_REG_FLT", 300, 0x25CD);
            AddCommand(161, "READ_CNT_TRACK_FAULT", 301, 0x25CE);
            AddCommand(162, "READ_CNT_PMON_CAL_CHK_ERR", 302, 0x25CF);
            AddCommand(163, "READ_CNT_VMON_TOT_CHK_ERR", 303, 0x25D0);
            AddCommand(164, "READ_CNT_DATA_INTEGRITY_FLT", 304, 0x25D1);
            AddCommand(165, "READ_CNT_RAA_ERR_FLT", 305, 0x25D2);
            AddCommand(166, "READ_CNT_PLIMIT_WARN_FLT", 306, 0x25D3);
            AddCommand(167, "READ_WORD_RW_COMP", 307, 0x25D4);
            AddCommand(168, "READ_WORD_RW_TEMPERATURE_1_OT_FAULT", 308, 0x25D5);
            // This is the last entry with a trailing value, 5. From index 170 to the end of the
            // table, every call uses the plain four-argument form.
            AddCommand(169, "READ_WORD_RW_TEMPERATURE_1_OT_WARN", 309, 0x2FD6, 5);
            AddCommand(170, "READ_WORD_RW_TEMPERATURE_1_UT_FAULT", 310, 0x25DC);
            AddCommand(171, "READ_WORD_RW_TEMPERATURE_1_UT_WARN", 311, 0x25DD);
            AddCommand(172, "READ_WORD_RW_POUT_OP_FAULT", 312, 0x25DE);
            AddCommand(173, "READ_WORD_RW_POUT_OP_WARN", 313, 0x1866);
            AddCommand(174, "READ_WORD_RW_PIN_OP_WARN", 314, 0x25DF);
            AddCommand(175, "READ_WORD_RW_315", 315, 0x25E0);
            AddCommand(176, "READ_WORD_RW_IOUT_CAL_GAIN", 316, 0x282D);
            AddCommand(177, "READ_WORD_RW_317", 317, 0x282F);
            AddCommand(178, "READ_WORD_RW_318", 318, 0x2831);
            AddCommand(179, "READ_WORD_RW_IOUT_CAL_GAIN_TC", 320, 0x29E1);
            AddCommand(180, "READ_WORD_RW_IOUT_CAL_OFFSET", 321, 0x29E3);
            AddCommand(181, "READ_WORD_RW_PIN_OP_FAULT_LIMIT", 322, 0x29E5);
            // The second number steps from 323 to 325 here, skipping 324. From index 184 onward it
            // rises by exactly one per entry through to 343.
            AddCommand(182, "READ_WORD_RW_VIN_ON_LIMIT", 323, 0x29E7);
            AddCommand(183, "READ_WORD_RW_VIN_OFF_LIMIT", 325, 0x2833);
            AddCommand(184, "READ_WORD_RW_VOUT_MAX", 326, 0x2835);
            AddCommand(185, "READ_WORD_RW_VOUT_MIN", 327, 0x2837);
            AddCommand(186, "READ_WORD_RW_VOUT_COMMAND", 328, 0x2839);
            AddCommand(187, "READ_WORD_RW_PIN_CAL_GAIN", 329, 0x283B);
            AddCommand(188, "READ_WORD_RW_PIN_CAL_GAIN_TC", 330, 0x243D);
            AddCommand(189, "READ_WORD_RW_PIN_CAL_OFFSET", 331, 0x25E9);
            AddCommand(190, "READ_WORD_RW_VOUT_CAL_GAIN", 332, 0x25EA);
            AddCommand(191, "READ_WORD_RW_VOUT_CAL_OFFSET", 333, 0x243E);
            AddCommand(192, "READ_WORD_RW_VOUT_PCT_LIMIT", 334, 0x25EB);
            AddCommand(193, "READ_WORD_RW_VIN_UPPER_GAIN", 335, 0x21EC);
            AddCommand(194, "READ_WORD_RW_VIN_LOWER_GAIN", 336, 0x25ED);
            AddCommand(195, "READ_WORD_RW_OT_WARN_LIMIT", 337, 0x25EE);
            AddCommand(196, "READ_WORD_RW_OT_FAULT_LIMIT", 338, 0x243F);
            AddCommand(197, "READ_WORD_RW_OT_FAULT_RESPONSE", 339, 0x2440);
            AddCommand(198, "READ_WORD_RW_SHARE_CLK", 340, 0x2441);
            AddCommand(199, "READ_WORD_RW_DDC_CNFG", 341, 0x25EF);
            AddCommand(200, "READ_WORD_RW_EXTERNAL_TEMP_OVERRIDE", 342, 0x25F0);
            // This final entry has index 201 and second number 343. The table therefore holds 202
            // entries, the same figure passed to the base constructor, and an entry added after
            // this line would take index 202.
            AddCommand(201, "READ_WORD_RW_NVM_CHECKSUM", 343, 0x25F1);
        }
    }
}
