using System.ComponentModel;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region Linear 11 or IEEE 754 hallf float converter as power type
    /// <summary>
    /// Type converter to properly set the property grid label for Power
    /// </summary>
    [TypeConverter(typeof(PowerConverter))]
    public class PowerLinear11orHalfFloatRegModel : Linear11orHalfFloatRegModel
    {
        #region constructors

        /// <summary>
        /// useLinear is passed on to choose between Linear11 and half-float decoding; this class
        /// only adds the power converter.
        /// </summary>
        public PowerLinear11orHalfFloatRegModel(FieldValuePair fvp, bool useLinear)
            : base(fvp, useLinear)
        {
        }
        #endregion constructors
    }
    #endregion Linear 11 or IEEE 754 hallf float converter as power type

}
