/*
 * Builds a device image from the current command values and turns it into words each time WordData
 * is read. getStoredContext fills two configuration pages, which differ only in their version
 * byte, 0x20 or 0x30, and two log pages. Each page is a struct filled from GetCommandWord and
 * GetCommandByte lookups on extended command codes plus fixed constants. Its CRC is then computed
 * with Crc16Ccitt.CalculateCrcBad over all but its last two bytes and stored byte-swapped. The
 * class declares no fields of its own, so every image reflects the settings held at the moment of
 * the read.
 */
using System.Collections.Generic;
using Linear.Common;
using Linear.Common.ObderenPackingLibrary;
using Linear.Common.Utilities;

namespace ElveFen
{
    /// <summary>
    /// Builds an image of two configuration pages and two cleared log pages, each with its own
    /// 16-bit CRC.
    /// </summary>
    public class Obderen4287PackingLibrary : PackingLibraryExtendedCommandBase
    {
        /// <summary>
        /// Forwards the command table, the packing code and the init flags to the base, with the
        /// literal 1 as the base's second argument.
        /// </summary>
        public Obderen4287PackingLibrary(SortedDictionary<int, ExtendedCommandInfo> commandInfos, ushort packingCode, bool justInit, byte privateInit) : base(commandInfos, 1, packingCode, justInit, privateInit) { }

        /// <summary>
        /// Each read rebuilds all four pages and recomputes their CRCs, so settings changed between
        /// reads appear in the next WordData.
        /// </summary>
        public override ushort[] WordData
        {
            // false is passed to getShorts on every read.
            get { return getShorts(getStoredContext(), false); }
        }

        /// <summary>
        /// Left empty, and rawbytes is never touched, because the image comes from the
        /// stored-context structs rather than from per-command byte packing.
        /// </summary>
        protected override void packCommandData(List<byte> rawbytes, ExtendedCommandInfo commandInfo, int page) { }

