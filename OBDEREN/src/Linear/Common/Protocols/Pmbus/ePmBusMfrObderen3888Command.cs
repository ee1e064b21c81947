/*
 * Names OBDEREN3888 codes; 0xD0, 0xD4, 0xE5 and 0xF5 equal the FENVANIX entries with matching
 * names.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum ePmBusMfrObderen3888Command
    {
        /// <summary>
        /// 0x29 is the standard PMBus VOUT_SCALE_LOOP code.
        /// </summary>
        VOUT_SCALE_LOOP_OBDEREN3888_1 = 0x29,
        MFR_PWM_CONFIG_OBDEREN3888 = 0xF5,
        MFR_PADS_OBDEREN3888 = 0xE5,
        MFR_CHAN_CONFIG_OBDEREN3888 = 0xD0,
        MFR_PWM_COMP_OBDEREN3888 = 0xD3,
        MFR_PWM_MODE_OBDEREN3888 = 0xD4,
        MFR_READ_ALL_IOUT_OBDEREN = 0xE4,
        MFR_TOTAL_IOUT_OBDEREN = 0xE1,
        MFR_SPI_DATA_OBDEREN = 0xE8,
        MFR_LOAD_EMULATION_OBDEREN = 0xF7,
    }
}
