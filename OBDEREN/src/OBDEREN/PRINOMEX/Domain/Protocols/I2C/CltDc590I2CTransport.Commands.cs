namespace OBDEREN.PRINOMEX.Domain.Protocols.I2C
{
	public partial class CltDc590I2CTransport
	{
		// Dongle command characters of a transaction string. A ping pause is echoed by one
		// reply character (as the "P" ping in the bus scan of CltSmbusTransportFactory), which
		// the reply parsing removes again.
		private const string START = "s";
		private const string STOP = "p";
		private const string PING_PAUSE = "P";
	}
}
