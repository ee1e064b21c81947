/*
 * Codes step by one up to 0x03 and then by two, giving 0x04, 0x06 and 0x08.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum eObderen4261Command
    {
        STATUS_A_OBDEREN4261 =0x00,
        FAULT_B_OBDEREN4261 =0x01,
        ALERT_C_OBDEREN4261 =0x02,
        CONTROL_D_OBDEREN4261 =0x03,
        SENSE_EF_OBDEREN4261 =0x04,
        ADIN2_OV_GH_OBDEREN4261 =0x06,
        ADIN_IJ_OBDEREN4261 =0x08
    }
}
