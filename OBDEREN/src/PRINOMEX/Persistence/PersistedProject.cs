/*
 * Holds a project's file name, chip hierarchy and configuration state, and derives a 16-bit
 * checksum over the configuration values flagged to be saved to the project file. The three public
 * constructors fill these fields from live or persisted objects, and the protected constructor
 * restores them from a SerializationInfo on the ISerializable path. Every constructor sets
 * VersionOnDisk to V1, and that field is not serialized. ComputeConfigChecksum walks each chip in
 * the hierarchy and feeds its saveable global values, then its saveable paged values, into a
 * Checksummer over a temporary file. mAddFvpToChecksum decides which bytes each value contributes.
 */
using System;
using System.Runtime.Serialization;
using System.IO;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Utilities;
using Linear.Common.Interfaces;
using System.Diagnostics;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Persistence
{
    /// <summary>
    /// Because the class is Serializable and implements ISerializable, the formatter builds
    /// instances through the protected SerializationInfo constructor rather than by copying fields.
    /// </summary>
    [Serializable]
    public class PersistedProject : IPersistedProject, ISerializable
    {
        private string _filename;
        /// <summary>
        /// Excluded from serialization, so after deserialization it holds the V1 set by the
        /// constructor until a caller assigns VersionOnDisk.
        /// </summary>
        [NonSerialized]
        private ProjectRepository.ePersistedProjectVersion _versionOnDisk;
        private IPersistedProjectHierarchy _hierarchy;
        private IProjectConfigState _configState;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PersistedProject(string filename, IProjectHierarchy hierarchy, IProjectConfigState configState)
        {
            _versionOnDisk = ProjectRepository.ePersistedProjectVersion.V1;
            _filename = filename;
            // A live IProjectHierarchy is wrapped in a new PersistedProjectHieararchy. The next
            // overload instead stores the given persisted hierarchy as is, so that object is
            // shared with the caller.
            _hierarchy = new OBDEREN.PRINOMEX.Management.AllChipsListing.PersistedProjectHieararchy(hierarchy);
            _configState = configState;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PersistedProject(string filename, IPersistedProjectHierarchy hierarchy, IProjectConfigState configState)
        {
            _versionOnDisk = ProjectRepository.ePersistedProjectVersion.V1;
            _filename = filename;
            _hierarchy = hierarchy;
            _configState = configState;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PersistedProject(IPersistedProject reference)
        {
            _versionOnDisk = ProjectRepository.ePersistedProjectVersion.V1;
            _filename = reference.Filename;
            // Both the hierarchy and the config state go through CreateFrom factories rather than
            // storing reference.Hierarchy and reference.ConfigState directly; only the file name
            // is taken as is.
            _hierarchy = OBDEREN.PRINOMEX.Management.AllChipsListing.PersistedProjectHieararchy.CreateFrom(reference.Hierarchy);
            _configState = OBDEREN.PRINOMEX.Domain.ProjectConfigState.CreateFrom(reference.ConfigState);
        }

        #region Public Members
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected PersistedProject(SerializationInfo info, StreamingContext context)
        {
            _versionOnDisk = ProjectRepository.ePersistedProjectVersion.V1;
            // GetString and GetValue throw SerializationException when the key "Filename" or
            // "Hierarchy" is absent, so either missing key fails deserialization.
            _filename = info.GetString("Filename");
            _hierarchy = (IPersistedProjectHierarchy)info.GetValue("Hierarchy", typeof(OBDEREN.PRINOMEX.Management.AllChipsListing.PersistedProjectHieararchy));
            // ConfigState is read inside a catch-all, so if the key is absent or its value cannot
            // be read, _configState stays null and construction still succeeds.
            // ComputeConfigChecksum needs a non-null ConfigState before it is called.
            try { _configState = (IProjectConfigState)info.GetValue("ConfigState", typeof(OBDEREN.PRINOMEX.Domain.ProjectConfigState)); }
            catch (Exception) { }
        }

        public String Filename
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _filename; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _filename = value; }
        }

        public IPersistedProjectHierarchy Hierarchy
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _hierarchy; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _hierarchy = value; }
        }

        public IProjectConfigState ConfigState
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _configState; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _configState = value; }
        }

        public ProjectRepository.ePersistedProjectVersion VersionOnDisk
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _versionOnDisk; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _versionOnDisk = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ushort ComputeConfigChecksum()
        {
            // The returned ushort comes only from writer.ChecksumValue. The Checksummer is handed
            // a stream over a fresh file from Path.GetTempFileName.
            ushort checksum = 0;
            string tempFile = Path.GetTempFileName();

            using (FileStream fileStream = new FileStream(tempFile, FileMode.Create))
            {
                Checksummer writer = new Checksummer(fileStream);
                foreach (IChipStructurePersistence chip in _hierarchy.AllChips)
                {
                    #region Global FVPs
                    // Global values come from the chip's first system bag, so GetSystemBags must
                    // return at least one bag. Only entries that are global and flagged
                    // ShouldSaveToProjectFile count, and the page argument -1 marks them as
                    // unpaged.
                    foreach (FieldValuePair fvp in _configState.GetSystemBags(chip.ChipId)[0].SortedCurrentWritableValues)
                    {
                        if (fvp.PmbusCommand.Global && fvp.ShouldSaveToProjectFile)
                        {
                            mAddFvpToChecksum(writer, fvp, chip.Address.SevenBitAddress, -1);
                        }
                    }
                    #endregion

                    #region Paged and PM DataBlock FVPs
                    foreach (IPageStructurePersistence page in chip.DevicePages)
                    {
                        // Each page's own bag supplies the non-global values along with the real
                        // page number; global entries found in a page bag are skipped here.
                        foreach (FieldValuePair fvp in _configState.GetBag(page.PageRef).SortedCurrentWritableValues)
                        {
                            if (!fvp.PmbusCommand.Global && fvp.ShouldSaveToProjectFile)
                            {
                                mAddFvpToChecksum(writer, fvp, chip.Address.SevenBitAddress, page.PageRef.PageNum);
                            }
                        }
                    }
                    #endregion
                }

                // Read inside the using block, after every chip has been added.
                checksum = writer.ChecksumValue;
            }

            //START DEBUG
            using (FileStream fileStream = new FileStream(tempFile, FileMode.Open))
            {
                // Reads the whole temp file back and sums its bytes in a ushort, so the total
                // wraps modulo 65536 (0xFFFF plus 0x02 gives 0x0001), then adds checksum. The
                // stream's Length is cast to int for the Read call.
                byte[] fileBuffer = new byte[fileStream.Length];
                fileStream.Read(fileBuffer, 0, (int)fileStream.Length);
                ushort fileChecksum = 0;
                for (int i = 0; i < fileStream.Length; i++)
                {
                    fileChecksum += fileBuffer[i];
                }
                fileChecksum += checksum;
            }
            //END DEBUG

            return checksum;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion

        #region Utilities
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mAddFvpToChecksum(Checksummer checksum, FieldValuePair fvp, byte sevenBitAddress, int pagenum)
        {
            // Each entry starts with the 7-bit address and the page as a byte, and -1 casts to
            // 0xFF. A global command at address 0x40 therefore begins 0x40 0xFF, while page 1 of
            // the same chip begins 0x40 0x01.
            checksum.AddByte(sevenBitAddress);
            checksum.AddByte((byte)pagenum);
            // Extended commands contribute CommandHigh before CommandLow; other commands
            // contribute only CommandLow.
            if (fvp.PmbusCommand.IsExtended)
            {
                checksum.AddByte(fvp.PmbusCommand.CommandHigh);
            }
            checksum.AddByte(fvp.PmbusCommand.CommandLow);
            // Data bytes follow by size: one byte as is, and two bytes as the word's low byte then
            // high byte, so 0x1234 adds 0x34 then 0x12. Any other size adds every byte of
            // ByteBlockValue in order.
            switch (fvp.PmbusCommand.NumDataBytes)
            {
                case 1:
                    checksum.AddByte(fvp.CurrentValue.ByteValue);
                    Trace.WriteLine(string.Format("Page{0},CMD:{1},ChkSum:0x{2:X2},Addr:0x{3:X2}", fvp.PmbusCommand.Name, pagenum, fvp.CurrentValue.ByteValue, sevenBitAddress));
                    break;
                case 2:
                    checksum.AddByte(fvp.CurrentValue.WordValue.LowByte);
                    checksum.AddByte(fvp.CurrentValue.WordValue.HighByte);
                    Trace.WriteLine(string.Format("Page{0},CMD:{1},ChkSum:0x{2:X2},Addr:0x{3:X2}", fvp.PmbusCommand.Name, pagenum, fvp.CurrentValue.RawUShortVal, sevenBitAddress));
                    break;
                default:
                    // An empty block adds no data bytes and writes no trace line, so the entry
                    // contributes only its address, page and command bytes.
                    if (fvp.CurrentValue.ByteBlockValue.Length != 0)
                    {
                        for (int iByte = 0; iByte < fvp.CurrentValue.ByteBlockValue.Length; iByte++)
                        {
                            checksum.AddByte(fvp.CurrentValue.ByteBlockValue[iByte]);
                        }

                        // With padString false, the hex shows only the bytes present, not padded
                        // out to NumDataBytes. String-typed commands also get their text value
                        // appended after "=".
                        string strDebug = ByteArrayToHexString(fvp.CurrentValue.ByteBlockValue, fvp.PmbusCommand.NumDataBytes, false);
                        if (fvp.PmbusCommand.DataType == PmBusDataValue.eDataType.String)
                        {
                            strDebug = string.Format("{0}={1}", strDebug, fvp.CurrentValue.StringValue);
                        }
                        Trace.WriteLine(string.Format("Page{0},CMD:{1},ChkSum:({2}),Addr:0x{3:X2}", fvp.PmbusCommand.Name, pagenum, strDebug, sevenBitAddress));
                    }
                    break;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ByteArrayToHexString(byte[] arrayToConvert, int dataLength, bool padString)
        {
            // Builds "0x" followed by two uppercase hex digits per byte, so {0x1A, 0x2B} gives
            // "0x1A2B" and an empty array gives just "0x".
            System.Text.StringBuilder builder = new System.Text.StringBuilder("0x");

            for (int i = 0; i < arrayToConvert.Length; i++)
            {
                builder.AppendFormat("{0:X2}", arrayToConvert[i]);
            }
            // pad out array to fill it in to the dataLength
            if (padString)
            {
                // Padding only lengthens: with dataLength 4 the same two bytes become
                // "0x1A2B0000", and an array longer than dataLength is not cut.
                if (dataLength > 0)
                {
                    for (int i = arrayToConvert.Length; i < dataLength; i++)
                    {
                        builder.Append("00");
                    }
                }
            }

            return builder.ToString();
        }
        #endregion
    }
}
