/*
 * Seven consecutive codes, 0x00 to 0x06, with letters A to G in code order.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum eObderen4215Command
    {
        CONTROL_A_OBDEREN4215 = 0x00,
        ALERT_B_OBDEREN4215 = 0x01,
        STATUS_C_OBDEREN4215 = 0x02,
        FAULT_D_OBDEREN4215 = 0x03,
        SENSE_E_OBDEREN4215 = 0x04,
        SOURCE_F_OBDEREN4215 = 0x05,
        ADIN_G_OBDEREN4215 = 0x06

    }
}
