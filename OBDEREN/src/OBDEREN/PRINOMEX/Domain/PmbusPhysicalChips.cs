/*
 * Holds a fixed set of chips and lets callers find one by index or by a definition's address, and
 * find a device page by a page definition's address. Lookups scan the list in order and return
 * null when nothing matches. Each chip's responded-status event is passed on through this class's
 * own event, subscribed once in the constructor.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Timers;

namespace OBDEREN.PRINOMEX.Domain
{
    public class PmbusPhysicalChips : IPmbusPhysicalChips
    {

        List<IChip> mChips;
        public PmbusPhysicalChips(IEnumerable<IChip> chips)
        {
            mChips = new List<IChip>();
            mChips.AddRange(chips);
            foreach (var chip in mChips)                 
            {
                chip.SystemRespondedStatusChange += system_SystemRespondedStatusChange;
            }
        }

        public IEnumerable<IChip> Chips
        {
            get { return mChips; }
        }

        public IPmbusChip this[int i]
        {
            get { return mChips[i]; }
        }


        public IPmbusDevicePage GetPhysicalDevice(IPmbusDevicePageDefinition def)
        {
            foreach (var chip in mChips)
            {
                // The seven-bit address narrows the search to a chip before pages are compared by
                // their full address.
                if (chip.Address.SevenBitAddress == def.Address.SevenBitAddress)
                {
                    foreach (var page in chip.DevicePages)
                    {
                        if (page.Address.Equals(def.Address))
                            return page;
                    }
                }
            }
            return null;
        }

        public IPmbusChip GetPhysicalChip(IPmbusChipDefinition definition)
        {
            IPmbusChip result = null;

            foreach (var chip in mChips)
            {
                // Stops at the first chip whose address matches, so with duplicates the earlier
                // chip wins.
                if ( chip.Address == definition.Address)
                {
                    result = chip;
                    break;
                }
            }
            return result;
        }


        public event EventHandler SystemRespondedStatusChange;
        void system_SystemRespondedStatusChange(object sender, EventArgs e)
        {
            if (SystemRespondedStatusChange != null)
            {
                // Passes the chip's own sender on, so handlers can tell which chip changed.
                SystemRespondedStatusChange(sender, e);
            }
        }
       
    }
}
