using Linear.common.mh.LabInterfaces;
using Linear.common.mh.PMBus;
using Linear.ixteno.belvatec.common;
using Linear.ixteno.fenvanix.common.Implementations;
using NUnit.Framework;

namespace OBDEREN.Tests.Linear
{
    public class NvmPackingTests
    {
        // Every user NVM command of the Fenvanix 0x0100 layout gets its own value, global ones once
        // and paged ones per page; the image packed from them, loaded into a fresh layout, gives
        // the same values back.
        [Test]
        public void Fenvanix0x0100ImageRoundTripsRegisterValues()
        {
            RoundTrip(() => new PackingCode_0x0100());
        }

        // The 3883 family's 0x0400 layout, whose table also holds block commands.
        [Test]
        public void Obderen3883_0x0400ImageRoundTripsRegisterValues()
        {
            RoundTrip(() => new global::Linear.ixteno.obderen3883.common.Implementations.PackingCode_0x0400());
        }

        private static void RoundTrip(System.Func<Ltcg1NvmPackingBase> create)
        {
            var packer = create();
            packer.DataLoaded();
            int set = 0;
            foreach (int page in Pages(packer))
            {
                for (int cmd = 0; cmd < 256; cmd++)
                {
                    Ltcg1CommandInfo ci = UserCommand(packer, cmd, page);
                    if (ci == null)
                        continue;
                    if (ci.DataType == PMBusDataType.Byte)
                        Set(packer, cmd, page, ci.Global, (byte)(cmd + 7 * page + 1));
                    else if (ci.DataType == PMBusDataType.Word)
                        SetWord(packer, cmd, page, ci.Global, (ushort)(0x1100 * (page + 1) + cmd));
                    set++;
                }
            }
            Assert.Greater(set, 10);

            NvmByteStream image = packer.GetUserByteStream();

            var unpacker = create();
            unpacker.DataLoaded();
            unpacker.SetUserByteStream(new NvmByteStream(image.DataBytes));

            foreach (int page in Pages(packer))
            {
                for (int cmd = 0; cmd < 256; cmd++)
                {
                    Ltcg1CommandInfo ci = UserCommand(packer, cmd, page);
                    if (ci == null)
                        continue;
                    if (ci.DataType == PMBusDataType.Byte)
                        Assert.AreEqual(ci.Global ? packer.GetCommandByte(cmd) : packer.GetCommandByte(cmd, (byte)page),
                            ci.Global ? unpacker.GetCommandByte(cmd) : unpacker.GetCommandByte(cmd, (byte)page), ci.CommandName);
                    else if (ci.DataType == PMBusDataType.Word)
                        Assert.AreEqual(ci.Global ? packer.GetCommandWord(cmd) : packer.GetCommandWord(cmd, (byte)page),
                            ci.Global ? unpacker.GetCommandWord(cmd) : unpacker.GetCommandWord(cmd, (byte)page), ci.CommandName);
                }
            }
            CollectionAssert.AreEqual(image.DataBytes, unpacker.GetUserByteStream().DataBytes);
        }

        private static int[] Pages(Ltcg1NvmPackingBase packer)
        {
            var pages = new int[packer.NPages];
            for (int i = 0; i < pages.Length; i++)
                pages[i] = i;
            return pages;
        }

        // Global commands are visited on page 0 only.
        private static Ltcg1CommandInfo UserCommand(Ltcg1NvmPackingBase packer, int cmd, int page)
        {
            if (!packer.CommandDefined(cmd))
                return null;
            Ltcg1CommandInfo ci = packer.FetchCommand(cmd);
            if (!ci.UserNvm || (ci.Global && page != 0))
                return null;
            return ci;
        }

        private static void Set(Ltcg1NvmPackingBase packer, int cmd, int page, bool global, byte value)
        {
            if (global)
                packer.SetCommandByte(cmd, value);
            else
                packer.SetCommandByte(cmd, (byte)page, value);
        }

        private static void SetWord(Ltcg1NvmPackingBase packer, int cmd, int page, bool global, ushort value)
        {
            if (global)
                packer.SetCommandWord(cmd, value);
            else
                packer.SetCommandWord(cmd, (byte)page, value);
        }
    }
}
