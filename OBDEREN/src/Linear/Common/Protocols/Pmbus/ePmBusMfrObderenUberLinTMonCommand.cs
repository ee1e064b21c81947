/*
 * Names UberLinTMon commands, whose codes reach down to 0xC0. They are not listed in numeric
 * order: 0xD0 and 0xD1 come after 0xE0.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum ePmBusMfrObderenUberLinTMonCommand
    {
        /// <summary>
        /// The GPS entries take the consecutive codes 0xC0 to 0xC4, and the next entry is 0xCF.
        /// </summary>
        MFR_GPS_CONFIG = 0xC0,
        MFR_GPS_NMEA = 0xC1,
        MFR_GPS_DATA = 0xC2,
        MFR_GPS_FIX = 0xC3,
        MFR_GPS_SATELLITES = 0xC4,
        MFR_PUBKEY = 0xCF,
        MFR_STATUS_ALL = 0xDE,
        MFR_TELEMETRY = 0xDF,
        MFR_DAC = 0xE0,
        MFR_CONFIG_OBDEREN29XX = 0xD0,
        MFR_CONFIG_ALL_OBDEREN29XX = 0xD1,
        MFR_DATA_LOG_INTERVAL = 0xE2,
        MFR_GPI = 0xE3,
        MFR_CAPABILITY = 0xE9,
        /// <summary>
        /// The sensor entries fill every code from 0xF0 to 0xFD without a gap.
        /// </summary>
        MFR_SENSOR = 0xF0,
        MFR_SENSOR_COUNT = 0xF1,
        MFR_SENSOR_NAME = 0xF2,
        MFR_SENSOR_GAIN = 0xF3,
        MFR_SENSOR_OFFSET = 0xF4,
        MFR_SENSOR_UNITS = 0xF5,
        MFR_SENSOR_OVER_FAULT_LIMIT = 0xF6,
        MFR_SENSOR_OVER_WARN_LIMIT = 0xF7,
        MFR_SENSOR_UNDER_WARN_LIMIT = 0xF8,
        MFR_SENSOR_UNDER_FAULT_LIMIT = 0xF9,
        MFR_SENSOR_PEAK = 0xFA,
        MFR_SENSOR_MIN = 0xFB,
        MFR_SENSOR_TAU = 0xFC,
        MFR_SENSOR_TABLE = 0xFD,
    }
}
