using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region Linear 11 or IEEE 754 hallf float converter as current type
    /// <summary>
    /// Type converter to properly set the property grid label for Current
    /// </summary>
    [TypeConverter(typeof(CurrentConverter))]
    public class CurrentLinear11orHalfFloatRegModel : Linear11orHalfFloatRegModel
    {
        #region constructors
        /// <summary>
        /// useLinear picks Linear11 or half-float decoding in the base; this class only attaches
        /// the current converter.
        /// </summary>
        public CurrentLinear11orHalfFloatRegModel(FieldValuePair fvp, bool useLinear)
            : base(fvp, useLinear)
        {
        }
        #endregion constructors
    }
    #endregion Linear 11 or IEEE 754 hallf float converter as current type

}
