using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Workspace
{
    /// <summary>
    /// Provides lookup for Xml commands.
    /// </summary>
    public class LtProdMappingsXmlDrivenBase : LtProdMappingsBase
    {
        /// <summary>
        /// XML command manager.
        /// </summary>
        global::PRINOMEX.Domain.Protocols.PmBus.CommandsBase _commands;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="commands">XML commands are built upon.</param>
        public LtProdMappingsXmlDrivenBase(global::PRINOMEX.Domain.Protocols.PmBus.CommandsBase commands)
        {
            _commands = commands;
        }

        /// <summary>
        /// Do not allow empty constructor.
        /// </summary>
        LtProdMappingsXmlDrivenBase()
        {
        }

        #region Methods

        /// <summary>
        /// Protected method to add data a dictionary
        /// </summary>
        /// <param name="dictionary">Dictionary to add to</param>
        /// <param name="cmd">Command to use as the key</param>
        /// <param name="name">Name of the commnad</param>
        protected void addDictionary(Dictionary<int, LtProdCommandInfo> dictionary, CltPmbusCommand cmd, string name)
        {
            // Only the first entry per command code is kept; duplicates in the command set are
            // ignored without error.
            if (!dictionary.ContainsKey(cmd.Command))
            {
                dictionary.Add(cmd.Command, new LtProdCommandInfo(cmd.Command, name));
            }
        }

        /// <summary>
        /// Protected method to adds the commands to the dictionary.
        /// </summary>
        protected override void AddCommandsToDictionary(Dictionary<int, LtProdCommandInfo> dictionary)
        {
            // Requires the public constructor to have set _commands; the private empty constructor
            // leaves it null and this loop would then fail.
            foreach (var cmd in _commands.Commands)
            {
                // The shown name comes from the command set's datasheet name for the code, not
                // from the command's own name.
                addDictionary(dictionary, cmd, _commands.GetDatasheetName(cmd.Command));
            }
        }

        #endregion
    }
}
