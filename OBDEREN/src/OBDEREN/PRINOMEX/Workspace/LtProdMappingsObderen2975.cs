/*
 * A PMBus mapping type that only passes the command set it is given to its XML-driven base class.
 */
using PRINOMEX.Domain.Protocols.PmBus;
namespace OBDEREN.PRINOMEX.Workspace
{
    public class LtProdMappingsObderen2975 : LtProdMappingsXmlDrivenBase
    {
        public LtProdMappingsObderen2975(CommandsBase commands) : base(commands) { }
    }
}
