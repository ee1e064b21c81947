/*
 * Builds the NVM block image for one chip from the chip's current property values and returns it
 * as an NvmBlockProgramming. The chip's manufacturer type chooses a packing code, and then all
 * supported types share one body. That body asks CreateNvmData for a packing library that already
 * holds default register values. It then overwrites the library's entries in three passes:
 * chip-wide values that are flagged for the NVM block, a combined SMBALERT mask block for G2X
 * parts, and per-page values. The finished word array is dumped to Trace before it is returned.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;

using Linear.common.mh.LabInterfaces;
using Linear.Common.Interfaces;
using Linear.Common;
using Linear.Common.ObderenPackingLibrary;

using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

using PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Workspace
{
    public partial class ProjectRepository : IProjectRepository
    {
        #region getBlockData
        /// <summary>
        /// Returns the programmable block image for chip. justInit and privateInit are handed to
        /// CreateNvmData unchanged, and everything after that call edits the library that call
        /// returns. The chip's page property bags must be registered with IPagePropertyRegistry
        /// before calling, because every value written into the block is read from those bags. The
        /// method either returns a non-null result or throws: ArgumentOutOfRangeException for an
        /// unlisted type, and NotImplementedException for an unknown data type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NvmBlockProgramming getBlockData(IChip chip, bool justInit, byte privateInit, byte dataInit)
        {
            // Stays null until the shared body builds it just before the return, so no path
            // returns null.
            NvmBlockProgramming blkData = null;
            // Stays 0 when the switch lands on Obderen4287 directly, because that label sets no
            // packing code of its own.
            var packingCode = (ushort)0;

            // Chip-wide bag, used for AllGlobalVals, IsLT718x, MfrType and the LT717x packing
            // code; the per-page bags are fetched separately below.
            var bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(chip);

            // Every supported chip only picks a packing code here and then jumps to the shared
            // Obderen4287 body. A chip type that is not listed throws
            // ArgumentOutOfRangeException, so new parts must be added to this switch.
            switch (chip.GetChipInfo.MfrType)
            {
                // Stacked labels share one packing code; here five types all map to 0x7701.
                case eMfrType.Obderen2977: //5-bitG1X2
                case eMfrType.Ltm2987:
                case eMfrType.Obderen2980:
                case eMfrType.Obderen2980_24:
                case eMfrType.Obderen2979:
                    packingCode = 0x7701;
                    // GX library will be dynamically created
                    goto case eMfrType.Obderen4287;
                case eMfrType.Obderen2975: //3-bitG4
                    packingCode = 0x7501;
                    // GX library will be dynamically created
                    goto case eMfrType.Obderen4287;
                case eMfrType.Ltm4673:
                    packingCode = 0x7501;
                    // GX library will be dynamically created
                    goto case eMfrType.Obderen4287;
                case eMfrType.Obderen2972: //1-bitG4
                case eMfrType.Obderen2971:
                case eMfrType.Obderen2971_1:
                case eMfrType.Obderen2971_2:
                case eMfrType.Obderen2971_3:
                    packingCode = 0x7200;
                    // GX library will be dynamically created
                    goto case eMfrType.Obderen4287;
                case eMfrType.Obderen2974: //2-bitG4
                    packingCode = 0x7403;
                    // GX library will be dynamically created
                    goto case eMfrType.Obderen4287;
                case eMfrType.Fenvanix: //NOne G1X
                case eMfrType.Obderen3883:
                case eMfrType.Ltm4675:
                case eMfrType.Ltm4676:
                case eMfrType.Ltm4676A:
                case eMfrType.Ltm4677:
                case eMfrType.Ltm4678:
                case eMfrType.Ltm4678A:
                case eMfrType.Ltm4681:
                case eMfrType.Ltm4682:
                case eMfrType.Ltm4683:
                case eMfrType.Ltm4686:
                case eMfrType.Ltm4686B:
                case eMfrType.Ltm4680:
                case eMfrType.Ltm4685:
                case eMfrType.Ltm4700:
                case eMfrType.Ltm4664:
                case eMfrType.Obderen3882Pre:
                case eMfrType.Obderen3882:
                case eMfrType.Obderen3882_1:
                case eMfrType.Obderen3886:
                case eMfrType.Obderen3886_1:
                case eMfrType.Ltm4766:
                case eMfrType.Obderen3884:
                case eMfrType.Ltm4699:
                case eMfrType.Obderen7132:
                case eMfrType.Obderen3887:
                case eMfrType.Obderen7880:
                    packingCode = 0x400;
                    // GX library will be dynamically created
                    goto case eMfrType.Obderen4287;
                case eMfrType.Ltm4706:
                case eMfrType.Obderen3889:
                    packingCode = 0x4900;
                    // GX library will be dynamically created
                    goto case eMfrType.Obderen4287;
                case eMfrType.Obderen3888:
                case eMfrType.Obderen3888_9:
                    packingCode = 0x4800;
                    // GX library will be dynamically created
                    goto case eMfrType.Obderen4287;
                case eMfrType.Obderen3888_1:
                    packingCode = 0x4881;
                    // GX library will be dynamically created
                    goto case eMfrType.Obderen4287;
                case eMfrType.Obderen3882_2:
                case eMfrType.Obderen7883:
                    packingCode = 0x4500;
                    // GX library will be dynamically created
                    goto case eMfrType.Obderen4287;
                case eMfrType.Lt7182S:
                case eMfrType.Lt7184S:
                case eMfrType.Ltm4714:
                    packingCode = 0x2;
                    // GX library will be dynamically created
                    goto case eMfrType.Obderen4287;
                case eMfrType.Lt7171:
                case eMfrType.Lt7171_1:
                case eMfrType.Lt7173:
                case eMfrType.Lt7170:
                case eMfrType.Lt7170_1:
                case eMfrType.Lt7172:
                    // Unlike the fixed codes above, this code is computed from the chip bag, so
                    // for these types the chosen layout depends on the current property values and
                    // not only on the chip type.
                    packingCode = Lt7171Commands.GetPackingCode(bag);
                    goto case eMfrType.Obderen4287;
                // Shared body. By the time control arrives here, packingCode holds the value set
                // by whichever case jumped in.
                case eMfrType.Obderen4287:
                    #region we can try to make a packing library dynamically

                    // The returned library is preloaded with defaults for the layout chosen by
                    // packingCode, so every Set call below only overwrites entries that the
                    // library already defines.
                    var theNvmData = CreateNvmData(chip, chip.GetChipInfo, packingCode, justInit, privateInit);

                    #region Add dynamic values

                    // the default values for the registers are loaded into the nvmData by the call above
                    // here is where you override the block init data read from registers or default values
                    // if you don't write these you will get the default register values
                    // anything you add will override whatever the value is in the AllGlobalVals list
                    // or if you want to Set less then all of the AllGlobalVals then you can specify by
                    // setting the IsIncludedInNVMBlock = false for that register

                    //Global chip commands. THIS is where the commands based on the "Only Programmable at NVM Programming" configured register
                    //settings in Design Center will get into the NVM. Say I want the MFR_PMBUS_PROFILE_COMPATIBILITY to only be programmable at
                    //NVM time, I just set that register to "PROGRAMMABLE_NVM_ONLY" as the configured setting in the Design Center. It then
                    //additionally means that "IsIncludedInNVMBlock" flag will be set and then here is where it gets checked and programmed into
                    //the NVM Block file as needed.

                    foreach (var fieldValue in bag.AllGlobalVals)
                    {
                        // Read-only fields that are not flagged are skipped without a trace.
                        // Commands the library does not define fail CommandDefined, so they are
                        // skipped in both branches and never reach a Set call.
                        if ((!fieldValue.IsReadOnly) && (!fieldValue.IsIncludedInNVMBlock) && theNvmData.CommandDefined(fieldValue.PmbusCommand.Command))
                        {
                            // One data byte formats as two hex digits and anything else as four,
                            // so raw 0x1A shows as "0x1A" or as "0x001A".
                            var strVal = string.Format("0x{0:X2}", fieldValue.CurrentValue.RawUShortVal);
                            if (fieldValue.PmbusCommand.NumDataBytes != 1)
                                strVal = string.Format("0x{0:X4}", fieldValue.CurrentValue.RawUShortVal);
                            Trace.WriteLine(string.Format("NVM DATA: Cmd:0x{0:X2}:({1}) not included in block programming, using default value of {2}", fieldValue.PmbusCommand.Command, fieldValue.PmbusCommand.DisplayName, strVal));
                        }
                        else if ((fieldValue.IsIncludedInNVMBlock) && theNvmData.CommandDefined(fieldValue.PmbusCommand.Command))
                        {
                            var valString = string.Format("0x{0:X2}", fieldValue.CurrentValue.RawUShortVal);
                            if (fieldValue.PmbusCommand.NumDataBytes != 1)
                                valString = string.Format("0x{0:X4}", fieldValue.CurrentValue.RawUShortVal);
                            Trace.WriteLine(string.Format("NVM DATA: Cmd:0x{0:X2}:({1}) included in block programming, using value of {2}", fieldValue.PmbusCommand.Command, fieldValue.PmbusCommand.DisplayName, valString));

                            // For this one chip and command, the three-argument overload is used
                            // with 0 as its middle argument, the slot the per-page code below
                            // fills with a page number. The data-type switch is bypassed.
                            if ((bag.ChipInfo.MfrType == eMfrType.Obderen3883) && fieldValue.PmbusCommand.Equals(CltPmbusCommand.MFR_IIN_CAL_GAIN_OBDEREN))
                            {
                                //everyone else writes the raw bytes to the data array starting at command code A3 including the
                                //mfr_iin_cal_gain, since 3883 is the only one whose vbb is negative, we have to write a zero here
                                theNvmData.SetCommandWord(fieldValue.PmbusCommand.Command, 0, fieldValue.CurrentValue.WordValue.EntireWord);
                            }
                            else
                            {
                                // Logged before the data-type switch runs, so this line also
                                // appears for types that write nothing.
                                Trace.WriteLine(string.Format("Setting {0} cmdcode:0x{1:X2} type:{2}", fieldValue.PmbusCommand.Name, fieldValue.PmbusCommand.Command, fieldValue.DataType));

                                // Picks byte or word encoding from the field's data type. The set
                                // of labels must match the per-page switch below.
                                switch (fieldValue.DataType)
                                {
                                    // Strings, send-byte and block types are not written in the
                                    // chip-wide pass, so the library defaults stay in place for
                                    // them.
                                    case PmBusDataValue.eDataType.NotSupported:
                                    case PmBusDataValue.eDataType.String:
                                    case PmBusDataValue.eDataType.SendByte:
                                    case PmBusDataValue.eDataType.FixedByteBlock:
                                    case PmBusDataValue.eDataType.ByteBlockRead:
                                        break;
                                    // Single-byte types store only ByteValue.
                                    case PmBusDataValue.eDataType.Byte:
                                    case PmBusDataValue.eDataType.DirectByte:
                                        theNvmData.SetCommandByte(fieldValue.PmbusCommand.Command, fieldValue.CurrentValue.ByteValue);
                                        break;
                                    // All 16-bit encodings store the already-encoded word as is.
                                    case PmBusDataValue.eDataType.Word:
                                    case PmBusDataValue.eDataType.Direct:
                                    case PmBusDataValue.eDataType.LinearFloat16:
                                    case PmBusDataValue.eDataType.LinearFloat16s:
                                    case PmBusDataValue.eDataType.IEEEHalfFloat:
                                    case PmBusDataValue.eDataType.FixedExponentLinear11:
                                    case PmBusDataValue.eDataType.PmBusDirect:
                                        theNvmData.SetCommandWord(fieldValue.PmbusCommand.Command, fieldValue.CurrentValue.WordValue.EntireWord);
                                        break;
                                    case PmBusDataValue.eDataType.LinearFloat5_11:
                                        //change to Float16 for Lt7182
                                        var datastr = (bag.IsLT718x) ? new PmBusDataValue((float)fieldValue.CurrentValue.FloatValue, PmBusDataValue.eDataType.IEEEHalfFloat) : fieldValue.CurrentValue;

                                        // On LT718x parts the float is re-encoded as an IEEE
                                        // half-precision word before it is stored. Other parts
                                        // keep the value's existing linear 5/11 word.
                                        theNvmData.SetCommandWord(fieldValue.PmbusCommand.Command, datastr.WordValue.EntireWord);
                                        break;
                                    default:
                                        // Any data type added later must be listed here, or the
                                        // whole block build throws at this point.
                                        throw new NotImplementedException();
                                }
                            }
                        }
                    }

                    //Masks must be done as one block of bytes not per page
                    if (chip.GetChipInfo.IsG2X)
                    {
                        // Eight bytes are packed in a fixed order from both pages and written once
                        // as the SMBALERT_MASK block: the two VOUT bytes, a combined IOUT byte, a
                        // combined TEMP byte, the two manufacturer-specific bytes, then INPUT and
                        // CML from page 0.
                        var maskSmbAlertData = new byte[8];
                        // Assumes at least two device pages, because DevicePages[1] is indexed
                        // directly.
                        var pagePropertyBag0 = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chip.DevicePages[0].PageRef);
                        var pagePropertyBag1 = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chip.DevicePages[1].PageRef);

                        //Byte0
                        maskSmbAlertData[0] = pagePropertyBag0.GetFieldValue(CltPmbusCommand.MASK_STATUS_VOUT.Name).CurrentValue.ByteValue;
                        //Byte1
                        maskSmbAlertData[1] = pagePropertyBag1.GetFieldValue(CltPmbusCommand.MASK_STATUS_VOUT.Name).CurrentValue.ByteValue;

                        //part wants separate masks for page0 and page1 but when you pack the mask you gotta OR the masks
                        byte ch0CumlMask = 0;
                        // The IOUT mask is the only optional field here and counts as 0 when
                        // absent. Every other mask is read with GetFieldValue without a
                        // HasFieldValue check.
                        if (pagePropertyBag0.HasFieldValue(CltPmbusCommand.MASK_STATUS_IOUT.Name))
                            ch0CumlMask = pagePropertyBag0.GetFieldValue(CltPmbusCommand.MASK_STATUS_IOUT.Name).CurrentValue.ByteValue;
                        byte ch1CumlMask = 0;
                        if (pagePropertyBag1.HasFieldValue(CltPmbusCommand.MASK_STATUS_IOUT.Name))
                            ch1CumlMask = pagePropertyBag1.GetFieldValue(CltPmbusCommand.MASK_STATUS_IOUT.Name).CurrentValue.ByteValue;

                        // Keeps bit 7 and moves bit 5 up to bit 6. For example, 0xA0 becomes 0x80
                        // | 0x40 = 0xC0, and bits 0 to 4 and the old bit 6 are dropped.
                        ch0CumlMask = (Byte)((ch0CumlMask & 0x80) | ((ch0CumlMask & 0x20) << 1));
                        // Byte 2 then takes page 1's remapped bits as they are and page 0's
                        // shifted down four places. With ch0 = 0xC0 and ch1 = 0x80, that gives
                        // 0x80 | 0x0C = 0x8C.
                        ch1CumlMask = (Byte)((ch1CumlMask & 0x80) | ((ch1CumlMask & 0x20) << 1));

                        //Byte2
                        maskSmbAlertData[2] = (Byte)(ch1CumlMask | (ch0CumlMask >> 4));
                        //Byte3
                        //needs shifted for GX
                        Byte ch0IoutMask = pagePropertyBag0.GetFieldValue(CltPmbusCommand.MASK_STATUS_TEMP.Name).CurrentValue.ByteValue;
                        // Despite their names, both variables hold the MASK_STATUS_TEMP values of
                        // the two pages.
                        Byte ch1IoutMask = pagePropertyBag1.GetFieldValue(CltPmbusCommand.MASK_STATUS_TEMP.Name).CurrentValue.ByteValue;

                        // Neither value is masked before combining, so page 1's byte is ORed with
                        // page 0's high nibble. For example, ch0 = 0xF0 and ch1 = 0x40 give 0x40 |
                        // 0x0F = 0x4F.
                        maskSmbAlertData[3] = (Byte)(ch1IoutMask | (ch0IoutMask >> 4));
                        // Bytes 4 and 5 hold each page's manufacturer-specific mask unchanged.
                        maskSmbAlertData[4] = pagePropertyBag0.GetFieldValue(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X.Name).CurrentValue.ByteValue;
                        maskSmbAlertData[5] = pagePropertyBag1.GetFieldValue(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X.Name).CurrentValue.ByteValue;
                        // Bytes 6 and 7 come from page 0 only. The INPUT mask is looked up by its
                        // command byte, while the other fields here are looked up by name.
                        maskSmbAlertData[6] = pagePropertyBag0.GetFieldValue(CltPmbusCommand.MASK_STATUS_INPUT.CommandByte).CurrentValue.ByteValue;
                        maskSmbAlertData[7] = pagePropertyBag0.GetFieldValue(CltPmbusCommand.MASK_STATUS_CML.Name).CurrentValue.ByteValue;

                        // Stored as one block. Block types are skipped by the chip-wide switch
                        // above, so nothing in that pass writes this command.
                        theNvmData.SetCommandBlock(CltPmbusCommand.SMBALERT_MASK.CommandByte, maskSmbAlertData);
                    }

                    //Per-Page Device Commands. THIS is where the commands based on the "Only Programmable at NVM Programming" configured register
                    //settings in Design Center will get into the NVM. Say I want the ON_OFF_CONFIG register to only be programmable at
                    //NVM time, I just set that register to "PROGRAMMABLE_NVM_ONLY" as the configured setting in the Design Center. It then
                    //additionally means that "IsIncludedInNVMBlock" flag will be set and then here is where it gets checked and programmed into
                    //the NVM Block file as needed.
                    {
                        // Per-page pass, run after the chip-wide pass and the mask block, so a
                        // page value overwrites any earlier value stored for the same command.
                        foreach (IDevicePage device in chip.DevicePages)
                        {
                            // Each page has its own bag, and its AllCurrentValues supplies the
                            // fields for this pass.
                            var pageData = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(device.PageRef);
                            foreach (var fieldValue in pageData.AllCurrentValues)
                            {
                                // Global commands were handled in the chip-wide pass, so only
                                // page-scoped commands are considered here.
                                if (!fieldValue.PmbusCommand.Global)
                                {
                                    Trace.WriteLine(string.Format("Page:{0} Setting {1} cmdcode:0x{2:X2} type:{3}", pageData.PageRef.PageNum, fieldValue.PmbusCommand.Name, fieldValue.PmbusCommand.Command, fieldValue.DataType));

                                    // Fields that are not flagged, or whose command the library
                                    // does not define, keep the library default and only produce
                                    // the trace in the else branch.
                                    if (fieldValue.IsIncludedInNVMBlock && theNvmData.CommandDefined(fieldValue.PmbusCommand.Command))
                                    {
                                        switch (fieldValue.DataType)
                                        {
                                            case PmBusDataValue.eDataType.Byte:
                                            case PmBusDataValue.eDataType.DirectByte:
                                                if (fieldValue.PmbusCommand.Global)
                                                {
                                                    theNvmData.SetCommandByte(fieldValue.PmbusCommand.Command, fieldValue.CurrentValue.ByteValue);
                                                }
                                                else
                                                {
                                                    // The page slot comes from the field's own
                                                    // working-mode page reference, cast to a byte, and
                                                    // not from the loop's device.
                                                    theNvmData.SetCommandByte(fieldValue.PmbusCommand.Command, (Byte)fieldValue.WorkingModes.PageRef.PageNum, fieldValue.CurrentValue.ByteValue);
                                                }
                                                break;
                                            case PmBusDataValue.eDataType.Word:
                                            case PmBusDataValue.eDataType.Direct:
                                            case PmBusDataValue.eDataType.LinearFloat16:
                                            case PmBusDataValue.eDataType.LinearFloat16s:
                                            case PmBusDataValue.eDataType.IEEEHalfFloat:
                                            case PmBusDataValue.eDataType.FixedExponentLinear11:
                                            case PmBusDataValue.eDataType.PmBusDirect:
                                                if (fieldValue.PmbusCommand.Global)
                                                {
                                                    theNvmData.SetCommandWord(fieldValue.PmbusCommand.Command, fieldValue.CurrentValue.WordValue.EntireWord);
                                                }
                                                else
                                                {
                                                    theNvmData.SetCommandWord(fieldValue.PmbusCommand.Command, (Byte)fieldValue.WorkingModes.PageRef.PageNum, fieldValue.CurrentValue.WordValue.EntireWord);
                                                }
                                                break;
                                            // Uses the same LT718x half-float re-encoding as the
                                            // chip-wide pass, then stores the word in the field's
                                            // page slot.
                                            case PmBusDataValue.eDataType.LinearFloat5_11:
                                                //change to Float16 for Lt7182
                                                var datastr = (bag.IsLT718x) ? new PmBusDataValue((float)fieldValue.CurrentValue.FloatValue, PmBusDataValue.eDataType.IEEEHalfFloat) : fieldValue.CurrentValue;
                                                if (fieldValue.PmbusCommand.Global)
                                                {
                                                    theNvmData.SetCommandWord(fieldValue.PmbusCommand.Command, datastr.WordValue.EntireWord);
                                                }
                                                else
                                                {
                                                    theNvmData.SetCommandWord(fieldValue.PmbusCommand.Command, (Byte)fieldValue.WorkingModes.PageRef.PageNum, datastr.WordValue.EntireWord);
                                                }
                                                break;
                                            case PmBusDataValue.eDataType.NotSupported:
                                            case PmBusDataValue.eDataType.String:
                                            case PmBusDataValue.eDataType.SendByte:
                                            case PmBusDataValue.eDataType.FixedByteBlock:
                                            case PmBusDataValue.eDataType.ByteBlockRead:
                                                // Of the non-scalar types, only values that
                                                // Is7182EE24BitValue accepts for this chip type are
                                                // written. All others keep their default.
                                                if (fieldValue.PmbusCommand.Is7182EE24BitValue(fieldValue.PmbusCommand, bag.MfrType))
                                                {
                                                    //The ordering of the bytes is swapped here
                                                    var qinbytes = BitConverter.GetBytes((float)fieldValue.CurrentValue.FloatValue);
                                                    // Keeps the top three bytes of the float and
                                                    // reverses their order. On a little-endian host,
                                                    // 1.0f gives the bytes 00 00 80 3F, and the stored
                                                    // block is 3F 80 00.
                                                    var qinbytesSwapped = new byte[] { qinbytes[3], qinbytes[2], qinbytes[1] };
                                                    if (fieldValue.PmbusCommand.Global)
                                                    {
                                                        theNvmData.SetCommandBlock(fieldValue.PmbusCommand.Command, qinbytesSwapped);
                                                    }
                                                    else
                                                    {
                                                        theNvmData.SetCommandBlock(fieldValue.PmbusCommand.Command, (Byte)fieldValue.WorkingModes.PageRef.PageNum, qinbytesSwapped);
                                                    }
                                                }
                                                break;
                                            default:
                                                // As in the chip-wide switch, an unlisted data type
                                                // throws and aborts the build.
                                                throw new NotImplementedException();
                                        }
                                    }
                                    else
                                    {
                                        // Also reached for commands the library does not define,
                                        // even when the field is flagged.
                                        Trace.WriteLine(string.Format("NVMData command 0x{0:X2} - {1} not included in block, use default value", fieldValue.PmbusCommand.Command, fieldValue.PmbusCommand.Name));
                                    }
                                }
                            }
                        }
                    }

                    // Only Gx libraries trace a generated map. Chip types without a case below, or
                    // with an empty case, skip tracing.
                    if (theNvmData is GxPackingLibraryBase)
                    {
                        switch (chip.GetChipInfo.MfrType)
                        {
                            // These types take no action after packing.
                            case eMfrType.Ltm4676:
                            case eMfrType.Ltm4680:
                            case eMfrType.Ltm4700:
                            case eMfrType.Ltm4664:
                            case eMfrType.Ltm4698:
                                // GX library will be dynamically created
                                break;
                            case eMfrType.Obderen2977:
                            case eMfrType.Obderen3882Pre:
                            case eMfrType.Obderen3882:
                            case eMfrType.Obderen3882_1:
                            case eMfrType.Obderen3884:
                            case eMfrType.Ltm4699:
                                break;
                            // The as casts in these ECC cases give null unless CreateNvmData
                            // returned a GxEccPackingLibraryBase for the type, so that is required
                            // for them.
                            case eMfrType.Ltm4675:
                            case eMfrType.Ltm4686:
                            case eMfrType.Ltm4686B:
                            case eMfrType.Ltm4685:
                            case eMfrType.Ltm4676A:
                            case eMfrType.Ltm4677:
                            // GX library will be dynamically created
                            case eMfrType.Obderen3887:
                                (theNvmData as GxEccPackingLibraryBase).TraceGeneratedMap("export_block_definition");
                                break;

                            //	G1X, G1X1, G2X, G2X1, G2X2
                            case eMfrType.Ltm4706:
                            case eMfrType.Obderen3889:
                                (theNvmData as GxPackingLibraryBase).TraceGeneratedMap("export_block_definition");
                                break;

                            // Cases from here on differ only in which base class the library is
                            // cast to before TraceGeneratedMap.
                            case eMfrType.Ltm4678:
                            case eMfrType.Ltm4678A:
                            case eMfrType.Ltm4681:
                            case eMfrType.Ltm4682:
                            case eMfrType.Ltm4683:
                                (theNvmData as GxEccPackingLibraryBase).TraceGeneratedMap("export_block_definition");
                                break;
                            case eMfrType.Obderen7132:
                                (theNvmData as GxEccPackingLibraryBase).TraceGeneratedMap("export_block_definition");
                                break;
                            //	G1X1, G2X1, G2X2
                            case eMfrType.Obderen3886:
                                (theNvmData as GxPackingLibraryBase).TraceGeneratedMap("export_block_definition");
                                break;
                            case eMfrType.Obderen7880:
                                (theNvmData as GxPackingLibraryBase).TraceGeneratedMap("export_block_definition");
                                break;
                            case eMfrType.Obderen3886_1:
                            case eMfrType.Ltm4766:
                                //	G3X, G3X1, G3X1a
                                (theNvmData as GxPackingLibraryBase).TraceGeneratedMap("export_block_definition");
                                break;
                            case eMfrType.Obderen3888:
                            case eMfrType.Obderen3888_9:
                                (theNvmData as GxPackingLibraryBase).TraceGeneratedMap("export_block_definition");
                                break;
                            case eMfrType.Obderen3888_1:
                                (theNvmData as GxPackingLibraryBase).TraceGeneratedMap("export_block_definition");
                                break;
                            case eMfrType.Obderen3882_2:
                            case eMfrType.Obderen7883:
                                //Obderen3887, G4X1
                                (theNvmData as GxEccPackingLibraryBase).TraceGeneratedMap("export_block_definition");
                                break;
                        }
                    }

                    #endregion

                    // The packing code is taken from the library, not from the local packingCode,
                    // together with the finished word array.
                    blkData = new NvmBlockProgramming(theNvmData.PackingCode, theNvmData.WordData);

                    // Dumps the packing code, the length and every word to Trace.
                    var sb = new StringBuilder();
                    sb.AppendLine("NVM BLOCK");
                    sb.AppendLine(string.Format("PackingLibrary used {0}", theNvmData.PackingCode));
                    sb.AppendLine(string.Format("Length {0}", theNvmData.WordData.Length));
                    for (int curByte = 0; curByte < theNvmData.WordData.Length; curByte++)
                    {
                        // Each word is labelled with its index plus 0x40, written in decimal, so
                        // index 2 appears as "66, 0x....".
                        sb.AppendLine(string.Format("{0}, 0x{1:X4}", curByte + 0x40, theNvmData.WordData[curByte]));
                    }

                    Trace.WriteLine(sb.ToString());

                    // Returns from inside the switch, so the default label is the only other way
                    // out.
                    return blkData;
                    #endregion
                default:
                    // Reached only by types without a case; the shared body's own label is
                    // Obderen4287.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
#endregion
