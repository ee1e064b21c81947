/*
 * Builds, serializes and runs ordered lists of bus transaction records against an ISMBusMaster2p0.
 * Records are added in three ways: through the Add… sequence builders, through the public
 * AddRecord, or through the Bytes setter. The setter splits a buffer by each header's length and
 * builds the typed record for its RecordType; the Bytes getter joins the records back together.
 * ProcessRecords walks the list in order, and ProcessRecord sends each record to a static handler
 * that sets the master's PEC mode, then performs reads, writes, masked polls, delays or event
 * callbacks. A handler throws ApplicationException on a mismatch, a timeout or a cancelled event,
 * which ends the run with earlier transfers already applied. The handlers share static state: an
 * NvmData record must run before the WriteEEData and ReadAndVerifyEEData records that use its word
 * array, and one static stopwatch times every masked poll.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

using Linear.common.mh.LabInterfaces.Records.ExtendedCommand;

namespace Linear.common.mh.LabInterfaces.Records
{
    /// <summary>
    /// SM bus record manager
    /// </summary>
    public class RecordManager
    {
        #region Events

        /// <summary>
        /// Raised when an event-type record is processed, with the record as sender. A handler that
        /// sets Cancel makes ProcessRecord throw an ApplicationException carrying Reason, and that
        /// stops ProcessRecords.
        /// </summary>
        public event CancelWithReasonEventHandler OnRecordEvent;

        /// <summary>
        /// Raised when a device-address record is processed. Raising this event is all
        /// ProcessRecord does for that record type, so with no subscriber the record has no effect.
        /// </summary>
        public event CancelWithReasonEventHandler OnRecordDeviceAddress;

        /// <summary>
        /// Raised for variable metadata records, under the same cancel rule as the other two
        /// events. With no subscriber the record is skipped.
        /// </summary>
        public event CancelWithReasonEventHandler OnRecordVariableMetaData;

        #endregion

        #region Private members

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessPackingCode(RecordPackingCode record)
        {
            // Stores the packing code when the record is processed, not when it is added.
            // ActivePackingCode therefore keeps its initial 0xffff until a packing code record has
            // actually run.
            activePackingCode = record.PackingCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessNvmData(RecordNvmData record, ISMBusMaster2p0 master)
        {
            // PecEnabled is state held by the master and stays set after this handler returns. For
            // that reason every handler assigns it before its own transfer instead of relying on
            // the setting left by the previous record.
            master.PecEnabled = record.RequestPec;

            // Replaces the static word buffer shared by all instances; WriteEEData and
            // ReadAndVerifyEEData take their word count from its length. An odd trailing byte is
            // dropped: 5 data bytes give 2 words, and the fifth byte is never stored.
            _nvmData = new ushort[record.Data.Length / 2];

            // The i + 1 bound keeps the pair read inside the array when the length is odd. The
            // step of 2 consumes one byte pair per word.
            for (int i = 0; i + 1 < record.Data.Length; i += 2)
            {
                // Pairs bytes little-endian: the byte at the odd index becomes the high byte. For
                // example, bytes 0x34, 0x12 give the word 0x1234.
                var word =
                    (ushort)((record.Data[i + 1] << 8) | record.Data[i]);
                // i / 2 maps byte offsets 0, 2, 4 to word slots 0, 1, 2.
                _nvmData[i / 2] = word;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusWriteEEData(RecordPMBusWriteEEData record, ISMBusMaster2p0 master)
        {
            // Needs _nvmData from an NvmData record processed earlier. It issues one WriteWord per
            // stored word, all to the same device address and command code.
            master.PecEnabled = record.RequestPec;

            for (int index = 0; index < _nvmData.Length; index++)
            {
                // The record carries no word index, so the order of _nvmData is the order in which
                // the words reach the device.
                master.WriteWord(record.DeviceAddress, record.Command, _nvmData[index]);

                // Spins with no delay until bit 0x40 of the byte read from command 0xEF is set,
                // before the next word is sent. This is the same condition the builders express as
                // a ReadByteLoopMask on 0xEF with 0x40 and 0x40, but this loop has no stopwatch
                // check. It ends only when the bit is seen or a read throws.
                do
                {
                } while ((master.ReadByte(record.DeviceAddress, 0xEF) & 0x40) == 0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusReadAndVerifyEEData(RecordPMBusReadAndVerifyEEData record, ISMBusMaster2p0 master)
        {
            // PEC follows the record for every read in the compare and for every busy-wait read.
            master.PecEnabled = record.RequestPec;

            // if there are any exceptions, put together a list of messages to 
            // collect all errors before throwing an exception
            var errors = new List<string>();
            // Zero-based positions of the words that differed; the dump below uses them to mark
            // those words.
            var errorWordIndexes = new List<Int32>();
            // Keeps every word read, matching or not, so the dump shows the whole readback and not
            // just the differences.
            var nvmReadDataList = new List<ushort>();

            // Reads as many words as the last processed NvmData record stored. This handler must
            // therefore come after an NvmData record in the run order.
            for (int index = 0; index < _nvmData.Length; index++)
            {
                // Every word is read from the same command code; the position being compared comes
                // only from the loop index.
                ushort nvmReadData = master.ReadWord(record.DeviceAddress, record.Command);
                nvmReadDataList.Add(nvmReadData);

                // Example: stored 0x1234 but read 0x1235 at index 3 adds index 3 and the text
                // "word Index 3. Expected 0x1234, but read 0x1235."
                if (_nvmData[index] != nvmReadData)
                {
                    // keep track of which Words had errors so we can highlight which words, in hex,
                    // are different.
                    errorWordIndexes.Add(index);

                    string errorMessage = 
                        $"Comparison error on EE Data, word Index {index}. Expected 0x{_nvmData[index]:X04}, but read 0x{nvmReadData:X04}.";
                    // Each mismatch is traced as soon as it is found, and it appears again inside
                    // the combined message thrown after the loop.
                    Trace.WriteLine(errorMessage);
                    errors.Add(errorMessage);
                }

                // Waits for bit 0x40 of command 0xEF after every read, matching or not, before the
                // next word is read.
                do
                {
                } while ((master.ReadByte(record.DeviceAddress, 0xEF) & 0x40) == 0);
            }

            // Only a mismatch builds the dump and throws; a clean compare returns without any
            // output.
            if (errors.Count > 0)
            {
                var sb = new StringBuilder();
                // column is the index of the word being printed, checked against errorWordIndexes.
                // It also decides where the lines break.
                int column = 0;
                foreach (var eepromWord in nvmReadDataList)
                {
                    // Output the WORD and insert this string before and after the WORD to highlight
                    // the WORD in question when it has compare errors
                    var highlightString = errorWordIndexes.Contains(column) ? " <--" : "";
                    // Each word prints as four hex digits, followed by " <--" when its index
                    // differed, for example "0x1235 <-- ".
                    sb.AppendFormat("0x{0:X04}{1} ", eepromWord, highlightString);

                    // The increment comes before the line-break test, so a break follows the 8th,
                    // 16th, 24th word and so on. After the increment, column is always positive.
                    column++;

                    // If it is time to insert an newline...
                    if (column > 0 && column % 8 == 0)
                    {
                        // Example: a readback of 10 words gives one line of 8 words and a second
                        // line of 2.
                        sb.AppendFormat(Environment.NewLine);
                    }
                }

                // The message lists every mismatch line, joined by Environment.NewLine, and then
                // the dump. The literal CR LF pairs separate the header from the dump.
                var s = $"Error comparing EE Data readback. {string.Join(Environment.NewLine, errors.ToArray())}\r\nEE Data readback:\r\n{sb}";

                Trace.WriteLine(s);
                // Thrown only after every word has been read, so the device is read in full even
                // when the first word already differs.
                throw new ApplicationException(s);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusWriteByte(RecordPMBusWriteByte record, ISMBusMaster2p0 master)
        {
            // PEC follows the record's flag; then one byte is written to the record's command
            // code.
            master.PecEnabled = record.RequestPec;
            master.WriteByte(record.DeviceAddress, record.Command, record.Data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusWriteByteNoPEC(RecordPMBusWriteByteNoPEC record, ISMBusMaster2p0 master)
        {
            // The NoPEC variants force PEC off instead of taking a flag from the record.
            master.PecEnabled = false;
            master.WriteByte(record.DeviceAddress, record.Command, record.Data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusWriteWord(RecordPMBusWriteWord record, ISMBusMaster2p0 master)
        {
            // PEC follows the record; one 16-bit word is written to the command code.
            master.PecEnabled = record.RequestPec;
            master.WriteWord(record.DeviceAddress, record.Command, record.Data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusWriteWordNoPEC(RecordPMBusWriteWordNoPEC record, ISMBusMaster2p0 master)
        {
            // PEC forced off for this word write.
            master.PecEnabled = false;
            master.WriteWord(record.DeviceAddress, record.Command, record.Data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusWriteBlock(RecordPMBusWriteBlock record, ISMBusMaster2p0 master)
        {
            int blockSize = 1;
            if (record.Data != null)
            {
                blockSize += record.Data.Length;
            }
            var block = new byte[blockSize];
            block[0] = (byte)blockSize;
            if (record.Data != null)
            {
                Array.Copy(record.Data, 0, block, 1, record.Data.Length);
            }

            // PEC follows the record's flag, and the WriteBlock call sends record.Data to the
            // record's command code.
            master.PecEnabled = record.RequestPec;
            master.WriteBlock(record.DeviceAddress, record.Command, record.Data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusWriteBlockNoPEC(RecordPMBusWriteBlockNoPEC record, ISMBusMaster2p0 master)
        {
            int blockSize = 1;
            if (record.Data != null)
            {
                blockSize += record.Data.Length;
            }
            var block = new byte[blockSize];
            block[0] = (byte)blockSize;
            if (record.Data != null)
            {
                Array.Copy(record.Data, 0, block, 1, record.Data.Length);
            }

            // PEC forced off for this block write; record.Data goes to WriteBlock.
            master.PecEnabled = false;
            master.WriteBlock(record.DeviceAddress, record.Command, record.Data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusReadByteExpected(RecordPMBusReadByteExpected record, ISMBusMaster2p0 master)
        {
            // Reads one byte and throws on any difference. The message shows both values as two
            // hex digits, for example "Expected 0x2B, but read 0x00".
            master.PecEnabled = record.RequestPec;
            var value = master.ReadByte(record.DeviceAddress, record.Command);
            if (value != record.ExpectedData)
            {
                throw new ApplicationException($"Expected 0x{record.ExpectedData:X02}, but read 0x{value:X02}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusReadByteExpectedNoPEC(RecordPMBusReadByteExpectedNoPEC record,
            ISMBusMaster2p0 master)
        {
            // Same byte compare with PEC forced off.
            master.PecEnabled = false;
            var value = master.ReadByte(record.DeviceAddress, record.Command);
            if (value != record.ExpectedData)
            {
                throw new ApplicationException($"Expected 0x{record.ExpectedData:X02}, but read 0x{value:X02}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusReadWordExpected(RecordPMBusReadWordExpected record, ISMBusMaster2p0 master)
        {
            // Word compare with PEC from the record; the message prints four hex digits, for
            // example "Expected 0x0080, but read 0x0000".
            master.PecEnabled = record.RequestPec;
            var value = master.ReadWord(record.DeviceAddress, record.Command);
            if (value != record.ExpectedData)
            {
                throw new ApplicationException($"Expected 0x{record.ExpectedData:X04}, but read 0x{value:X04}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusReadWordExpectedNoPEC(RecordPMBusReadWordExpectedNoPEC record,
            ISMBusMaster2p0 master)
        {
            // Word compare with PEC forced off.
            master.PecEnabled = false;
            var value = master.ReadWord(record.DeviceAddress, record.Command);
            if (value != record.ExpectedData)
            {
                throw new ApplicationException($"Expected 0x{record.ExpectedData:X04}, but read 0x{value:X04}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusReadBlockExpected(RecordPMBusReadBlockExpected record, ISMBusMaster2p0 master)
        {
            master.PecEnabled = record.RequestPec;

            // blockSize is the expected payload length. A null ExpectedData means an empty payload
            // is expected, so the device must report a length of 0.
            int blockSize = 0;
            if (record.ExpectedData != null)
            {
                blockSize = record.ExpectedData.Length;
            }
            // The payload starts at block[1]; block[0] is compared with the expected length.
            var block = master.ReadBlock(record.DeviceAddress, record.Command);

            // The first byte returned in the block is the size, not part of the data we want to process
            if (block[0] != (byte)blockSize)
            {
                // The length check runs before any byte compare, so a length difference is
                // reported even when the overlapping bytes agree. The (byte) cast keeps only the
                // low 8 bits of blockSize.
                throw new ApplicationException($"Expected block read of size 0x{blockSize:X02}, but read block of size 0x{block[0]:X02}");
            }

            // Example: ExpectedData {0x01, 0x02} passes only when ReadBlock returns {0x02, 0x01,
            // 0x02}.
            if (blockSize > 0 && record.ExpectedData != null)
            {
                for (int i = 0; i < blockSize; i++)
                {
                    // Add 1 offset to the Data Buffer, since the first byte returned was the size
                    if (block[i + 1] != record.ExpectedData[i])
                    {
                        // Stops at the first differing byte; the message gives both byte values
                        // but not their position.
                        throw new ApplicationException($"Expected block 0x{record.ExpectedData[i]:X02}, but read 0x{block[i + 1]:X02}");
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusReadBlockExpectedNoPEC(RecordPMBusReadBlockExpectedNoPEC record,
            ISMBusMaster2p0 master)
        {
            int blockSize = 0;
            // PEC forced off; otherwise this is the same length-then-bytes check as the PEC
            // variant.
            master.PecEnabled = false;
            if (record.ExpectedData != null)
            {
                blockSize = record.ExpectedData.Length;
            }
            // As in the PEC variant, block[0] holds the returned length and the payload follows
            // it.
            var block = master.ReadBlock(record.DeviceAddress, record.Command);

            // The first byte returned in the block is the size, not part of the data we want to process
            if (block[0] != (byte)blockSize)
            {
                // A length mismatch throws before any payload byte is compared.
                throw new ApplicationException($"Expected block read of size 0x{blockSize:X02}, but read block of size 0x{block[0]:X02}");
            }

            // A positive blockSize implies ExpectedData is non-null; with an empty expectation
            // only the length byte is checked.
            if (blockSize > 0 && record.ExpectedData != null)
            {
                for (int i = 0; i < blockSize; i++)
                {
                    // Add 1 offset to the Data Buffer, since the first byte returned was the size
                    if (block[i + 1] != record.ExpectedData[i])
                    {
                        // Reports the first differing payload byte and stops.
                        throw new ApplicationException($"Expected block 0x{record.ExpectedData[i]:X02}, but read 0x{block[i + 1]:X02}");
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusReadByteLoopMask(RecordPMBusReadByteLoopMask record, ISMBusMaster2p0 master)
        {
            // Polls until the read value ANDed with Mask equals MaskData. For example, Mask 0x40
            // with MaskData 0x40 waits for that bit to be set.
            master.PecEnabled = record.RequestPec;

            // The stopwatch is static, shared by every instance and by every loop-mask handler.
            // Reset followed by Start times only this poll.
            _stopwatch.Reset();
            _stopwatch.Start();

            // The first read happens before any time check, so a condition that already holds
            // returns after a single read.
            while ((master.ReadByte(record.DeviceAddress, record.Command) & record.Mask) != record.MaskData)
            {
                // Checked only after a failed read, with reads issued back to back and no sleep
                // between them. A read that starts just before 10 000 ms still completes before
                // the next check throws.
                if (_stopwatch.ElapsedMilliseconds > 10000)
                {
                    throw new ApplicationException("Timeout [10 Seconds] in SMBus PMBusReadWithMask record.");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusReadByteLoopMaskNoPEC(RecordPMBusReadByteLoopMaskNoPEC record,
            ISMBusMaster2p0 master)
        {
            // PEC forced off; the polling and the 10 s limit are the same as in the PEC variant.
            master.PecEnabled = false;

            // Restarts the shared static stopwatch for this poll.
            _stopwatch.Reset();
            _stopwatch.Start();

            // Loops while the masked byte differs from MaskData.
            while ((master.ReadByte(record.DeviceAddress, record.Command) & record.Mask) != record.MaskData)
            {
                if (_stopwatch.ElapsedMilliseconds > 10000)
                {
                    throw new ApplicationException("Timeout [10 Seconds] in SMBus PMBusReadWithMask record.");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusReadWordLoopMask(RecordPMBusReadWordLoopMask record, ISMBusMaster2p0 master)
        {
            // Word version of the masked poll, with PEC from the record.
            master.PecEnabled = record.RequestPec;

            // Restarts the shared stopwatch so the 10 s limit counts from here.
            _stopwatch.Reset();
            _stopwatch.Start();

            // Example: Mask 0x8000 with MaskData 0x0000 keeps reading until the top bit of the
            // word is clear.
            while ((master.ReadWord(record.DeviceAddress, record.Command) & record.Mask) != record.MaskData)
            {
                if (_stopwatch.ElapsedMilliseconds > 10000)
                {
                    throw new ApplicationException("Timeout [10 Seconds] in SMBus PMBusReadWithMask record.");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusReadWordLoopMaskNoPEC(RecordPMBusReadWordLoopMaskNoPEC record,
            ISMBusMaster2p0 master)
        {
            // Word masked poll with PEC forced off, under the same 10 s limit.
            master.PecEnabled = false;

            // Restarts the shared stopwatch for this poll.
            _stopwatch.Reset();
            _stopwatch.Start();

            while ((master.ReadWord(record.DeviceAddress, record.Command) & record.Mask) != record.MaskData)
            {
                if (_stopwatch.ElapsedMilliseconds > 10000)
                {
                    throw new ApplicationException("Timeout [10 Seconds] in SMBus PMBusReadWithMask record.");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusPollUntilACK(RecordPMBusPollUntilACK record,
            ISMBusMaster2p0 master)
        {
            // PEC forced off. Retrying and timing are left to ReadByteUntilACK, which receives the
            // record's Timeout unchanged.
            master.PecEnabled = false;
            master.ReadByteUntilACK(record.DeviceAddress, record.Command, record.Timeout);
        }

        /// <summary>
        /// Pause the Thread for a number of ms
        /// </summary>
        /// <param name="record">The delay record.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessDelay(RecordDelay record)
        {
            // Blocks the thread running ProcessRecords for the record's delay; no bus traffic
            // takes place.
            Thread.Sleep(record.DelayInMilliseconds);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusSendByte(RecordPMBusSendByte record, ISMBusMaster2p0 master)
        {
            // Sends only the command code, with no data byte, and PEC from the record.
            master.PecEnabled = record.RequestPec;
            master.SendCommand(record.DeviceAddress, record.Command);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusSendByteNoPEC(RecordPMBusSendByteNoPEC record, ISMBusMaster2p0 master)
        {
            // Command-only send with PEC forced off.
            master.PecEnabled = false;
            master.SendCommand(record.DeviceAddress, record.Command);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusReadByteExpectedMaskNoPEC(RecordPMBusReadByteExpectedMaskNoPEC record,
            ISMBusMaster2p0 master)
        {
            // Only the bits set in MaskData are compared, on both sides.
            master.PecEnabled = false;
            var value = master.ReadByte(record.DeviceAddress, record.Command);

            // Example: read 0x5A, expected 0x50, mask 0xF0 gives 0x50 on both sides and passes.
            // With mask 0x00 both sides are 0 and every read passes.
            if ((value & record.MaskData) != (record.ExpectedData & record.MaskData))
            {
                // The message shows the masked values, not the raw byte that was read.
                throw new ApplicationException(
                    $"Expected 0x{(record.ExpectedData & record.MaskData):X02}, but read 0x{(value & record.MaskData):X02}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusReadWordExpectedMaskNoPEC(RecordPMBusReadWordExpectedMaskNoPEC record,
            ISMBusMaster2p0 master)
        {
            master.PecEnabled = false;
            // Word variant of the masked compare, PEC off.
            var value = master.ReadWord(record.DeviceAddress, record.Command);

            // Example: read 0x12F0, expected 0x1200, mask 0xFF00 gives 0x1200 on both sides and
            // passes.
            if ((value & record.MaskData) != (record.ExpectedData & record.MaskData))
            {
                throw new ApplicationException(
                    $"Expected 0x{(record.ExpectedData & record.MaskData):X04}, but read 0x{(value & record.MaskData):X04}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusModifyByte(RecordPMBusModifyByte record, ISMBusMaster2p0 master)
        {
            // Read-modify-write: bits outside MaskData keep the value read, and bits inside take
            // DesiredData.
            master.PecEnabled = record.RequestPec;

            // The ~ operator works on int, so the cast trims the result back to 8 bits. Example:
            // read 0xA5 with mask 0x0F gives 0xA0.
            var value = (byte)(master.ReadByte(record.DeviceAddress, record.Command) & ~record.MaskData);
            // Continuing the example: desired 0x03 masked by 0x0F ORed into 0xA0 gives 0xA3.
            value = (byte)(value | (record.DesiredData & record.MaskData));
            // The read and the write use the same PEC setting, and the value is not read back
            // afterwards.
            master.WriteByte(record.DeviceAddress, record.Command, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusModifyWord(RecordPMBusModifyWord record, ISMBusMaster2p0 master)
        {
            // Word read-modify-write with PEC from the record, following the same masking rule as
            // the byte version.
            master.PecEnabled = record.RequestPec;

            // Example: read 0x1234 with mask 0x00FF gives 0x1200 after clearing the masked bits.
            var value = (ushort)(master.ReadWord(record.DeviceAddress, record.Command) & ~record.MaskData);
            // Continuing: desired 0x0056 masked by 0x00FF ORed in gives 0x1256, which is then
            // written.
            value = (ushort)(value | (record.DesiredData & record.MaskData));
            master.WriteWord(record.DeviceAddress, record.Command, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedWriteByte(RecordPMBusWriteByteExtendedCommand record, ISMBusMaster2p0 master)
        {
            // Same as ProcessPMBusWriteByte, applied to the extended-command write byte record.
            master.PecEnabled = record.RequestPec;
            master.WriteByte(record.DeviceAddress, record.Command, record.Data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedWriteWord(RecordPMBusWriteWordExtendedCommand record, ISMBusMaster2p0 master)
        {
            // Same as ProcessPMBusWriteWord, applied to the extended-command record.
            master.PecEnabled = record.RequestPec;
            master.WriteWord(record.DeviceAddress, record.Command, record.Data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedWriteBlock(RecordPMBusWriteBlockExtendedCommand record, ISMBusMaster2p0 master)
        {
            // PEC from the record; record.Data is passed straight to WriteBlock.
            master.PecEnabled = record.RequestPec;
            master.WriteBlock(record.DeviceAddress, record.Command, record.Data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedReadByteExpected(RecordPMBusReadByteExpectedExtendedCommand record, ISMBusMaster2p0 master)
        {
            // Exact byte compare on the extended-command record; any difference throws.
            master.PecEnabled = record.RequestPec;
            var value = master.ReadByte(record.DeviceAddress, record.Command);
            if (value != record.ExpectedData)
            {
                throw new ApplicationException($"Expected 0x{record.ExpectedData:X02}, but read 0x{value:X02}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedReadWordExpected(RecordPMBusReadWordExpectedExtendedCommand record, ISMBusMaster2p0 master)
        {
            // Exact word compare on the extended-command record.
            master.PecEnabled = record.RequestPec;
            var value = master.ReadWord(record.DeviceAddress, record.Command);
            if (value != record.ExpectedData)
            {
                throw new ApplicationException($"Expected 0x{record.ExpectedData:X04}, but read 0x{value:X04}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedReadBlockExpected(RecordPMBusReadBlockExpectedExtendedCommand record, ISMBusMaster2p0 master)
        {
            master.PecEnabled = record.RequestPec;

            // Expected payload length; a null ExpectedData requires the device to report length 0.
            int blockSize = 0;
            if (record.ExpectedData != null)
            {
                blockSize = record.ExpectedData.Length;
            }
            // The returned block carries its length in block[0], ahead of the payload.
            var block = master.ReadBlock(record.DeviceAddress, record.Command);

            // The first byte returned in the block is the size, not part of the data we want to process
            if (block[0] != (byte)blockSize)
            {
                // A length difference throws before any payload byte is compared.
                throw new ApplicationException($"Expected block read of size 0x{blockSize:X02}, but read block of size 0x{block[0]:X02}");
            }

            // Compares payload byte i with block[i + 1], stopping at the first difference.
            if (blockSize > 0 && record.ExpectedData != null)
            {
                for (int i = 0; i < blockSize; i++)
                {
                    // Add 1 offset to the Data Buffer, since the first byte returned was the size
                    if (block[i + 1] != record.ExpectedData[i])
                    {
                        // The message gives the expected and read byte values, without the
                        // position.
                        throw new ApplicationException($"Expected block 0x{record.ExpectedData[i]:X02}, but read 0x{block[i + 1]:X02}");
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedReadByteLoopMask(RecordPMBusReadByteLoopMaskExtendedCommand record, ISMBusMaster2p0 master)
        {
            // Masked byte poll for the extended record; it shares the static stopwatch and the 10
            // s limit.
            master.PecEnabled = record.RequestPec;

            // Reset and Start restart the shared timer for this poll only.
            _stopwatch.Reset();
            _stopwatch.Start();

            // Returns as soon as (value & Mask) == MaskData on any read.
            while ((master.ReadByte(record.DeviceAddress, record.Command) & record.Mask) != record.MaskData)
            {
                if (_stopwatch.ElapsedMilliseconds > 10000)
                {
                    throw new ApplicationException("Timeout [10 Seconds] in SMBus PMBusReadWithMask record.");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedReadWordLoopMask(RecordPMBusReadWordLoopMaskExtendedCommand record, ISMBusMaster2p0 master)
        {
            // Masked word poll for the extended record, same 10 s rule.
            master.PecEnabled = record.RequestPec;

            // Restarts the shared stopwatch.
            _stopwatch.Reset();
            _stopwatch.Start();

            while ((master.ReadWord(record.DeviceAddress, record.Command) & record.Mask) != record.MaskData)
            {
                if (_stopwatch.ElapsedMilliseconds > 10000)
                {
                    throw new ApplicationException("Timeout [10 Seconds] in SMBus PMBusReadWithMask record.");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedSendByte(RecordPMBusSendByteExtendedCommand record, ISMBusMaster2p0 master)
        {
            // Command-only send with PEC from the record.
            master.PecEnabled = record.RequestPec;
            master.SendCommand(record.DeviceAddress, record.Command);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedWriteByteNoPEC(RecordPMBusWriteByteNoPECExtendedCommand record, ISMBusMaster2p0 master)
        {
            // Byte write with PEC forced off.
            master.PecEnabled = false;
            master.WriteByte(record.DeviceAddress, record.Command, record.Data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedWriteWordNoPEC(RecordPMBusWriteWordNoPECExtendedCommand record, ISMBusMaster2p0 master)
        {
            // Word write with PEC forced off.
            master.PecEnabled = false;
            master.WriteWord(record.DeviceAddress, record.Command, record.Data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedWriteBlockNoPEC(RecordPMBusWriteBlockNoPECExtendedCommand record, ISMBusMaster2p0 master)
        {
            int blockSize = 1;
            if (record.Data != null)
            {
                blockSize += record.Data.Length;
            }
            var block = new byte[blockSize];
            block[0] = (byte)blockSize;
            if (record.Data != null)
            {
                Array.Copy(record.Data, 0, block, 1, record.Data.Length);
            }

            // PEC forced off; record.Data is passed to WriteBlock.
            master.PecEnabled = false;
            master.WriteBlock(record.DeviceAddress, record.Command, record.Data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedReadByteExpectedNoPEC(RecordPMBusReadByteExpectedNoPECExtendedCommand record,
            ISMBusMaster2p0 master)
        {
            // Exact byte compare with PEC forced off.
            master.PecEnabled = false;
            var value = master.ReadByte(record.DeviceAddress, record.Command);
            if (value != record.ExpectedData)
            {
                throw new ApplicationException($"Expected 0x{record.ExpectedData:X02}, but read 0x{value:X02}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedReadWordExpectedNoPEC(RecordPMBusReadWordExpectedNoPECExtendedCommand record,
            ISMBusMaster2p0 master)
        {
            // Exact word compare with PEC forced off.
            master.PecEnabled = false;
            var value = master.ReadWord(record.DeviceAddress, record.Command);
            if (value != record.ExpectedData)
            {
                throw new ApplicationException($"Expected 0x{record.ExpectedData:X04}, but read 0x{value:X04}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedReadBlockExpectedNoPEC(RecordPMBusReadBlockExpectedNoPECExtendedCommand record,
            ISMBusMaster2p0 master)
        {
            int blockSize = 0;
            // PEC is set before the expected length is worked out; the order has no effect, since
            // only ReadBlock uses it.
            master.PecEnabled = false;
            if (record.ExpectedData != null)
            {
                blockSize = record.ExpectedData.Length;
            }
            // block[0] is the returned length, and the payload begins at block[1].
            var block = master.ReadBlock(record.DeviceAddress, record.Command);

            // The first byte returned in the block is the size, not part of the data we want to process
            if (block[0] != (byte)blockSize)
            {
                // Length checked first; with a null ExpectedData, any nonzero returned length
                // throws.
                throw new ApplicationException($"Expected block read of size 0x{blockSize:X02}, but read block of size 0x{block[0]:X02}");
            }

            if (blockSize > 0 && record.ExpectedData != null)
            {
                // Compares each payload byte against ExpectedData in order, throwing on the first
                // that differs.
                for (int i = 0; i < blockSize; i++)
                {
                    // Add 1 offset to the Data Buffer, since the first byte returned was the size
                    if (block[i + 1] != record.ExpectedData[i])
                    {
                        throw new ApplicationException($"Expected block 0x{record.ExpectedData[i]:X02}, but read 0x{block[i + 1]:X02}");
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedReadByteLoopMaskNoPEC(RecordPMBusReadByteLoopMaskNoPECExtendedCommand record,
            ISMBusMaster2p0 master)
        {
            // Masked byte poll, PEC off, timed by the shared stopwatch.
            master.PecEnabled = false;

            // Restarts the shared timer for this poll.
            _stopwatch.Reset();
            _stopwatch.Start();

            while ((master.ReadByte(record.DeviceAddress, record.Command) & record.Mask) != record.MaskData)
            {
                if (_stopwatch.ElapsedMilliseconds > 10000)
                {
                    throw new ApplicationException("Timeout [10 Seconds] in SMBus PMBusReadWithMask record.");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedReadWordLoopMaskNoPEC(RecordPMBusReadWordLoopMaskNoPECExtendedCommand record,
            ISMBusMaster2p0 master)
        {
            // Masked word poll, PEC off, with the same 10 s timeout.
            master.PecEnabled = false;

            // Restarts the shared timer.
            _stopwatch.Reset();
            _stopwatch.Start();

            while ((master.ReadWord(record.DeviceAddress, record.Command) & record.Mask) != record.MaskData)
            {
                if (_stopwatch.ElapsedMilliseconds > 10000)
                {
                    throw new ApplicationException("Timeout [10 Seconds] in SMBus PMBusReadWithMask record.");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedSendByteNoPEC(RecordPMBusSendByteNoPECExtendedCommand record, ISMBusMaster2p0 master)
        {
            // Command-only send with PEC off.
            master.PecEnabled = false;
            master.SendCommand(record.DeviceAddress, record.Command);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedReadByteExpectedMaskNoPEC(RecordPMBusReadByteExpectedMaskNoPECExtendedCommand record,
            ISMBusMaster2p0 master)
        {
            // Masked byte compare with PEC off; only the bits in MaskData matter.
            master.PecEnabled = false;
            var value = master.ReadByte(record.DeviceAddress, record.Command);

            // Example: read 0x07, expected 0x05, mask 0x05 gives 0x05 == 0x05 and passes.
            if ((value & record.MaskData) != (record.ExpectedData & record.MaskData))
            {
                throw new ApplicationException(
                    $"Expected 0x{(record.ExpectedData & record.MaskData):X02}, but read 0x{(value & record.MaskData):X02}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedReadWordExpectedMaskNoPEC(RecordPMBusReadWordExpectedMaskNoPECExtendedCommand record,
            ISMBusMaster2p0 master)
        {
            // Masked word compare with PEC off.
            master.PecEnabled = false;
            var value = master.ReadWord(record.DeviceAddress, record.Command);

            // With mask 0xFFFF this acts as an exact word compare.
            if ((value & record.MaskData) != (record.ExpectedData & record.MaskData))
            {
                throw new ApplicationException(
                    $"Expected 0x{(record.ExpectedData & record.MaskData):X04}, but read 0x{(value & record.MaskData):X04}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedModifyByte(RecordPMBusModifyByteExtendedCommand record, ISMBusMaster2p0 master)
        {
            // Byte read-modify-write for the extended record, PEC from the record.
            master.PecEnabled = record.RequestPec;

            // Clears the masked bits of the value read; the cast trims the int result of ~ to 8
            // bits.
            var value = (byte)(master.ReadByte(record.DeviceAddress, record.Command) & ~record.MaskData);
            value = (byte)(value | (record.DesiredData & record.MaskData));
            master.WriteByte(record.DeviceAddress, record.Command, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProcessPMBusExtendedModifyWord(RecordPMBusModifyWordExtendedCommand record, ISMBusMaster2p0 master)
        {
            master.PecEnabled = record.RequestPec;

            // Word read-modify-write: bits outside MaskData are kept, bits inside are taken from
            // DesiredData.
            var value = (ushort)(master.ReadWord(record.DeviceAddress, record.Command) & ~record.MaskData);
            value = (ushort)(value | (record.DesiredData & record.MaskData));
            master.WriteWord(record.DeviceAddress, record.Command, value);
        }
        #endregion

        /// <summary>
        /// Add a record to this record manager.
        /// </summary>
        /// <param name="record"></param>
        /// <param name="bytes"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddRecord(RecordHeader record, byte[] bytes)
        {
            // Maps the header's RecordType to the matching typed record, built from that record's
            // own bytes, and appends it through the public AddRecord. Both enums share one switch,
            // so their values are distinct; duplicate case labels would not compile.
            switch (record.RecordType)
            {
                // Device address, NVM data, packing code, event and metadata records are parsed
                // here like bus records; their effect comes only when they are processed.
                case (ushort)RecordFunction.RecordDeviceAddress:
                    AddRecord(new RecordDeviceAddress(bytes));
                    break;

                case (ushort)RecordFunction.RecordNvmData:
                    AddRecord(new RecordNvmData(bytes));
                    break;

                case (ushort)RecordFunction.RecordPackingCode:
                    AddRecord(new RecordPackingCode(bytes));
                    break;
                case (ushort)RecordFunction.RecordPMBusReadBlockExpected:
                    AddRecord(new RecordPMBusReadBlockExpected(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusReadByteExpected:
                    AddRecord(new RecordPMBusReadByteExpected(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusReadWordExpected:
                    AddRecord(new RecordPMBusReadWordExpected(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusReadBlockExpectedNoPEC:
                    AddRecord(new RecordPMBusReadBlockExpectedNoPEC(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusReadByteExpectedNoPEC:
                    AddRecord(new RecordPMBusReadByteExpectedNoPEC(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusReadWordExpectedNoPEC:
                    AddRecord(new RecordPMBusReadWordExpectedNoPEC(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusWriteBlock:
                    AddRecord(new RecordPMBusWriteBlock(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusWriteByte:
                    AddRecord(new RecordPMBusWriteByte(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusWriteWord:
                    AddRecord(new RecordPMBusWriteWord(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusWriteBlockNoPEC:
                    AddRecord(new RecordPMBusWriteBlockNoPEC(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusWriteByteNoPEC:
                    AddRecord(new RecordPMBusWriteByteNoPEC(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusWriteWordNoPEC:
                    AddRecord(new RecordPMBusWriteWordNoPEC(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusReadByteLoopMask:
                    AddRecord(new RecordPMBusReadByteLoopMask(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusReadWordLoopMask:
                    AddRecord(new RecordPMBusReadWordLoopMask(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusReadByteLoopMaskNoPEC:
                    AddRecord(new RecordPMBusReadByteLoopMaskNoPEC(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusReadWordLoopMaskNoPEC:
                    AddRecord(new RecordPMBusReadWordLoopMaskNoPEC(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusPollUntilACK:
                    AddRecord(new RecordPMBusPollUntilACK(bytes));
                    break;

                case (ushort)RecordFunction.RecordDelay:
                    AddRecord(new RecordDelay(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusSendByte:
                    AddRecord(new RecordPMBusSendByte(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusSendByteNoPEC:
                    AddRecord(new RecordPMBusSendByteNoPEC(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusReadByteExpectedMaskNoPEC:
                    AddRecord(new RecordPMBusReadByteExpectedMaskNoPEC(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusReadWordExpectedMaskNoPEC:
                    AddRecord(new RecordPMBusReadWordExpectedMaskNoPEC(bytes));
                    break;

                case (ushort)RecordFunction.RecordEvent:
                    AddRecord(new RecordEvent(bytes));
                    break;

                case (ushort)RecordFunction.RecordVariableMetaData:
                    AddRecord(new RecordVariableMetaData(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusWriteEEData:
                    AddRecord(new RecordPMBusWriteEEData(bytes));
                    break;


                case (ushort)RecordFunction.RecordPMBusReadAndVerifyEEData:
                    AddRecord(new RecordPMBusReadAndVerifyEEData(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusModifyByte:
                    AddRecord(new RecordPMBusModifyByte(bytes));
                    break;

                case (ushort)RecordFunction.RecordPMBusModifyWord:
                    AddRecord(new RecordPMBusModifyWord(bytes));
                    break;

                // Extended-command types come from a second enum, cast into the same ushort space
                // as RecordFunction.
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusWriteByteExtendedCommand:
                    AddRecord(new RecordPMBusWriteByteExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusWriteWordExtendedCommand:
                    AddRecord(new RecordPMBusWriteWordExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusWriteBlockExtendedCommand:
                    AddRecord(new RecordPMBusWriteBlockExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadByteExpectedExtendedCommand:
                    AddRecord(new RecordPMBusReadByteExpectedExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadWordExpectedExtendedCommand:
                    AddRecord(new RecordPMBusReadWordExpectedExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadBlockExpectedExtendedCommand:
                    AddRecord(new RecordPMBusReadBlockExpectedExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadByteLoopMaskExtendedCommand:
                    AddRecord(new RecordPMBusReadByteLoopMaskExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadWordLoopMaskExtendedCommand:
                    AddRecord(new RecordPMBusReadWordLoopMaskExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusSendByteExtendedCommand:
                    AddRecord(new RecordPMBusSendByteExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusWriteByteNoPECExtendedCommand:
                    AddRecord(new RecordPMBusWriteByteNoPECExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusWriteWordNoPECExtendedCommand:
                    AddRecord(new RecordPMBusWriteWordNoPECExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusWriteBlockNoPECExtendedCommand:
                    AddRecord(new RecordPMBusWriteBlockNoPECExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadByteExpectedNoPECExtendedCommand:
                    AddRecord(new RecordPMBusReadByteExpectedNoPECExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadWordExpectedNoPECExtendedCommand:
                    AddRecord(new RecordPMBusReadWordExpectedNoPECExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadBlockExpectedNoPECExtendedCommand:
                    AddRecord(new RecordPMBusReadBlockExpectedNoPECExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadByteLoopMaskNoPECExtendedCommand:
                    AddRecord(new RecordPMBusReadByteLoopMaskNoPECExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadWordLoopMaskNoPECExtendedCommand:
                    AddRecord(new RecordPMBusReadWordLoopMaskNoPECExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusSendByteNoPECExtendedCommand:
                    AddRecord(new RecordPMBusSendByteNoPECExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadByteExpectedMaskNoPECExtendedCommand:
                    AddRecord(new RecordPMBusReadByteExpectedMaskNoPECExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadWordExpectedMaskNoPECExtendedCommand:
                    AddRecord(new RecordPMBusReadWordExpectedMaskNoPECExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusModifyByteExtendedCommand:
                    AddRecord(new RecordPMBusModifyByteExtendedCommand(bytes));
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusModifyWordExtendedCommand:
                    AddRecord(new RecordPMBusModifyWordExtendedCommand(bytes));
                    break;


                // An unknown type throws, and records already appended from the same buffer stay
                // in the list.
                default:
                    throw new ApplicationException("Found unexpected record type.");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addWaitWhileBusyRecord(bool withPec, int deviceAddress)
        {
            // Appends a poll on command 0xEF that waits until bit 0x40 is set, bounded by the 10 s
            // limit in ProcessPMBusReadByteLoopMask.
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addUnlockRecords(bool withPec, int deviceAddress, byte secondUnlockByte)
        {
            // Writes 0x00, 0x2B and then secondUnlockByte to command 0xBD, with a busy wait after
            // each step. The writes pass true as the PEC flag whatever withPec is, while the waits
            // and the last read-back follow withPec.
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, true, 0x00));
            addWaitWhileBusyRecord(withPec, deviceAddress);
            // This read-back uses the constructor without a PEC flag and expects 0x00 after the
            // first write.
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, 0x00));
            addWaitWhileBusyRecord(withPec, deviceAddress);

            records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, true, 0x2B));
            addWaitWhileBusyRecord(withPec, deviceAddress);
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, true, secondUnlockByte));
            addWaitWhileBusyRecord(withPec, deviceAddress);
            // Confirms that the last byte written reads back from 0xBD.
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, secondUnlockByte));
            addWaitWhileBusyRecord(withPec, deviceAddress);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addUnlockForEEPROMReadOrWriteRecordsLt71xx(bool withPec, int deviceAddress, ushort packingCode, ushort packingCodeMask, byte secondUnlockByte, ushort nvmDataLength, bool eraseNvm)
        {
            // Sets command 0x10 to 0x00 with PEC forced on and reads it back. Then it unlocks,
            // checks the packing code under the mask and the word count on 0xBF, and, only when
            // eraseNvm is set, unlocks again and runs the 0xBE sequence.
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0x10, true, 0x00));
            addWaitWhileBusyRecord(withPec, deviceAddress);
            // Read-back of command 0x10 with PEC forced on, expecting 0x00.
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0x10, true, 0x00));

            // First unlock, needed before the 0xBF reads below.
            addUnlockRecords(withPec, deviceAddress, secondUnlockByte);
            // Masked compare with PEC off: only the bits in packingCodeMask must match
            // packingCode.
            records.Add(new RecordPMBusReadWordExpectedMaskNoPEC(deviceAddress, 0xBF, packingCode, packingCodeMask));
            addWaitWhileBusyRecord(withPec, deviceAddress);
            // Expects 0xBF to report nvmDataLength as an exact word, for example 128 for a
            // 256-byte file.
            records.Add(new RecordPMBusReadWordExpected(deviceAddress, 0xBF, withPec, nvmDataLength));
            addWaitWhileBusyRecord(withPec, deviceAddress);

            // When eraseNvm is false, the sequence ends here with the device unlocked and checked
            // but not erased.
            if (eraseNvm)
            {
                // The erase starts with a second full unlock.
                addUnlockRecords(withPec, deviceAddress, secondUnlockByte);

                // Writes 0x2B to 0xBE with PEC from withPec.
                records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBE, withPec, 0x2B));
                addWaitWhileBusyRecord(withPec, deviceAddress);
                // Polls 0xBE with 0xFF and 0x00 as its mask arguments, under the same 10 s limit
                // as every loop-mask record.
                records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xBE, withPec, 0xFF, 0x00));
                records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, 0x00));
                addWaitWhileBusyRecord(withPec, deviceAddress);
                // After the 0xBE poll, the 0x2B and secondUnlockByte writes to 0xBD are repeated,
                // here with PEC following withPec.
                records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, withPec, 0x2B));
                addWaitWhileBusyRecord(withPec, deviceAddress);
                records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, withPec, secondUnlockByte));
                addWaitWhileBusyRecord(withPec, deviceAddress);
                // Final check that 0xBD reads back secondUnlockByte.
                records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, secondUnlockByte));
                addWaitWhileBusyRecord(withPec, deviceAddress);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProcessRecords(ISMBusMaster2p0 master)
        {
            // Runs every record in list order on the given master; an exception from any record
            // ends the run and later records are skipped. Event handlers must not add or clear
            // records during this loop, because the ArrayList enumerator throws once the list
            // changes.
            foreach (RecordHeader record in records)
            {
                ProcessRecord(master, record);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProcessRecord(ISMBusMaster2p0 master, RecordHeader record)
        {
            // Each case casts to the type that matches RecordType, so the record must be that
            // subclass; the builders and the Bytes setter create such objects. A RecordType
            // matched by no case is passed over silently.
            switch (record.RecordType)
            {
                case (ushort)RecordFunction.RecordDeviceAddress:
                    // With no subscriber the record does nothing.
                    if (OnRecordDeviceAddress != null)
                    {
                        // A fresh args object for each call, so a Cancel from an earlier record
                        // cannot carry over.
                        var cancelWithReasonEventArgs = new CancelWithReasonEventArgs();
                        OnRecordDeviceAddress(record, cancelWithReasonEventArgs);
                        if (cancelWithReasonEventArgs.Cancel)
                        {
                            // Reason becomes the exception message.
                            throw new ApplicationException(cancelWithReasonEventArgs.Reason);
                        }
                    }
                    break;

                case (ushort)RecordFunction.RecordNvmData:
                    // Must run before the WriteEEData or ReadAndVerifyEEData records that read the
                    // words it stores.
                    ProcessNvmData((RecordNvmData)record, master);
                    break;

                case (ushort)RecordFunction.RecordPackingCode:
                    // Updates ActivePackingCode; no bus traffic.
                    ProcessPackingCode((RecordPackingCode)record);
                    break;

                case (ushort)RecordFunction.RecordPMBusWriteByte:
                    ProcessPMBusWriteByte((RecordPMBusWriteByte)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusWriteWord:
                    ProcessPMBusWriteWord((RecordPMBusWriteWord)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusWriteBlock:
                    ProcessPMBusWriteBlock((RecordPMBusWriteBlock)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusWriteByteNoPEC:
                    ProcessPMBusWriteByteNoPEC((RecordPMBusWriteByteNoPEC)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusWriteWordNoPEC:
                    ProcessPMBusWriteWordNoPEC((RecordPMBusWriteWordNoPEC)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusWriteBlockNoPEC:
                    ProcessPMBusWriteBlockNoPEC((RecordPMBusWriteBlockNoPEC)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusReadByteExpected:
                    ProcessPMBusReadByteExpected((RecordPMBusReadByteExpected)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusReadWordExpected:
                    ProcessPMBusReadWordExpected((RecordPMBusReadWordExpected)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusReadBlockExpected:
                    ProcessPMBusReadBlockExpected((RecordPMBusReadBlockExpected)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusReadByteExpectedNoPEC:
                    ProcessPMBusReadByteExpectedNoPEC((RecordPMBusReadByteExpectedNoPEC)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusReadWordExpectedNoPEC:
                    ProcessPMBusReadWordExpectedNoPEC((RecordPMBusReadWordExpectedNoPEC)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusReadBlockExpectedNoPEC:
                    ProcessPMBusReadBlockExpectedNoPEC((RecordPMBusReadBlockExpectedNoPEC)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusReadByteLoopMask:
                    ProcessPMBusReadByteLoopMask((RecordPMBusReadByteLoopMask)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusReadWordLoopMask:
                    ProcessPMBusReadWordLoopMask((RecordPMBusReadWordLoopMask)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusReadByteLoopMaskNoPEC:
                    ProcessPMBusReadByteLoopMaskNoPEC((RecordPMBusReadByteLoopMaskNoPEC)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusReadWordLoopMaskNoPEC:
                    ProcessPMBusReadWordLoopMaskNoPEC((RecordPMBusReadWordLoopMaskNoPEC)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusPollUntilACK:
                    ProcessPMBusPollUntilACK((RecordPMBusPollUntilACK)record, master);
                    break;

                case (ushort)RecordFunction.RecordDelay:
                    // The delay record needs no master.
                    ProcessDelay((RecordDelay)record);
                    break;

                case (ushort)RecordFunction.RecordPMBusSendByte:
                    ProcessPMBusSendByte((RecordPMBusSendByte)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusSendByteNoPEC:
                    ProcessPMBusSendByteNoPEC((RecordPMBusSendByteNoPEC)record, master);
                    break;

                case (ushort)RecordFunction.RecordEvent:
                    if (OnRecordEvent != null)
                    {
                        // New args for this event, so Cancel starts false.
                        var cancelWithReasonEventArgs = new CancelWithReasonEventArgs();
                        OnRecordEvent(record, cancelWithReasonEventArgs);
                        if (cancelWithReasonEventArgs.Cancel)
                        {
                            throw new ApplicationException(cancelWithReasonEventArgs.Reason);
                        }
                    }
                    break;

                case (ushort)RecordFunction.RecordPMBusReadByteExpectedMaskNoPEC:
                    ProcessPMBusReadByteExpectedMaskNoPEC((RecordPMBusReadByteExpectedMaskNoPEC)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusReadWordExpectedMaskNoPEC:
                    ProcessPMBusReadWordExpectedMaskNoPEC((RecordPMBusReadWordExpectedMaskNoPEC)record, master);
                    break;

                case (ushort)RecordFunction.RecordVariableMetaData:
                    if (OnRecordVariableMetaData != null)
                    {
                        // New args for the metadata event; only a handler can cancel it.
                        var cancelWithReasonEventArgs = new CancelWithReasonEventArgs();
                        OnRecordVariableMetaData(record, cancelWithReasonEventArgs);
                        if (cancelWithReasonEventArgs.Cancel)
                        {
                            throw new ApplicationException(cancelWithReasonEventArgs.Reason);
                        }
                    }
                    break;

                case (ushort)RecordFunction.RecordPMBusWriteEEData:
                    // Writes the words stored by the last processed NvmData record.
                    ProcessPMBusWriteEEData((RecordPMBusWriteEEData)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusReadAndVerifyEEData:
                    // Compares the device against those same stored words and throws with a dump
                    // on any difference.
                    ProcessPMBusReadAndVerifyEEData((RecordPMBusReadAndVerifyEEData)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusModifyByte:
                    ProcessPMBusModifyByte((RecordPMBusModifyByte)record, master);
                    break;

                case (ushort)RecordFunction.RecordPMBusModifyWord:
                    ProcessPMBusModifyWord((RecordPMBusModifyWord)record, master);
                    break;

                // The extended-command cases below mirror the plain ones, each calling its
                // ProcessPMBusExtended counterpart.
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusWriteByteExtendedCommand:
                    ProcessPMBusExtendedWriteByte((RecordPMBusWriteByteExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusWriteWordExtendedCommand:
                    ProcessPMBusExtendedWriteWord((RecordPMBusWriteWordExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusWriteBlockExtendedCommand:
                    ProcessPMBusExtendedWriteBlock((RecordPMBusWriteBlockExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadByteExpectedExtendedCommand:
                    ProcessPMBusExtendedReadByteExpected((RecordPMBusReadByteExpectedExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadWordExpectedExtendedCommand:
                    ProcessPMBusExtendedReadWordExpected((RecordPMBusReadWordExpectedExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadBlockExpectedExtendedCommand:
                    ProcessPMBusExtendedReadBlockExpected((RecordPMBusReadBlockExpectedExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadByteLoopMaskExtendedCommand:
                    ProcessPMBusExtendedReadByteLoopMask((RecordPMBusReadByteLoopMaskExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadWordLoopMaskExtendedCommand:
                    ProcessPMBusExtendedReadWordLoopMask((RecordPMBusReadWordLoopMaskExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusSendByteExtendedCommand:
                    ProcessPMBusExtendedSendByte((RecordPMBusSendByteExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusWriteByteNoPECExtendedCommand:
                    ProcessPMBusExtendedWriteByteNoPEC((RecordPMBusWriteByteNoPECExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusWriteWordNoPECExtendedCommand:
                    ProcessPMBusExtendedWriteWordNoPEC((RecordPMBusWriteWordNoPECExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusWriteBlockNoPECExtendedCommand:
                    ProcessPMBusExtendedWriteBlockNoPEC((RecordPMBusWriteBlockNoPECExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadByteExpectedNoPECExtendedCommand:
                    ProcessPMBusExtendedReadByteExpectedNoPEC((RecordPMBusReadByteExpectedNoPECExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadWordExpectedNoPECExtendedCommand:
                    ProcessPMBusExtendedReadWordExpectedNoPEC((RecordPMBusReadWordExpectedNoPECExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadBlockExpectedNoPECExtendedCommand:
                    ProcessPMBusExtendedReadBlockExpectedNoPEC((RecordPMBusReadBlockExpectedNoPECExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadByteLoopMaskNoPECExtendedCommand:
                    ProcessPMBusExtendedReadByteLoopMaskNoPEC((RecordPMBusReadByteLoopMaskNoPECExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadWordLoopMaskNoPECExtendedCommand:
                    ProcessPMBusExtendedReadWordLoopMaskNoPEC((RecordPMBusReadWordLoopMaskNoPECExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusSendByteNoPECExtendedCommand:
                    ProcessPMBusExtendedSendByteNoPEC((RecordPMBusSendByteNoPECExtendedCommand)record, master);
                    break;

                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadByteExpectedMaskNoPECExtendedCommand:
                    ProcessPMBusExtendedReadByteExpectedMaskNoPEC((RecordPMBusReadByteExpectedMaskNoPECExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusReadWordExpectedMaskNoPECExtendedCommand:
                    ProcessPMBusExtendedReadWordExpectedMaskNoPEC((RecordPMBusReadWordExpectedMaskNoPECExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusModifyByteExtendedCommand:
                    ProcessPMBusExtendedModifyByte((RecordPMBusModifyByteExtendedCommand)record, master);
                    break;
                case (ushort)ExtendedCommandRecordFunction.RecordPMBusModifyWordExtendedCommand:
                    ProcessPMBusExtendedModifyWord((RecordPMBusModifyWordExtendedCommand)record, master);
                    break;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRecord(RecordHeader record)
        {
            // Appends without any check; the record runs after every record already in the list.
            records.Add(record);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addInstrumentationRecords()
        {
            // Appends four fixed records for address 91: an acknowledge poll on command 0x00 with
            // timeout 1000, a poll on 0xEF, and two masked reads. Both masked reads have zero
            // arguments, so they compare 0 with 0 and can only fail if the read itself throws.
            records.Add(new RecordPMBusPollUntilACK(91, 0x00, 1000));
            records.Add(new RecordPMBusReadByteLoopMask(91, 0xEF, false, 0x40, 0x00));
            records.Add(new RecordPMBusReadByteExpectedMaskNoPEC(91, 0x80, 0x00, 0x00));
            records.Add(new RecordPMBusReadByteExpectedMaskNoPEC(91, 0xEF, 0x00, 0x00));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecordHeader GetNthRecord(int nth)
        {
            // Zero-based: valid values run from 0 to NRecords - 1, and anything outside that range
            // throws ArgumentOutOfRangeException naming nth.
            if (nth < 0)
            {
                throw new ArgumentOutOfRangeException("nth", "Must be greater than zero.");
            }

            if (nth >= records.Count)
            {
                throw new ArgumentOutOfRangeException("nth", "Must not exceed the number of records in this RecoderManager instance.");
            }

            // Returns the stored object itself, typed as its base header; callers cast it by
            // RecordType.
            return (RecordHeader)records[nth];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddLoadAllRecords(byte[] nvmData,
                                          int deviceAddress,
                                          ushort packingCode,
                                          bool withPec)
        {
            // Calculate the Number of 16 Bit EEPROM Words
            var nvmDataLength = (ushort)(nvmData.Length / 2);
            // The key byte depends only on withPec. The ushort cast above keeps only the low 16
            // bits of the word count, and an odd last byte is not counted.
            byte userKey = (byte)(withPec ? 0xF5 : 0xF4);

            // Set the device address for future operations
            records.Add(new RecordDeviceAddress(deviceAddress));

            // Set the active packing code
            records.Add(new RecordPackingCode(packingCode));

            // Switch to Page 0
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0x00, true, 0x00));
            // Page 0 is written and read back with PEC forced on, before any unlock step.
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0x00, true, 0x00));

            // Set Write Protect to zero
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0x10, true, 0x00));
            // The write protect read-back also forces PEC on, whatever withPec is.
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0x10, true, 0x00));

            // Start Sequence
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, true, 0x00));
            // Busy wait between steps: the next write goes out only once bit 0x40 of 0xEF reads as
            // set.
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));

            // Unlike the later 0xBD read-backs, this one uses the constructor without a PEC flag.
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, 0x00));

            // This method writes the pair 0x2B then 0x91 to 0xBD, where the user-section builders
            // write 0x2B then secondUnlockByte.
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, true, 0x2B));
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
            // Second byte of the pair, followed by the busy wait.
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, true, 0x91));
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));


            // Unlock NVM and lock user protected words
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, true, userKey));
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
            // The key byte must read back from 0xBD before the erase begins.
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, userKey));


            // Erase NVM
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBE, withPec, 0x2B));
            // The 0x2B write to 0xBE is followed by a busy wait. 0xBD must then read 0x00 before
            // the 0x2B, 0x91 pair and the key are written again.
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, 0x00));
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, withPec, 0x2B));
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
            // Repeats the 0x91 write, now with PEC following withPec instead of forced on.
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, withPec, 0x91));
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));


            // Unlock NVM and lock user protected words
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, withPec, userKey));
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
            // The key is confirmed again after the erase steps.
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, userKey));


            // Verify the Packing Code
            records.Add(new RecordPMBusReadWordExpected(deviceAddress, 0xBF, withPec, packingCode));
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
            // The second 0xBF read must return the word count computed above; for example, 256
            // bytes give 128.
            records.Add(new RecordPMBusReadWordExpected(deviceAddress, 0xBF, withPec, nvmDataLength));
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));


            // Prepare for write
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, withPec, 0x00));
            // The write preparation repeats the 0x00, 0x2B, 0x91, key sequence on 0xBD, with a
            // busy wait after each write.
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, 0x00));
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, withPec, 0x2B));
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, withPec, 0x91));
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, withPec, userKey));
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
            // The key must read back before the words are written.
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, userKey));

            // Write the NVM
            records.Add(new RecordNvmData(deviceAddress, 0xBF, withPec, nvmData));
            // The NvmData record just before this one fills the static buffer, so this writes this
            // file's words. Both records take PEC from withPec.
            records.Add(new RecordPMBusWriteEEData(deviceAddress, withPec));

            // Unlock
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, 0x00));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddVerifyUserRecords(int deviceAddress,
                                         ushort numWords,
                                         ushort packingCode,
                                         ushort packingCodeMask,
                                         bool withPec)
        {
            // Set Words to be read in page transaction
            var nvmDataLength = numWords;
            // secondUnlockByte depends only on withPec, and numWords is used only for the 0xBF
            // word-count check.
            byte secondUnlockByte = (byte)(withPec ? 0xD5 : 0xD4);

            // Switch to Page 0
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0x00, true, 0x00));
            // The page write forces PEC on, while its read-back follows withPec.
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0x00, withPec, 0x00));

            // Passing false skips both erase and write preparation. No NvmData record is added
            // here, so the verify below compares against words stored by an NvmData record
            // processed earlier.
            AddUnlockForEEPROMReadOrWriteRecords(withPec, deviceAddress, packingCode, packingCodeMask, secondUnlockByte,
                                                 nvmDataLength,
                                                 false);

            // Compare the user section of the NVM to the data file
            records.Add(new RecordPMBusReadAndVerifyEEData(deviceAddress, withPec));

            // Unlock
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, 0x00));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddLoadUserRecords(byte[] nvmData,
                                          int deviceAddress,
                                          ushort packingCode,
                                          ushort packingCodeMask,
                                          bool withPec)
        {
            // Set Words to be read in page transaction, and calculate the length of the User NVM section
            ushort numWords = (ushort)(nvmData.Length / 2);
            // The word count comes from the data length; an odd last byte does not count, and the
            // count is cut to 16 bits.
            byte secondUnlockByte = (byte)(withPec ? 0xD5 : 0xD4);

            // Switch to Page 0
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0x00, true, 0x00));
            // Page 0 read-back with PEC from withPec.
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0x00, withPec, 0x00));

            // Write the NVM after selecting the page and reading it back
            records.Add(new RecordNvmData(deviceAddress, 0xBF, withPec, nvmData));

            // Passing true adds the erase and write-preparation steps. They run after the NvmData
            // record, which is fine because processing NvmData only stores words and sets PEC.
            AddUnlockForEEPROMReadOrWriteRecords(withPec, deviceAddress, packingCode, packingCodeMask, secondUnlockByte,
                                                 numWords,
                                                 true);
            // Writes every stored word to command 0xBF, waiting on 0xEF bit 0x40 after each word.
            records.Add(new RecordPMBusWriteEEData(deviceAddress, withPec));
            // Unlock
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, 0x00));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddLoadUserRecordsLt71xx(byte[] nvmData,
                                              int deviceAddress,
                                              ushort packingCode,
                                              ushort packingCodeMask,
                                              bool withPec,
                                              bool eraseNvm)
        {
            // Set Words to be read in page transaction, and calculate the length of the User NVM section
            ushort numWords = (ushort)(nvmData.Length / 2);
            // Same key choice as the other user-section builders.
            byte secondUnlockByte = (byte)(withPec ? 0xD5 : 0xD4);

            // Switch to Page 0
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0x00, true, 0x00));
            // Page read-back before the Lt71xx unlock.
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0x00, withPec, 0x00));

            // Write the NVM after selecting the page and reading it back
            records.Add(new RecordNvmData(deviceAddress, 0xBF, withPec, nvmData));

            // The private Lt71xx sequence is used here, with eraseNvm deciding whether the erase
            // runs.
            addUnlockForEEPROMReadOrWriteRecordsLt71xx(withPec, deviceAddress, packingCode, packingCodeMask, secondUnlockByte,
                                                 numWords, eraseNvm);
            // The closing step below polls 0xBD under the 10 s loop-mask limit instead of reading
            // it once.
            records.Add(new RecordPMBusWriteEEData(deviceAddress, withPec));
            // Unlock
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xBD, withPec, 0xFF, 0x00));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddVerifyUserNvmRecords(byte[] nvmData,
                                                int deviceAddress,
                                                ushort packingCode,
                                                ushort packingCodeMask,
                                                bool withPec)
        {
            // Set Words to be read in page transaction, and calculate the length of the User NVM section
            ushort numWords = (ushort)(nvmData.Length / 2);
            // numWords sets the expected 0xBF word count; the same bytes become the words to
            // compare.
            byte secondUnlockByte = (byte)(withPec ? 0xD5 : 0xD4);

            // Switch to Page 0
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0x00, true, 0x00));
            // Page read-back with PEC from withPec.
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0x00, withPec, 0x00));

            // Unlock and checks only, with no erase or write preparation.
            AddUnlockForEEPROMReadOrWriteRecords(withPec, deviceAddress, packingCode, packingCodeMask, secondUnlockByte,
                                                 numWords, false);
            // Here NvmData comes after the unlock and before the compare, which is the only order
            // ReadAndVerifyEEData requires.
            records.Add(new RecordNvmData(deviceAddress, 0xBF, withPec, nvmData));

            // Compare the NVM file against the Registers
            records.Add(new RecordPMBusReadAndVerifyEEData(deviceAddress, withPec));

            // Unlock
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, 0x00));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddVerifyUserNvmRecordsLt71xx(byte[] nvmData,
                                                      int deviceAddress,
                                                      ushort packingCode,
                                                      ushort packingCodeMask,
                                                      bool withPec)
        {
            // Set Words to be read in page transaction, and calculate the length of the User NVM section
            ushort numWords = (ushort)(nvmData.Length / 2);
            // Key byte and word count are derived the same way as in the non-Lt71xx verify.
            byte secondUnlockByte = (byte)(withPec ? 0xD5 : 0xD4);

            // Switch to Page 0
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0x00, true, 0x00));
            // Page read-back before the Lt71xx unlock.
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0x00, withPec, 0x00));

            // eraseNvm is false, so only the unlock and the two 0xBF checks are added.
            addUnlockForEEPROMReadOrWriteRecordsLt71xx(withPec, deviceAddress, packingCode, packingCodeMask, secondUnlockByte,
                                                 numWords, false);
            // Stores the file's words for the compare that follows.
            records.Add(new RecordNvmData(deviceAddress, 0xBF, withPec, nvmData));

            // Compare the NVM file against the Registers
            records.Add(new RecordPMBusReadAndVerifyEEData(deviceAddress, withPec));

            // Unlock
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xBD, withPec, 0xFF, 0x00));
        }

        /// <summary>
        /// Add record or records to unlock the EEPROM command bus for reading or writing.
        /// </summary>
        /// <param name="withPec">Use PEC during this operation?</param>
        /// <param name="deviceAddress">The 7-bit device address to use</param>
        /// <param name="packingCode">LiPa Packing code or CRC value</param>
        /// <param name="packingCodeMask">LiPa Packing Code CRC mask</param>
        /// <param name="secondUnlockByte">LiPa Second unlock byte 212 or 213</param>
        /// <param name="nvmDataLength">number of 16 word writes or reads</param>
        /// <param name="prepareForWrite">prepare a write, or just a read?</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddUnlockForEEPROMReadOrWriteRecords(bool withPec, int deviceAddress, ushort packingCode, ushort packingCodeMask, byte secondUnlockByte, ushort nvmDataLength, bool prepareForWrite)
        {
            // Set Write Protect to 0x00
            records.Add(new RecordPMBusWriteByte(deviceAddress, 0x10, true, 0x00));
            // Write protect read-back with PEC forced on, followed by the busy wait.
            records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0x10, true, 0x00));
            // Waits for bit 0x40 of 0xEF before the unlock writes start.
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));

            // The unlock sequence is appended twice in a row.
            for (int i = 0; i < 2; i++)
            {
                // Unlock sequence
                records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, true, 0x00));
                records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
                // This read-back uses the constructor without a PEC flag, expecting 0x00.
                records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, 0x00));
                records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, true, 0x2B));
                records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
                records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, true, secondUnlockByte));
                records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
                // Each pass ends by confirming that secondUnlockByte reads back from 0xBD.
                records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, secondUnlockByte));
            }

            // Erase steps are added only for a write, before the 0xBF checks.
            if (prepareForWrite)
            {
                // Memory erase sequence
                records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBE, withPec, 0x2B));
                // Busy wait after the 0x2B write to 0xBE.
                records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
                // 0xBD must read 0x00 before the unlock pair is written again.
                records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, 0x00));
                records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, withPec, 0x2B));
                records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
                records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, withPec, secondUnlockByte));
                records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
                records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, secondUnlockByte));
            }

            // Unlock
            records.Add(new RecordPMBusReadWordExpectedMaskNoPEC(deviceAddress, 0xBF, packingCode, packingCodeMask));
            // Busy wait after the masked packing code compare.
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
            // Exact word compare: 0xBF must report nvmDataLength.
            records.Add(new RecordPMBusReadWordExpected(deviceAddress, 0xBF, withPec, nvmDataLength));
            records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));


            // A second unlock is added only for a write, after the checks, so the device is
            // unlocked when WriteEEData runs.
            if (prepareForWrite)
            {
                // Prepare for write
                records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, withPec, 0x00));
                // Each step waits on bit 0x40 of 0xEF, as in the unlock passes above.
                records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
                records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, 0x00));
                records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, withPec, 0x2B));
                records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
                records.Add(new RecordPMBusWriteByte(deviceAddress, 0xBD, withPec, secondUnlockByte));
                records.Add(new RecordPMBusReadByteLoopMask(deviceAddress, 0xEF, withPec, 0x40, 0x40));
                records.Add(new RecordPMBusReadByteExpected(deviceAddress, 0xBD, withPec, secondUnlockByte));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            // Empties the list only; the static NVM words, the stopwatch and ActivePackingCode
            // keep their values.
            records.Clear();
        }

        #region Properties

        public int NRecords
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Counts the records added, not the bytes they occupy.
                return records.Count;
            }
        }
        public byte[] Bytes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Calculate length
                int length = 0;
                // The total length is summed first so the output buffer is allocated once.
                foreach (RecordHeader record in records)
                {
                    length += record.RecordLength;
                }

                var buffer = new byte[length];

                // Fill the buffer
                int bufferIndex = 0;
                foreach (RecordHeader record in records)
                {
                    // Copies exactly RecordLength bytes of each record, in list order. Reading
                    // Bytes and assigning it to an empty manager's Bytes rebuilds the same
                    // records.
                    Array.Copy(record.Bytes, 0, buffer, bufferIndex, record.RecordLength);
                    bufferIndex += record.RecordLength;
                }
                return buffer;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A null buffer is ignored; an empty buffer adds nothing.
                if (value == null)
                {
                    return;
                }

                // Appends to the current list rather than replacing it; call Clear first to load a
                // fresh set.
                int bufferIndex = 0;
                while (bufferIndex < value.Length)
                {
                    // Reads the header at bufferIndex to learn the type and length of the next
                    // record.
                    var record = new RecordHeader(value, bufferIndex);
                    var bytes = new byte[record.RecordLength];
                    // Each record gets its own copy of exactly its bytes.
                    Array.Copy(value, bufferIndex, bytes, 0, record.RecordLength);
                    // Throws on an unknown type, leaving the earlier records from this buffer in
                    // the list.
                    AddRecord(record, bytes);
                    bufferIndex += record.RecordLength;
                }
            }
        }

        public UInt16 ActivePackingCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reflects the last packing code record processed by this instance, not the ones
                // only added.
                return activePackingCode;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecordManager()
        {
            // Starts with an empty list; records are added by the builders, AddRecord or the Bytes
            // setter.
            records = new ArrayList();
        }

        #endregion

        #region Members
        /// <summary>
        /// Holds RecordHeader objects in run order; as an ArrayList it stores object, so
        /// GetNthRecord and the loops cast each item.
        /// </summary>
        private readonly ArrayList records;

        /// <summary>
        /// 0xffff until ProcessPackingCode runs.
        /// </summary>
        private ushort activePackingCode = 0xffff;

        /// <summary>
        /// Static, so it is shared by every RecordManager: words stored by one instance's NvmData
        /// record are the words another instance's WriteEEData or verify record would use.
        /// </summary>
        private static ushort[] _nvmData;
        /// <summary>
        /// One timer for all masked polls in all instances; each poll resets it before starting.
        /// </summary>
        private static readonly Stopwatch _stopwatch = new Stopwatch();
        #endregion
    }
}
