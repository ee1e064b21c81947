namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// TemperatureLinear11orHalfFloatRegModel of a register that is always Linear11.
    /// </summary>
    public class TemperatureLinear11RegModel : TemperatureLinear11orHalfFloatRegModel
    {
        public TemperatureLinear11RegModel(FieldValuePair fvp)
            : base(fvp, true)
        {
        }
    }
}
