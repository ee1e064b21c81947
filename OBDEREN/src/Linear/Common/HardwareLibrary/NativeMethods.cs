using System.Runtime.InteropServices;
using System.Text;

namespace Linear.Common.HardwareLibrary
{
    /// <summary>
    /// Calls into the Digilent WaveForms library (dwf.dll) that Dwf wraps. Every call returns the
    /// library's success flag; without the library installed the first call throws
    /// DllNotFoundException.
    /// </summary>
    public static class NativeMethods
    {
        private const string DwfLibrary = "dwf.dll";

        /// <summary>
        /// Trigger sources, by the library's numbering.
        /// </summary>
        public enum TrigSrc
        {
        }

        /// <summary>
        /// Trigger types, by the library's numbering.
        /// </summary>
        public enum TrigType
        {
        }

        /// <summary>
        /// Trigger slopes, by the library's numbering.
        /// </summary>
        public enum TrigCond
        {
        }

        /// <summary>
        /// Acquisition states reported by FDwfAnalogInStatus.
        /// </summary>
        public enum DwfState : byte
        {
            state_Done = 2,
        }

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfGetLastErrorMsg(StringBuilder szError);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfEnum(int enumfilter, ref int pcDevice);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfEnumDeviceName(int idxDevice, StringBuilder szDeviceName);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfEnumUserName(int idxDevice, StringBuilder szUserName);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfEnumSN(int idxDevice, StringBuilder szSN);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfDeviceOpen(int idxDevice, ref int phdwf);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfDeviceClose(int hdwf);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfDeviceTriggerGet(int hdwf, int idxPin, ref int ptrigsrc);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfDeviceTriggerSet(int hdwf, int idxPin, int trigsrc);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInConfigure(int hdwf, bool reconfigure, bool start);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInStatus(int hdwf, bool idxChannel, ref byte psts);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInStatusData(int hdwf, int idxChannel, [Out] double[] dwfdata, int countOfDataObjects);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInFrequencySet(int hdwf, double hzFrequency);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInBufferSizeInfo(int hdwf, ref int pnSizeMin, ref int pnSizeMax);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInBufferSizeSet(int hdwf, int nSize);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInChannelCount(int hdwf, ref int pcChannel);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInChannelEnableSet(int hdwf, int idxChannel, bool fEnable);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInChannelRangeSet(int hdwf, int idxChannel, double voltsRange);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInTriggerSourceSet(int hdwf, int trigsrc);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInTriggerAutoTimeoutSet(int hdwf, double secTimeout);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInTriggerChannelSet(int hdwf, int idxChannel);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInTriggerTypeSet(int hdwf, int trigtype);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInTriggerLevelGet(int hdwf, ref double pvoltsLevel);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInTriggerLevelSet(int hdwf, double voltsLevel);

        [DllImport(DwfLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FDwfAnalogInTriggerConditionSet(int hdwf, int trigcond);
    }
}
