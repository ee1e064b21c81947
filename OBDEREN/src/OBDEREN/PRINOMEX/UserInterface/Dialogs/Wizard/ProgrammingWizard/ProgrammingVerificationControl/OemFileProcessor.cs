using System;
using System.IO;
using Linear.common.mh.LabInterfaces;
using Linear.common.mh.LabInterfaces.Records;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Workspace;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl
{
    /// <summary>
    /// Runs an ICT / OEM programming hex file (the record image the project exports) on the bus:
    /// the records are decoded from the hex and played through the transport in order.
    /// </summary>
    public static class OemFileProcessor
    {
        public delegate void ProgrammingStatusUpdateDelegate(ProgramingStatus status);

        /// <summary>
        /// Programs (program true) or only verifies (program false: the records between each chip's
        /// before-program and after-program events are skipped) the parts from the hex file in
        /// stream. Any failure, a missing dongle included, ends the run with LogStatus Fail; the
        /// log then holds the reason. verbose logs every record as it runs.
        /// </summary>
        public static void RunLTICTProgrammingHexFile(ISmBusTransport transport, Stream stream, ProcessingLog log, bool program,
                                                      ProgrammingStatusUpdateDelegate statusUpdate, bool verbose)
        {
            string op = program ? "Programming" : "Verifying";
            RecordManager manager = new RecordManager();
            try
            {
                // The reader is not disposed: the stream stays the caller's.
                manager.Bytes = new IntelHex386Format(new StreamReader(stream)).Data;
            }
            catch (Exception e)
            {
                fail(log, statusUpdate, string.Format("Unable to read the programming file: {0}", e.Message));
                return;
            }
            log.AppendLine(string.Format("{0} {1} records", op, manager.NRecords));

            global::PRINOMEX.MySmBusUtil util = new global::PRINOMEX.MySmBusUtil(transport);
            try
            {
                util.Connect();
                ISMBusMaster2p0 master = Linear.Common.Interfaces.ConvertInterface.ISmBusUtil_To_IPMBusMaster1p2.Create(util);
                bool skipping = false;
                manager.OnRecordEvent += delegate(object sender, CancelWithReasonEventArgs e)
                {
                    byte[] bytes = ((RecordHeader)sender).Bytes;
                    int eventId = bytes[4] | (bytes[5] << 8);
                    if (eventId == (int)ProjectRepository.eEventId.INSYSTEM_CHIP_BEFORE_PROGRAM)
                    {
                        skipping = !program;
                    }
                    else if (eventId == (int)ProjectRepository.eEventId.INSYSTEM_CHIP_AFTER_PROGRAM)
                    {
                        skipping = false;
                    }
                };
                for (int i = 0; i < manager.NRecords; i++)
                {
                    RecordHeader record = manager.GetNthRecord(i);
                    // Only bus traffic is skipped; the records that set the player's state
                    // (events, device address, packing code, NVM data, meta data) always run.
                    if (skipping && !setsState(record.RecordType))
                    {
                        continue;
                    }
                    if (verbose)
                    {
                        log.AppendLine(record.ToString());
                    }
                    manager.ProcessRecord(master, record);
                    if (statusUpdate != null)
                    {
                        statusUpdate(new ProgramingStatus(ProgramingStatus.eStatus.Progress, op, (i + 1) * 100 / manager.NRecords));
                    }
                }
            }
            catch (Exception e)
            {
                fail(log, statusUpdate, string.Format("{0} failed: {1}", op, e.Message));
                return;
            }
            finally
            {
                util.Disconnect();
            }
            log.LogStatus = eLogStatus.Success;
            string done = program ? "Programming done" : "Verification done";
            log.AppendLine(done);
            if (statusUpdate != null)
            {
                statusUpdate(new ProgramingStatus(ProgramingStatus.eStatus.Success, done, 100));
            }
        }

        private static bool setsState(ushort recordType)
        {
            return recordType == RecordHeader.RECORD_TYPE_EVENT || recordType == RecordHeader.RECORD_TYPE_DEVICE_ADDRESS
                || recordType == RecordHeader.RECORD_TYPE_PACKING_CODE || recordType == RecordHeader.RECORD_TYPE_NVM_DATA
                || recordType == RecordHeader.RECORD_TYPE_VARIABLE_META_DATA;
        }

        internal static void fail(ProcessingLog log, ProgrammingStatusUpdateDelegate statusUpdate, string message)
        {
            log.AppendError(message);
            if (statusUpdate != null)
            {
                statusUpdate(new ProgramingStatus(ProgramingStatus.eStatus.Fail, message, 100));
            }
        }
    }
}
