namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// CurrentLinear11orHalfFloatRegModel of a register that is always Linear11.
    /// </summary>
    public class CurrentLinear11RegModel : CurrentLinear11orHalfFloatRegModel
    {
        public CurrentLinear11RegModel(FieldValuePair fvp)
            : base(fvp, true)
        {
        }
    }
}
