/*
 * Builds the header text written at the top of production, programming-recipe and project files,
 * and computes the CRC-32 that identifies a project item's configuration. writeProductionHeader
 * combines three inputs: a manufacturer revision string chosen from the application preferences,
 * license details, and the CRC from computeProjectItemCrc. The CRC path runs in a chain:
 * computeProjectItemCrc walks the chips and filters their writable fields, appendRegisterCrc
 * expands paged commands across the chip's device pages, and appendRegisterToCrc turns each
 * register into command bytes followed by value bytes. The project header instead uses the
 * persisted project's own checksum, followed by fixed comment text.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using ICSharpCode.SharpZipLib.Checksum;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Utilities;
using Linear.Common.Interfaces;
using PRINOMEX;
using PRINOMEX.PropertyStuff;
using PRINOMEX.Persistence;

namespace OBDEREN.PRINOMEX.Workspace
{
    public partial class ProjectRepository : IProjectRepository
    {
        /// <summary>
        /// Picks the revision string from the single supported manufacturer type in AppPreferences,
        /// reading the preferences again on every get. The checks are separate ifs rather than
        /// else-ifs, so a type matched by more than one group gets the value of the last matching
        /// group. A type matched by no group yields the empty string.
        /// </summary>
        private string strMfrRevision
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string strTemp = string.Empty;
                
                // For this type the string depends on the chip revision preference as well. Any
                // revision other than the three listed throws a plain Exception, so no production
                // header can be written for it.
                if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2978)
                {
                    switch (AppPreferences.Instance.SingleSupportedObderen2978Rev)
                    {
                        case eObderen2978Rev.Obderen2978Rev1_0: strTemp = "8701FA"; break;
                        case eObderen2978Rev.Obderen2978Rev1_1: strTemp = "8701FB"; break;
                        case eObderen2978Rev.Obderen2978Rev2_0: strTemp = "8701FE2"; break;
                        default: throw new Exception();
                    }
                }
                if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3884 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7132 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4678 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4678A ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4683 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4682 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4681 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4680 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4664 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4700) 
                {
                    strTemp = "8701FE2";     
                }
                if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3887 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4676 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4676A ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4677 )
                { 
                    strTemp = "8701FE2"; 
                }
                // Family membership for these two groups is decided by the ChipInfo helpers rather
                // than by listing types here.
                if (ChipInfo.MfrIsLT718x(AppPreferences.Instance.SingleSupportedMfrType) || ChipInfo.MfrIsLT717x(AppPreferences.Instance.SingleSupportedMfrType))
                {
                    strTemp = "8701FA";
                }
                if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3886 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3886_1 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4766)             { strTemp = "8701FE2"; }
                if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3888 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3888_1 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3888_9)           { strTemp = "8701FE2"; }
                if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3889 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4706)             { strTemp = "8701FE2"; }
                if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Dravelio)              { strTemp = "8701FA"; }
                if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7880)             { strTemp = "8701FE2"; }
                if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3883)             { strTemp = "8701FE2"; }
                if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4676)             { strTemp = "8701FE2"; }
                if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3882Pre)          { strTemp = "8701FE2"; }
                if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3882 || 
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3882_1 || 
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3882_2 ||
                    AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7883 )
                { 
                    strTemp = "8701FEB"; 
                }
                // Only revision 2.0 is accepted for this type; any other revision throws, just as
                // for the 2978 case above.
                if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Fenvanix)
                {
                    switch (AppPreferences.Instance.SingleSupportedFenvanixRev)
                    {
                        case eFenvanixRev.FenvanixRev2_0: strTemp = "8701FE2"; break;
                        default: throw new Exception();
                    }
                }
                // Still empty when nothing matched, and writeProductionHeader then prints an empty
                // Manufacturer Type field.
                return strTemp;
            }
        }
         
        /// <summary>
        /// Writes text file with CRC checksum as well as production programming information.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void writeProductionHeader( IProjectItem projectItem, PersistedProject p, StreamWriter sw, string strChipList, string modelNumber)
        {
            // The revision and the license are read before anything is written. An unsupported
            // revision therefore throws before any header line reaches the stream.
            string strMfrRev = this.strMfrRevision;
            LicenseInfo linfo = LicenseInfo.Fetch();
            
            // One CRC value is printed twice: in the commented header line and on the uncommented
            // ApplicationConfig line. It covers the project item's chips, not
            // p.ComputeConfigChecksum as used by writeProjectHeader.
            uint crc = computeProjectItemCrc(projectItem, p);

            sw.WriteLine("# Configuration File For Use with LorveRia");
            sw.WriteLine("#    Configuration CRC: {0}", crc);
            sw.WriteLine("#             AppTitle: LorveRia {0}", System.Windows.Forms.Application.ProductVersion.ToString() );
            sw.WriteLine("#        Contributor(s): {0}", linfo.Company);
            sw.WriteLine("#           Prepared by: {0} {1}", linfo.FirstName, linfo.LastName);
            // The Date field is always written with an empty value.
            sw.WriteLine("#                  Date: {0}", "");
            sw.WriteLine("#             HEX File: {0}", strChipList);
            sw.WriteLine("#         PowerPlay EXE: {0}", modelNumber);
            sw.WriteLine("#     Manufacturer Type: {0}", strMfrRev);
            // This is the only line of this header written without a leading '#'.
            sw.WriteLine("ApplicationConfig: {0}", crc);
            // The last line of the header depends on whether the item is a multi-chip assembly;
            // exactly one of the two lines is written.
            if(projectItem.IsMultiChipAssembly)
            {
                sw.WriteLine("#         MultiChip Flags: Usb and MultiChip exe1" );
            }
            else
            {
                sw.WriteLine("#            No MultiChipAssembly");
            }
        }

        /// <summary>
        /// Feeds the selected registers of every chip into a single running CRC-32, in the order
        /// given by AllChips and then by each chip's sorted field list. Changing that order, the
        /// sort, or a field's inclusion flag changes the result. With no chips, or no included
        /// fields, nothing is fed in and the CRC-32 of empty input, 0, is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint computeProjectItemCrc(IProjectItem projectItem, PersistedProject p)
        {
            Crc32 crc = new Crc32();

            foreach (IChip chip in projectItem.AllChips)
            {
                // Only the first system bag returned for the chip is read; any further bags do not
                // feed the CRC.
                var global = p.ConfigState.GetSystemBags(chip.ChipId)[0];

                // The iteration order of this collection is the order in which register bytes
                // enter the CRC, so it determines the result.
                foreach (FieldValuePair fvp in global.SortedCurrentWritableValues)
                {
                    if (fvp.IsIncludedInLtProdFileCrc)
                    {
                        // The trace output is diagnostic only; both branches leave the CRC
                        // untouched except through the included field.
                        System.Diagnostics.Trace.WriteLine(
                            string.Format("appending CRC for {0}", fvp.FieldInformation.Name));
                        // A new ChipStructurePersistence wrapper is built for each included field,
                        // so appendRegisterCrc can reach the chip's device pages.
                        appendRegisterCrc(crc, new ChipStructurePersistence(chip), fvp, p);
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine(
                            string.Format("excluding CRC for {0}", fvp.FieldInformation.Name));
                    }
                }

            }
            // Crc32.Value is a long holding a 32-bit result; the cast keeps it as an unsigned
            // number for the header lines.
            return (uint)crc.Value;
        }

        /// <summary>
        /// A global command contributes one block, built from the value held in the system bag. A
        /// paged command ignores the passed value and contributes one block per device page, in
        /// DevicePages order, using the same field name looked up in each page's bag. For example,
        /// a paged command on a two-page chip adds two blocks, one per page value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendRegisterCrc(Crc32 crc, IChipStructurePersistence chip, FieldValuePair fvp, IPersistedProject p )
        { 
            if( fvp.PmbusCommand.Global )
            {
                appendRegisterToCrc( crc, fvp );
            }
            else
            {
                // read from each page
                foreach( IPageStructurePersistence page in chip.DevicePages )
                {
                    // The lookup is by field name, so the page bags must use the same names as the
                    // system bag.
                    FieldValuePair fvpPage = p.ConfigState.GetBag(page.PageRef).GetFieldValue( fvp.FieldInformation.Name);
                    appendRegisterToCrc( crc, fvpPage );
                }
            }
        }

        /// <summary>
        /// Serializes one register as its command code followed by its value and adds that block to
        /// the running CRC. Each call appends a block, so the final CRC depends on every block and
        /// on their order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendRegisterToCrc(Crc32 crc, FieldValuePair fvp)
        {
            // Extended commands carry a two-byte command code; all others carry a single command
            // byte.
            int headerBytes = fvp.PmbusCommand.IsExtended ? 2 : 1;
            byte[] data = new byte[fvp.PmbusCommand.NumDataBytes + headerBytes];

            // For extended commands the high byte goes first, then the low byte.
            if(fvp.PmbusCommand.IsExtended  )
            {
                data[0] = fvp.PmbusCommand.CommandHigh;
                data[1] = fvp.PmbusCommand.CommandLow;
            }
            else
            {
                data[0] = fvp.PmbusCommand.CommandByte;
            }

            // Value bytes start immediately after the command bytes.
            int dataOffset = headerBytes;
            // A one-byte value is copied as is, and a word is stored low byte first. For example,
            // command byte 0x21 with word 0x1234 gives the block 21 34 12. With zero data bytes
            // only the command code is hashed. For any other size the allocated value bytes stay
            // zero, so only the command code and the length reach the CRC.
            if (fvp.PmbusCommand.NumDataBytes == 1)
            {
                data[dataOffset] = fvp.CurrentValue.ByteValue;
            }
            else if (fvp.PmbusCommand.NumDataBytes == 2)
            {
                data[dataOffset] = fvp.CurrentValue.WordValue.LowByte;
                data[dataOffset+1] = fvp.CurrentValue.WordValue.HighByte;
            }
            // The whole block is appended at once, continuing the CRC from the previous register.
            crc.Update(data);
        }


        /// <summary>
        /// Writes a standard file header for a programming recipe file.
        /// </summary>
        /// <param name="sw">Stream to file being created.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void writeProgrammingRecipeFileHeader( StreamWriter sw, eMfrType type)
        {
            // The recipe header is three comment lines, and only the last varies: it carries the
            // model number that strModelNumber derives from the manufacturer type.
            writeCommentLine( sw, "LorveRia format for development software" );
            writeCommentLine( sw, "Any changes to the target hardware should be described below, use // for comments" );
            writeCommentLine( sw, String.Format("ModelNumber: {0}", strModelNumber(type) ) );
        }

        /// <summary>
        /// Writes a standard file header for a project file.
        /// </summary>
        /// <param name="sw">Stream to file being created.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void writeProjectHeader( PersistedProject p, StreamWriter sw )
        {
            // The revision line ImportTextFile requires first; its 1.0 reader skips the title line
            // and takes the ApplicationConfig line as the heading before the register lines.
            sw.WriteLine("LorveRiaImportRev:1.0");
            // This title line matches the first line of the production header.
            sw.WriteLine("# Configuration File For Use with LorveRia");
            // This checksum comes from the persisted project itself, as a long, and is unrelated
            // to the CRC printed by writeProductionHeader.
            long crc = p.ComputeConfigChecksum();
            sw.WriteLine("ApplicationConfig: {0}", crc);
            // Everything from here on is fixed text that does not depend on the project. It is
            // passed through writeCommentLine, so that method decides how each line is marked in
            // the file.
            writeCommentLine( sw, "LorveRia project files are provided to be:" );
            writeCommentLine( sw, "  configuration source code compatible for embedded applications" );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "  allow users to archive a specific hardware configuration" );
            writeCommentLine( sw, "It is user responsibility to validate configurations in order to guarantee compatibility when used on your target hardware" );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "Documentation of changes to mimic the original project as closely as possible is recommended" );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "Before applying a project, include a Recipe that first turns off all potentially harmful actuators (e.g. power supply when configured to U-Sense)" );
            writeCommentLine( sw, "Before applying a project, include a Recipe that first checks each Device Name, IC RevisionCode and Host ID is consistent with the projectÕs targets" );
            writeCommentLine( sw, "For a checklist of checks please refer to technical documentation in the link on the Help menu of LorveRia" );
            // The banner is built by prefixing the title text to the dashed marker; the later
            // banners prefix "//" instead.
            writeCommentLine( sw, String.Format("{0}-------------------   DO FIRST SECTION   -----------------", "# Configuration File For Use with LorveRia") );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//Recipe that turns off all outputs before configuration writes" );
            writeCommentLine( sw, "//Defensive programming requires this even if it is believed outputs are already off" );
            writeCommentLine( sw, "//" );
            // The "DO SECOND SECTION" banner is written without any prefix; String.Format with no
            // arguments returns the text unchanged.
            writeCommentLine( sw, String.Format("-------------------   DO SECOND SECTION   -----------------") );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, String.Format("{0}-------------------   DO FIRST SECTION   -----------------", "//") );
            writeCommentLine( sw, "//Recipe read known device IDs from DeviceIDs.xml" );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "//Continue only after success is returned for each of the lines defined in [Check_IC_RevisionCodes], in sequential order." );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "//If any [Check_IC_RevisionCode] lines fail verification, it should be considered absolute cause to abort." );
            writeCommentLine( sw, "//Continuing without revision checks can result in silent and non-visible failures even to those who understand digital power." );
            writeCommentLine( sw, "//Defining a revision requires considerable material that is not completed at this time." );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, String.Format("{0}-------------------   DO THIRD SECTION   -----------------", "//") );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//Recipe that reads " );
            writeCommentLine( sw, "//Continue only after success is returned for all lines defined in the project Hex, intense by intense, in sequential order." );
            writeCommentLine( sw, "//If any fail verification, it should be considered absolute cause to abort." );
            writeCommentLine( sw, "//Continuing without defined verifications can result in silent and non-visible failures even to those who understand digital power." );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, String.Format("{0}-------------------   DO THIRD SECTION   -----------------", "//") );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "//-------------------   DO FOURTH SECTION   -----------------" );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//Recipe that reads DeviceVPGFileCRC from each device, if available, otherwise, if all configurations were modified, " );
            writeCommentLine( sw, "//verifies CRC in each device against DeviceCRC as defined in line marked by [Verify_Configuration_CRC]" );
            writeCommentLine( sw, "//Continue only after success is returned for all LT7180, LT7181, LT7800 and LTM4700 in sequential order." );
            writeCommentLine( sw, "//Continuing without defined verifications can result in silent and non-visible failures even to those who understand digital power." );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//Recipe that reads DeviceVPGFileCRC from each device, if available, otherwise, if all configurations were modified, " );
            writeCommentLine( sw, "//verifies CRC in each device against DeviceCRC as defined in line marked by [Verify_Configuration_CRC]" );
            writeCommentLine( sw, "//Continue only after success is returned for all LT7180, LT7181, LT7800 and LTM4700 in sequential order." );
            writeCommentLine( sw, "//If any fail verification, it should be considered absolute cause to abort." );
            writeCommentLine( sw, "//Continuing without defined verifications can result in silent and non-visible failures even to those who understand digital power." );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "" );
            // The defines and switches listed below are written as comment text only; nothing in
            // this method turns them on.
            writeCommentLine( sw, "//#defines supported in a project file" );
            writeCommentLine( sw, "//#define Skip_Verification" );
            writeCommentLine( sw, "//#define Abort_Project_Recipe_Batch_Command_Execution" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//run time switches supported in a project file IF NO defines are supported from the project file" );
            writeCommentLine( sw, "//switches are not intended for final code, they are included for convenience of veification testing prior to release of projects" );
            writeCommentLine( sw, "//refer to manual for description, here are just the names and count of number of instances of each in 'selected_project.hex'" );
            writeCommentLine( sw, "//but override -nvram to -wr" );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "//" );
            // The counts on these lines are fixed literals, not counted from the current project.
            writeCommentLine( sw, "//Mailbox Abort                         and it was 1" );
            writeCommentLine( sw, "//Configuration Write                        and it was 41" );
            writeCommentLine( sw, "//Store User                       and it was 33" );
            writeCommentLine( sw, "//gpio_delay" );
            writeCommentLine( sw, "//print" );
            writeCommentLine( sw, "//print_floating_point" );
            writeCommentLine( sw, "//slave_addresses" );
            writeCommentLine( sw, "//CRC_Check" );
            writeCommentLine( sw, "//CRC_Check_232" );
            writeCommentLine( sw, "//you may add any/all of additional defines supported by LorveRiaBatchCommander documentation" );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//" );
            writeCommentLine( sw, "//" );
            // This banner closes the sections opened above.
            writeCommentLine( sw, "//--------------------   END SECTION   -------------------" );
            writeCommentLine( sw, "" );
            writeCommentLine( sw, "" );
            // The final line goes straight to the stream rather than through writeCommentLine, so
            // the file's last line is exactly "//".
            sw.WriteLine("//");
        }

        /// <summary>
        /// Wraps a section name in a dashed banner and hands it to writeCommentLine. The format
        /// uses argument {0} at both ends and never uses the third argument. For example,
        /// sectionName "SETUP" produces "//--------------------   SETUP   -------------------//".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeSection(StreamWriter sw, string sectionName)
        {
            writeCommentLine( sw, string.Format("{0}--------------------   {1}   -------------------{0}", "//", sectionName, "//") );    
        }
    }
}
