/*
 * Sends a PMBus OPERATION byte to chosen chips or pages over the first chip's SMBus transport,
 * then returns every standard PMBus chip to the PAGE it was on before. Each list method holds the
 * hierarchy's comms lock for the whole read, write and restore sequence, and disconnects the
 * transport in a finally block. AllOperation and ChipOperation are thin wrappers over
 * ChipListOperation.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using Linear.Common;
using PRINOMEX.PropertyStuff;
using System.Windows.Forms;
using Linear.Common.GUI;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class HierarchyCommander
    {
        IProjectHierarchy _hierarchy;
        ISmBusTransport _transport;
        /// <summary>
        /// A fixed address that receives the PAGE write in ChipListOperation.
        /// </summary>
        SmBusAddress _globalAddress = new SmBusAddress(0xb6);
        public HierarchyCommander(IProjectHierarchy hierarchy)
        {
            _hierarchy = hierarchy;
            // Every chip is reached through this one transport, so the hierarchy must have a first
            // chip at construction.
            _transport = hierarchy.FirstChip.Transport.SmBusTransport;
        }
        private HierarchyCommander()
        {
        }
        public void AllOperation(eOperation operation)
        {
            ChipListOperation(_hierarchy.AllUserVisibleChips, operation);
        }
        public void ChipListOperation(IEnumerable<IChip> chips, eOperation operation)
        {
            // Saved PAGE values, one per standard PMBus chip in AllUserVisibleChips order. The
            // restore loop relies on the same order and count to pair them back up: with chips A
            // and B plus a non-PMBus chip C, entries 0 and 1 go back to A and B.
            List<byte> origPages = new List<byte>();
            using (_hierarchy.DisposableLockWithComms)
            {
                try
                {
                    _transport.Connect();
                    foreach (var chip in _hierarchy.AllUserVisibleChips)
                    {
                        if (chip.GetChipInfo.IsStandardPmbusDevice)
                        {
                            origPages.Add(_transport.ReadByte(chip.Address, CltPmbusCommand.PAGE));
                            // Written to the fixed global address once for each standard chip. In
                            // PMBus, PAGE 0xFF selects all pages, so the OPERATION writes below
                            // act on every rail of each chip.
                            _transport.WriteByte(_globalAddress, CltPmbusCommand.PAGE, 0xFF);
                        }
                    }
                    // Only chips in the given list receive OPERATION, but the page save and
                    // restore cover all user-visible chips.
                    foreach (var chip in chips)
                    {
                        if (chip.GetChipInfo.IsStandardPmbusDevice)
                        {
                            _transport.WriteByte(chip.Address, CltPmbusCommand.OPERATION, (byte)operation);
                        }
                    }
                    int i = 0;
                    foreach (var chip in _hierarchy.AllUserVisibleChips)
                    {
                        if (chip.GetChipInfo.IsStandardPmbusDevice)
                        {
                            _transport.WriteByte(chip.Address, CltPmbusCommand.PAGE, origPages[i]);
                            i++;
                        }
                    }
                }
                finally
                {
                    // This runs even when a read or write throws. In that case the restore loop
                    // may not have run, and chips can be left on a different PAGE.
                    _transport.Disconnect();
                }
            }
        }
        /// <summary>
        /// Writes one page at a time: select the page on its own chip, then send OPERATION to that
        /// chip.
        /// </summary>
        public void PageListOperation(List<IDevicePage> pages, eOperation operation)
        {
            List<byte> origPages = new List<byte>();
            using (_hierarchy.DisposableLockWithComms)
            {
                try
                {
                    _transport.Connect();
                    foreach (var chip in _hierarchy.AllUserVisibleChips)
                    {
                        if (chip.GetChipInfo.IsStandardPmbusDevice)
                        {
                            origPages.Add(_transport.ReadByte(chip.Address, CltPmbusCommand.PAGE));
                        }
                    }
                    foreach (var page in pages)
                    {
                        if (page.Chip.GetChipInfo.IsStandardPmbusDevice)
                        {
                            _transport.WriteByte(page.Chip.Address, CltPmbusCommand.PAGE, (byte)page.PageRef.PageNum);
                            // Goes to page.Chip only, so it acts on the PAGE just selected.
                            _transport.WriteByte(page.Chip.Address, CltPmbusCommand.OPERATION, (byte)operation);
                            // Mirrors the written value into the page's property bag and clears
                            // its changed flag, so the UI shows the new OPERATION without treating
                            // it as a pending edit.
                            FieldValuePair fvp = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(page.PageRef).GetFieldValue(CltPmbusCommand.OPERATION.Name);
                            fvp.CurrentValue.SetInternalValue((byte)operation);
                            fvp.ResetChanged();
                            page.Chip.Transport.SetCachedWriteValue(GroupPropertyBag.PropertyIdentifiers.Get(page.PageRef, CltPmbusCommand.OPERATION.Name, CltPmbusCommand.OPERATION.Global), PmBusDataValue.CreateByte(255));
                        }
                    }
                    int i = 0;
                    foreach (var chip in _hierarchy.AllUserVisibleChips)
                    {
                        if (chip.GetChipInfo.IsStandardPmbusDevice)
                        {
                            _transport.WriteByte(chip.Address, CltPmbusCommand.PAGE, origPages[i]);
                            i++;
                        }
                    }
                }
                finally
                {
                    _transport.Disconnect();
                }
            }
        }
        /// <summary>
        /// Runs the same sequence as ChipListOperation for one chip, so the pages of all chips are
        /// still saved and restored.
        /// </summary>
        public void ChipOperation(IChip chip, eOperation operation)
        {
            List<IChip> chips = new List<IChip>();
            chips.Add(chip);
            ChipListOperation(chips, operation);
        }
    }
}
