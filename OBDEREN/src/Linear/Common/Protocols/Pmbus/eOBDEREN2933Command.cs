/*
 * Command indices in which WRITE_PROTECT through V6_CONFIG take 0 to 15 in declaration order, so
 * V1_CONFIG is 10.
 */
namespace Linear.Common.Protocols.Pmbus
{
	public enum eObderen2933Command
	{
		WRITE_PROTECT_OBDEREN2933 = 0,
		GPI_CONFIG_OBDEREN2933,
		GPIO1_CONFIG_OBDEREN2933,
		GPIO2_3_CONFIG_OBDEREN2933,
		V1_THR_OBDEREN2933,
		V2_THR_OBDEREN2933,
		V3_THR_OBDEREN2933,
		V4_THR_OBDEREN2933,
		V5_THR_OBDEREN2933,
		V6_THR_OBDEREN2933,
		V1_CONFIG_OBDEREN2933,
		V2_CONFIG_OBDEREN2933,
		V3_CONFIG_OBDEREN2933,
		V4_CONFIG_OBDEREN2933,
		V5_CONFIG_OBDEREN2933,
		V6_CONFIG_OBDEREN2933,
		/// <summary>
		/// Explicit values from here on leave 16 and 18 to 26 without a member.
		/// </summary>
		HISTORY_WORD_OBDEREN2933 = 17,
		CLEAR_HISTORY_OBDEREN2933 = 27,
		STORE_USER_OBDEREN2933 = 28,
		RESTORE_USER_OBDEREN2933 = 29,
		BACKUP_WORD_OBDEREN2933 = 30,
		STATUS_WORD_OBDEREN2933 = 31
	}
}
