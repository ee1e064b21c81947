/*
 * Supplies one device variant's command table to the shared NVM packing base class. It consists of
 * four fixed constructor arguments, a silicon revision letter and 211 rows registered when
 * DataLoaded runs. Each row hands a row index, a label, an offset, a seqcode and an asize,
 * sometimes followed by an int or an int array, to the base class's AddCommand1. The calls go
 * through private wrappers whose parameter names the rows use as named arguments. Two rows are
 * followed by AddRemappedNvmData, which ties the row just added to an earlier row's label. This
 * class keeps none of these values itself; every value goes straight to base methods.
 */
namespace Linear.ixteno.obderen3883.common.Implementations
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly. Its members
    /// either pass fixed values to the base, override a base member with a constant or a table, or
    /// forward calls unchanged.
    /// </summary>
    class PackingCode_0x0400 : Linear.ixteno.belvatec.common.Ltcg1NvmPackingBase
    {
        /// <summary>
        /// The four values go to the base constructor unchanged and are the same for every
        /// instance. Their meaning is defined by Ltcg1NvmPackingBase, not here. Because the
        /// constructor is internal, only code in this assembly can create the object.
        /// </summary>
        internal PackingCode_0x0400()
            : base(0x02, 0xD3, 0x06, 1)
        {
        }

        /// <summary>
        /// A constant, so it does not depend on anything DataLoaded registers and gives the same
        /// answer before or after the table is filled.
        /// </summary>
        public override string SiliconRevision => "D";

        // The rows below name their arguments; the base's AddCommand1 names them otherwise.
        private new void AddCommand1(int row, string label, int offset, ushort seqcode, byte asize)
        {
            // Forwards every argument to the base overload unchanged. Because the wrapper is
            // private and declared with new, calls inside this class bind here, so the named
            // arguments in DataLoaded compile against these parameter names. Renaming a parameter
            // here breaks every row that names it, while subclasses and outside callers still
            // reach the base method directly.
            base.AddCommand1(row, label, offset, seqcode, asize);
        }

        /// <summary>
        /// Overload chosen by rows that pass number as a single int. The int reaches the base as
        /// the sixth argument with nothing added or checked on the way.
        /// </summary>
        private new void AddCommand1(int row, string label, int offset, ushort seqcode, byte asize, int number)
        {
            base.AddCommand1(row, label, offset, seqcode, asize, number);
        }

        /// <summary>
        /// Overload chosen when the sixth argument is an int array. Only the reference is passed
        /// on, so the base receives the very array object the row created.
        /// </summary>
        private new void AddCommand1(int row, string label, int offset, ushort seqcode, byte asize, int[] number)
        {
            base.AddCommand1(row, label, offset, seqcode, asize, number);
        }

        /// <summary>
        /// Registers the whole table in one pass, one call per row, with row indices running 0 to
        /// 210 with no gaps. Offsets rise strictly from one row to the next, from 0x00 at row 0 to
        /// 0x157 at row 210, though many values are skipped. Every argument is a literal, so each
        /// run of this method issues the same calls in the same order.
        /// </summary>
        public override void DataLoaded()
        {
            // Row 0 shows the basic form: row, label, offset, seqcode and asize with no sixth
            // argument, which binds to the five-parameter wrapper.
            AddCommand1(row: 0, label: "CLEAR_FAULTS", offset: 0x00, seqcode: 0x2500, asize: 0x0D);
            AddCommand1(row: 1, label: "PAGE", offset: 0x01, seqcode: 0x2600, asize: 0x2D);
            AddCommand1(row: 2, label: "OPERATION", offset: 0x02, seqcode: 0x2601, asize: 0x2D);
            AddCommand1(row: 3, label: "ON_OFF_CONFIG", offset: 0x03, seqcode: 0x2101, asize: 0x04);
            // Offset jumps from 0x03 to 0x10 here. Offsets are written per row rather than
            // computed from the row index, so a gap like this exists only in the literal.
            AddCommand1(row: 4, label: "WRITE_PROTECT", offset: 0x10, seqcode: 0x2702, asize: 0x0D);
            AddCommand1(row: 5, label: "VIN_ON", offset: 0x15, seqcode: 0x2103, asize: 0x04);
            AddCommand1(row: 6, label: "VIN_OFF", offset: 0x16, seqcode: 0x2104, asize: 0x04);
            AddCommand1(row: 7, label: "FAULT_RESPONSE", offset: 0x19, seqcode: 0x2505, asize: 0x09);
            AddCommand1(row: 8, label: "VOUT_PEAK", offset: 0x20, seqcode: 0x9600, asize: 0x29);
            AddCommand1(row: 9, label: "STATUS_BYTE", offset: 0x21, seqcode: 0x1A01, asize: 0x2E);
            AddCommand1(row: 10, label: "IOUT_OC_WARN_LIMIT", offset: 0x24, seqcode: 0x1A03, asize: 0x2E);
            AddCommand1(row: 11, label: "TON_DELAY", offset: 0x25, seqcode: 0x1A05, asize: 0x2E);
            // Labels are not unique in this table. NVM_CRC appears here at row 12 and again at row
            // 84 with offset 0xD0. MFR_POR_CFG, NOM_MFR_VCCA_CODE and MFR_LN_TOTAL_LIMIT also
            // appear twice each, so the row index and offset are what tell such rows apart.
            AddCommand1(row: 12, label: "NVM_CRC", offset: 0x26, seqcode: 0x1A07, asize: 0x2E);
            AddCommand1(row: 13, label: "NVM_DATA4", offset: 0x27, seqcode: 0x1A09, asize: 0x2E);
            AddCommand1(row: 14, label: "SYNC_CONFIG", offset: 0x33, seqcode: 0x1B00, asize: 0x0E);
            AddCommand1(row: 15, label: "TEMPERATURE_2", offset: 0x35, seqcode: 0x1B02, asize: 0x0E);
            AddCommand1(row: 16, label: "NVM_DATA5", offset: 0x36, seqcode: 0x1B04, asize: 0x0E);
            AddCommand1(row: 17, label: "NVM_DATA6", offset: 0x38, seqcode: 0x1A0B, asize: 0x2E);
            AddCommand1(row: 18, label: "RESET_CONTROL", offset: 0x40, seqcode: 0x1A0D, asize: 0x2E);
            AddCommand1(row: 19, label: "T_FIRST_RUN", offset: 0x41, seqcode: 0x2602, asize: 0x2D);
            AddCommand1(row: 20, label: "TEMPERATURE_1", offset: 0x42, seqcode: 0x1A0F, asize: 0x2E);
            AddCommand1(row: 21, label: "VIN_OV_FAULT_LIMIT", offset: 0x43, seqcode: 0x1A11, asize: 0x2E);
            AddCommand1(row: 22, label: "VIN_OV_FAULT_RESPONSE", offset: 0x44, seqcode: 0x1A13, asize: 0x2E);
            AddCommand1(row: 23, label: "VIN_OV_WARN_LIMIT", offset: 0x45, seqcode: 0x2603, asize: 0x2D);
            AddCommand1(row: 24, label: "READ_MFR_ID", offset: 0x46, seqcode: 0x1A15, asize: 0x2E);
            AddCommand1(row: 25, label: "MFR_VMODEL", offset: 0x47, seqcode: 0x2604, asize: 0x2D);
            AddCommand1(row: 26, label: "MFR_IMODEL", offset: 0x4A, seqcode: 0x1A17, asize: 0x2E);
            AddCommand1(row: 27, label: "MFR_TAMBIENT_MAX", offset: 0x4F, seqcode: 0x1A19, asize: 0x2E);
            AddCommand1(row: 28, label: "MFR_TAMBIENT_SLOPE", offset: 0x50, seqcode: 0x2605, asize: 0x2D);
            AddCommand1(row: 29, label: "MFR_TAMBIENT_MAX_SLOPE", offset: 0x51, seqcode: 0x1A1B, asize: 0x2E);
            AddCommand1(row: 30, label: "MFR_FAULT_RESPONSE_CONFIG", offset: 0x53, seqcode: 0x1A1D, asize: 0x2E);
            AddCommand1(row: 31, label: "MFR_POR_CFG", offset: 0x54, seqcode: 0x2606, asize: 0x2D);
            AddCommand1(row: 32, label: "MFR_RESET_CONFIG", offset: 0x55, seqcode: 0x1B06, asize: 0x0E);
            AddCommand1(row: 33, label: "OT_FAULT_LIMIT", offset: 0x56, seqcode: 0x2607, asize: 0x2D);
            AddCommand1(row: 34, label: "OT_FAULT_RESPONSE", offset: 0x58, seqcode: 0x1B08, asize: 0x0E);
            AddCommand1(row: 35, label: "OT_WARN_LIMIT", offset: 0x5D, seqcode: 0x1B0A, asize: 0x0E);
            AddCommand1(row: 36, label: "VOUT_COMMAND", offset: 0x5E, seqcode: 0x1A1F, asize: 0x2E);
            AddCommand1(row: 37, label: "NVM_DATA7", offset: 0x5F, seqcode: 0x1A21, asize: 0x2E);
            AddCommand1(row: 38, label: "NVM_DATA8", offset: 0x60, seqcode: 0x1A23, asize: 0x2E);
            AddCommand1(row: 39, label: "NVM_DATA9", offset: 0x61, seqcode: 0x1A25, asize: 0x2E);
            AddCommand1(row: 40, label: "NVM_DATA10", offset: 0x62, seqcode: 0x1A27, asize: 0x2E);
            AddCommand1(row: 41, label: "NVM_DATA11", offset: 0x63, seqcode: 0x2608, asize: 0x2D);
            AddCommand1(row: 42, label: "NVM_DATA12", offset: 0x64, seqcode: 0x1A29, asize: 0x2E);
            AddCommand1(row: 43, label: "NVM_DATA13", offset: 0x65, seqcode: 0x1A2B, asize: 0x2E);
            AddCommand1(row: 44, label: "NVM_DATA14", offset: 0x66, seqcode: 0x1A2D, asize: 0x2E);
            AddCommand1(row: 45, label: "POWER_GOOD_UPPER_LIMIT", offset: 0x78, seqcode: 0x2409, asize: 0x2D);
            AddCommand1(row: 46, label: "POWER_GOOD_LOWER_LIMIT", offset: 0x79, seqcode: 0x280A, asize: 0x2E);
            AddCommand1(row: 47, label: "POWER_GOOD_ON", offset: 0x7A, seqcode: 0x240C, asize: 0x2D);
            AddCommand1(row: 48, label: "TON_RISE", offset: 0x7B, seqcode: 0x240D, asize: 0x2D);
            AddCommand1(row: 49, label: "TOFF_FAULT_RESPONSE", offset: 0x7C, seqcode: 0x2506, asize: 0x0D);
            AddCommand1(row: 50, label: "MAX_FAULT_RESPONSE", offset: 0x7D, seqcode: 0x240E, asize: 0x2D);
            AddCommand1(row: 51, label: "VOUT_SCALE_LOOP", offset: 0x7E, seqcode: 0x2507, asize: 0x0D);
            AddCommand1(row: 52, label: "MFR_TLM_LOW_VCCA", offset: 0x80, seqcode: 0x240F, asize: 0x2D);
            AddCommand1(row: 53, label: "IOUT_OC_FAULT_LIMIT", offset: 0x88, seqcode: 0x190C, asize: 0x0A);
            AddCommand1(row: 54, label: "TELEMETRY_CONFIG", offset: 0x89, seqcode: 0x190E, asize: 0x0A);
            AddCommand1(row: 55, label: "VIN_SCALE_MON", offset: 0x8B, seqcode: 0x182F, asize: 0x2A);
            AddCommand1(row: 56, label: "TON_MAX_FAULT_LIMIT", offset: 0x8C, seqcode: 0x1831, asize: 0x2A);
            AddCommand1(row: 57, label: "TON_RISE_MAX_FAULT_LIMIT", offset: 0x8D, seqcode: 0x1833, asize: 0x2A);
            AddCommand1(row: 58, label: "NOM_MFR_VCCA_CODE", offset: 0x8E, seqcode: 0x1910, asize: 0x0A);
            // Second row labelled MFR_POR_CFG; the first is row 31 at offset 0x54 with a different
            // seqcode and asize.
            AddCommand1(row: 59, label: "MFR_POR_CFG", offset: 0x94, seqcode: 0x1835, asize: 0x2A);
            AddCommand1(row: 60, label: "TELEMETRY_LDOS", offset: 0x95, seqcode: 0x2908, asize: 0x0A);
            AddCommand1(row: 61, label: "MFR_ADC_CONFIG", offset: 0x96, seqcode: 0x1837, asize: 0x2A);
            AddCommand1(row: 62, label: "MFR_ADC_CONFIG2", offset: 0x97, seqcode: 0x18C0, asize: 0x2A);
            AddCommand1(row: 63, label: "STATUS_WORD", offset: 0x98, seqcode: 0x9712, asize: 0x09);
            // First row to pass number. Across the table, every row that passes a single number
            // uses asize 0x0B, 0x0F or 0x4B, and every row that passes an int array uses 0x2F. No
            // row without a sixth argument uses any of those four asize values.
            AddCommand1(row: 64, label: "MFR_LN_TOTAL_LIMIT", offset: 0x99, seqcode: 0x1D13, asize: 0x0B, number: 3);
            AddCommand1(row: 65, label: "MFR_LN_LL_PRI_LIMIT_ON_LOWER", offset: 0x9A, seqcode: 0x1D17, asize: 0x0B, number: 7);
            // seqcode is a ushort, so values in this stretch starting with 0x9F fit without a
            // cast, while asize stays 0x0B as in the rows around it.
            AddCommand1(row: 66, label: "LN_HL_PRI_LIMIT_ON_HIGHER", offset: 0x9B, seqcode: 0x9F1F, asize: 0x0B, number: 5);
            AddCommand1(row: 67, label: "MFR_LN_AUTO_RECOVERY_CONFIG", offset: 0x9C, seqcode: 0x9F25, asize: 0x0B, number: 3);
            AddCommand1(row: 68, label: "MFR_LN_STARTUP_CONFIG", offset: 0x9D, seqcode: 0x9F29, asize: 0x0B, number: 6);
            AddCommand1(row: 69, label: "LN_STARTUP_TIME_LIMIT", offset: 0x9E, seqcode: 0x9F30, asize: 0x0B, number: 9);
            AddCommand1(row: 70, label: "VOUT_MON_SCALE_FACTOR", offset: 0xA5, seqcode: 0x1839, asize: 0x2A);
            AddCommand1(row: 71, label: "NOM_MFR_VCCA_CODE", offset: 0xAC, seqcode: 0x15D2, asize: 0x09);
            // Runs right after row 71 is added and passes 71 as its first argument, so it refers
            // to the row just registered. The label passed, VOUT_PEAK, belongs only to row 8 in
            // this table, which was added earlier in this method. The 0xFF and the trailing 1 are
            // passed as literals for the base to use.
            AddRemappedNvmData(71, 0xFF, "VOUT_PEAK", 1);
            AddCommand1(row: 72, label: "STATUS_VOUT", offset: 0xB0, seqcode: 0x1B3A, asize: 0x0E);
            AddCommand1(row: 73, label: "MFR_VOUT_OV_FAULT_LIMIT", offset: 0xB1, seqcode: 0x1A3B, asize: 0x2E);
            AddCommand1(row: 74, label: "MFR_VOUT_OV_FAULT_RESPONSE", offset: 0xB2, seqcode: 0x1B3C, asize: 0x0E);
            AddCommand1(row: 75, label: "MFR_VOUT_OV_WARN_LIMIT", offset: 0xB3, seqcode: 0x1A3D, asize: 0x2E);
            AddCommand1(row: 76, label: "MFR_VABC", offset: 0xB4, seqcode: 0x1B3E, asize: 0x0E);
            AddCommand1(row: 77, label: "STATUS_CML", offset: 0xB8, seqcode: 0x18BC, asize: 0x2A);
            AddCommand1(row: 78, label: "STATUS_OTHER", offset: 0xB9, seqcode: 0x1A3F, asize: 0x2E);
            AddCommand1(row: 79, label: "STATUS_MFR_SPECIFIC", offset: 0xBA, seqcode: 0x1A41, asize: 0x2E);
            AddCommand1(row: 80, label: "STATUS_MFR_SPECIFIC_2", offset: 0xBC, seqcode: 0x2810, asize: 0x2A);
            AddCommand1(row: 81, label: "STATUS_MFR_SPECIFIC_3", offset: 0xBD, seqcode: 0x250A, asize: 0x0D);
            AddCommand1(row: 82, label: "STATUS_MFR_SPECIFIC_4", offset: 0xBE, seqcode: 0x250B, asize: 0x0D);
            // Same label as row 64, but that row passes number 3 with asize 0x0B, while this one
            // passes no number and asize 0x0E. The two entries therefore go through different
            // wrapper overloads.
            AddCommand1(row: 83, label: "MFR_LN_TOTAL_LIMIT", offset: 0xBF, seqcode: 0x290C, asize: 0x0E);
            AddCommand1(row: 84, label: "NVM_CRC", offset: 0xD0, seqcode: 0x2612, asize: 0x2D);
            AddCommand1(row: 85, label: "OFFSET_SET", offset: 0xD1, seqcode: 0x270E, asize: 0x0D);
            AddCommand1(row: 86, label: "OFFSET_GAIN", offset: 0xD2, seqcode: 0x2A13, asize: 0x2E);
            AddCommand1(row: 87, label: "MFR_VCCA_VALUE", offset: 0xD3, seqcode: 0x1843, asize: 0x22);
            AddCommand1(row: 88, label: "AVG_LN_CURRENT_RATE", offset: 0xD4, seqcode: 0x1645, asize: 0x2D);
            AddCommand1(row: 89, label: "SHORT_POST_CHECK_RESPONSE", offset: 0xD5, seqcode: 0x2615, asize: 0x2D);
            AddCommand1(row: 90, label: "MFR_COMPARE_USER_ALL", offset: 0xD6, seqcode: 0x250F, asize: 0x09);
            AddCommand1(row: 91, label: "BLOCK_MEM_OFFSET", offset: 0xD7, seqcode: 0x1846, asize: 0x2A);
            AddCommand1(row: 92, label: "BLOCK_MEM_SIZE", offset: 0xD8, seqcode: 0x2616, asize: 0x21);
            AddCommand1(row: 93, label: "COMMUNICATION_KEY", offset: 0xD9, seqcode: 0x2817, asize: 0x2A);
            AddCommand1(row: 94, label: "NOMINAL_VOUTL", offset: 0xDB, seqcode: 0x1A48, asize: 0x2E);
            AddCommand1(row: 95, label: "READ_IOUT_SUM", offset: 0xDC, seqcode: 0x1A4A, asize: 0x2E);
            AddCommand1(row: 96, label: "PCT_IOUT_SUM", offset: 0xDD, seqcode: 0x184C, asize: 0x2A);
            AddCommand1(row: 97, label: "CLEAR_ENERGY", offset: 0xDE, seqcode: 0x1940, asize: 0x0A);
            AddCommand1(row: 98, label: "READ_ENERGY", offset: 0xDF, seqcode: 0x184E, asize: 0x2A);
            AddCommand1(row: 99, label: "TELEMETRY_TLM_P2", offset: 0xE0, seqcode: 0x18BA, asize: 0x2A);
            AddCommand1(row: 100, label: "TELEMETRY_TLM_P3", offset: 0xE1, seqcode: 0x18B4, asize: 0x2A);
            AddCommand1(row: 101, label: "MFR_ADDRESS", offset: 0xE2, seqcode: 0x2819, asize: 0x2E);
            AddCommand1(row: 102, label: "MFR_TLM_4_CONV_DELAY", offset: 0xE3, seqcode: 0x2110, asize: 0x04);
            AddCommand1(row: 103, label: "MFR_TLM_SAMEP_DELAY", offset: 0xE4, seqcode: 0x189F, asize: 0x2A);
            AddCommand1(row: 104, label: "MFR_TLM_P2_DELAY", offset: 0xE5, seqcode: 0x2911, asize: 0x0A);
            AddCommand1(row: 105, label: "TELEMETRY_TLM_P1", offset: 0xE6, seqcode: 0x1742, asize: 0x0D);
            AddCommand1(row: 106, label: "TELEMETRY_TLM_P4", offset: 0xE7, seqcode: 0x1943, asize: 0x0A);
            AddCommand1(row: 107, label: "MFR_TLM_LOW_CURR_LIMIT", offset: 0xE8, seqcode: 0x1A50, asize: 0x2E);
            AddCommand1(row: 108, label: "READ_WAIT_TIME", offset: 0xEA, seqcode: 0x2113, asize: 0x04);
            AddCommand1(row: 109, label: "MFR_WAIT_TIME_CFG", offset: 0xEB, seqcode: 0x2D14, asize: 0x0B, number: 5);
            AddCommand1(row: 110, label: "COMP1_CONFIG", offset: 0xEC, seqcode: 0x211A, asize: 0x04);
            AddCommand1(row: 111, label: "FSR_PRIMARY_VIN", offset: 0xED, seqcode: 0x1852, asize: 0x2A);
            // Largest number in the table (147) and the only row with asize 0x4B; it binds to the
            // single-int overload like the other number rows.
            AddCommand1(row: 112, label: "FSR_SECONDARY_VIN", offset: 0xEE, seqcode: 0x2D1B, asize: 0x4B, number: 147);
            AddCommand1(row: 113, label: "USER_SCRATCH", offset: 0xEF, seqcode: 0x25AF, asize: 0x09);
            AddCommand1(row: 114, label: "METRICS_CONFIG", offset: 0xF0, seqcode: 0x21B0, asize: 0x04);
            AddCommand1(row: 115, label: "READ_PCT_IOUT", offset: 0xF1, seqcode: 0x1545, asize: 0x0D);
            AddCommand1(row: 116, label: "READ_PCT_POUT", offset: 0xF2, seqcode: 0x1546, asize: 0x0D);
            AddCommand1(row: 117, label: "MFR_TLM_FET_OFFSET", offset: 0xF3, seqcode: 0x25B1, asize: 0x09);
            AddCommand1(row: 118, label: "SCL_FETCH", offset: 0xF4, seqcode: 0x1947, asize: 0x0A);
            AddCommand1(row: 119, label: "MFR_IOUT_LOW_CAL_POINT", offset: 0xF5, seqcode: 0x1749, asize: 0x0D);
            AddCommand1(row: 120, label: "MFR_TLM_P3_DELAY", offset: 0xF6, seqcode: 0x1A54, asize: 0x2E);
            AddCommand1(row: 121, label: "INTERNAL_I_SCALE", offset: 0xF7, seqcode: 0x19DD, asize: 0x0E);
            // Same shape as the call after row 71: the first argument, 121, matches the row just
            // added, and NVM_DATA6 is the label of row 17 only, which is already registered by
            // this point.
            AddRemappedNvmData(121, 0xFF, "NVM_DATA6", 1);
            AddCommand1(row: 122, label: "MFR_IOUT_AVG_EA_OVERFLOW", offset: 0xF8, seqcode: 0x1A56, asize: 0x2E);
            AddCommand1(row: 123, label: "READ_MFR_PMARGIN", offset: 0xF9, seqcode: 0x1A58, asize: 0x2E);
            AddCommand1(row: 124, label: "MARGIN_CONFIG", offset: 0xFA, seqcode: 0x261B, asize: 0x2D);
            AddCommand1(row: 125, label: "MARGIN_STATUS_BYTE", offset: 0xFB, seqcode: 0x1D4A, asize: 0x0B, number: 6);
            AddCommand1(row: 126, label: "NVM_MAGIC", offset: 0xFC, seqcode: 0x29B2, asize: 0x0A);
            // The only row with asize 0x84. It passes no sixth argument, so it goes through the
            // five-parameter wrapper.
            AddCommand1(row: 127, label: "MARGIN_STATUS_WORD", offset: 0xFD, seqcode: 0x21B4, asize: 0x84);
            // From this row on, offsets are above 0xFF, reaching 0x157 at row 210. The int offset
            // parameter holds them, whereas asize remains a byte and stays at 0xFF or below
            // throughout.
            AddCommand1(row: 128, label: "MFR_EE_UNLOCK", offset: 0x100, seqcode: 0x25B5, asize: 0x0D);

            // Passes number 4 with asize 0x0F. Rows 149, 161 and 180 use the same asize with
            // numbers 4, 4 and 5.
            AddCommand1(row: 129, label: "MFR_FACTORY_CAL_CTRL", offset: 0x101, seqcode: 0x2DB6, asize: 0x0F, number: 4);
            AddCommand1(row: 130, label: "MFR_FAULT_LOG_STORE", offset: 0x102, seqcode: 0x25BB, asize: 0x0D);
            AddCommand1(row: 131, label: "MFR_PWM_COMP", offset: 0x103, seqcode: 0x25BC, asize: 0x09);
            AddCommand1(row: 132, label: "MFR_FAULT_LOG_RESTORE", offset: 0x104, seqcode: 0x29BD, asize: 0x0E);
            AddCommand1(row: 133, label: "MFR_FAULT_LOG_CLEAR", offset: 0x105, seqcode: 0x29BF, asize: 0x0A);
            AddCommand1(row: 134, label: "MFR_FAULT_LOG", offset: 0x106, seqcode: 0x25C1, asize: 0x0D);
            AddCommand1(row: 135, label: "MFR_GLOBAL_BROADCAST", offset: 0x107, seqcode: 0x25C2, asize: 0x0D);
            AddCommand1(row: 136, label: "NVM_CHECKSUM", offset: 0x108, seqcode: 0x241C, asize: 0x2D);
            AddCommand1(row: 137, label: "NVM_UPLOAD", offset: 0x109, seqcode: 0x25C3, asize: 0x0D);
            AddCommand1(row: 138, label: "NVM_CHECKSUM_COMPLEMENT", offset: 0x10A, seqcode: 0x25C4, asize: 0x0D);
            AddCommand1(row: 139, label: "NVM_DOWNLOAD", offset: 0x10B, seqcode: 0x25C5, asize: 0x09);
            AddCommand1(row: 140, label: "ASIC_ID", offset: 0x10C, seqcode: 0x25C6, asize: 0x0D);
            AddCommand1(row: 141, label: "DEVICE_SETUP", offset: 0x10E, seqcode: 0x281D, asize: 0x2E);
            AddCommand1(row: 142, label: "CONFIG_DATA_CHECK_REQ", offset: 0x10F, seqcode: 0x241F, asize: 0x2D);
            AddCommand1(row: 143, label: "EEPROM_CHECKSUM", offset: 0x110, seqcode: 0x2420, asize: 0x2D);
            AddCommand1(row: 144, label: "EEPROM_CHECKSUM_COMPLEMENT", offset: 0x111, seqcode: 0x2421, asize: 0x2D);
            AddCommand1(row: 145, label: "PWR_BURN_IN_TEST", offset: 0x112, seqcode: 0x2422, asize: 0x2D);
            AddCommand1(row: 146, label: "OPERATION_BURN_IN_TEST", offset: 0x113, seqcode: 0x25C7, asize: 0x0D);
            AddCommand1(row: 147, label: "NOM_OPERATION_UNPAGED", offset: 0x114, seqcode: 0x25C8, asize: 0x0D);
            AddCommand1(row: 148, label: "IOUT_CAL_OFFSET", offset: 0x115, seqcode: 0x29C9, asize: 0x0E);
            AddCommand1(row: 149, label: "IOUT_CAL_GAIN", offset: 0x116, seqcode: 0x1F51, asize: 0x0F, number: 4);
            AddCommand1(row: 150, label: "TEMP_OFFSET", offset: 0x117, seqcode: 0x1B56, asize: 0x0E);
            AddCommand1(row: 151, label: "TEMP_GAIN", offset: 0x118, seqcode: 0x1B58, asize: 0x0E);
            // The int array is passed positionally after named arguments. That compiles only
            // because every named argument sits in its own position and the array fills the sixth
            // slot, matching the int[] wrapper. Reordering the named arguments before it, or
            // moving the array, makes the call fail to compile.
            AddCommand1(row: 152, label: "VIN_OFFSET", offset: 0x119, seqcode: 0x1E5A, asize: 0x2F, new int[] { 4, 4 });
            AddCommand1(row: 153, label: "VOUT_OFFSET", offset: 0x11A, seqcode: 0x1E5F, asize: 0x2F, new int[] { 4, 4 });
            AddCommand1(row: 154, label: "VOUT_GAIN_LO_RES", offset: 0x11B, seqcode: 0x1A64, asize: 0x2E);
            AddCommand1(row: 155, label: "VOUT_GAIN_HI_RES", offset: 0x11C, seqcode: 0x1666, asize: 0x2D);
            AddCommand1(row: 156, label: "VOUT_OV_FAULT_TH", offset: 0x11D, seqcode: 0x1667, asize: 0x2D);
            AddCommand1(row: 157, label: "VOUT_OV_FAULT_RESPONSE", offset: 0x11E, seqcode: 0x1668, asize: 0x2D);
            AddCommand1(row: 158, label: "VOUT_OV_WARN_TH", offset: 0x11F, seqcode: 0x1669, asize: 0x2D);
            AddCommand1(row: 159, label: "VOUT_UV_WARN_TH", offset: 0x120, seqcode: 0x166A, asize: 0x2D);
            AddCommand1(row: 160, label: "VOUT_UV_FAULT_TH", offset: 0x121, seqcode: 0x166B, asize: 0x2D);
            AddCommand1(row: 161, label: "VOUT_UV_FAULT_RESPONSE", offset: 0x122, seqcode: 0x1F5A, asize: 0x0F, number: 4);
            AddCommand1(row: 162, label: "OTP_CFG_CNTL1", offset: 0x123, seqcode: 0x1B5F, asize: 0x0E);
            AddCommand1(row: 163, label: "OTP_CFG_CNTL1_REJ", offset: 0x124, seqcode: 0x2423, asize: 0x2D);
            AddCommand1(row: 164, label: "OTP_CFG_CNTL2", offset: 0x125, seqcode: 0x25CB, asize: 0x0D);
            AddCommand1(row: 165, label: "OTP_CFG_CNTL2_REJ", offset: 0x126, seqcode: 0x2424, asize: 0x2D);
            AddCommand1(row: 166, label: "OTP_FORCE_RELOAD_EN", offset: 0x127, seqcode: 0x2825, asize: 0x2E);
            // Like rows 152 and 153, this row builds its own {4, 4} array, so the base receives
            // three separate array objects even though their contents match.
            AddCommand1(row: 167, label: "REFRESH_RELOAD", offset: 0x128, seqcode: 0x2C27, asize: 0x2F, new int[] { 4, 4 });
            AddCommand1(row: 168, label: "OTP_WRITE_PROT", offset: 0x129, seqcode: 0x1B61, asize: 0x0E);
            AddCommand1(row: 169, label: "OTP_COMMAND", offset: 0x12A, seqcode: 0x242C, asize: 0x2D);
            AddCommand1(row: 170, label: "OTP_READ", offset: 0x12B, seqcode: 0x242D, asize: 0x2D);
            AddCommand1(row: 171, label: "OTP_WR_ACCESS", offset: 0x12C, seqcode: 0x25CC, asize: 0x0D);
            AddCommand1(row: 172, label: "OTP_SEQUENCER_STATE", offset: 0x12D, seqcode: 0x25CD, asize: 0x0D);
            AddCommand1(row: 173, label: "OTP_MASS_READ", offset: 0x12E, seqcode: 0x25CE, asize: 0x0D);
            AddCommand1(row: 174, label: "EDAC_COMMAND", offset: 0x12F, seqcode: 0x25CF, asize: 0x0D);
            AddCommand1(row: 175, label: "EDAC_CORRECTED_DOUBLE_ERROR", offset: 0x130, seqcode: 0x25D0, asize: 0x0D);
            AddCommand1(row: 176, label: "EDAC_UNCORRECTED_DOUBLE_ERROR", offset: 0x131, seqcode: 0x25D1, asize: 0x0D);
            AddCommand1(row: 177, label: "OTP_PAGE_CFG_CNTL_0", offset: 0x132, seqcode: 0x25D2, asize: 0x0D);
            AddCommand1(row: 178, label: "OTP_PAGE_CFG_CNTL_1", offset: 0x133, seqcode: 0x25D3, asize: 0x0D);
            AddCommand1(row: 179, label: "NVM_PAGED_DATA", offset: 0x134, seqcode: 0x25D4, asize: 0x0D);
            AddCommand1(row: 180, label: "NVM_PAGED_ACCESS", offset: 0x135, seqcode: 0x2FD5, asize: 0x0F, number: 5);
            AddCommand1(row: 181, label: "OTP_DATA", offset: 0x136, seqcode: 0x25DB, asize: 0x0D);
            AddCommand1(row: 182, label: "OTP_ADDR", offset: 0x137, seqcode: 0x25DC, asize: 0x0D);
            AddCommand1(row: 183, label: "OTP_XY_ADDR", offset: 0x138, seqcode: 0x25DD, asize: 0x09);
            AddCommand1(row: 184, label: "OTP_FAIL_CFG_CNTL_1", offset: 0x139, seqcode: 0x186C, asize: 0x2E);
            AddCommand1(row: 185, label: "OTP_FAIL_CFG_CNTL_1_REJ", offset: 0x13A, seqcode: 0x25DE, asize: 0x0D);
            AddCommand1(row: 186, label: "OTP_FAIL_CFG_CNTL_2", offset: 0x13B, seqcode: 0x25DF, asize: 0x0D);
            AddCommand1(row: 187, label: "OTP_RELOAD_CR4", offset: 0x13C, seqcode: 0x1763, asize: 0x0D);
            // Offset skips from 0x13C to 0x140 here, and from 0x143 to 0x145 at row 192; the
            // ascending order of offsets still holds across both gaps.
            AddCommand1(row: 188, label: "GEN_CFG_OUT_ALL", offset: 0x140, seqcode: 0x29E0, asize: 0x0E);
            AddCommand1(row: 189, label: "GEN_CFG_ALL", offset: 0x141, seqcode: 0x29E2, asize: 0x0E);
            AddCommand1(row: 190, label: "GEN_CFG_OUT", offset: 0x142, seqcode: 0x29E4, asize: 0x0E);
            AddCommand1(row: 191, label: "OV_UV_GLITCH_FILTER", offset: 0x143, seqcode: 0x29E6, asize: 0x0E);
            AddCommand1(row: 192, label: "VSENSE_AVG", offset: 0x145, seqcode: 0x282E, asize: 0x2E);
            AddCommand1(row: 193, label: "VSENSE_AVG_RSVD_0", offset: 0x146, seqcode: 0x2830, asize: 0x2E);
            AddCommand1(row: 194, label: "TEMP_AVG", offset: 0x147, seqcode: 0x2832, asize: 0x2E);
            AddCommand1(row: 195, label: "VIN_USER_OV_UT_WARN", offset: 0x148, seqcode: 0x2834, asize: 0x2E);
            AddCommand1(row: 196, label: "TEMP_USER_OT_UT_WARN", offset: 0x149, seqcode: 0x2836, asize: 0x2E);
            AddCommand1(row: 197, label: "FREQ_SHIFT", offset: 0x14A, seqcode: 0x2438, asize: 0x2D);
            AddCommand1(row: 198, label: "FREQ_SHIFT_EN", offset: 0x14B, seqcode: 0x25E8, asize: 0x0D);
            AddCommand1(row: 199, label: "FREQ_SHIFT_SLOPE", offset: 0x14C, seqcode: 0x25E9, asize: 0x0D);
            AddCommand1(row: 200, label: "INVERSE_FREQ_SHIFT_SLOPE", offset: 0x14D, seqcode: 0x2439, asize: 0x2D);
            AddCommand1(row: 201, label: "VIN_ON_AVG", offset: 0x14E, seqcode: 0x25EA, asize: 0x0D);
            // The only row with asize 0x0C; it passes no sixth argument, like its neighbours.
            AddCommand1(row: 202, label: "VIN_ON_AVG_CMP", offset: 0x14F, seqcode: 0x21EB, asize: 0x0C);
            AddCommand1(row: 203, label: "VIN_OFF_AVG", offset: 0x150, seqcode: 0x25EC, asize: 0x09);
            AddCommand1(row: 204, label: "VIN_OFF_AVG_CMP", offset: 0x151, seqcode: 0x25ED, asize: 0x0D);
            AddCommand1(row: 205, label: "VIN_START_THRESHOLD", offset: 0x152, seqcode: 0x243A, asize: 0x2D);
            AddCommand1(row: 206, label: "VIN_STOP_THRESHOLD", offset: 0x153, seqcode: 0x243B, asize: 0x2D);
            AddCommand1(row: 207, label: "CLK_DETECT", offset: 0x154, seqcode: 0x243C, asize: 0x2D);
            AddCommand1(row: 208, label: "V33", offset: 0x155, seqcode: 0x25EE, asize: 0x0D);
            AddCommand1(row: 209, label: "V33_CMP", offset: 0x156, seqcode: 0x25EF, asize: 0x0D);
            // Last row, index 210 at offset 0x157. A row appended after it continues the
            // contiguous indices at 211, and an offset above 0x157 keeps the ascending order of
            // offsets.
            AddCommand1(row: 210, label: "VCCA", offset: 0x157, seqcode: 0x25F0, asize: 0x0D);
        }
    }
}
