namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen7106OperationConverter : HexRegisterConverter
    {
        /// <summary>
        /// Throws if reg is not a Obderen7106OperationRegModel, because the as cast yields null.
        /// </summary>
        protected override string regValToHumanString(RegisterModelBase reg)
        {        
            return (reg as Obderen7106OperationRegModel).OperationValue.ToString(); 
        }
    }
}
