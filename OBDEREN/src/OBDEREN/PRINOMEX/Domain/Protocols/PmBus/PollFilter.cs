/*
 * Answers whether a page, a field value pair or a chip is covered by a list of polled field value
 * pairs. A null list means no filtering, so every query then returns true. An empty list makes
 * every query return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Linear.Common;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class PollFilter
    {
        /// <summary>
        /// Holds the caller's list reference, so later changes to that list change the answers.
        /// </summary>
        private List<FieldValuePair> _polledFvps;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public PollFilter(List<FieldValuePair> fvps)
        {

            _polledFvps = fvps;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public bool ContainsPage(IDevicePage page)
        {
            if (_polledFvps == null) return true;
            foreach (FieldValuePair fvp in _polledFvps)
            {
                // Global commands are skipped when matching pages. A list holding only global
                // commands therefore matches no page, yet ContainsChip still counts those
                // commands.
                if (!fvp.PmbusCommand.Global && fvp.WorkingModes.PageRef.Equals(page.PageRef)) return true;
            }
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public bool ContainsFvp(FieldValuePair fvp)
        {
            if (_polledFvps == null) return true;
            // Membership is decided by the list's equality check on FieldValuePair.
            return _polledFvps.Contains(fvp);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public bool ContainsChip(IChip chip)
        {
            if (_polledFvps == null) return true;
            foreach (FieldValuePair fvp in _polledFvps)
            {
                // Matches by chip ID alone, so any page of the chip counts, including global
                // commands.
                if (fvp.WorkingModes.PageRef.ChipId.Equals(chip.ChipId)) return true;
            }
            return false;

        }



    }
}
