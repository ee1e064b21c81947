using Linear.common.mh.LabInterfaces.Records;
using NUnit.Framework;

namespace OBDEREN.Tests.Linear
{
    public class RecordStreamTests
    {
        // A programming record stream written out and read back by a second manager gives the
        // same records, byte for byte.
        [Test]
        public void RecordStreamIsWrittenAndReadBack()
        {
            var rm = new RecordManager();
            rm.AddRecord(new RecordPackingCode(0x0400));
            rm.AddRecord(new RecordPMBusWriteByte(0x5A, 0x01, true, 0x80));
            rm.AddRecord(new RecordPMBusWriteWordNoPEC(0x5A, 0x21, 0x1234));
            rm.AddRecord(new RecordPMBusWriteBlock(0x5A, 0xD7, new byte[] { 1, 2, 3 }));
            rm.AddRecord(new RecordPMBusReadByteLoopMask(0x5A, 0xEF, false, 0x40, 0x40));
            rm.AddRecord(new RecordPMBusModifyWord(0x5A, 0xD0, false, 0xFF00, 0xA800));
            rm.AddRecord(new RecordPMBusSendByte(0x5A, 0x15));
            rm.AddRecord(new RecordDelay(100));
            byte[] stream = rm.Bytes;

            var back = new RecordManager();
            back.Bytes = stream;

            Assert.AreEqual(rm.NRecords, back.NRecords);
            CollectionAssert.AreEqual(stream, back.Bytes);
        }

        // Device addresses are 10-bit: 1023 is the last one a record takes.
        [Test]
        public void RecordRefusesAddressBeyondTenBits()
        {
            Assert.DoesNotThrow(() => new RecordPMBusWriteByte(1023, 0x01, false, 0));
            Assert.Throws<System.ApplicationException>(() => new RecordPMBusWriteByte(1024, 0x01, false, 0));
        }
    }
}
