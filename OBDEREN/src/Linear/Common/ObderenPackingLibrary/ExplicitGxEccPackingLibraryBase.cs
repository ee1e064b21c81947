/*
 * Builds the command table of a GxEcc packing library in code instead of taking it as an argument.
 * The base gets null, and a derived class fills a sorted dictionary through the add methods from
 * buildNvmCommands. That dictionary then becomes CommandList, which WordData packs in command-code
 * order. The same entries, after the base's private commands, are also listed through
 * IProvideNvmBlockCommandInfo.
 */
using System.Collections.Generic;

using Linear.common.mh.LabInterfaces;

using CommandInfo = Linear.Common.ObderenPackingLibrary.CommandInfo;

namespace Linear.Common.ObderenPackingLibrary
{
    public abstract class ExplicitGxEccPackingLibraryBase : GxEccPackingLibraryBase, IProvideNvmBlockCommandInfo
    {
        /// <summary>
        /// Keyed by command code, so entries run in ascending code order. Adding the same code
        /// twice through any add method throws ArgumentException.
        /// </summary>
        private readonly SortedDictionary<int, CommandInfo> _nvmCommands;

        public ExplicitGxEccPackingLibraryBase(int nPages, ushort packingCode, bool justInit, byte privateInit)
            : base(null, nPages, packingCode, justInit, privateInit)
        {
            _nvmCommands = new SortedDictionary<int, CommandInfo>();
            // Runs before any derived constructor body, so overrides must not depend on fields
            // that a derived constructor sets.
            buildNvmCommands();

            CommandList = _nvmCommands;
        }

        #region IProvideNvmBlockCommandInfo Members

        public IEnumerable<CommandInfo> AllNvmBlockCommands
        {
            get
            {
                // Private commands come first. TraceGeneratedMap keeps the first name it sees for
                // each code, so their names win over a table entry with the same code.
                foreach (var pair in privateCommands)
                {
                    yield return pair;
                }

                foreach (var info in _nvmCommands.Values)
                {
                    yield return info;
                }
            }
        }

        #endregion

        protected abstract void buildNvmCommands();

        protected void addNvmCommand(byte cmd, PMBusDataType type, string name, bool paged)
        {
            _nvmCommands.Add(cmd, new CommandInfo(cmd, type, name, paged));
        }

        /// <summary>
        /// Form of the tables that list each command with its NVM address instead of its name. The
        /// image is packed in command-code order, so the address is not kept.
        /// </summary>
        protected void addNvmCommand(byte cmd, PMBusDataType type, int nvmAddress, bool paged = false)
        {
            _nvmCommands.Add(cmd, new CommandInfo(cmd, type, paged));
        }

        protected void addPrivateNvmCommand(byte cmd, PMBusDataType type, string name, bool paged)
        {
            _nvmCommands.Add(cmd, CommandInfo.CreateHidden(cmd, type, name, paged));
        }
    }
}
