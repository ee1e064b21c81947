/*
 * Wraps a native waveform-device library handle so a caller can open one device, configure an
 * analog-in capture with a trigger, then start it, block until the capture completes and read back
 * a sample buffer. OpenFirst or OpenByIndex must succeed first, because every other instance
 * member passes the stored handle to the native calls. The expected order is SetupAcq once, then
 * DoAcq for each capture, which starts, re-arms, waits and reads; Close releases the handle.
 * Native return values are ignored everywhere except the device open call.
 */
using System;
using System.Text;
using ThreadingTimer = System.Threading.Timer;
using System.Diagnostics;
using System.Threading;

using Linear.Common.Interfaces;


namespace Linear.Common.HardwareLibrary
{
    public class Dwf
    {
        /// <summary>
        /// FDwfDeviceOpen fills this handle and every native call passes it; it stays 0 until
        /// FDwfDeviceOpen writes it.
        /// </summary>
        private Int32 _hdwf; // Device Handle variable.
        /// <summary>
        /// Name, user name and serial number start empty and are filled only after a successful
        /// open; the properties below just return them.
        /// </summary>
        private string _deviceName = "";
        private string _userName = "";
        private string _serialNumber = "";

        #region Public Porperties

        public static int NumDevices
        {
            get
            {
                // Static, so it needs no open handle; it returns whatever count the native
                // enumeration writes, or 0 if it writes nothing, and the argument 2 is passed as
                // is.
                Int32 numDevices = 0;
                NativeMethods.FDwfEnum(2, ref numDevices);

                return numDevices;
            }
        }


        public int SizeOfAcq
        {
            get
            {
                // The getter returns the second value the native query writes, which is the same
                // slot SetupAcq reads as the maximum buffer size; the first value is discarded.
                Int32 sizeOfAcq = 0;
                Int32 size = 0;
                NativeMethods.FDwfAnalogInBufferSizeInfo(_hdwf, ref size, ref sizeOfAcq);
                return sizeOfAcq;
            }
            set
            {
                NativeMethods.FDwfAnalogInBufferSizeSet(_hdwf, value);
            }
        }

        public NativeMethods.TrigSrc TrigIOSource
        {
            get
            {
                // Reads and writes the device trigger setting at index 0 only, casting between the
                // raw int and TrigSrc.
                int trigSrc = 0;
                NativeMethods.FDwfDeviceTriggerGet(_hdwf, 0, ref trigSrc);
                return (NativeMethods.TrigSrc)trigSrc;
            }

            set
            {
                NativeMethods.FDwfDeviceTriggerSet(_hdwf, 0, (int) value);
            }
        }

        public double TrigLevel
        {
            get
            {
                double triggerLevel = 0;
                NativeMethods.FDwfAnalogInTriggerLevelGet(_hdwf, ref triggerLevel);
                return triggerLevel;
            }
            set
            {
                NativeMethods.FDwfAnalogInTriggerLevelSet(_hdwf, value);
            }
        }


        public string SerialNumber
        {
            get
            {
                return _serialNumber;
            }

        }

        public string DeviceName
        {
            get
            {
                return _deviceName;
            }
        }

        public string UserName
        {
            get
            {
                return _userName;
            }
        }
        #endregion

        #region Public Methods
        public bool OpenFirst()
        {
            Trace.WriteLine("Dwf: OpenDevice Open the first available Digilent Waveforms device");
            // Passes -1 as the index, which OpenByIndex hands to the open call and to all three
            // name lookups.
            return OpenByIndex(-1);
        }

        public bool OpenByIndex(int deviceIndex)
        {
            Trace.WriteLine("Dwf: OpenDevice Open the given indexed Digilent devices");

            //open device
            StringBuilder stringBuilderVersion = new StringBuilder(512);
            // On failure the native error text is logged, false is returned, and the name fields
            // keep their previous values.
            if (!NativeMethods.FDwfDeviceOpen(deviceIndex, ref _hdwf))
            {
                NativeMethods.FDwfGetLastErrorMsg(stringBuilderVersion);
                Trace.WriteLine(string.Format("Dwf: OpenDevice Open dwf device Failed: {0}", stringBuilderVersion.ToString()));
                return false;
            }

            // One 1024-char builder is reused for the three lookups, and each result is converted
            // to a string before the next call.
            StringBuilder sbname = new StringBuilder(1024);
            NativeMethods.FDwfEnumDeviceName(deviceIndex, sbname);
            _deviceName = sbname.ToString();

            NativeMethods.FDwfEnumUserName(deviceIndex, sbname);
            _userName = sbname.ToString();

            NativeMethods.FDwfEnumSN(deviceIndex, sbname);
            _serialNumber = sbname.ToString();

            return true;
        }


