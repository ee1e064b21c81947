using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Workspace
{
    /// <summary>
    /// Lt command mapping for the OBDEREN7841
    /// </summary>
    public class LtProdMappingsObderen7841 : LtProdMappingsBase
    {
        /// <summary>
        /// Protected method to add data a dictionary
        /// </summary>
        /// <param name="dictionary">Dictionary to add to</param>
        /// <param name="cmd">Command to use as the key</param>
        /// <param name="name">Name of the commnad</param>
        protected void addDictionary(Dictionary<int, LtProdCommandInfo> dictionary, CltPmbusCommand cmd, string name)
        {
            // The first name added for a command code wins; later commands with the same code are
            // skipped rather than throwing on a duplicate key.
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
            foreach (var cmd in global::PRINOMEX.Domain.Protocols.PmBus.FenvanixRev20Commands.Instance.Commands)
            {
                string name = cmd.Name;
                // Suffixes are stripped in order, so a name ending in both is cut only at the last
                // one checked that still matches, e.g. "READ_VOUT_WORD" becomes "READ_VOUT_".
                if (name.EndsWith("WORD"))
                {
                    // IndexOf finds the first "WORD", so a name containing it earlier is cut
                    // there, not just at the suffix.
                    name = name.Substring(0, name.IndexOf("WORD"));
                }
                if (name.EndsWith("BYTE"))
                {
                    name = name.Substring(0, name.IndexOf("BYTE"));
                }
                if (name.EndsWith("BLOCK"))
                {
                    // Block names keep their suffix and gain "_RD", e.g. "MFR_BLOCK" becomes
                    // "MFR_BLOCK_RD".
                    name = name + "_RD";
                }
                addDictionary(dictionary, cmd, name);
            }
        }

        /// <summary>
        /// Protected method to replace data in a dictionary
        /// </summary>
        /// <param name="dictionary">Dictionary to update</param>
        /// <param name="cmd">Command to use as the key</param>
        /// <param name="name">Name of the commnad</param>
        protected void replaceDictionary(Dictionary<int, LtProdCommandInfo> dictionary, CltPmbusCommand cmd, string name)
        {
            // Unlike addDictionary, this overwrites any existing entry for the code.
            dictionary[cmd.Command] = new LtProdCommandInfo(cmd.Command, name);
        }
    }
}
