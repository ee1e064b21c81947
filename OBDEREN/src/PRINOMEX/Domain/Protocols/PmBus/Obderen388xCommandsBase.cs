/*
 * Same pattern as the -13 family, but with a VOUT_MODE exponent of -12; each LtProdMappings read
 * builds a new mappings object.
 */
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus {
   public abstract class Obderen388xCommandsBase : XmlDrivenCommandsBase {

      public override LtProdMappingsBase LtProdMappings {
         get { return new LtProdMappingsXmlDrivenBase(this); }
      }

      protected override int voutModeExponent {
         get { return -12; }
      }
   }
}
