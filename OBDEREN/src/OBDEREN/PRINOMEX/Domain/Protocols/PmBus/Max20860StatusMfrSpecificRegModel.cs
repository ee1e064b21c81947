namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;

    using VisualHint.SmartPropertyGrid;



    using OBDEREN.PRINOMEX.PropertyStuff;



    /// <summary>
    /// This register is shown as flags, with names taken from
    /// StatusMfrSpecificMax20860.eStatusMfrSpecific.
    /// </summary>
    [TypeConverter(typeof(RegModelEnumFlagsConverter<StatusMfrSpecificMax20860.eStatusMfrSpecific>))]
    public class Max20860StatusMfrSpecificRegModel : EnumFlagsRegModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Max20860StatusMfrSpecificRegModel"/> class.
        /// </summary>
        /// <param name="fvp">
        /// The FVP.
        /// </param>
        public Max20860StatusMfrSpecificRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }
}
