/*
 * Sends an SMBus command that has no data. An extended command is written as its low byte under
 * its high byte as the command; a plain command goes out through SendByte.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;

namespace PRINOMEX
{
    public class ExtendedCmdHelper
    {
        public  static void SendCommand (ISmBusTransport transport, SmBusAddress address, SmBusCommand commandAddress)
        {
            if (commandAddress.IsExtended)
            {
                
                transport.WriteByte (address, new SmBusCommand (commandAddress.CommandHigh), commandAddress.CommandLow);
            } else
            {
                transport.SendByte(address, commandAddress.CommandByte);
            }


        }
    }
}
