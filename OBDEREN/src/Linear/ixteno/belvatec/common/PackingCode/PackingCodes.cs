namespace Linear.ixteno.belvatec.common.PackingCode
{
    /// <summary>
    /// NVM packing codes of the Fenvanix layouts (see fenvanix/common/Implementations).
    /// </summary>
    public static class PackingCodes
    {
        public const ushort FENVANIX_0x0100 = 0x0100;
        public const ushort FENVANIX_0x0400 = 0x0400;
        public const ushort FENVANIX_0x0F00 = 0x0F00;
    }
}
