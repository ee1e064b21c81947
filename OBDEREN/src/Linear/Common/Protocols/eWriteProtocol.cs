/*
 * Values numbered 0 to 20 in declaration order, with None at 20.
 */
namespace Linear.Common.Protocols
{
    public enum eWriteProtocol
    {
		WW = 0,
		WB,
		SB,
		RB,
		RW,
		MB,
		MW,
		RCVB,
		RK,
		WK,
		SLEEP,
		POLLACK,
		PECENABLE,
		PUW,
		PUB,
		W32,
		R32,
		WSM,
		WF24,
		WX,
		None
    }
}
