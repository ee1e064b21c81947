using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Linear.common.mh.LabInterfaces;
using Linear.common.mh.LabInterfaces.Records;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain.Protocols.I2C;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The programming path of the I2C tool and the command-line modes: an ICT hex image played on
    /// the bus, and a programming recipe run.
    /// </summary>
    [TestFixture]
    public class ProgrammingTests
    {
        private static MemoryStream ictImage(RecordHeader record = null)
        {
            RecordManager manager = new RecordManager();
            manager.AddRecord(record ?? new RecordPMBusWriteByte(0x5c, 0x10, true, 0x00));
            byte[] raw = manager.Bytes;
            IntelHex386Format format = new IntelHex386Format(raw.Length) { Data = raw, StartingAddress = 0L, OuputLineLength = 0x20 };
            MemoryStream stream = new MemoryStream();
            StreamWriter sw = new StreamWriter(stream);
            format.WriteFile(sw);
            sw.Flush();
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }

        // Connecting without a dongle waits until one is plugged in (Dc590Device.Connect retries
        // TryOpen with no timeout), so the transport here stands for a dongle that answered the
        // connect and was pulled afterwards: the image's write then fails on the bus.
        [Test]
        public void IctHexFile_DonglePulled_FailsAndReportsTheFailure()
        {
            ProcessingLog log = new ProcessingLog();
            List<ProgramingStatus> updates = new List<ProgramingStatus>();
            ISmBusTransport transport = CltSmbusTransportFactory.CreateReal();
            typeof(CltDc590I2CTransport).GetField("_connected", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(transport.I2CTransport, true);
            using (MemoryStream stream = ictImage())
            {
                OemFileProcessor.RunLTICTProgrammingHexFile(new SmBusLoggerTee(transport), stream, log, true,
                    delegate(ProgramingStatus s) { updates.Add(s); }, true);
            }
            Assert.AreEqual(eLogStatus.Fail, log.LogStatus);
            Assert.AreEqual(ProgramingStatus.eStatus.Fail, updates[updates.Count - 1].Status);
            // The image's record was played (verbose logs it first) and its write failed on the dongle.
            StringAssert.Contains("deviceAddress: 0x05c, command: 0x10", log.LogText);
            StringAssert.Contains("Programming failed: FTD device not open!", log.LogText);
        }

        // The image waits for a chip that never answers: once the poll's time is up, the run fails.
        [Test]
        public void IctHexFile_PollGetsNoAck_Fails()
        {
            using (new OBDEREN.Tests.SimulatedBoard())
            using (MemoryStream stream = ictImage(new RecordPMBusPollUntilACK(0x5c, 0x78, 100)))
            {
                ProcessingLog log = new ProcessingLog();
                OemFileProcessor.RunLTICTProgrammingHexFile(new SmBusLoggerTee(CltSmbusTransportFactory.CreateReal()), stream, log, true, null, false);
                Assert.AreEqual(eLogStatus.Fail, log.LogStatus, log.LogText);
                StringAssert.Contains("Programming failed: Device did not acknowledge", log.LogText);
            }
        }

        [Test]
        public void IctHexFile_NotHex_FailsBeforeTheBus()
        {
            ProcessingLog log = new ProcessingLog();
            using (MemoryStream stream = new MemoryStream(System.Text.Encoding.ASCII.GetBytes("not a hex file\r\n")))
            {
                OemFileProcessor.RunLTICTProgrammingHexFile(null, stream, log, false, null, false);
            }
            Assert.AreEqual(eLogStatus.Fail, log.LogStatus);
            StringAssert.Contains("Unable to read the programming file", log.LogText);
        }

        [Test]
        public void Recipe_UnknownCommand_StopsThereWithItsLine()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "# recipe\r\niDelay(1);    # I2cSendByte(0x5C, 0x10, 0x00);\r\nNoSuchCommand(1);\r\nI2cSendByte(0x5C, 0x10, 0x00);\r\n");
                CommandScriptInterpreter script = CommandScriptInterpreter.Create(null, file);
                Assert.IsFalse(script.RunScript());
                Assert.AreEqual(1, script.Errors.Count);
                StringAssert.StartsWith("Line 3:", script.Errors[0]);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
