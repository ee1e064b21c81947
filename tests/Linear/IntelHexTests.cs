using Linear.common.mh.LabInterfaces;
using NUnit.Framework;

namespace OBDEREN.Tests.Linear
{
    public class IntelHexTests
    {
        [Test]
        public void DataLineIsParsedAndWrittenBack()
        {
            const string line = ":0300300002337A1E";
            var hex = new IntelHex8Line(line);
            Assert.AreEqual(0x0030, hex.Address);
            Assert.AreEqual(0, hex.FrameType);
            CollectionAssert.AreEqual(new byte[] { 0x02, 0x33, 0x7A }, hex.Data);
            Assert.AreEqual(line, hex.ToString());
        }
    }
}
