/*
 * Describes multiphase settings as binding rules, rail groups and chip configs, loaded from a V3
 * project config, copied to and from another state, and looked up per chip.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Linear.Common.Interfaces;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain
{
  using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

  public interface IMultiphaseConfigState
  {
    List<BindingRuleBase> BindingRules { get; }
    List<MultiphaseRailGroup> RailGroups { get; }
    List<MultiphaseChipConfig> ChipConfigs { get; }

    void CopyFromV3Config(ProjectConfig config);
    /// <summary>
    /// Returns the rail group for a channel, given either as a device page or as a page reference.
    /// </summary>
    MultiphaseRailGroup GetRailForChan(IDevicePage pageToFind);
    MultiphaseRailGroup GetRailForChan(IPageRef pageToFind);
    MultiPhaseConfigState Copy();
    void CopyFrom(MultiPhaseConfigState state);
    void RebuildBindingRules();
    void CopyWizardSettingsToConfigState(ProjectConfigState state);
    void InferNewWizardSettingsFromConfigState(IProjectConfigState state);
    MultiphaseChipConfig GetChipConfig(IChip chip);
    void RemoveChip(IChip chip);
    List<IChip> GetSiblingChips(IChip chip);
  }
}
