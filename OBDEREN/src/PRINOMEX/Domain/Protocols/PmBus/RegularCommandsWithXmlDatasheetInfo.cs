/*
 * Adapts any CommandsBase into an XmlDrivenCommandsBase. Commands, custom attributes, design rules
 * and the failure filter are all read from the wrapped object. The datasheet table is filled by a
 * callback the caller supplies, and the VOUT_MODE exponent is fixed when the wrapper is
 * constructed.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Workspace;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class RegularCommandsWithXmlDatasheetInfo : XmlDrivenCommandsBase
    {
        /// <summary>
        /// Callback that registers datasheet entries on the wrapper it is given.
        /// </summary>
        public delegate void voidD(XmlDrivenCommandsBase xmlCmds);

        /// <summary>
        /// The -13 initializer is always replaced by the constructor argument.
        /// </summary>
        int _voutModeExponent = -13;
        CommandsBase _contained;
        voidD _createCommandInfoFunc;

        public RegularCommandsWithXmlDatasheetInfo(voidD createCommandInfoFunc, CommandsBase contained, int voutModeExponent)
            : base()
        {
            _commands = contained.Commands;
            _contained = contained;
            _createCommandInfoFunc = createCommandInfoFunc;
            _voutModeExponent = voutModeExponent;
        }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get { return _contained.CustomCommandAttributes; }
        }

        public override LtProdMappingsBase LtProdMappings
        {
            // Each read creates a new mapping object built over this wrapper.
            get { return new LtProdMappingsXmlDrivenBase(this); }
        }
        public override List<CltPmbusCommand> Commands
        {
            get { return _contained.Commands; }
        }
        public override List<DesignRuleCheckBase> DesignRules
        {
            get
            {
                return _contained.DesignRules;
            }
        }
        public override DesignRuleFailureFilter DesignRuleFailureFilter
        {
            get
            {
                return _contained.DesignRuleFailureFilter;
            }
        }

        protected override int voutModeExponent
        {
            get { return _voutModeExponent; }
        }

        /// <summary>
        /// Runs the supplied callback on this wrapper, so its addDatasheetInfo calls fill this
        /// object's table.
        /// </summary>
        protected override void createCommandInfo()
        {
            _createCommandInfoFunc(this);
        }
    }
}
