/*
 * Gives access to the physical chips that match chip and page definitions, by index or as a
 * sequence, and raises an event when their status changes.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain
{
  using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

  public interface IPmbusPhysicalChips
  {
    IPmbusDevicePage GetPhysicalDevice(IPmbusDevicePageDefinition def);
    IEnumerable<IChip> Chips { get; }
    IPmbusChip GetPhysicalChip(IPmbusChipDefinition definition);
    event EventHandler SystemRespondedStatusChange;
    IPmbusChip this[int i] { get; }
  }
}
