/*
 * Sets one DAC channel over SMBus. WriteDacVoltage turns a voltage into a code with fixed
 * direct-format coefficients. WriteDacCode then sends two word writes: command 127 with word 0,
 * then the channel command carrying the reshaped code.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class OBDEREN2637
    {
        private byte sevenBitAddress;

        public OBDEREN2637()
        {
            sevenBitAddress = 34;
        }

        public void WriteDacVoltage(ISmBusTransport transport, int chan, double voltage)
        {
            CltPmbusCommand.DirectCoefficients coeff = CltPmbusCommand.Coefficients.Obderen2637.DacV4096;
            ushort code = CltDirectModeConverter.DirectConvertFromFloat((float)voltage, coeff.M, coeff.B, coeff.R, coeff.TwosComp);
            WriteDacCode(transport, chan, code);
        }

        public void WriteDacCode(ISmBusTransport transport, int chan, ushort code)
        {
            SmBusAddress i2cAddress = new SmBusAddress((byte)(sevenBitAddress << 1));
            
            transport.WriteWord(i2cAddress, new SmBusCommand((ushort)127), new SmBusWord((ushort)0));

            // Example: code 0x0ABC becomes 0xABC0 after the shift, because the top four bits fall
            // off. Its bytes then swap to give 0xC0AB.
            code = ((ushort)(code << 4));
            code = (ushort)((((ushort)(code & 255)) << 8) | (code >> 8));
            
            // 34 shifted left once is 68, or 0x44, so both writes go to the same address.
            transport.WriteWord(new SmBusAddress(0x44), new SmBusCommand((ushort)((ushort)(48 | (byte)(chan))), string.Empty), new SmBusWord(code));
        }
    }
}
