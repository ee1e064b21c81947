namespace Linear.Common.ms.obderen2974.ElveFen
{
    using System.Collections.Generic;
    using Linear.common.mh.LabInterfaces;

    /// <summary>
    /// This class is a base class for chips that have explicit (not dynamic reading the 0x98 revision) commands
    /// The first is the ObdeRen2977
    /// </summary>
    public abstract class ExplicitGxEccPackingLibraryBase : GxEccPackingLibrary, IProvideNvmBlockCommandInfo
    {
        #region Constants and Fields
        private SortedDictionary<int, CommandInfo> _nvmCommands;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the all NVM block commands.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CommandInfo> AllNvmBlockCommands
        {
            get
            {
                foreach (var command in this._nvmCommands.Values)
                {
                    yield return command;
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the nvm command.
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <param name="type">The type.</param>
        /// <param name="name">The name.</param>
        /// <param name="paged">if set to <c>true</c> [paged].</param>
        protected void addNvmCommand(byte cmd, PMBusDataType type, string name, bool paged)
        {
            // Only entries of type VariableSizeCommand are registered; any other command, and any
            // name that is not found, is skipped.
            CommandInfo commandInfo = this[name];
            if (commandInfo is VariableSizeCommand)
            {
                commandInfo.settings.isEeprom = true;
                commandInfo.settings.requiresPaging = paged;
                // The dictionary is keyed and ordered by command code, and registering the same
                // code a second time throws.
                this._nvmCommands.Add(cmd, commandInfo);
            }
        }


        /// <summary>
        /// Adds the private nvm command.
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <param name="type">The type.</param>
        /// <param name="name">The name.</param>
        /// <param name="paged">if set to <c>true</c> [paged].</param>
        protected void addPrivateNvmCommand(byte cmd, PMBusDataType type, string name, bool paged)
        {
            CommandInfo commandInfo = this[name];

            if (commandInfo == null)
            {
                // A name that is missing creates a new VariableSizeCommand, so this method always
                // adds an entry.
                commandInfo = new VariableSizeCommand(cmd, name, type);
            }

            commandInfo.settings.isEeprom = true;
            commandInfo.settings.requiresPaging = paged;
            this._nvmCommands.Add(cmd, commandInfo);
        }

        /// <summary>
        /// Derived classes fill _nvmCommands here using the two helpers above.
        /// </summary>
        protected abstract void buildNvmCommands();
        #endregion
    }
}
