/*
 * Four command codes at even values from 0x00 to 0x06.
 */
namespace Linear.Common.Protocols.Pmbus
{
	public enum eObderen4151Command
	{
		SENSE_OBDEREN4151 = 0x00,
		VIN_OBDEREN4151 = 0x02,
		ADIN_OBDEREN4151 = 0x04,
		CONTROL_OBDEREN4151 = 0x06
	}
}
