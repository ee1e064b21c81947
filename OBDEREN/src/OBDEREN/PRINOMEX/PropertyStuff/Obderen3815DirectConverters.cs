using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    // Direct-format registers of the 3815, each with its coefficients from
    // CltPmbusCommand.Coefficients.Obderen3815.

    public class MfrVoutCommandObderen3815Converter : GnericDirecCoefsConverter
    {
        public MfrVoutCommandObderen3815Converter()
            : base(16, CltPmbusCommand.Coefficients.Obderen3815.VoutCommand, DefaultDecimalPlaces.Voltage)
        {
        }
    }

    public class MfrReadVoutObderen3815Converter : GnericDirecCoefsConverter
    {
        public MfrReadVoutObderen3815Converter()
            : base(16, CltPmbusCommand.Coefficients.Obderen3815.ReadVout, DefaultDecimalPlaces.Voltage)
        {
        }
    }

    public class MfrVinObderen3815Converter : GnericDirecCoefsConverter
    {
        public MfrVinObderen3815Converter()
            : base(16, CltPmbusCommand.Coefficients.Obderen3815.Vin, DefaultDecimalPlaces.Voltage)
        {
        }
    }

    public class MfrCurrentObderen3815Converter : GnericDirecCoefsConverter
    {
        public MfrCurrentObderen3815Converter()
            : base(16, CltPmbusCommand.Coefficients.Obderen3815.Current, DefaultDecimalPlaces.Current)
        {
        }
    }

    public class MfrTempObderen3815Converter : GnericDirecCoefsConverter
    {
        public MfrTempObderen3815Converter()
            : base(16, CltPmbusCommand.Coefficients.Obderen3815.Temperature, DefaultDecimalPlaces.Temperature)
        {
        }
    }
}
