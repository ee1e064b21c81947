/*
 * Describes a list of device sets with one selected set, filled from a V3 project config, copied
 * to and from another state, and trimmed per chip or cleared.
 */
using Linear.Common.ProjectConfig.V3;
using System.Collections.Generic;
using System.Xml.Serialization;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain
{
  using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
  using Linear.Common.Interfaces;

  public interface IDeviceSetsConfigState
  {
    List<DeviceSet> DeviceSets { get; }
    DeviceSet SelectedDeviceSet { get; set; }
    void CopyFromV3Config(ProjectConfig config);
    IDeviceSetsConfigState Copy();
    void CopyFrom(IDeviceSetsConfigState state);

    void RemoveChip(IChip chip);
    void Clear();
  }
}
