using System;
using System.Runtime.InteropServices;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// The first revision of the DC1633 calibration record: gains and offsets only, without the
    /// squared-gain terms of DC1633EEPromDataRev21, which converts from it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DC1633EEPromDataRev1
    {
        private DateTime _startTime;
        private Guid _uniqueID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        private float[] _adcGains;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        private float[] _adcOffsets;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        private float[] _dacGains;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        private float[] _dacOffsets;

        public Guid UniqueId
        {
            get { return _uniqueID; }
        }

        public DateTime TestDate
        {
            get { return _startTime; }
        }

        public float getADCGain(int ch)
        {
            return _adcGains == null ? 0f : _adcGains[ch];
        }

        public double getADCOffset(int ch)
        {
            return _adcOffsets == null ? 0d : _adcOffsets[ch];
        }

        public float getDACGain(int ch)
        {
            return _dacGains == null ? 0f : _dacGains[ch];
        }

        public float getDACOffset(int ch)
        {
            return _dacOffsets == null ? 0f : _dacOffsets[ch];
        }
    }
}
