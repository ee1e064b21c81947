/*
 * Names MAX20860 codes from 0xD4 to 0xF1 in ascending order. Codes such as 0xDF and 0xE2 to 0xE6
 * have no entry, and three fault response entries take 0xD9 to 0xDB.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum ePmBusMfrMax20860Command
    {
        RAMP_SLP_MAX20860 = 0xD4,
        SLV_FAULT_RESPONSE_MAX20860 = 0xD9,
        LX_FAULT_RESPONSE_MAX20860 = 0xDA,
        SNSP_FAULT_RESPONSE_MAX20860 = 0xDB,
        SLV_PREBIAS_OPTION_MAX20860 = 0xDC,
        REMAINING_STORES_MAX20860 = 0xDD,
        DPLL_FLAGS_MAX20860 = 0xDE,
        STATUS_MFR_SPECIFIC_2_MAX20860 = 0xE0,
        STATUS_MFR_SPECIFIC_3_MAX20860 = 0xE1,
        RVGA_GAIN_MAX20860 = 0xE7,
        ZERO_SEL_MAX20860 = 0xE8,
        AMS_OPT_MAX20860 = 0xE9,
        ROCR_MAX20860 = 0xF1,
    }
}
