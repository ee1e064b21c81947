using System;
using System.IO;
using Linear.common.mh.LabInterfaces;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl
{
    /// <summary>
    /// Writes a raw NVM hex file (one chip's NVM words, as the raw NVM archive export writes them,
    /// low byte first) into the chip in focus, or the project's first chip, by NVM block programming.
    /// </summary>
    public static class RawNvmHexFileProcessor
    {
        public delegate void ProgrammingStatusUpdateDelegate(ProgramingStatus status);

        public static void ProgramRawNvmHexFile(ISmBusTransport transport, Stream stream, ProcessingLog log, ProgrammingStatusUpdateDelegate statusUpdate)
        {
            OemFileProcessor.ProgrammingStatusUpdateDelegate update = statusUpdate == null ? null : new OemFileProcessor.ProgrammingStatusUpdateDelegate(statusUpdate);
            ushort[] words;
            try
            {
                // The reader is not disposed: the stream stays the caller's.
                byte[] bytes = new IntelHex386Format(new StreamReader(stream)).Data;
                words = new ushort[bytes.Length / 2];
                for (int i = 0; i < words.Length; i++)
                {
                    words[i] = (ushort)(bytes[2 * i] | (bytes[2 * i + 1] << 8));
                }
            }
            catch (Exception e)
            {
                OemFileProcessor.fail(log, update, string.Format("Unable to read the raw NVM file: {0}", e.Message));
                return;
            }

            global::PRINOMEX.MySmBusUtil util = new global::PRINOMEX.MySmBusUtil(transport);
            try
            {
                byte address = targetAddress();
                log.AppendLine(string.Format("Programming {0} NVM words into the chip at 0x{1:X2}", words.Length, address));
                util.Connect();
                ISMBusMaster2p0 master = Linear.Common.Interfaces.ConvertInterface.ISmBusUtil_To_IPMBusMaster1p2.Create(util);
                // ProgramBlock writes the words only; the packing code is not written.
                new NvmBlockProgramming(0, words).ProgramBlock(master, address, false, true);
            }
            catch (Exception e)
            {
                OemFileProcessor.fail(log, update, string.Format("Programming failed: {0}", e.Message));
                return;
            }
            finally
            {
                util.Disconnect();
            }
            log.LogStatus = eLogStatus.Success;
            log.AppendLine("Programming done");
            if (statusUpdate != null)
            {
                statusUpdate(new ProgramingStatus(ProgramingStatus.eStatus.Success, "Programming done", 100));
            }
        }

        private static byte targetAddress()
        {
            try
            {
                return Linear.Common.ObjectFactory.GetInstance<Commands.IApplicationController>().FocusedSubject.DevicePage.Chip.Address.SevenBitAddress;
            }
            catch (Exception)
            {
                return Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().FirstChip.Address.SevenBitAddress;
            }
        }
    }
}
