using System;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes
{
    /// <summary>
    /// One I2C packet the Beagle capture thread read, handed to the NewI2CPacket listeners.
    /// </summary>
    public class I2CPacketEventArgs : EventArgs
    {
        public I2CPacketEventArgs(CltBeagle.BeagleI2CPacket packet)
        {
            Packet = packet;
        }

        public CltBeagle.BeagleI2CPacket Packet { get; private set; }
    }
}
