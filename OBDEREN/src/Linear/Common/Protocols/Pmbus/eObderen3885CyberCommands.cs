/*
 * Every command code is given explicitly and falls between 0xD0 and 0xFD. Blank lines split the
 * list into three runs: 0xD0 to 0xDC, 0xE0 to 0xF1, and 0xF4 to 0xFD. The trailing comma after the
 * last member is legal C#.
 */
namespace Linear.Common.Protocols.Pmbus
{
    #region OBDEREN3885 Cyber Enum
    public enum eObderen3885CyberCommands
    {
        PHASE_CTRL_OBDEREN3885C = 0xD0,
        REFDAC0_TRGT_OBDEREN3885C = 0xD4,
        REFDAC1_TRGT_OBDEREN3885C = 0xD5,
        REFDAC0_RATE_OBDEREN3885C = 0xD6,
        REFDAC1_RATE_OBDEREN3885C = 0xD7,
        REFDAC_CTRL_OBDEREN3885C = 0xD8,
        IDAC0_DATA_OBDEREN3885C = 0xDC,

        /// <summary>
        /// VC0 and VC1 each take four consecutive codes, 0xE0 to 0xE3 and 0xE4 to 0xE7, in the same
        /// CZ, AZ, ZP, KZ order.
        /// </summary>
        VC0_CZ_OBDEREN3885C = 0xE0,
        VC0_AZ_OBDEREN3885C = 0xE1,
        VC0_ZP_OBDEREN3885C = 0xE2,
        VC0_KZ_OBDEREN3885C = 0xE3,
        VC1_CZ_OBDEREN3885C = 0xE4,
        VC1_AZ_OBDEREN3885C = 0xE5,
        VC1_ZP_OBDEREN3885C = 0xE6,
        VC1_KZ_OBDEREN3885C = 0xE7,
        ICI1_AZ_OBDEREN3885C = 0xEC,
        ICI1_BZ_OBDEREN3885C = 0xED,
        ICI1_ZP1_OBDEREN3885C = 0xEE,
        ICI1_ZP2_OBDEREN3885C = 0xEF,
        PLL_CTRL_OBDEREN3885C = 0xF0,
        PLL_DIV_OBDEREN3885C = 0xF1,

        /// <summary>
        /// Codes 0xF2, 0xF3, 0xFA and 0xFB have no member.
        /// </summary>
        VSNS_CTRL_OBDEREN3885C = 0xF4,
        ISNS_CTRL_OBDEREN3885C = 0xF5,
        ADC_CTRL_OBDEREN3885C = 0xF6,
        IDAC_CTRL_OBDEREN3885C = 0xF7,
        ICOMP_CTRL_OBDEREN3885C = 0xF8,
        PWM_CTRL_OBDEREN3885C = 0xF9,
        TEST_MODE_OBDEREN3885C = 0xFC,
        TESTA_PORT_OBDEREN3885C = 0xFD,
	}

    #endregion

}
