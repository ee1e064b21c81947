/*
 * Concrete byte register that adds nothing to ByteRegister and passes the dongle and address
 * straight through.
 */
using Linear.Common.Interfaces.Dut;

namespace Linear.Common.RegisterMapping
{
    public class GenericByteReg : ByteRegister
    {
        public GenericByteReg(IDongle dongle, byte commandAddress)
            : base(dongle, commandAddress)
        {
            
        }
    }
}