        /// <summary>
        /// Builds one configuration page; the version byte is the only part that differs between
        /// the two pages. Fixed values such as MFR_FLT_OPTIONS 0x0C, the 0xFF reserved bytes and
        /// RESERVED_11 = 1 are written regardless of settings.
        /// </summary>
        private Obderen4287StoredChannelContext getStoredChannelContext(byte mfrCfgVersion)
        {
            // The byte layout comes from the struct's field declarations, not from the order of
            // these assignments. The lookups take no page argument and PAGE is written as 0, so
            // both configuration pages carry the same settings.
            Obderen4287StoredChannelContext storedContext = new Obderen4287StoredChannelContext()
            {
                MFR_CFG_VERSION = mfrCfgVersion,
                RESERVED_1 = 0,
                MFR_IOUT_UC_LIMIT = GetCommandWord(0xFE04),
                IOUT_OC_WARN_LIMIT = GetCommandWord(0x4A),
                MFR_PIN_UP_LIMIT = GetCommandWord(0xFE0C),
                PIN_OP_WARN_LIMIT = GetCommandWord(0x6B),
                VIN_UV_WARN_LIMIT = GetCommandWord(0x58),
                VIN_OV_WARN_LIMIT = GetCommandWord(0x57),
                VOUT_UV_WARN_LIMIT = GetCommandWord(0x43),
                VOUT_OV_WARN_LIMIT = GetCommandWord(0x42),
                MFR_VDS_UV_WARN_LIMIT = GetCommandWord(0xFE24),
                MFR_VDS_OV_WARN_LIMIT = GetCommandWord(0xFE25),
                MFR_CH1_UC_WARN_LIMIT = GetCommandWord(0xFE2C),
                MFR_CH1_OC_WARN_LIMIT = GetCommandWord(0xFE2D),
                MFR_CH2_UC_WARN_LIMIT = GetCommandWord(0xFE34),
                MFR_CH2_OC_WARN_LIMIT = GetCommandWord(0xFE35),
                MFR_ADIN1_UV_WARN_LIMIT = GetCommandWord(0xFE3C),
                MFR_ADIN1_OV_WARN_LIMIT = GetCommandWord(0xFE3D),
                MFR_ADIN2_UV_WARN_LIMIT = GetCommandWord(0xFE44),
                MFR_ADIN2_OV_WARN_LIMIT = GetCommandWord(0xFE45),
                UT_WARN_LIMIT = GetCommandWord(0x52),
                OT_WARN_LIMIT = GetCommandWord(0x51),
                OT_FAULT_LIMIT = GetCommandWord(0x4F),
                MFR_PIN_OP1_FAULT_LIMIT = GetCommandWord(0xFE58),
                MFR_PIN_OP2_FAULT_LIMIT = GetCommandWord(0xFE59),
                USER_DATA_01 = GetCommandWord(0xB1),
                MFR_BYTE_ALERT_MASK = GetCommandByte(0xFED0),
                RESERVED_2 = 0xFF,
                MFR_VOUT_ALERT_MASK = GetCommandByte(0xFED2),
                MFR_IOUT_ALERT_MASK = GetCommandByte(0xFED3),
                MFR_INPUT_ALERT_MASK = GetCommandByte(0xFED4),
                MFR_TEMP_ALERT_MASK = GetCommandByte(0xFED5),
                MFR_CML_ALERT_MASK = GetCommandByte(0xFED6),
                RESERVED_3 = 0xFF,
                MFR_SPECIFIC_ALERT_MASK = GetCommandByte(0xFED8),
                RESERVED_4 = 0,
                MFR_STAT1_ALERT_MASK = GetCommandWord(0xFEDA),
                MFR_STAT2_ALERT_MASK = GetCommandWord(0xFEDC),
                RESERVED_5 = 0x00,
                MFR_PGI_FAULT_RESPONSE = GetCommandByte(0xD5),
                MFR_FET_FAULT_RESPONSE = GetCommandByte(0xD6),
                MFR_METER_CONTROL = GetCommandByte(0xE9),
                MFR_LOG_CONTROL = GetCommandByte(0xEA),
                MFR_LOG_CONFIG = GetCommandWord(0xEB),
                MFR_FLT_OPTIONS = 0x0C,
                MFR_FLT_CONFIG = GetCommandByte(0xD2),
                MFR_ADC_CONFIG = GetCommandByte(0xD8),
                MFR_SS_CONTROL = GetCommandByte(0xDA),
                MFR_CONFIG1 = GetCommandWord(0xF2),
                RESERVED_6 = 0,
                RESERVED_7 = 0,
                MFR_GPO_DATA = GetCommandByte(0xF9),
                MFR_OP_FAULT_RESPONSE = GetCommandWord(0xD7),
                MFR_ON_OFF_CONFIG = GetCommandWord(0xFC),
                MFR_LOG_RIDX = GetCommandWord(0xEC),
                MFR_LOG_WIDX = GetCommandWord(0xED),
                RESERVED_8 = 0,
                PAGE = 0,
                MFR_CONFIG2 = GetCommandWord(0xF3),
                MFR_GPIO_INV = GetCommandWord(0xF4),
                OPERATION = GetCommandByte(0x01),
                WRITE_PROTECT = GetCommandByte(0x10),
                IOUT_OC_FAULT_RESPONSE = GetCommandByte(0x47),
                OT_FAULT_RESPONSE = GetCommandByte(0x50),
                VIN_OV_FAULT_RESPONSE = GetCommandByte(0x56),
                VIN_UV_FAULT_RESPONSE = GetCommandByte(0x5A),
                RESERVED_9 = 0,
                MFR_AVG_SEL = GetCommandByte(0xD9),
                MFR_GPO_SEL_41 = GetCommandWord(0xF5),
                MFR_GPO_SEL_85 = GetCommandWord(0xF6),
                MFR_GPI_SEL = GetCommandWord(0xF7),
                RESERVED_10 = 0,
                RESERVED_11 = 1,
                RESERVED_12 = 0,
                RESERVED_13 = 0,
                RESERVED_14 = 0,
                RESERVED_15 = 0,
                RESERVED_16 = 0,
                RESERVED_17 = 0,
                CRC = 0
            };

            // Bytes are taken with CRC still 0; the last two bytes are left out of the
            // calculation, so CRC must stay the final two-byte field of the struct.
            var bytes = getBytes(storedContext);
            // The length passed is bytes.Length - 2, so the CRC field is not covered; for a
            // 128-byte page, bytes 0 to 125 are checksummed and bytes 126 and 127 receive the
            // result.
            ushort crcRaw = Crc16Ccitt.CalculateCrcBad(bytes, bytes.Length - 2);
            // Swaps the CRC's two bytes before storing: 0x1234 is stored as 0x3412.
            storedContext.CRC = (ushort)((crcRaw >> 8) + ((crcRaw & 0xFF) << 8)); // the CRC is stored in reverse directionally

            // The CRC is filled in before the struct is returned, so changing any field after this
            // point would leave the stored CRC out of step with the page.
            return storedContext;
        }

