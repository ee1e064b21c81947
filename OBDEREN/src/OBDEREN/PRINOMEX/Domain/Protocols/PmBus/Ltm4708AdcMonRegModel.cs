namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class Ltm4708AdcMonRegModel
    {
        public Ltm4708AdcMonRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }
    }
}
