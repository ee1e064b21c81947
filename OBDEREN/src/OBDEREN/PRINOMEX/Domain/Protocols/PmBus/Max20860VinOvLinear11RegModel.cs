namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;

    using VisualHint.SmartPropertyGrid;



    [TypeConverter(typeof(VinConverter))]
    public class Max20860VinOvLinear11RegModel : VinLinear11RegModel
    {
        #region Public Properties

        /// <summary>
        /// Gets FloatVal.
        /// </summary>
        public override float FloatVal
        {
            get
            {
                // The fixed-exponent value is in tenths, so a decoded 120 is shown as 12.0.
                return this.dataValue.FixedExponentLinear11 * 0.1f;
            }

            set
            {
                // Multiplies by 10 to undo the getter's scaling, so writing 12.0 stores 120 and
                // reading it back gives 12.0 again.
                this.dataValue.FixedExponentLinear11 = value * 10f;
            }
        }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Max20860VinOvLinear11RegModel"/> class.
        /// </summary>
        /// <param name="fvp">
        /// The FVP.
        /// </param>
        public Max20860VinOvLinear11RegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }

        #endregion
    }
}
