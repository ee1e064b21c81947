using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// MFR_TEMP_1_GAIN: a direct-format gain in steps of 2^-14.
    /// </summary>
    public class MfrTemp1GainAdjustConverter : GnericDirecCoefsConverter
    {
        public MfrTemp1GainAdjustConverter()
            : base(16, CltPmbusCommand.Coefficients.ObderenCommon.MFR_TEMP_1_GAIN, 4)
        {
        }
    }
}