        /// <summary>
        /// Composes the whole image from freshly built pages; the page order in memory follows
        /// Obderen4287StoredContext's field declarations.
        /// </summary>
        private Obderen4287StoredContext getStoredContext()
        {
            // Page 0 gets version 0x20 and page 1 gets 0x30, and the two log pages are built by
            // separate getClearedLog calls that produce identical contents.
            return new Obderen4287StoredContext()
            {
                ConfigurationPage0 = getStoredChannelContext(0x20),
                ConfigurationPage1 = getStoredChannelContext(0x30),
                LogPage0 = getClearedLog(),
                LogPage1 = getClearedLog(),
            };
        }

        /// <summary>
        /// Builds a log page with its times, read and write indexes and shutdown cause zeroed,
        /// while the four user scratch words are copied from the current settings.
        /// </summary>
        private Obderen4287Log getClearedLog()
        {
            // MFR_LOG_RIDX and MFR_LOG_WIDX are zero here even though the configuration page takes
            // them from commands 0xEC and 0xED.
            Obderen4287Log storedLog = new Obderen4287Log()
            {
                MFR_TIME_0 = 0,
                MFR_TIME_1 = 0,
                MFR_TIME_2 = 0,
                USER_SCRATCH_1 = GetCommandWord(0xB3),
                USER_SCRATCH_2 = GetCommandWord(0xB4),
                USER_SCRATCH_3 = GetCommandWord(0xB6),
                USER_SCRATCH_4 = GetCommandWord(0xB7),
                MFR_LOG_RIDX = 0,
                MFR_LOG_WIDX = 0,
                MFR_SD_CAUSE = 0,
                RESERVED_0 = 0,
                RESERVED_1 = 0,
                RESERVED_2 = 0,
                RESERVED_3 = 0,
                RESERVED_4 = 0,
                RESERVED_5 = 0,
                CRC = 0
            };

            // Add the CRC
            var bytes = getBytes(storedLog);
            // Same scheme as the configuration page: CRC over all bytes but the trailing two, with
            // CRC still zero.
            ushort crcRaw = Crc16Ccitt.CalculateCrcBad(bytes, bytes.Length - 2);
            // Same byte swap as the configuration page: a crcRaw of 0xABCD gives 0x00AB + 0xCD00 =
            // 0xCDAB.
            storedLog.CRC = (ushort)((crcRaw >> 8) + ((crcRaw & 0xFF) << 8)); // the CRC is stored in reverse directionally

            // Returned with its CRC already set, so getStoredContext can place it directly into
            // either log page.
            return storedLog;
        }
    }
}
