namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;

    using VisualHint.SmartPropertyGrid;



    using OBDEREN.PRINOMEX.PropertyStuff;



    /// <summary>
    /// This register is shown as a set of flags. The flag names come from the eStatusMfrSpecific
    /// enum in StatusMfrSpecific2Max20860.
    /// </summary>
    [TypeConverter(typeof(RegModelEnumFlagsConverter<StatusMfrSpecific2Max20860.eStatusMfrSpecific>))]
    public class Max20860StatusMfrSpecific2RegModel : EnumFlagsRegModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Max20860StatusMfrSpecific2RegModel"/> class.
        /// </summary>
        /// <param name="fvp">
        /// The FVP.
        /// </param>
        public Max20860StatusMfrSpecific2RegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }
}
