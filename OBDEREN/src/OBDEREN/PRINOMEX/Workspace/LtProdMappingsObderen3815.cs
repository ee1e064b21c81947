/*
 * Builds the command table from every command in the FenvanixRev20Commands singleton, taking each
 * command's own name and tidying a few suffixes instead of listing names by hand. Entries are
 * keyed by command code, and a code already present is left as it is, so the first command seen
 * wins.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Workspace
{
    public class LtProdMappingsObderen3815 : LtProdMappingsBase
    {
        protected void addDictionary(Dictionary<int, LtProdCommandInfo> dictionary, CltPmbusCommand cmd,
            string name)
        {
            if (!dictionary.ContainsKey(cmd.Command))
            {
                dictionary.Add(cmd.Command, new LtProdCommandInfo(cmd.Command, name));
            }
        }

        /// <summary>
        /// This is replacing _PRODUCT_SPECIFIC_CODE_ with the PMBus commands in use.
        /// </summary>
        protected override void AddCommandsToDictionary(Dictionary<int, LtProdCommandInfo> dictionary)
        {
            foreach (CltPmbusCommand commandSet in global::PRINOMEX.Domain.Protocols.PmBus.FenvanixRev20Commands.Instance.Commands)
            {
                string name = commandSet.Name;
                // Text from the first "R/W Byte" onward is cut, so "X R/W Byte" becomes "X ". "Not
                // Used1" is cut the same way.
                if (name.EndsWith("R/W Byte"))
                {
                    name = name.Substring(0, name.IndexOf("R/W Byte"));
                }
                if (name.EndsWith("Not Used1"))
                {
                    name = name.Substring(0, name.IndexOf("Not Used1"));
                }
                // Names that still end in "Not Used" keep that text and gain "_UNUSED".
                if (name.EndsWith("Not Used"))
                {
                    name += "_UNUSED";
                }
                addDictionary(dictionary, commandSet, name);
            }
        }

        /// <summary>
        /// Unlike addDictionary, this overwrites an existing entry.
        /// </summary>
        protected void replaceDictionary(Dictionary<int, LtProdCommandInfo> dictionary, CltPmbusCommand cmd, string name)
        {
            dictionary[cmd.Command] = new LtProdCommandInfo(cmd.Command, name);
        }

    }
}
