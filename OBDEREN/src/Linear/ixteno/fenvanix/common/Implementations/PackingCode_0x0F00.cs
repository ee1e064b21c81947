/*
 * Defines a packing keyed by 0x0f00 that reports silicon revision "A2" and, when its DataLoaded
 * hook runs, registers a fixed table of 200 named commands through the inherited AddCommand
 * method. All behaviour beyond these constants lives in Ltcg1NvmPackingBase. The constructor only
 * forwards three numbers to it, and the table is built only by calls into it. Nothing here holds
 * state of its own, so the base decides when DataLoaded runs and what the registered rows are used
 * for.
 */
namespace Linear.ixteno.fenvanix.common.Implementations
{
    using Linear.ixteno.belvatec.common;

    /// <summary>
    /// Internal and not sealed, and it adds no fields. Instances differ from the base only through
    /// the constructor arguments, the revision string and the table built in DataLoaded.
    /// </summary>
    internal class PackingCode_0x0F00 : Ltcg1NvmPackingBase
    {
        /// <summary>
        /// Takes no arguments, so every instance passes the same three values to the base. The
        /// first, 0x0f00, matches the suffix of the class name. The other two are passed on
        /// unchanged, with no check here.
        /// </summary>
        internal PackingCode_0x0F00()
            : base(0x0f00, 0xc8, 7)
        {
        }

        /// <summary>
        /// Returns the literal "A2" on every read, with no lookup or device access, so every
        /// instance of this packing reports the same text.
        /// </summary>
        public override string SiliconRevision
        {
            get { return "A2"; }
        }

