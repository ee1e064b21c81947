using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The command set of the FENVANIX revision 2.0, as its sibling FenvanixRev10Commands: no
    /// difference between the two revisions is known, so this one hands on the revision 1.0 list
    /// and attribute map.
    /// </summary>
    public class FenvanixRev20Commands : CommandsBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)] private FenvanixRev20Commands()
        {
        }

        public override LtProdMappingsBase LtProdMappings
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return new LtProdMappingsFromComandsBase(this);
            }
        }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return FenvanixRev10Commands.Instance.CustomCommandAttributes;
            }
        }

        public override List<CltPmbusCommand> Commands
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return FenvanixRev10Commands.Instance.Commands;
            }
        }

        public static FenvanixRev20Commands Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return _instance;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            return null;
        }

        private static FenvanixRev20Commands _instance = new FenvanixRev20Commands();
    }
}
