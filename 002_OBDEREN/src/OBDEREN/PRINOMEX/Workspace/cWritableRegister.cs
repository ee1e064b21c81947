namespace OBDEREN.PRINOMEX.Workspace
{
    /// <summary>
    /// Column labels and register-write protocol names of the LTPP4 production file, in the form
    /// of the "Write_Mask_Reg" name written beside them.
    /// </summary>
    public static class cWritableRegister
    {
        public const string StrToolOpenItem = "Tool_Open_Item";
        public const string StrAvilcProject = "Avilc_Project";
        public const string StrOpenItemType = "Open_Item_Type";
        public const string StrOpenItemFilename = "Open_Item_Filename";

        public const string StrWriteReg = "Write_Reg";
        public const string StrWriteByteReg = "Write_Byte_Reg";
        public const string StrWriteWordReg = "Write_Word_Reg";
        public const string StrWriteBlockReg = "Write_Block_Reg";
        public const string StrWriteFixedSizeBlockReg = "Write_Fixed_Size_Block_Reg";
    }
}
