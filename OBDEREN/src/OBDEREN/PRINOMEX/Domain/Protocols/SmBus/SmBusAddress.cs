/*
 * Marks an I2C address as an SMBus address, passing the byte unchanged to the I2C base
 * constructor.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.I2C;

namespace OBDEREN.PRINOMEX.Domain.Protocols.SmBus
{
    [System.Serializable]
    public class SmBusAddress : I2CAddress
    {
        public SmBusAddress(byte address) : base(address) { }
    }
}
