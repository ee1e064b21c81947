/*
 * Same names and numbers as eObderen4215Command, 0x00 to 0x06, A to G.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum eObderen4260Command
    {
        CONTROL_A_OBDEREN4260 = 0x00,
        ALERT_B_OBDEREN4260 = 0x01,
        STATUS_C_OBDEREN4260 = 0x02,
        FAULT_D_OBDEREN4260 = 0x03,
        SENSE_E_OBDEREN4260 = 0x04,
        SOURCE_F_OBDEREN4260 = 0x05,
        ADIN_G_OBDEREN4260 = 0x06

    }
}
