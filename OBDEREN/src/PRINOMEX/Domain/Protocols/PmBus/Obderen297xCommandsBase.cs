/*
 * Gives a family of command sets a fixed VOUT_MODE exponent of -13 and builds a new mappings
 * object on every LtProdMappings read.
 */
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus
{
   public abstract class Obderen297xCommandsBase : XmlDrivenCommandsBase
   {
      public override LtProdMappingsBase LtProdMappings
      {
         get { return new LtProdMappingsXmlDrivenBase(this); }
      }

      protected override int voutModeExponent
      {
         get { return -13; }
      }
   }
}
