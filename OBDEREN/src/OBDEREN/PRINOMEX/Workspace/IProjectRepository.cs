/*
 * A store for a project's chips and files. It lists, adds and removes chips, loads a ProjectConfig
 * from a file, resource name, stream or text file, saves a PersistedProject, and exports it to
 * production, programming, hex, archive and Excel formats. Import calls copy production-file
 * settings into one chip or a list of chips. It also supplies per-chip NVM block data and a
 * compare mask.
 */
using System.Collections.Generic;
using System.IO;
using static OBDEREN.PRINOMEX.Domain.ProjectConfigState;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.Persistence;
using PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using Linear.common.mh.LabInterfaces;
using Linear.Common.Interfaces;
using Linear.Common.ProjectConfig.V3;

namespace OBDEREN.PRINOMEX.Workspace
{
    public interface IProjectRepository
    {
        IChip[] GetAllChips();
        void RemoveChip(IChip chip);
        void AddNewChip(IChip chip);

        ProjectConfig LoadProject(string filename);
        ProjectConfig LoadProjectFromResourceName(string resourceName);
        ProjectConfig LoadProjectFromStream(Stream projectStream);
        void SaveProject(PersistedProject p);
        /// <summary>
        /// bPersistChipIds is false when omitted, so callers wanting chip ids written must pass
        /// true.
        /// </summary>
        void SaveProjectToStream(PersistedProject p, Stream s, bool bPersistChipIds = false);


        void ExportProjectToProductionTextFile(PersistedProject p);
        void ExportProjectToSvfFileArchive(PersistedProject project);
        void ExportProjectToICTProgrammingHexFile(PersistedProject project);
        /// <summary>
        /// The stream variants write to a StreamWriter that the caller opens and owns, instead of
        /// taking a file name.
        /// </summary>
        void ExportProjectToOEMProgrammingHexStream(PersistedProject p, IProjectItem projectItem, StreamWriter sw);

        void ExportProjectToProgrammingRecipeFile(PersistedProject project);
        void ExportProjectToBPMProgrammingHexFileArchive(PersistedProject project);
        void ExportProjectToAllProgrammingFilesArchive(PersistedProject project);
        void ExportProjectToTextFile(PersistedProject p);
        /// <summary>
        /// Returns a bool and also writes text into validity through ref, so the caller must pass
        /// an assigned string.
        /// </summary>
        bool TestProjectValidity(string filename, ref string validity);
        ProjectConfig ImportTextFile(string filename);
        void ImportChipSettingsFromLtprodFile(string filename, IChip chip);
        void ImportChipSettingsFromLtprodFile(string filename, List<IChip> chipsInGroup);
        void ExportProjectToICTProgrammingHexStream(PersistedProject persistedProject, StreamWriter sw);
        /// <summary>
        /// Unlike the other archive exports, this one takes getFromHW to choose where the NVM data
        /// comes from.
        /// </summary>
        void ExportProjectToRawNvmHexFileArchive(PersistedProject persistedProject, bool getFromHW);
        void ExportProjectToExcelReportFile(PersistedProject persistedProject);
        void LoadSettingsFromExcelFile(string excelFile);

        NvmBlockProgramming getBlockData(IChip chip);
        ushort[] getNvmCompareMask(IChip chip);
    }
}
