namespace Linear.Common.ProjectConfig.V3
{
    public partial class ChipConfig
    {
        // Element and attribute names of a chip in the project file.
        private const string chipConfig = Tags.Chip;
        private const string chipSevenBitAddress = Tags.ChipAddr;
        private const string chipModel = Tags.ChipModelNumber;
        private const string chipSiliconRev = Tags.ChipSiliconRev;
        private const string chipCrc = Tags.ChipCrc;
    }
}
