/*
 * Turns a device's stored command values into an image of 16-bit words. WordData walks the pages
 * and has packCommandData append each command's bytes. It then pads the result with the
 * private-init byte up to NUM_PADDED_BYTES and joins byte pairs into words, low byte first.
 * Subclasses choose the page count, the packing code, the padding length and any extra commands.
 */
using System;
using System.Collections.Generic;
using Linear.common.mh.LabInterfaces;

namespace Linear.Common.ObderenPackingLibrary
{
    public abstract class ElveFenBase
        : PackingLibraryBase, INVMData, IPMBusDeviceCommandInformation
    {
        public ElveFenBase(SortedDictionary<int, CommandInfo> commandList, int nPages,
            UInt16 packingCode, bool justInit, Byte privateInit) : base(commandList, nPages, packingCode, justInit, privateInit)
        { }

        public override UInt16[] WordData
        {
            get
            {
                var rawbytes = new List<byte>();
                _peccalc.Clear();
                // Bytes come out page by page: with two pages, every command is packed for page 0,
                // and then only the paged commands are packed again for page 1.
                for (int page = 0; page < _numPages; page++)
                {
                    foreach (var cmdInfo in CommandList)
                    {
                        //save data if controlled by page and an epaged device OR
                        // save the data the first page
                        if (cmdInfo.Value.Paged || page == 0)
                        {
                            packCommandData(rawbytes, cmdInfo.Value, page);
                        }
                    }
                }
                // Padding only adds bytes and never removes any. For example, 200 packed bytes
                // with a limit of 224 get 24 fill bytes, which gives 112 words.
                while (rawbytes.Count < NUM_PADDED_BYTES)
                { addByte(rawbytes, _privateInit, ciFill, 0); }

                var wordList = new List<UInt16>();
                for (int i = 0; i < (rawbytes.Count / 2); i++)
                {
                    // The first byte of each pair is the low byte, so 0x34 followed by 0x12 gives
                    // 0x1234.
                    UInt16 temp = rawbytes[2 * i];
                    temp = (UInt16)(temp | (rawbytes[2 * i + 1] << 8));
                    wordList.Add(temp);
                }

                return wordList.ToArray();
            }
        }

        protected virtual int NUM_PADDED_BYTES => 512;


        protected override void packCommandData(List<byte> rawbytes, CommandInfo commandInfo, int page)
        {
            // Byte keeps the low 8 bits of the stored value, and Word writes the low byte before
            // the high byte. When _justInit is set, the stored value is replaced by all ones (0xff
            // or 0xffff). Block data goes to packBlockData whether or not _justInit is set.
            switch (commandInfo.DataType)
            {
                case PMBusDataType.Byte:
                    byte bValue = (byte)_commandData[commandInfo.CommandCode][page];
                    if (_justInit) bValue = 0xff;
                    addByte(rawbytes, bValue, commandInfo, page);
                    return;
                case PMBusDataType.Word:
                    UInt16 u16Value = _commandData[commandInfo.CommandCode][page];
                    if (_justInit) u16Value = 0xffff;
                    addByte(rawbytes, (byte)(u16Value & 0xff), commandInfo, page);
                    addByte(rawbytes, (byte)(u16Value >> 8), commandInfo, page);

                    return;
                case PMBusDataType.Block:
                    packBlockData(rawbytes, commandInfo, page);
                    return;
                default:
                    // Any other data type throws, so WordData fails and returns no image.
                    throw new ArgumentOutOfRangeException();
            }
        }


    }
}
