namespace Linear.common.mh.LabInterfaces
{
    /// <summary>
    /// Limits of the NVM command tables.
    /// </summary>
    public static class NvmInfo
    {
        /// <summary>
        /// A command's page count must stay below this.
        /// </summary>
        public const int NVM_PAGES = 31;
    }
}
