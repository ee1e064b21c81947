namespace Linear.ixteno.obderen3883.common.Implementations
{
    /// <summary>
    /// One layout table for silicon revision D: each AddCommand1 row places a stored setting at an
    /// offset with its code and size. AddRemappedNvmData marks entries that share remapped bytes.
    /// </summary>
    class PackingCode_0x0400 : Linear.ixteno.belvatec.common.Ltcg1NvmPackingBase
    {
        internal PackingCode_0x0400()
            : base(0x02, 0xD3, 0x06, 1)
        {
        }

        public override string SiliconRevision => "D";

        /// <summary>
        /// Row numbers run from 0 to 210 with no gaps or repeats. Offsets rise strictly from row to
        /// row, so a new entry must go where its offset falls, and every later row number must
        /// shift with it. Labels are not unique here: MFR_POR_CFG, NVM_CRC, NOM_MFR_VCCA_CODE and
        /// MFR_LN_TOTAL_LIMIT each appear on two rows with different offsets and codes. The row
        /// number, not the label, tells such entries apart.
        /// </summary>
        public override void DataLoaded()
        {
            // Offsets are not contiguous. Between rows 3 and 4 they jump from 0x03 to 0x10, so
            // gaps mean unlisted bytes, not sizes spanning several offsets.
            AddCommand1(0, "CLEAR_FAULTS", 0x00, 0x2500, 0x0D);
            AddCommand1(1, "PAGE", 0x01, 0x2600, 0x2D);
            AddCommand1(2, "OPERATION", 0x02, 0x2601, 0x2D);
            AddCommand1(3, "ON_OFF_CONFIG", 0x03, 0x2101, 0x04);
            AddCommand1(4, "WRITE_PROTECT", 0x10, 0x2702, 0x0D);
            AddCommand1(5, "VIN_ON", 0x15, 0x2103, 0x04);
            AddCommand1(6, "VIN_OFF", 0x16, 0x2104, 0x04);
            AddCommand1(7, "FAULT_RESPONSE", 0x19, 0x2505, 0x09);
            AddCommand1(8, "VOUT_PEAK", 0x20, 0x9600, 0x29);
            AddCommand1(9, "STATUS_BYTE", 0x21, 0x1A01, 0x2E);
            AddCommand1(10, "IOUT_OC_WARN_LIMIT", 0x24, 0x1A03, 0x2E);
            AddCommand1(11, "TON_DELAY", 0x25, 0x1A05, 0x2E);
            AddCommand1(12, "NVM_CRC", 0x26, 0x1A07, 0x2E);
            AddCommand1(13, "NVM_DATA4", 0x27, 0x1A09, 0x2E);
            AddCommand1(14, "SYNC_CONFIG", 0x33, 0x1B00, 0x0E);
            AddCommand1(15, "TEMPERATURE_2", 0x35, 0x1B02, 0x0E);
            AddCommand1(16, "NVM_DATA5", 0x36, 0x1B04, 0x0E);
            AddCommand1(17, "NVM_DATA6", 0x38, 0x1A0B, 0x2E);
            AddCommand1(18, "RESET_CONTROL", 0x40, 0x1A0D, 0x2E);
            AddCommand1(19, "T_FIRST_RUN", 0x41, 0x2602, 0x2D);
            AddCommand1(20, "TEMPERATURE_1", 0x42, 0x1A0F, 0x2E);
            AddCommand1(21, "VIN_OV_FAULT_LIMIT", 0x43, 0x1A11, 0x2E);
            AddCommand1(22, "VIN_OV_FAULT_RESPONSE", 0x44, 0x1A13, 0x2E);
            AddCommand1(23, "VIN_OV_WARN_LIMIT", 0x45, 0x2603, 0x2D);
            AddCommand1(24, "READ_MFR_ID", 0x46, 0x1A15, 0x2E);
            AddCommand1(25, "MFR_VMODEL", 0x47, 0x2604, 0x2D);
            AddCommand1(26, "MFR_IMODEL", 0x4A, 0x1A17, 0x2E);
            AddCommand1(27, "MFR_TAMBIENT_MAX", 0x4F, 0x1A19, 0x2E);
            AddCommand1(28, "MFR_TAMBIENT_SLOPE", 0x50, 0x2605, 0x2D);
            AddCommand1(29, "MFR_TAMBIENT_MAX_SLOPE", 0x51, 0x1A1B, 0x2E);
            AddCommand1(30, "MFR_FAULT_RESPONSE_CONFIG", 0x53, 0x1A1D, 0x2E);
            AddCommand1(31, "MFR_POR_CFG", 0x54, 0x2606, 0x2D);
            AddCommand1(32, "MFR_RESET_CONFIG", 0x55, 0x1B06, 0x0E);
            AddCommand1(33, "OT_FAULT_LIMIT", 0x56, 0x2607, 0x2D);
            AddCommand1(34, "OT_FAULT_RESPONSE", 0x58, 0x1B08, 0x0E);
            AddCommand1(35, "OT_WARN_LIMIT", 0x5D, 0x1B0A, 0x0E);
            AddCommand1(36, "VOUT_COMMAND", 0x5E, 0x1A1F, 0x2E);
            AddCommand1(37, "NVM_DATA7", 0x5F, 0x1A21, 0x2E);
            AddCommand1(38, "NVM_DATA8", 0x60, 0x1A23, 0x2E);
            AddCommand1(39, "NVM_DATA9", 0x61, 0x1A25, 0x2E);
            AddCommand1(40, "NVM_DATA10", 0x62, 0x1A27, 0x2E);
            AddCommand1(41, "NVM_DATA11", 0x63, 0x2608, 0x2D);
            AddCommand1(42, "NVM_DATA12", 0x64, 0x1A29, 0x2E);
            AddCommand1(43, "NVM_DATA13", 0x65, 0x1A2B, 0x2E);
            AddCommand1(44, "NVM_DATA14", 0x66, 0x1A2D, 0x2E);
            AddCommand1(45, "POWER_GOOD_UPPER_LIMIT", 0x78, 0x2409, 0x2D);
            AddCommand1(46, "POWER_GOOD_LOWER_LIMIT", 0x79, 0x280A, 0x2E);
            AddCommand1(47, "POWER_GOOD_ON", 0x7A, 0x240C, 0x2D);
            AddCommand1(48, "TON_RISE", 0x7B, 0x240D, 0x2D);
            AddCommand1(49, "TOFF_FAULT_RESPONSE", 0x7C, 0x2506, 0x0D);
            AddCommand1(50, "MAX_FAULT_RESPONSE", 0x7D, 0x240E, 0x2D);
            AddCommand1(51, "VOUT_SCALE_LOOP", 0x7E, 0x2507, 0x0D);
            AddCommand1(52, "MFR_TLM_LOW_VCCA", 0x80, 0x240F, 0x2D);
            AddCommand1(53, "IOUT_OC_FAULT_LIMIT", 0x88, 0x190C, 0x0A);
            AddCommand1(54, "TELEMETRY_CONFIG", 0x89, 0x190E, 0x0A);
            AddCommand1(55, "VIN_SCALE_MON", 0x8B, 0x182F, 0x2A);
            AddCommand1(56, "TON_MAX_FAULT_LIMIT", 0x8C, 0x1831, 0x2A);
            AddCommand1(57, "TON_RISE_MAX_FAULT_LIMIT", 0x8D, 0x1833, 0x2A);
            AddCommand1(58, "NOM_MFR_VCCA_CODE", 0x8E, 0x1910, 0x0A);
            AddCommand1(59, "MFR_POR_CFG", 0x94, 0x1835, 0x2A);
            AddCommand1(60, "TELEMETRY_LDOS", 0x95, 0x2908, 0x0A);
            AddCommand1(61, "MFR_ADC_CONFIG", 0x96, 0x1837, 0x2A);
            AddCommand1(62, "MFR_ADC_CONFIG2", 0x97, 0x18C0, 0x2A);
            AddCommand1(63, "STATUS_WORD", 0x98, 0x9712, 0x09);
            // From here the rows pass an extra number argument, and its value differs from row to
            // row (3, 7, 5, 3, 6, 9). It is not a shared constant.
            AddCommand1(64, "MFR_LN_TOTAL_LIMIT", 0x99, 0x1D13, 0x0B, 3);
            AddCommand1(65, "MFR_LN_LL_PRI_LIMIT_ON_LOWER", 0x9A, 0x1D17, 0x0B, 7);
            AddCommand1(66, "LN_HL_PRI_LIMIT_ON_HIGHER", 0x9B, 0x9F1F, 0x0B, 5);
            AddCommand1(67, "MFR_LN_AUTO_RECOVERY_CONFIG", 0x9C, 0x9F25, 0x0B, 3);
            AddCommand1(68, "MFR_LN_STARTUP_CONFIG", 0x9D, 0x9F29, 0x0B, 6);
            AddCommand1(69, "LN_STARTUP_TIME_LIMIT", 0x9E, 0x9F30, 0x0B, 9);
            AddCommand1(70, "VOUT_MON_SCALE_FACTOR", 0xA5, 0x1839, 0x2A);
            AddCommand1(71, "NOM_MFR_VCCA_CODE", 0xAC, 0x15D2, 0x09);
            // This call comes right after row 71 and names VOUT_PEAK, which row 8 defines earlier.
            // Both entries exist by the time it runs. If rows are renumbered, the first argument
            // must follow row 71, or it will point at a different entry.
            AddRemappedNvmData(71, 0xFF, "VOUT_PEAK", 1);
            AddCommand1(72, "STATUS_VOUT", 0xB0, 0x1B3A, 0x0E);
            AddCommand1(73, "MFR_VOUT_OV_FAULT_LIMIT", 0xB1, 0x1A3B, 0x2E);
            AddCommand1(74, "MFR_VOUT_OV_FAULT_RESPONSE", 0xB2, 0x1B3C, 0x0E);
            AddCommand1(75, "MFR_VOUT_OV_WARN_LIMIT", 0xB3, 0x1A3D, 0x2E);
            AddCommand1(76, "MFR_VABC", 0xB4, 0x1B3E, 0x0E);
            AddCommand1(77, "STATUS_CML", 0xB8, 0x18BC, 0x2A);
            AddCommand1(78, "STATUS_OTHER", 0xB9, 0x1A3F, 0x2E);
            AddCommand1(79, "STATUS_MFR_SPECIFIC", 0xBA, 0x1A41, 0x2E);
            AddCommand1(80, "STATUS_MFR_SPECIFIC_2", 0xBC, 0x2810, 0x2A);
            AddCommand1(81, "STATUS_MFR_SPECIFIC_3", 0xBD, 0x250A, 0x0D);
            AddCommand1(82, "STATUS_MFR_SPECIFIC_4", 0xBE, 0x250B, 0x0D);
            AddCommand1(83, "MFR_LN_TOTAL_LIMIT", 0xBF, 0x290C, 0x0E);
            AddCommand1(84, "NVM_CRC", 0xD0, 0x2612, 0x2D);
            AddCommand1(85, "OFFSET_SET", 0xD1, 0x270E, 0x0D);
            AddCommand1(86, "OFFSET_GAIN", 0xD2, 0x2A13, 0x2E);
            AddCommand1(87, "MFR_VCCA_VALUE", 0xD3, 0x1843, 0x22);
            AddCommand1(88, "AVG_LN_CURRENT_RATE", 0xD4, 0x1645, 0x2D);
            AddCommand1(89, "SHORT_POST_CHECK_RESPONSE", 0xD5, 0x2615, 0x2D);
            AddCommand1(90, "MFR_COMPARE_USER_ALL", 0xD6, 0x250F, 0x09);
            AddCommand1(91, "BLOCK_MEM_OFFSET", 0xD7, 0x1846, 0x2A);
            AddCommand1(92, "BLOCK_MEM_SIZE", 0xD8, 0x2616, 0x21);
            AddCommand1(93, "COMMUNICATION_KEY", 0xD9, 0x2817, 0x2A);
            AddCommand1(94, "NOMINAL_VOUTL", 0xDB, 0x1A48, 0x2E);
            AddCommand1(95, "READ_IOUT_SUM", 0xDC, 0x1A4A, 0x2E);
            AddCommand1(96, "PCT_IOUT_SUM", 0xDD, 0x184C, 0x2A);
            AddCommand1(97, "CLEAR_ENERGY", 0xDE, 0x1940, 0x0A);
            AddCommand1(98, "READ_ENERGY", 0xDF, 0x184E, 0x2A);
            AddCommand1(99, "TELEMETRY_TLM_P2", 0xE0, 0x18BA, 0x2A);
            AddCommand1(100, "TELEMETRY_TLM_P3", 0xE1, 0x18B4, 0x2A);
            AddCommand1(101, "MFR_ADDRESS", 0xE2, 0x2819, 0x2E);
            AddCommand1(102, "MFR_TLM_4_CONV_DELAY", 0xE3, 0x2110, 0x04);
            AddCommand1(103, "MFR_TLM_SAMEP_DELAY", 0xE4, 0x189F, 0x2A);
            AddCommand1(104, "MFR_TLM_P2_DELAY", 0xE5, 0x2911, 0x0A);
            AddCommand1(105, "TELEMETRY_TLM_P1", 0xE6, 0x1742, 0x0D);
            AddCommand1(106, "TELEMETRY_TLM_P4", 0xE7, 0x1943, 0x0A);
            AddCommand1(107, "MFR_TLM_LOW_CURR_LIMIT", 0xE8, 0x1A50, 0x2E);
            AddCommand1(108, "READ_WAIT_TIME", 0xEA, 0x2113, 0x04);
            AddCommand1(109, "MFR_WAIT_TIME_CFG", 0xEB, 0x2D14, 0x0B, 5);
            AddCommand1(110, "COMP1_CONFIG", 0xEC, 0x211A, 0x04);
            AddCommand1(111, "FSR_PRIMARY_VIN", 0xED, 0x1852, 0x2A);
            // This row's number argument is 147, far larger than the small values passed
            // elsewhere. Its asize of 0x4B also occurs only on this row.
            AddCommand1(112, "FSR_SECONDARY_VIN", 0xEE, 0x2D1B, 0x4B, 147);
            AddCommand1(113, "USER_SCRATCH", 0xEF, 0x25AF, 0x09);
            AddCommand1(114, "METRICS_CONFIG", 0xF0, 0x21B0, 0x04);
            AddCommand1(115, "READ_PCT_IOUT", 0xF1, 0x1545, 0x0D);
            AddCommand1(116, "READ_PCT_POUT", 0xF2, 0x1546, 0x0D);
            AddCommand1(117, "MFR_TLM_FET_OFFSET", 0xF3, 0x25B1, 0x09);
            AddCommand1(118, "SCL_FETCH", 0xF4, 0x1947, 0x0A);
            AddCommand1(119, "MFR_IOUT_LOW_CAL_POINT", 0xF5, 0x1749, 0x0D);
            AddCommand1(120, "MFR_TLM_P3_DELAY", 0xF6, 0x1A54, 0x2E);
            AddCommand1(121, "INTERNAL_I_SCALE", 0xF7, 0x19DD, 0x0E);
            // Same pattern as the remap after row 71. It names row 121 and refers to NVM_DATA6,
            // which row 17 defines earlier. Keep the first argument in step with row 121 if rows
            // shift.
            AddRemappedNvmData(121, 0xFF, "NVM_DATA6", 1);
            AddCommand1(122, "MFR_IOUT_AVG_EA_OVERFLOW", 0xF8, 0x1A56, 0x2E);
            AddCommand1(123, "READ_MFR_PMARGIN", 0xF9, 0x1A58, 0x2E);
            AddCommand1(124, "MARGIN_CONFIG", 0xFA, 0x261B, 0x2D);
            AddCommand1(125, "MARGIN_STATUS_BYTE", 0xFB, 0x1D4A, 0x0B, 6);
            AddCommand1(126, "NVM_MAGIC", 0xFC, 0x29B2, 0x0A);
            // This asize of 0x84 occurs only on this row.
            AddCommand1(127, "MARGIN_STATUS_WORD", 0xFD, 0x21B4, 0x84);
            // From here offsets pass 0xFF (0x100 onward), so an offset does not fit in a single
            // byte for the rest of the table.
            AddCommand1(128, "MFR_EE_UNLOCK", 0x100, 0x25B5, 0x0D);

            AddCommand1(129, "MFR_FACTORY_CAL_CTRL", 0x101, 0x2DB6, 0x0F, 4);
            AddCommand1(130, "MFR_FAULT_LOG_STORE", 0x102, 0x25BB, 0x0D);
            AddCommand1(131, "MFR_PWM_COMP", 0x103, 0x25BC, 0x09);
            AddCommand1(132, "MFR_FAULT_LOG_RESTORE", 0x104, 0x29BD, 0x0E);
            AddCommand1(133, "MFR_FAULT_LOG_CLEAR", 0x105, 0x29BF, 0x0A);
            AddCommand1(134, "MFR_FAULT_LOG", 0x106, 0x25C1, 0x0D);
            AddCommand1(135, "MFR_GLOBAL_BROADCAST", 0x107, 0x25C2, 0x0D);
            AddCommand1(136, "NVM_CHECKSUM", 0x108, 0x241C, 0x2D);
            AddCommand1(137, "NVM_UPLOAD", 0x109, 0x25C3, 0x0D);
            AddCommand1(138, "NVM_CHECKSUM_COMPLEMENT", 0x10A, 0x25C4, 0x0D);
            AddCommand1(139, "NVM_DOWNLOAD", 0x10B, 0x25C5, 0x09);
            AddCommand1(140, "ASIC_ID", 0x10C, 0x25C6, 0x0D);
            AddCommand1(141, "DEVICE_SETUP", 0x10E, 0x281D, 0x2E);
            AddCommand1(142, "CONFIG_DATA_CHECK_REQ", 0x10F, 0x241F, 0x2D);
            AddCommand1(143, "EEPROM_CHECKSUM", 0x110, 0x2420, 0x2D);
            AddCommand1(144, "EEPROM_CHECKSUM_COMPLEMENT", 0x111, 0x2421, 0x2D);
            AddCommand1(145, "PWR_BURN_IN_TEST", 0x112, 0x2422, 0x2D);
            AddCommand1(146, "OPERATION_BURN_IN_TEST", 0x113, 0x25C7, 0x0D);
            AddCommand1(147, "NOM_OPERATION_UNPAGED", 0x114, 0x25C8, 0x0D);
            AddCommand1(148, "IOUT_CAL_OFFSET", 0x115, 0x29C9, 0x0E);
            AddCommand1(149, "IOUT_CAL_GAIN", 0x116, 0x1F51, 0x0F, 4);
            AddCommand1(150, "TEMP_OFFSET", 0x117, 0x1B56, 0x0E);
            AddCommand1(151, "TEMP_GAIN", 0x118, 0x1B58, 0x0E);
            // These rows pass an int array in place of the single number argument. VIN_OFFSET,
            // VOUT_OFFSET and REFRESH_RELOAD each pass { 4, 4 }, always with asize 0x2F.
            AddCommand1(152, "VIN_OFFSET", 0x119, 0x1E5A, 0x2F, new int[] { 4, 4 });
            AddCommand1(153, "VOUT_OFFSET", 0x11A, 0x1E5F, 0x2F, new int[] { 4, 4 });
            AddCommand1(154, "VOUT_GAIN_LO_RES", 0x11B, 0x1A64, 0x2E);
            AddCommand1(155, "VOUT_GAIN_HI_RES", 0x11C, 0x1666, 0x2D);
            AddCommand1(156, "VOUT_OV_FAULT_TH", 0x11D, 0x1667, 0x2D);
            AddCommand1(157, "VOUT_OV_FAULT_RESPONSE", 0x11E, 0x1668, 0x2D);
            AddCommand1(158, "VOUT_OV_WARN_TH", 0x11F, 0x1669, 0x2D);
            AddCommand1(159, "VOUT_UV_WARN_TH", 0x120, 0x166A, 0x2D);
            AddCommand1(160, "VOUT_UV_FAULT_TH", 0x121, 0x166B, 0x2D);
            AddCommand1(161, "VOUT_UV_FAULT_RESPONSE", 0x122, 0x1F5A, 0x0F, 4);
            AddCommand1(162, "OTP_CFG_CNTL1", 0x123, 0x1B5F, 0x0E);
            AddCommand1(163, "OTP_CFG_CNTL1_REJ", 0x124, 0x2423, 0x2D);
            AddCommand1(164, "OTP_CFG_CNTL2", 0x125, 0x25CB, 0x0D);
            AddCommand1(165, "OTP_CFG_CNTL2_REJ", 0x126, 0x2424, 0x2D);
            AddCommand1(166, "OTP_FORCE_RELOAD_EN", 0x127, 0x2825, 0x2E);
            AddCommand1(167, "REFRESH_RELOAD", 0x128, 0x2C27, 0x2F, new int[] { 4, 4 });
            AddCommand1(168, "OTP_WRITE_PROT", 0x129, 0x1B61, 0x0E);
            AddCommand1(169, "OTP_COMMAND", 0x12A, 0x242C, 0x2D);
            AddCommand1(170, "OTP_READ", 0x12B, 0x242D, 0x2D);
            AddCommand1(171, "OTP_WR_ACCESS", 0x12C, 0x25CC, 0x0D);
            AddCommand1(172, "OTP_SEQUENCER_STATE", 0x12D, 0x25CD, 0x0D);
            AddCommand1(173, "OTP_MASS_READ", 0x12E, 0x25CE, 0x0D);
            AddCommand1(174, "EDAC_COMMAND", 0x12F, 0x25CF, 0x0D);
            AddCommand1(175, "EDAC_CORRECTED_DOUBLE_ERROR", 0x130, 0x25D0, 0x0D);
            AddCommand1(176, "EDAC_UNCORRECTED_DOUBLE_ERROR", 0x131, 0x25D1, 0x0D);
            AddCommand1(177, "OTP_PAGE_CFG_CNTL_0", 0x132, 0x25D2, 0x0D);
            AddCommand1(178, "OTP_PAGE_CFG_CNTL_1", 0x133, 0x25D3, 0x0D);
            AddCommand1(179, "NVM_PAGED_DATA", 0x134, 0x25D4, 0x0D);
            AddCommand1(180, "NVM_PAGED_ACCESS", 0x135, 0x2FD5, 0x0F, 5);
            AddCommand1(181, "OTP_DATA", 0x136, 0x25DB, 0x0D);
            AddCommand1(182, "OTP_ADDR", 0x137, 0x25DC, 0x0D);
            AddCommand1(183, "OTP_XY_ADDR", 0x138, 0x25DD, 0x09);
            AddCommand1(184, "OTP_FAIL_CFG_CNTL_1", 0x139, 0x186C, 0x2E);
            AddCommand1(185, "OTP_FAIL_CFG_CNTL_1_REJ", 0x13A, 0x25DE, 0x0D);
            AddCommand1(186, "OTP_FAIL_CFG_CNTL_2", 0x13B, 0x25DF, 0x0D);
            AddCommand1(187, "OTP_RELOAD_CR4", 0x13C, 0x1763, 0x0D);
            // Offset 0x13D through 0x13F are skipped between the previous row and this one, and
            // 0x144 is skipped before VSENSE_AVG.
            AddCommand1(188, "GEN_CFG_OUT_ALL", 0x140, 0x29E0, 0x0E);
            AddCommand1(189, "GEN_CFG_ALL", 0x141, 0x29E2, 0x0E);
            AddCommand1(190, "GEN_CFG_OUT", 0x142, 0x29E4, 0x0E);
            AddCommand1(191, "OV_UV_GLITCH_FILTER", 0x143, 0x29E6, 0x0E);
            AddCommand1(192, "VSENSE_AVG", 0x145, 0x282E, 0x2E);
            AddCommand1(193, "VSENSE_AVG_RSVD_0", 0x146, 0x2830, 0x2E);
            AddCommand1(194, "TEMP_AVG", 0x147, 0x2832, 0x2E);
            AddCommand1(195, "VIN_USER_OV_UT_WARN", 0x148, 0x2834, 0x2E);
            AddCommand1(196, "TEMP_USER_OT_UT_WARN", 0x149, 0x2836, 0x2E);
            AddCommand1(197, "FREQ_SHIFT", 0x14A, 0x2438, 0x2D);
            AddCommand1(198, "FREQ_SHIFT_EN", 0x14B, 0x25E8, 0x0D);
            AddCommand1(199, "FREQ_SHIFT_SLOPE", 0x14C, 0x25E9, 0x0D);
            AddCommand1(200, "INVERSE_FREQ_SHIFT_SLOPE", 0x14D, 0x2439, 0x2D);
            AddCommand1(201, "VIN_ON_AVG", 0x14E, 0x25EA, 0x0D);
            AddCommand1(202, "VIN_ON_AVG_CMP", 0x14F, 0x21EB, 0x0C);
            AddCommand1(203, "VIN_OFF_AVG", 0x150, 0x25EC, 0x09);
            AddCommand1(204, "VIN_OFF_AVG_CMP", 0x151, 0x25ED, 0x0D);
            AddCommand1(205, "VIN_START_THRESHOLD", 0x152, 0x243A, 0x2D);
            AddCommand1(206, "VIN_STOP_THRESHOLD", 0x153, 0x243B, 0x2D);
            AddCommand1(207, "CLK_DETECT", 0x154, 0x243C, 0x2D);
            AddCommand1(208, "V33", 0x155, 0x25EE, 0x0D);
            AddCommand1(209, "V33_CMP", 0x156, 0x25EF, 0x0D);
            // VCCA at 0x157 is the last and highest offset in the table. A setting stored beyond
            // it must be appended as row 211.
            AddCommand1(210, "VCCA", 0x157, 0x25F0, 0x0D);
        }
    }
}
