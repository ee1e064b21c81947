namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;

    using VisualHint.SmartPropertyGrid;



    using OBDEREN.PRINOMEX.PropertyStuff;



    /// <summary>
    /// This register is shown as flags, with names taken from
    /// StatusMfrSpecific3Max20860.eStatusMfrSpecific.
    /// </summary>
    [TypeConverter(typeof(RegModelEnumFlagsConverter<StatusMfrSpecific3Max20860.eStatusMfrSpecific>))]
    public class Max20860StatusMfrSpecific3RegModel : EnumFlagsRegModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Max20860StatusMfrSpecific3RegModel"/> class.
        /// </summary>
        /// <param name="fvp">
        /// The FVP.
        /// </param>
        public Max20860StatusMfrSpecific3RegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }
}