        public void SetupAcq(
            NativeMethods.TrigSrc trigSrc,
            NativeMethods.TrigType trigType, 
            NativeMethods.TrigCond trigCond, 
            bool auto, 
            int channel)
        {
            // The native count query overwrites this, and every reported channel is then enabled,
            // not just the trigger channel.
            Int32 analogInChannelCount = 1;

            /*--------------------------------------------------------------------*/
            // Set up an analog in channel range is +/- 5 V
            NativeMethods.FDwfAnalogInChannelCount(_hdwf, ref analogInChannelCount);
            for (int iChannel = 0; iChannel < analogInChannelCount; iChannel++)
            {
                NativeMethods.FDwfAnalogInChannelEnableSet(_hdwf, iChannel, true);
            }
            //Set up the channel voltage range to 10 Volts (+/-5V)
            NativeMethods.FDwfAnalogInChannelRangeSet(_hdwf, -1, 5.0);

            // The sample rate is 20e6 per second and the buffer is then set to the largest size
            // reported, so capture time is size divided by rate, e.g. 8192 samples / 20e6 = about
            // 410 microseconds.
            const double frequency = 20e+6;
            NativeMethods.FDwfAnalogInFrequencySet(_hdwf, frequency);

            int nSize = 0;
            int nSizeMax = 0;
            NativeMethods.FDwfAnalogInBufferSizeInfo(_hdwf, ref nSize, ref nSizeMax);
            NativeMethods.FDwfAnalogInBufferSizeSet(_hdwf, nSizeMax);

            /*--------------------------------------------------------------------*/
            NativeMethods.FDwfAnalogInTriggerSourceSet(_hdwf, (int) trigSrc);

            // auto selects a 10.0 value for the auto-trigger timeout, otherwise 0.0 is passed.
            if (auto)
                NativeMethods.FDwfAnalogInTriggerAutoTimeoutSet(_hdwf, 10.0);
            else
                NativeMethods.FDwfAnalogInTriggerAutoTimeoutSet(_hdwf, 0.0);

            // Set up trigger on same channel as reference
            NativeMethods.FDwfAnalogInTriggerChannelSet(_hdwf, channel);
            NativeMethods.FDwfAnalogInTriggerTypeSet(_hdwf, (int) trigType);
            NativeMethods.FDwfAnalogInTriggerConditionSet(_hdwf, (int) trigCond);
            
            // Blocks the caller for 2 seconds after configuration before returning.
            Thread.Sleep(2000);
        }

        public void StartAcq()
        {
            // Starts the capture with the current settings without reconfiguring them.
            NativeMethods.FDwfAnalogInConfigure(_hdwf, reconfigure: false, start: true); // start it
        }

        public void WaitTrig()
        {
            // Wait for reference to trigger
            byte rgbSTS = 0;

            //this part seems to get really stuck waiting for the trigger, just wait until we get something
            do
            {
                // Polls with no delay or timeout and returns only when the reported state byte
                // equals the int value of state_Done.
                NativeMethods.FDwfAnalogInStatus(_hdwf, idxChannel: true, psts: ref rgbSTS);
            }
            while (rgbSTS != (int)NativeMethods.DwfState.state_Done);
        }

        public double[] DoAcq()
        {
            double[] values = null;

            //Get acquisition size
            var sizeOfAcq = SizeOfAcq;
            // Reads the current size and writes it straight back before starting, so the buffer
            // size is applied again from the device's own reported value.
            SizeOfAcq = sizeOfAcq;
            StartAcq();
			
            //Re-arm the acq
            NativeMethods.FDwfAnalogInConfigure(_hdwf,  reconfigure: false, start: true); 
            WaitTrig();

            // now aquire data
            Int32 analogInChannekCount = 1;

            // The count is fixed at 1, so only channel 0 is read and returned; if the count were
            // raised, values would keep only the last channel's data.
            for (int iChannel = 0; iChannel < analogInChannekCount; iChannel++)
            {
                values = GetAcqData(iChannel);
            }

            return values;
        }


        public double[] GetAcqData(int ch)
        {
            // SizeOfAcq is queried twice, once for the array length and once for the count, and
            // both must agree for the native copy to fit.
            double[] samplebuffer = new double[SizeOfAcq];
            NativeMethods.FDwfAnalogInStatusData(_hdwf, ch, dwfdata: samplebuffer, countOfDataObjects: SizeOfAcq);

            return samplebuffer;
        }

        public void Close()
        {
            // When Device handle is -1, closes all devices
            NativeMethods.FDwfDeviceClose(_hdwf);
        }
        #endregion
    }

}
