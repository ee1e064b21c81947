namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// VinLinear11orHalfFloatRegModel of a register that is always Linear11.
    /// </summary>
    public class VinLinear11RegModel : VinLinear11orHalfFloatRegModel
    {
        public VinLinear11RegModel(FieldValuePair fvp)
            : base(fvp, true)
        {
        }
    }
}
