using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class RegModelPropertyPointer
    {
        /// <summary>
        /// Points a grouped property at its register model on the chip model; the field value pair
        /// is the one behind the register.
        /// </summary>
        public RegModelPropertyPointer(RegisterModelBase regModel, ChipModel chipModel, PropertySpec propertySpec)
            : base(regModel.Fvp, propertySpec)
        {
            _regModel = regModel;
            _chipModel = chipModel;
        }
    }
}
