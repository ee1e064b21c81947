using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Direct-mode converter built from a command's stored coefficients (m, b, R, sign and mask)
    /// instead of literal numbers.
    /// </summary>
    public class GnericDirecCoefsConverter : CltDirectModeConverter
    {
        public GnericDirecCoefsConverter(int nBits, CltPmbusCommand.DirectCoefficients coefs, int numDecimalPlaces)
            : this(nBits, coefs, numDecimalPlaces, coefs.ValueMask)
        {
        }

        public GnericDirecCoefsConverter(int nBits, CltPmbusCommand.DirectCoefficients coefs, int numDecimalPlaces, ushort valueMask)
            : base(nBits, coefs.M, coefs.B, coefs.R, numDecimalPlaces, coefs.TwosComp, false, 0f, 0f, valueMask)
        {
        }
    }
}
