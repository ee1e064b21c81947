/*
 * Describes a project's name, description and chip definitions keyed by PMBus address, maps live
 * chips and pages back to their definitions, and raises an event when an address changes.
 */
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain
{
  using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

  public interface IProjectDefinition
  {
    string Name { get; set; }
    string Description { get; set; }
    IEnumerable<IPmbusChipDefinition> Systems { get; }
    IPmbusChipDefinition FirstChip { get; }
    IPmbusChipDefinition AddNewSystem(PmBusAddress addr);
    void RemoveSystem(PmBusAddress addr);
    IPmbusDevicePageDefinition GetDeviceDefinition(IPmbusDevicePage devicePage);
    IPmbusChipDefinition GetSystemDefinition(IPmbusChip chip);
    event SystemAddressChangeEventHandler SystemAddressChanged;
  }
}