        /// <summary>
        /// Builds the table only from constants, adding rows in source order. The shown code clears
        /// no earlier entries before adding, so the effect of running it twice depends on how
        /// AddCommand treats a repeated index or name. The first argument runs from 0x00 through
        /// 0xC7 with no gaps or repeats, 200 rows in all. The third argument strictly increases but
        /// skips values, for example jumping from 3 to 16 and from 316 to 320.
        /// </summary>
        public override void DataLoaded()
        {
            // Every row follows one pattern for its four required arguments. The first is the row
            // position and the second is a text name. The third is an integer that only grows down
            // the table. The fourth is a four-hex-digit value whose high byte, in this table, lies
            // between 0x15 and 0x2F.
            AddCommand(0x00, "VOUT_MODE", 0, 0x2500);
            AddCommand(0x01, "FAULT_CONFIG", 1, 0x2600);
            AddCommand(0x02, "SEQUENCE_ON", 2, 0x2601);
            AddCommand(0x03, "OPERATION", 3, 0x2101);
            // The third argument leaps here from 3 to 16, and no row in this table uses 4 through
            // 15. Code that looks rows up by this number must not assume it is contiguous.
            AddCommand(0x04, "READ_VIN", 16, 0x2702);
            AddCommand(0x05, "READ_VOUT", 21, 0x2103);
            AddCommand(0x06, "READ_IOUT", 22, 0x2104);
            AddCommand(0x07, "STATUS_BYTE", 25, 0x2505);
            AddCommand(0x08, "MFR_COMMON", 32, 0x1668);
            AddCommand(0x09, "ISENSE_COMPENSATION", 33, 0x1A01);
            AddCommand(0x0A, "COMP_FILTER", 36, 0x1A03);
            AddCommand(0x0B, "OVERVIN_THRESHOLD", 37, 0x1A05);
            AddCommand(0x0C, "OVERVIN_RESPONSE", 38, 0x1A07);
            AddCommand(0x0D, "ITH_SETTINGS", 51, 0x1B00);
            AddCommand(0x0E, "IMAX_VALUE", 53, 0x1B02);
            AddCommand(0x0F, "IMAX_ACTION", 54, 0x1B04);
            AddCommand(0x10, "IMON_CAL_OFFSET", 56, 0x1A09);
            AddCommand(0x11, "VOUT_SCALE_LOOP", 64, 0x1A0B);
            AddCommand(0x12, "VOUT_MACHINE", 65, 0x2602);
            AddCommand(0x13, "VOUT_COMMAND", 66, 0x1A0D);
            AddCommand(0x14, "VOUT_MAX", 67, 0x1A0F);
            AddCommand(0x15, "VOUT_MAX_ADJUST", 68, 0x1A11);
            AddCommand(0x16, "VOUT_MARGIN_HIGH", 69, 0x2603);
            AddCommand(0x17, "VOUT_MARGIN_LOW", 70, 0x1A13);
            AddCommand(0x18, "VOUT_TRANSITION_RATE", 71, 0x2604);
            AddCommand(0x19, "VOUT_OV_FAULT_LIMIT", 74, 0x1A15);
            AddCommand(0x1A, "OT_FAULT_LIMIT", 79, 0x1A17);
            AddCommand(0x1B, "OT_FAULT_RESPONSE", 80, 0x2605);
            AddCommand(0x1C, "OT_WARN_LIMIT", 81, 0x1A19);
            AddCommand(0x1D, "IIN_OC_FAULT_LIMIT", 83, 0x1A1B);
            AddCommand(0x1E, "IIN_OC_WARN_LIMIT", 84, 0x2606);
            AddCommand(0x1F, "PGOOD_ON", 85, 0x1B06);
            AddCommand(0x20, "TON_DELAY", 86, 0x2607);
            AddCommand(0x21, "TON_MAX_FAULT_LIMIT", 88, 0x1B08);
            AddCommand(0x22, "VIN_ON", 93, 0x1B0A);
            AddCommand(0x23, "VIN_OFF", 94, 0x1A1D);
            AddCommand(0x24, "VIN_OV_FAULT_LIMIT", 95, 0x1A1F);
            AddCommand(0x25, "VIN_OV_FAULT_RESPONSE", 96, 0x1A21);
            AddCommand(0x26, "TOFF_DELAY", 97, 0x1A23);
            AddCommand(0x27, "TOFF_FALL", 98, 0x1A25);
            AddCommand(0x28, "STATUS_MASK_CONFIG", 99, 0x2608);
            AddCommand(0x29, "STATUS_WORD_MASK", 100, 0x1A27);
            AddCommand(0x2A, "STATUS_VOUT_MASK", 101, 0x1A29);
            AddCommand(0x2B, "STATUS_IOUT_MASK", 102, 0x1A2B);
            // A second gap, from 102 to 120, opens a run of names ending in _COPY or _COPY_1. Each
            // of these is a separate row with its own index and third argument, not a reuse of the
            // row whose name it resembles.
            AddCommand(0x2C, "STATUS_BYTE_COPY", 120, 0x2409);
            AddCommand(0x2D, "STATUS_WORD_COPY", 121, 0x280A);
            AddCommand(0x2E, "STATUS_VOUT_COPY", 122, 0x240C);
            AddCommand(0x2F, "STATUS_IOUT_COPY", 123, 0x240D);
            AddCommand(0x30, "STATUS_IOUT_COPY_1", 124, 0x2506);
            AddCommand(0x31, "STATUS_INPUT_COPY", 125, 0x240E);
            AddCommand(0x32, "STATUS_INPUT_COPY_1", 126, 0x2507);
            AddCommand(0x33, "STATUS_MFR_COPY", 128, 0x240F);
            AddCommand(0x34, "READ_DIGITIZER_COPY", 136, 0x190C);
            AddCommand(0x35, "READ_DIGITIZER_COPY_1", 137, 0x190E);
            AddCommand(0x36, "READ_VIN_COPY", 139, 0x182D);
            AddCommand(0x37, "READ_IIN_COPY", 140, 0x182F);
            AddCommand(0x38, "READ_VOUT_COPY", 141, 0x1831);
            AddCommand(0x39, "READ_IOUT_COPY", 142, 0x1910);
            AddCommand(0x3A, "READ_TEMPERATURE_3", 148, 0x1833);
            AddCommand(0x3B, "CLEAR_DYN_FAULTS", 149, 0x2908);
            AddCommand(0x3C, "READ_TEMPERATURE_3_COPY", 150, 0x1835);
            AddCommand(0x3D, "PAGE_PLUS_WRITE", 152, 0x1712);
            // From this row on, some calls pass a fifth argument. Thirteen rows pass a single
            // integer (3, 7, 5, 3, 6, 9, 5, 147, 6, 4, 4, 4, 5) and three pass the array {4, 4}.
            // The base therefore offers overloads for both forms, and rows without a fifth
            // argument use the four-argument form.
            AddCommand(0x3E, "PAGE_PLUS_READ", 153, 0x1D13, 3);
            AddCommand(0x3F, "PAGE_TTM_NVM_WRITE", 154, 0x1D17, 7);
            AddCommand(0x40, "PAGE_TTM_NVM_READ", 155, 0x1F1F, 5);
            AddCommand(0x41, "PAGE_CTL_NVM_WRITE", 156, 0x1F25, 3);
            AddCommand(0x42, "PAGE_CTL_NVM_READ", 157, 0x1F29, 6);
            AddCommand(0x43, "NVM_START_EXEC", 158, 0x1F30, 9);
            AddCommand(0x44, "SMBALERT_MASK", 165, 0x1837);
            AddCommand(0x45, "PMBUS_REVISION", 176, 0x1B3A);
            AddCommand(0x46, "MFR_ID", 177, 0x1A39);
            AddCommand(0x47, "MFR_MODEL", 178, 0x1B3C);
            AddCommand(0x48, "MFR_DOUT_INFO", 179, 0x1A3B);
            AddCommand(0x49, "MFR_SERIAL", 180, 0x1B3E);
            AddCommand(0x4A, "MFR_CHAN_CONFIG", 188, 0x2810);
            AddCommand(0x4B, "MFR_VOUT_MIN", 189, 0x250A);
            AddCommand(0x4C, "MFR_IIN_MAX", 190, 0x250B);
            AddCommand(0x4D, "MFR_TOFF_DELAY_MAX", 191, 0x290C);
            AddCommand(0x4E, "MFR_READ_INPUT_CHARACTER", 208, 0x2612);
            AddCommand(0x4F, "MFR_READ_OUTPUT_CHARACTER", 209, 0x270E);
            AddCommand(0x50, "MFR_READ_BOARD_CHARACTER", 210, 0x2A13);
            AddCommand(0x51, "MFR_CYCLE_PAGE", 211, 0x1A3D);
            AddCommand(0x52, "READ_CYCLE_PAGE", 212, 0x163F);
            AddCommand(0x53, "MFR_MASTER_CTRLS", 213, 0x2615);
            AddCommand(0x54, "PGOOD_ASSERTION_DELAY", 214, 0x250F);
            AddCommand(0x55, "MFR_CLIPARM_TOL", 215, 0x1840);
            AddCommand(0x56, "PGOOD_ASSERTION_DELAY_TRIM", 216, 0x2616);
            AddCommand(0x57, "STATUS_DYN_MASK", 219, 0x1A42);
            AddCommand(0x58, "FAULT_SUMMARY_MASK", 220, 0x1A44);
            AddCommand(0x59, "RESET_COMMAND", 221, 0x1846);
            AddCommand(0x5A, "SERV_REQ", 222, 0x1940);
            AddCommand(0x5B, "VIN_STARTUP_LEVEL", 223, 0x1848);
            AddCommand(0x5C, "CLEAR_REQ", 226, 0x2817);
            AddCommand(0x5D, "TEMPERATURE_COMP", 227, 0x2110);
            AddCommand(0x5E, "TOFF_DELAY_RESOLUTION", 229, 0x2911);
            AddCommand(0x5F, "READ_VOUT_PLUS", 230, 0x1742);
            AddCommand(0x60, "READ_DIGITIZER_COMP", 231, 0x1943);
            AddCommand(0x61, "ITH_READ_BACK", 233, 0x1A4A);
            AddCommand(0x62, "PGOOD_ASSERTION_READ", 234, 0x2113);
            AddCommand(0x63, "R_MEMORY_READ", 235, 0x2D14, 5);
            AddCommand(0x64, "TEMPERATURE_NOISE", 236, 0x211A);
            AddCommand(0x65, "TOFF_DELAY_READ", 237, 0x184C);
            // This row carries the largest trailing integer in the table, 147. Every other single
            // trailing value lies between 3 and 9.
            AddCommand(0x66, "SLAVE_ADDRESS", 238, 0x2D1B, 147);
            AddCommand(0x67, "R_MEMORY_WRITE", 239, 0x25AF);
            AddCommand(0x68, "MFR_COMMAND_ENABLE", 240, 0x21B0);
            AddCommand(0x69, "MFR_ANALOG_SCALE_SELECT", 241, 0x1545);
            AddCommand(0x6A, "NVM_MEMORY_CONTROL", 242, 0x1546);
            AddCommand(0x6B, "EVENT_LOG_CLEAR", 243, 0x25B1);
            AddCommand(0x6C, "EVENT_LOG_OPTIONS", 244, 0x1947);
            AddCommand(0x6D, "EVENT_LOG_ADDR", 245, 0x1749);
            AddCommand(0x6E, "EVENT_LOG_READ", 246, 0x1A4E);
            AddCommand(0x6F, "MFR_ID_LOAD", 248, 0x1A50);
            AddCommand(0x70, "START_DELAY", 249, 0x1A52);
            AddCommand(0x71, "AUTO_AT_TRACK_ONTIME", 250, 0x2619);
            AddCommand(0x72, "AUTO_AT_TRACK_CHARGE", 251, 0x1D4A, 6);
            AddCommand(0x73, "AUTO_AT_TRACK_CMD", 252, 0x29B2);
            AddCommand(0x74, "AUTO_AT_TRACK_TARGET", 253, 0x21B4);
            AddCommand(0x75, "AUTO_AT_TRACK_AT_PAGE", 256, 0x25B5);
            AddCommand(0x76, "READ_VOUT_MIN", 257, 0x2DB6, 4);
            AddCommand(0x77, "READ_TEMPERATURE_REQ", 258, 0x25BB);
            AddCommand(0x78, "MFR_READ_CONFIG1", 259, 0x25BC);
            AddCommand(0x79, "MFR_READ_CONFIG2", 260, 0x29BD);
            AddCommand(0x7A, "MFR_READ_CONFIG3", 261, 0x29BF);
            AddCommand(0x7B, "MFR_READ_DIGITIZER", 262, 0x25C1);
            AddCommand(0x7C, "MFR_READ_DIGITIZER_REQ", 263, 0x25C2);
            AddCommand(0x7D, "MFR_READ_STATUSWORD", 264, 0x241A);
            AddCommand(0x7E, "MFR_READ_TEMP1", 265, 0x25C3);
            AddCommand(0x7F, "MFR_READ_TEMP2", 266, 0x25C4);
            AddCommand(0x80, "MFR_READ_TEMP3", 267, 0x25C5);
            AddCommand(0x81, "MFR_READ_VIN", 268, 0x25C6);
            AddCommand(0x82, "MFR_READ_IIN", 270, 0x281B);
            AddCommand(0x83, "MFR_READ_VOUT", 271, 0x241D);
            AddCommand(0x84, "MFR_READ_IOUT", 272, 0x241E);
            AddCommand(0x85, "MFR_READ_PGOOD_ASSERTION", 273, 0x241F);
            AddCommand(0x86, "MFR_READ_TOFF_DELAY", 274, 0x2420);
            AddCommand(0x87, "MFR_READ_VOUT_PLUS", 275, 0x25C7);
            AddCommand(0x88, "MFR_READ_ITH", 276, 0x25C8);
            AddCommand(0x89, "MFR_READ_ITH_PEAK", 277, 0x29C9);
            AddCommand(0x8A, "MFR_STATUS1", 278, 0x1F51, 4);
            AddCommand(0x8B, "MFR_STATUS2", 279, 0x1B56);
            AddCommand(0x8C, "MFR_STATUS3", 280, 0x1B58);
            // This is the first of three rows, along with 0x8E and 0x9C, that pass a two-element
            // array instead of a single trailing integer. Each call creates a new array, so no two
            // rows share an array instance.
            AddCommand(0x8D, "MFR_STATUS4", 281, 0x1E54, new int[] { 4, 4 });
            AddCommand(0x8E, "MFR_FAULT_LOG_STORE", 282, 0x1E59, new int[] { 4, 4 });
            AddCommand(0x8F, "MFR_FAULT_LOG_CLEAR", 283, 0x1A5E);
            AddCommand(0x90, "MFR_FAULT_LOG", 284, 0x1660);
            AddCommand(0x91, "MFR_FAULT_LOG_STATUS", 285, 0x1661);
            AddCommand(0x92, "MFR_COMPARE_USER_ALL", 286, 0x1662);
            AddCommand(0x93, "MFR_WRITE_PROTECT", 287, 0x1663);
            AddCommand(0x94, "MFR_RESTORE_DEFAULT_ALL", 288, 0x1664);
            AddCommand(0x95, "PAGE_NUMBER", 289, 0x1665);
            AddCommand(0x96, "MFR_RESTORE_USER_ALL", 290, 0x1F5A, 4);
            AddCommand(0x97, "MFR_STORE_USER_ALL", 291, 0x1B5F);
            AddCommand(0x98, "MFR_INFO2", 292, 0x2421);
            AddCommand(0x99, "MFR_STORE_COMMON", 293, 0x25CB);
            AddCommand(0x9A, "MFR_RESTORE_COMMON", 294, 0x2422);
            AddCommand(0x9B, "MFR_STORE_USER_CODE", 295, 0x2823);
            AddCommand(0x9C, "MFR_RESTORE_USER_CODE", 296, 0x2C25, new int[] { 4, 4 });
            AddCommand(0x9D, "MFR_STORE_DEFAULT_ALL", 297, 0x1B61);
            AddCommand(0x9E, "MFR_STORE_DEFAULT_CODE", 298, 0x242A);
            AddCommand(0x9F, "MFR_RESTORE_DEFAULT_CODE", 299, 0x242B);
            AddCommand(0xA0, "MFR_FAULT_RESPONSE", 300, 0x25CC);
            AddCommand(0xA1, "MFR_SLAVE_IIN_OC_FAULT_RESPONSE", 301, 0x25CD);
            AddCommand(0xA2, "MFR_TEMP_SHARE_TEMPCO", 302, 0x25CE);
            AddCommand(0xA3, "MFR_TSNS_FAULT", 303, 0x25CF);
            AddCommand(0xA4, "MFR_TSNS_WARN", 304, 0x25D0);
            AddCommand(0xA5, "MFR_ADC_CONTROL", 305, 0x25D1);
            AddCommand(0xA6, "MFR_FILTER_COMMON", 306, 0x25D2);
            AddCommand(0xA7, "MFR_TSNS1_CHAR0", 307, 0x25D3);
            AddCommand(0xA8, "MFR_TSNS1_CHAR1", 308, 0x25D4);
            AddCommand(0xA9, "MFR_TSNS1_CHAR2", 309, 0x2FD5, 5);
            AddCommand(0xAA, "MFR_TSNS1_CHAR3", 310, 0x25DB);
            AddCommand(0xAB, "MFR_TSNS2_CHAR0", 311, 0x25DC);
            AddCommand(0xAC, "MFR_TSNS2_CHAR1", 312, 0x25DD);
            AddCommand(0xAD, "MFR_PIN_ACCURACY", 313, 0x1866);
            AddCommand(0xAE, "MIN_PEAK_CLEAR", 314, 0x25DE);
            AddCommand(0xAF, "VIN_PEAK", 315, 0x25DF);
            AddCommand(0xB0, "IIN_PEAK", 316, 0x1763);
            AddCommand(0xB1, "VIN_MIN", 320, 0x29E0);
            AddCommand(0xB2, "VIN_MIN_THR", 321, 0x29E2);
            AddCommand(0xB3, "IIN_MIN", 322, 0x29E4);
            AddCommand(0xB4, "IIN_MIN_THR", 323, 0x29E6);
            AddCommand(0xB5, "VOUT_MIN", 325, 0x282C);
            AddCommand(0xB6, "VOUT_MIN_THR", 326, 0x282E);
            AddCommand(0xB7, "IOUT_MIN", 327, 0x2830);
            AddCommand(0xB8, "IOUT_MIN_THR", 328, 0x2832);
            AddCommand(0xB9, "TEMPERATURE_2_MIN", 329, 0x2834);
            AddCommand(0xBA, "MFR_SENSE_SELF_CAL", 330, 0x2436);
            AddCommand(0xBB, "MFR_ON_OFF_CONFIG", 331, 0x25E8);
            AddCommand(0xBC, "VIN_PEAK_THR", 332, 0x25E9);
            AddCommand(0xBD, "IIN_PEAK_THR", 333, 0x2437);
            AddCommand(0xBE, "MIN_MAX_CONFIG", 334, 0x25EA);
            AddCommand(0xBF, "VOUT_MAX_THR", 335, 0x21EB);
            AddCommand(0xC0, "IOUT_MAX_THR", 336, 0x25EC);
            AddCommand(0xC1, "MFR_IOUT_LIMIT", 337, 0x25ED);
            AddCommand(0xC2, "TEMPERATURE_3_PEAK", 338, 0x2438);
            AddCommand(0xC3, "TEMPERATURE_3_MIN", 339, 0x2439);
            AddCommand(0xC4, "TEMPERATURE_3_MAX", 340, 0x243A);
            AddCommand(0xC5, "PEAK_ALLOW_RESET", 341, 0x25EE);
            AddCommand(0xC6, "MFR_STATUS_CML_ENABLE", 342, 0x25EF);
            // This is the final row: index 0xC7 is the 200th entry and 343 is the largest third
            // argument. To keep the pattern, a row appended after it would take index 0xC8 and a
            // third argument above 343. Inserting a row mid-table would mean renumbering every
            // later index to keep the first argument free of gaps.
            AddCommand(0xC7, "MFR_PKG_KEY", 343, 0x25F0);
        }
    }
}
