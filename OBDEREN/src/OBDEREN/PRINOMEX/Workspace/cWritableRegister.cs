namespace OBDEREN.PRINOMEX.Workspace
{
    /// <summary>
    /// Column labels of the LTPP4 production file, and the register-write protocols of the text and
    /// production files under the eWriteProtocol names their importers parse.
    /// </summary>
    public static class cWritableRegister
    {
        public const string StrToolOpenItem = "Tool_Open_Item";
        public const string StrAvilcProject = "Avilc_Project";
        public const string StrOpenItemType = "Open_Item_Type";
        public const string StrOpenItemFilename = "Open_Item_Filename";

        public const string StrWriteReg = "WW";
        public const string StrWriteByteReg = "WB";
        public const string StrWriteWordReg = "WW";
        public const string StrWriteBlockReg = "WK";
        public const string StrWriteFixedSizeBlockReg = "WX";
    }
}
