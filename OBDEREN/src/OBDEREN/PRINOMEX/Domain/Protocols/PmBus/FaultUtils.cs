/*
 * Helpers that list, split and format eChannelFaults values, plus fixed display strings for
 * write-protect settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class FaultUtils
    {
        public static eChannelFaults[] GetAllFaults()
        {
            return eChannelFaults.GetValues();
        }

        /// <summary>
        /// Runs lazily, only when enumerated, turning a combined value into its names via
        /// ToStringList and parsing each back; names that fail to parse are skipped and None yields
        /// nothing.
        /// </summary>
        public static IEnumerable<eChannelFaults> splitFaults(eChannelFaults faults)
        {
            if (faults != eChannelFaults.None)
            {
                var faultStrings = faults.ToStringList();
                for (int i = 0; i < faultStrings.Count; i++)
                {
                    eChannelFaults fault;
                    if(eChannelFaults.TryParse(faultStrings[i],out fault))
                    {
                        yield return fault;
                    }
                }
            }
        }

        /// <summary>
        /// Joins each fault's ToString text with the separator; an empty list gives an empty
        /// string.
        /// </summary>
        public static string FormatFaultListString(List<eChannelFaults> faultses, string separator)
        {
            var strings = new List<string>();
            foreach (eChannelFaults fault in faultses)
            {
                strings.Add(fault.ToString());
            }
            return String.Join(separator, strings.ToArray());
        }
    }
    /// <summary>
    /// Display texts naming which commands remain writable under each write-protect choice.
    /// </summary>
    public class WriteProtectDescriptions
    {
        public const string DisableAllExceptWriteProtect = "Disable All Writes Except: WRITE_PROTECT and PAGE";
        public const string DisableAllExceptWriteProtectOperationPage = "Disable All Writes Except: WRITE_PROTECT, PAGE, and OPERATION";
        public const string DisableAllExceptWriteProtectOperationPageOnOffConfigVoutCommand = "Disable All Writes Except: WRITE_PROTECT, OPERATION, PAGE, ON_OFF_CONFIG, VOUT_COMMAND";
        public const string EnableAllWrites = "Enable All Writes";
    }
}
