/*
 * Four levels numbered 0 to 3, from PageLevel up to SystemLevel.
 */
namespace Linear.Common.Interfaces
{
    public enum eViewingAltitude
    {
        PageLevel = 0,
        ChipLevel,
        GroupLevel,
        SystemLevel
    }
}
