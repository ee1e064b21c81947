/*
 * Fills a lookup, keyed by command byte, that pairs each listed Obderen2933 command with a short
 * name string, supplied through the AddCommandsToDictionary override of LtProdMappingsBase.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class LtProdMappingsObderen2936 : LtProdMappingsBase
    {
        /// <summary>
        /// Adds twenty-one entries. Their order has no effect on lookups, but each command's
        /// CommandByte must differ from every other and from any key already in the dictionary,
        /// because Dictionary.Add throws ArgumentException on a duplicate key and the remaining
        /// entries are then never added.
        /// </summary>
        protected override void AddCommandsToDictionary(Dictionary<int, LtProdCommandInfo> dictionary)
        {
            addDictionary(dictionary, CltPmbusCommand.WRITE_PROTECT_OBDEREN2933, "PROT_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.GPI_CONFIG_OBDEREN2933, "GPI_CFG_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.GPIO1_CONFIG_OBDEREN2933, "GPIO1_CFG_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.GPIO2_3_CONFIG_OBDEREN2933, "GPIO2_3_CFG_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.V1_THR_OBDEREN2933, "V1_THR_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.V1_CONFIG_OBDEREN2933, "V1_CFG_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.V2_THR_OBDEREN2933, "V2_THR_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.V2_CONFIG_OBDEREN2933, "V2_CFG_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.V3_THR_OBDEREN2933, "V3_THR_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.V3_CONFIG_OBDEREN2933, "V3_CFG_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.V4_THR_OBDEREN2933, "V4_THR_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.V4_CONFIG_OBDEREN2933, "V4_CFG_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.V5_THR_OBDEREN2933, "V5_THR_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.V5_CONFIG_OBDEREN2933, "V5_CFG_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.V6_THR_OBDEREN2933, "V6_THR_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.V6_CONFIG_OBDEREN2933, "V6_CFG_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.CLEAR_HISTORY_OBDEREN2933, "CLEAR_HIST_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.STORE_USER_OBDEREN2933, "STR_USR_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.RESTORE_USER_OBDEREN2933, "RST_USR_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.BACKUP_WORD_OBDEREN2933, "BKUP_WORD_OBDEREN2933");
            addDictionary(dictionary, CltPmbusCommand.STATUS_WORD_OBDEREN2933, "SW_OBDEREN2933");
        }

        /// <summary>
        /// Stores the byte both as the key and inside the info object, so the two agree; for
        /// example, a command whose CommandByte is b gets the entry b → (b, name).
        /// </summary>
        private void addDictionary(Dictionary<int, LtProdCommandInfo> dictionary, CltPmbusCommand cmd, string name)
        {
            dictionary.Add(cmd.CommandByte, new LtProdCommandInfo(cmd.CommandByte, name));
        }
    }
}
