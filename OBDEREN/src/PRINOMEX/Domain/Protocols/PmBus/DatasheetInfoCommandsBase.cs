using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// an abstract class that provides a foundation for building CommandsBase from xml
    /// </summary>
    public abstract class DatasheetInfoCommandsBase : CommandsBase
    {
        /// <summary>
        /// Created lazily on first use, so the abstract members it needs are not called during
        /// construction.
        /// </summary>
        private RegularCommandsWithXmlDatasheetInfo _datasheetInfo;

        /// <summary>
        /// hook for concrete subclasses to build up a <see cref="RegularCommandsWithXmlDatasheetInfo"/> in 
        /// <see cref="XmlDrivenCommandsBase"/> that will be used for the <see cref="GetDatasheetName(ushort)"/> method
        /// </summary>
        /// <param name="cmds"></param>
        protected abstract void myCreateCommandInfo(XmlDrivenCommandsBase cmds);

        /// <summary>
        /// Subclass can override this to change the VOUT_MODE exponent used
        /// (in the xml-based <see cref="RegularCommandsWithXmlDatasheetInfo"/>) 
        /// for regular command formatting.
        /// </summary>
        public virtual int VoutModeExponent { get { return -13; } }

        /// <summary>
        /// Datasheet extension for more particular information about "command"
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public override string GetDatasheetName(CltPmbusCommand command)
        {
            // Both name lookups and defaults go through one shared info object, so they always
            // agree on the same datasheet.
            return datasheetInfo().GetDatasheetName(command);
        }

        /// <summary>
        /// Datasheet extension for more particular information about "commandCode"
        /// </summary>
        /// <param name="commandCode"></param>
        /// <returns></returns>
        public override string GetDatasheetName(ushort commandCode) 
        {
            return datasheetInfo().GetDatasheetName(commandCode);
        }

        /// <summary>
        /// in this subclass we simply expose the datasheet info's ltprodmappings
        /// </summary>
        public override LtProdMappingsBase LtProdMappings { get { return datasheetInfo().LtProdMappings; } }

        /// <summary>
        /// expose the datasheet's getdefaultvalue method
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            // The bag is passed through unchanged, so default values can depend on the page's
            // current properties.
            return datasheetInfo().GetDefaultValue(bag, cmd);
        }

        /// <summary>
        /// helper method to check for creation the datasheetinfo.
        /// </summary>
        /// <returns></returns>
        private XmlDrivenCommandsBase datasheetInfo()
        {
            // The first call fixes VoutModeExponent and the command info for the life of this
            // object; later overrides or changes to them are not picked up. This check is not
            // thread-safe, so two first calls at once could each build an instance.
            if (_datasheetInfo == null)
                _datasheetInfo = new RegularCommandsWithXmlDatasheetInfo(myCreateCommandInfo, this, VoutModeExponent);

            // The field is typed as the concrete class but returned as its XmlDrivenCommandsBase
            // base, which is all the callers here use.
            return _datasheetInfo;
        }
    }
}
