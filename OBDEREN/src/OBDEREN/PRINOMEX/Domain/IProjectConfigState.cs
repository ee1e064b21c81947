/*
 * Describes a project's whole configuration: field values and property bags keyed by page
 * reference, momentary and user commands, multiphase, device-set and wizard sub-states, and a
 * dirty flag with a change event. It loads from V3 configs or streams, reads from and writes to
 * devices, and computes chip CRCs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Serialization;
using Linear.Common.Interfaces;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain
{
  using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

  public interface IProjectConfigState
  {
    /// <summary>
    /// Field values are grouped first by page reference and then by field name.
    /// </summary>
    Dictionary<IPageRef, Dictionary<string, FieldValuePair>> AllFieldValues { get; }
    Dictionary<string, FieldValuePair> AllMomentaries { get; }
    Dictionary<string, FieldValuePair> AllUserCommands { get; }
    Dictionary<IPageRef, PagePropertyBag> AllDeviceBags { get; }
    bool Dirty { get; }
    IPmbusProject PmbusProject { get; set; }
    IMultiphaseConfigState MultiphaseConfigState { get; }
    bool HasMultiphaseConfig { get; }
    bool HasAnyRailAddresses { get; }
    bool HasAnyDeviceSets { get; }
    IDeviceSetsConfigState DeviceSetsConfig { get; }
    bool HasWizardConfiguration { get; }
    IWizardConfigurationConfigState WizardConfigurationConfig { get; }

    void PruneUnusedConfigs(IProjectHierarchy hierarchy);

    void LoadProjectFromStreamLiteweight(Stream streamToPush);

    void MarkDirty();
    void ReadAllFromDevices();
    void WriteAllToDevices();
    event EventHandler BagDirtyChanged;
    List<PagePropertyBag> GetSystemBags(Guid chipId);
    /// <summary>
    /// The flag chooses whether state is also synced from the multiphase config while copying from
    /// a V3 project config.
    /// </summary>
    void CopyFrom(ProjectConfig p, bool syncStateFromMultiphaseConfig);
    void ClearAll();
    bool HasBagFor(IPageRef pageRef);
    void RemoveBag(IPageRef pageRef);
    /// <summary>
    /// Both overloads add a bag for a page reference, one of them with chip information.
    /// </summary>
    void AddNew(IPageRef pageRef);
    void AddNew(IPageRef pageRef, IChipInfo chipInfo);
    PagePropertyBag GetBag(IPageRef pageRef);
    ProjectConfigState.CustomFieldInfo GetMasterFieldInfo(string name);
    void CopyAllToCurrent();
    void RebuildAllProps(bool markClean);
    void MarkAllClean();
    /// <summary>
    /// The CRC overloads take either a live chip or its persisted structure, and the user-config-ID
    /// variants add an isLTCrc flag.
    /// </summary>
    uint ComputeChipCrc(IChip chip);
    uint ComputeChipUserConfigIdCrc(IChipStructurePersistence chip, bool isLTCrc);
    uint ComputeChipUserConfigIdCrc(IChip chip, bool isLTCrc);
    uint ComputeChipCrc(IChipStructurePersistence chip);
    bool IsMultiphaseConsistent(IProjectHierarchy hierarchy);
    void AddFrom(ProjectConfig projectConfig, int uOffset);
    void InferMultiphaseConfigState(bool modifyExistingNames);
    /// <summary>
    /// The master field list is built from a prompt manufacturer type or from a
    /// manufacturer-and-revision value, and is then looked up by name.
    /// </summary>
    void BuildMasterFieldList(eGUIPromptMfrType mfrType);
    void BuildMasterFieldList(IMfrAndRev mfrAndRev);
    void Convert78To77();
    void Convert82PreTo82(IChip selectedChip, bool convertAll);
    void ChangeChipType(IPageRef pageRef, IChipInfo newChipType);
    void CreateMultiphaseConfigState();
    void SetupForNewProject();
    void ConvertFenvanixToObderen3887();
    void ConvertObderen3886ToObderen3886_1();
    void ConvertLtm4676ToLtm4676A();
    void CreateDeviceSetsConfigState();
    bool DeviceInSelectedSet(IChip cPmbusChipBase);
    bool HasMasterFieldInfo(string name);
    /// <summary>
    /// Compares the current configuration with one read from a stream and returns a result type
    /// nested in ProjectConfigState.
    /// </summary>
    ProjectConfigState.CompareResult CompareConfigAgainstStream(System.IO.Stream stream);
  }
}
