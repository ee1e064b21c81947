/*
 * Holds a chip stream index and page number, set once in the constructor and exposed read-only
 * through IDevicePageContext.
 */
namespace LorveRia.Plugin
{
    public class DevicePageContext : IDevicePageContext
    {
        private int _chipStreamIndex;
        private int _pageNum;
        public DevicePageContext(int chipStreamIndex, int pageNum)
        {
            _chipStreamIndex = chipStreamIndex;
            _pageNum = pageNum;
        }
        public int ChipStreamIndex { get { return _chipStreamIndex; } }
        public int PageNum { get { return _pageNum; } }
    }
}
