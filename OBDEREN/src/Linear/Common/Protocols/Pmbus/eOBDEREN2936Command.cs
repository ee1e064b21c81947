/*
 * V1 to V6 config are 10 to 15, the same numbers eObderen2933Command gives them, and PADS is 26.
 */
namespace Linear.Common.Protocols.Pmbus
{
	public enum eObderen2936Command
	{
		V1_CONFIG_OBDEREN2936 = 10,
		V2_CONFIG_OBDEREN2936,
		V3_CONFIG_OBDEREN2936,
		V4_CONFIG_OBDEREN2936,
		V5_CONFIG_OBDEREN2936,
		V6_CONFIG_OBDEREN2936,
		PADS_OBDEREN2936 = 26
	}
}
