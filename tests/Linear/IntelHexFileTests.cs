using System;
using System.IO;
using System.Text;
using Linear.common.mh.LabInterfaces;
using NUnit.Framework;

namespace OBDEREN.Tests.Linear
{
    public class IntelHexFileTests
    {
        private static StreamReader Reader(string text)
        {
            return new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(text)));
        }

        [Test]
        public void Hex8FileIsParsedAndWrittenBack()
        {
            string file =
                ":10010000101112131415161718191A1B1C1D1E1F77" + Environment.NewLine +
                ":04011000DEADBEEFB3" + Environment.NewLine +
                ":00000001FF" + Environment.NewLine;

            var hex = new IntelHex8Format(Reader(file));
            Assert.AreEqual(0x0100, hex.StartingAddress);
            Assert.AreEqual(20, hex.Data.Length);
            Assert.AreEqual(0xEF, hex.Data[19]);

            var written = new StringWriter();
            hex.WriteFile(written);
            Assert.AreEqual(file, written.ToString());
        }

        // Data across a 64 KiB boundary: the writer must give each segment its own
        // extended-address record.
        [Test]
        public void Hex386FileAcrossSegmentsIsParsedAndWrittenBack()
        {
            string file =
                ":020000040001F9" + Environment.NewLine +
                ":08FFF800A0A1A2A3A4A5A6A7E5" + Environment.NewLine +
                ":020000040002F8" + Environment.NewLine +
                ":08000000B0B1B2B3B4B5B6B75C" + Environment.NewLine +
                ":00000001FF" + Environment.NewLine;

            var hex = new IntelHex386Format(Reader(file));
            Assert.AreEqual(0x1FFF8, hex.StartingAddress);
            Assert.AreEqual(16, hex.Data.Length);
            Assert.AreEqual(0xB0, hex.Data[8]);

            var written = new StringWriter();
            hex.WriteFile(written);
            // This writer puts its hex digits in lower case.
            Assert.AreEqual(file, written.ToString().ToUpperInvariant());
        }

        // Data before the first extended-address record sits at base 0 in the image, as the
        // first pass counted it.
        [Test]
        public void Hex386DataBeforeFirstBaseRecordKeepsItsPlace()
        {
            string file =
                ":0400000001020304F2" + Environment.NewLine +
                ":020000040001F9" + Environment.NewLine +
                ":0400000005060708E2" + Environment.NewLine +
                ":00000001FF" + Environment.NewLine;

            var hex = new IntelHex386Format(Reader(file));
            Assert.AreEqual(0, hex.StartingAddress);
            Assert.AreEqual(0x01, hex.Data[0]);
            Assert.AreEqual(0x05, hex.Data[0x10000]);
        }

        // A record whose checksum does not add up is refused, with the line it sits on.
        [Test]
        public void Hex8FileWithBadChecksumIsRefused()
        {
            string file =
                ":0400100001020304E3" + Environment.NewLine +
                ":00000001FF" + Environment.NewLine;

            var ex = Assert.Throws<ApplicationException>(() => new IntelHex8Format(Reader(file)));
            StringAssert.Contains("line 1", ex.Message);
            Assert.DoesNotThrow(() => new IntelHex8Format(Reader(file), true));
        }
    }
}
