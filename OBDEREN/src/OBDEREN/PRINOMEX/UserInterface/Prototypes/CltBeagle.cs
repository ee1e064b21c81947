/*
 * Wraps a Beagle bus analyzer through the Beagle API. Init finds the first attached device,
 * applies sample rate, timeout, latency, pull-up, power and SPI settings, then closes it again and
 * keeps only the port for later opens. Setting Capturing to true starts a background thread that
 * reopens that port, enables I2C capture and reads packets one at a time. That thread raises
 * NewI2CPacket for each packet, and CaptureStateChanged at start, roughly every half second, and
 * at the end. It stops at the packet limit, once packets span more than MaxSeconds, or when
 * Capturing goes false, and errors from Init and the thread are stored in LastException instead of
 * being thrown. Nested packet classes turn the raw words and sample-count timestamps into
 * addresses, ack flags, bits and nanoseconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using TotalPhase;
using Api = TotalPhase.BeagleApi;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes
{
    public class CltBeagle
    {
        /// <summary>
        /// Upper bound on packets read by one capture run; the loop stops once this many non-empty
        /// packets have been read.
        /// </summary>
        private int _maxPackets;
        /// <summary>
        /// Capture window in seconds, measured between packet timestamps (first packet to current),
        /// not wall-clock time.
        /// </summary>
        private double _maxSeconds;
        private Thread _captureThread;
        /// <summary>
        /// Handle returned by bg_open; a value of zero or below is treated as an open failure by
        /// checkBeagleOpenError.
        /// </summary>
        private int _beagle;
        /// <summary>
        /// Port chosen by Init through getPort; Connect reopens this same port, so Init has to run
        /// first or port 0 is used.
        /// </summary>
        private int _beaglePort;
        /// <summary>
        /// Shared between the caller and the capture thread: the setter or StopI2CCapture clears
        /// it, and the loop reads it after every read attempt.
        /// </summary>
        private bool _capturing;
        /// <summary>
        /// Last error caught by Init or the capture thread; cleared at the start of each of them.
        /// </summary>
        private Exception _exception;
        /// <summary>
        /// Written by the capture thread as it goes; it holds the zero-based number of the latest
        /// packet, so after three packets it reads 2.
        /// </summary>
        private ulong _numPacketsCaptured;

        /// <summary>
        /// Defaults give a run of at most 1000 packets or one second of bus time, whichever comes
        /// first.
        /// </summary>
        public CltBeagle()
        {
            _maxPackets = 1000;
            _maxSeconds = 1;
        }

        public int MaxPackets
        {
            get { return _maxPackets; }
            set
            {
                _maxPackets = value;
            }
        }

        public double MaxSeconds
        {
            get { return _maxSeconds; }
            set
            {
                _maxSeconds = value;
            }
        }

        /// <summary>
        /// Read through the current handle, so the value is only meaningful while the device is
        /// open.
        /// </summary>
        public int BufferSize
        {
            get { return TotalPhase.BeagleApi.bg_host_buffer_size(_beagle, 0); }
        }

        public int BufferFree
        {
            get { return TotalPhase.BeagleApi.bg_host_buffer_free(_beagle); }
        }

        public bool Capturing
        {
            get { return _capturing; }
            // _capturing is set before the thread starts so the loop's first check does not see
            // false and quit at once.
            set
            {
                _capturing = value;
                if (value)
                {
                    // The arguments are passed, but the thread reads the _maxPackets and
                    // _maxSeconds fields directly.
                    StartI2CCapture(_maxPackets, _maxSeconds);
                }
                else
                {
                    // Blocks the caller until the capture thread exits, which can take up to one
                    // read timeout after the flag is cleared.
                    StopI2CCapture();
                }
            }
        }

        public Exception LastException
        {
            get { return _exception; }
        }

        public ulong NumPacketsCaptured
        {
            get { return _numPacketsCaptured; }
        }

        /// <summary>
        /// Runs on the capture thread, so a failure to open or enable surfaces as LastException
        /// rather than at the caller.
        /// </summary>
        public void SetupI2CCapture()
        {
            // Determine if a device is attached.  Open it.
            Connect();
            enableI2CCapture();
        }

        public void StartI2CCapture(int maxPackets, double maxSeconds)
        {
            // A new thread per run; the previous one is not reused, and StopI2CCapture joins only
            // the latest one.
            _captureThread = new Thread(this.captureI2CThread);
            _captureThread.Start();
        }

        public event EventHandler CaptureStateChanged;

        public event NewI2CPacketHandler NewI2CPacket;

        public void StopI2CCapture()
        {
            // Clearing the flag makes the loop break after its current read returns; Join then
            // waits for the device to be disabled and closed.
            _capturing = false;
            _captureThread.Join();
        }

        /// <summary>
        /// Returns a fraction from 0 to 1 taken from the host buffer counters, and 0 whenever no
        /// capture is running.
        /// </summary>
        public float PercentBufferUsed()
        {
            if (_capturing)
            {
                return percentBufferUsed();
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads one I2C packet from the open device; each ushort word carries the data byte in its
        /// low 8 bits and a NACK flag in bit 0x100.
        /// </summary>
        public BeagleI2CPacket ReadI2CPacket(uint packetNum)
        {
            // Ask for _maxbytes_ bytes to prevent "short buffer" errors.
            int timing_max = Api.bg_bit_timing_size(BeagleProtocol.BG_PROTOCOL_I2C, _maxbytes_);

            // Fresh arrays per call mean each packet object owns its own data and timing buffers.
            ushort[] data_i2c = new ushort[_maxbytes_];
            uint[] timing = new uint[timing_max];
            uint freq;

            // The returned rate is passed to the packet as its sample rate in kHz for timestamp
            // conversion.
            freq = (uint)TotalPhase.BeagleApi.bg_samplerate(_beagle, 0);

            uint status = 0;
            ulong time_sop = 0;
            ulong time_duration = 0;
            uint utime_dataoffset = 0;

            // Read beagle time, data bytes and bit timing of the I2C packet, if one
            // is available.
            int count =
                (int)Api.bg_i2c_read_bit_timing(_beagle, ref status, ref time_sop,
                ref time_duration, ref utime_dataoffset,
                _maxbytes_, data_i2c, timing_max, timing);

            // Returning null here lets the capture loop skip reads that came back empty. Negative
            // error codes are skipped the same way.
            if (count <= 0)
            {
                // The capture loop treats null as no packet and does not advance its packet
                // counter.
                return null;
            }

            BeagleI2CPacket packet = new BeagleI2CPacket((uint)count, status, time_sop,
                time_duration, utime_dataoffset, timing,
                freq, packetNum, data_i2c);

            return packet;
        }

        /// <summary>
        /// Unlike ReadI2CPacket this never returns null: a zero or negative count becomes an empty
        /// packet through Math.Max, so callers must check NumRawDataBytes.
        /// </summary>
        public BeagleSPIPacket ReadSPIPacket(uint packetNum)
        {
            int max_bytes = 100;

            // Ask for max_bytes bytes to prevent "short buffer" errors.
            int timing_max = Api.bg_bit_timing_size(BeagleProtocol.BG_PROTOCOL_SPI, max_bytes);

            byte[] data_in = new byte[max_bytes];
            byte[] data_out = new byte[max_bytes];
            uint[] timing = new uint[timing_max];
            uint freq;

            freq = (uint)TotalPhase.BeagleApi.bg_samplerate(_beagle, 0);

            uint status = 0;
            ulong time_sop = 0;
            ulong time_ns = 0;
            ulong time_duration = 0;
            uint utime_dataoffset = 0;

            // Read beagle time, data bytes and bit timing of the SPI packet, if one
            // is available.
            int count =
                (int)Api.bg_spi_read_bit_timing(_beagle, ref status, ref time_sop,
                    ref time_duration, ref utime_dataoffset, max_bytes, data_in,
                    max_bytes, data_out, timing_max, timing);

            time_ns = TIMESTAMP_TO_NS(time_sop, freq);

            // data_in is passed in the constructor's MOSI position and data_out in its MISO
            // position.
            BeagleSPIPacket packet = new BeagleSPIPacket((uint)Math.Max(count, 0), status, time_sop,
                time_duration, utime_dataoffset, timing,
                freq, packetNum, data_in, data_out);

            return packet;
        }

        /// <summary>
        /// Converts a sample-count timestamp to nanoseconds; with samplerate_khz 20000 the divisor
        /// is 20000 / 1000 = 20, so a stamp of 40 becomes 40 * 1000 / 20 = 2000 ns. The divisor
        /// uses integer division, so rates below 1000 kHz give a zero divisor.
        /// </summary>
        public static ulong TIMESTAMP_TO_NS(ulong stamp, uint samplerate_khz)
        {
            return stamp * 1000 / (samplerate_khz / 1000);
        }

        /// <summary>
        /// Configures the device and closes it again; afterwards only _beaglePort and any stored
        /// exception remain, and the capture path reopens the port through Connect.
        /// </summary>
        public void Init()
        {
            try
            {
                _exception = null;
                int samplerate = 20000;
                uint timeout = 500;
                uint latency = 200;
                // Disable pull-ups and target power.
                byte pullup = 0;
                byte power = 0;



                // Determine if a device is attached.  Open it.
                _beaglePort = getPort();
                _beagle = Api.bg_open(_beaglePort);
                checkBeagleOpenError();


                // bg_samplerate returns the applied rate, or a negative status code that is turned
                // into readable text before throwing.
                samplerate = Api.bg_samplerate(_beagle, samplerate);
                if (samplerate < 0)
                {
                    // Print reasonably detailed error messages.
                    Console.Write("error: {0}\n", Api.bg_status_string(samplerate));
                    throw new Exception("bg_samplerate");
                }
                Console.Write("samplerate = {0}\n", samplerate);

                Api.bg_timeout(_beagle, timeout);
                Console.Write("timeout = {0}\n", timeout);

                Api.bg_latency(_beagle, latency);
                Console.Write("latency = {0}\n", latency);
                Console.Write("interface = {0}\n",
                    (Api.bg_host_ifce_speed(_beagle) != 0) ? "high speed" : "full speed");

                Api.bg_i2c_pullup(_beagle, pullup);
                Api.bg_target_power(_beagle, power);
                Api.bg_spi_configure(_beagle, BeagleSpiSSPolarity.BG_SPI_SS_ACTIVE_LOW,
                    BeagleSpiSckSamplingEdge.BG_SPI_SCK_SAMPLING_EDGE_FALLING,
                    BeagleSpiBitorder.BG_SPI_BITORDER_MSB);

                Console.Write("\n");
                Console.Out.Flush();

                // Closes the handle opened above; nothing is left open after a successful Init.
                Disconnect();
            }
            catch (Exception ex)
            {
                // Any failure, including no device or a bad open, is kept for LastException
                // instead of reaching the caller.
                _exception = ex;
            }
        }

        /// <summary>
        /// Opens _beaglePort and, if the first attempt returns a negative code, closes that handle
        /// and tries once more before checking the result.
        /// </summary>
        public void Connect()
        {
            // Determine if a device is attached.  Open it.

            _beagle = Api.bg_open(_beaglePort);

            if (_beagle < 0)
            {
                Disconnect();
                _beagle = Api.bg_open(_beaglePort);
            }

            checkBeagleOpenError();
        }

        /// <summary>
        /// bg_close's return code is discarded, so a failed close is silent.
        /// </summary>
        public void Disconnect()
        {
            int ret = Api.bg_close(_beagle);
        }

        public void StopSPICapture()
        {

        }

        public void StartSPICapture()
        {
            enableSPICapture();
        }

        private const int _maxbytes_ = 10;

        /// <summary>
        /// Writes the flag names found in a read status word, for example status 0x0803 prints "
        /// STATUS = READ_ERR_PARTIAL_LAST_BYTE(3)" with the low byte in brackets, and status 0
        /// prints " STATUS = OK".
        /// </summary>
        private void print_general_status(uint status)
        {
            Console.Write(" STATUS =");
            if (status == 0)
            {
                Console.Write(" OK");
            }

            if ((status & (uint)BeagleI2CPacket.eBeagleStatus.BG_READ_TIMEOUT) != 0)
            {
                Console.Write(" READ_TIMEOUT");
            }

            if ((status & (uint)BeagleI2CPacket.eBeagleStatus.BG_READ_ERR_MIDDLE_OF_PACKET) != 0)
            {
                Console.Write(" READ_ERR_MIDDLE_OF_PACKET");
            }

            if ((status & (uint)BeagleI2CPacket.eBeagleStatus.BG_READ_ERR_SHORT_BUFFER) != 0)
            {
                Console.Write(" READ_ERR_SHORT_BUFFER");
            }

            if ((status & (uint)BeagleI2CPacket.eBeagleStatus.BG_READ_ERR_PARTIAL_LAST_BYTE) != 0)
            {
                Console.Write(" READ_ERR_PARTIAL_LAST_BYTE({0})",
                    status & 0xff);
            }
        }

        private void print_i2c_status(uint status)
        {
            // User warning, I2C slave pulling the clock signal low.
            if ((status & (uint)BeagleI2CPacket.eBeagleStatus.BG_READ_I2C_NO_STOP) != 0)
            {
                Console.Write(" No_STOP");
            }
        }

        /// <summary>
        /// Capture loop body: it opens and enables the device, then reads until the packet limit,
        /// the MaxSeconds span, or a cleared _capturing flag, and finally disables and closes the
        /// device. The events run on this thread, not the caller's.
        /// </summary>
        private void captureI2CThread()
        {
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();

            stopwatch.Reset();
            stopwatch.Start();

            _numPacketsCaptured = 0;

            if (CaptureStateChanged != null)
            {
                CaptureStateChanged(this, new EventArgs());
            }

            _exception = null;
            try
            {
                SetupI2CCapture();

                uint numRead = 0;
                bool firstPacket = true;
                // Seconds of the first packet's timestamp, used as the origin for the MaxSeconds
                // window.
                double firstPacketTime = 0f;

                while (numRead < _maxPackets)
                {
                    var packet = ReadI2CPacket(numRead);
                    if (packet != null)
                    {
                        if (NewI2CPacket != null)
                        {
                            NewI2CPacket(this, new I2CPacketEventArgs(packet));
                        }

                        // The packet that crosses the window has already been handed to
                        // NewI2CPacket before the loop breaks, so listeners see one packet past
                        // the span. For example, with MaxSeconds 1 and a first packet at 2.0 s, a
                        // packet at 3.1 s is raised and then ends the run.
                        if (!firstPacket && packet.TimeSOPns / 1000000000f - firstPacketTime > _maxSeconds)
                        {
                            break;
                        }

                        if (firstPacket)
                        {
                            firstPacket = false;
                            firstPacketTime = packet.TimeSOPns / 1000000000f;
                        }

                        _numPacketsCaptured = numRead;

                        // Throttles progress events to about one every 500 ms of wall time while
                        // packets keep arriving.
                        if (stopwatch.ElapsedMilliseconds > 500)
                        {
                            stopwatch.Reset();
                            stopwatch.Start();
                            if (CaptureStateChanged != null)
                            {
                                CaptureStateChanged(this, new EventArgs());
                            }
                        }

                        numRead += 1;
                    }

                    // Checked after every read attempt, including empty ones, so a stop request
                    // takes effect within one read timeout.
                    if (!_capturing)
                    {
                        break;
                    }
                }

                // Disable and close happen only on normal exit; if an exception is thrown, the
                // handle is left as it was.
                int ret = Api.bg_disable(_beagle);
                ret = Api.bg_close(_beagle);
            }

            catch (Exception ex)
            {
                _exception = ex;
            }

            finally
            {
                // Runs on every exit path so Capturing reads false and listeners get a final state
                // change after success or failure.
                _capturing = false;

                if (CaptureStateChanged != null)
                {
                    CaptureStateChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Returns used / (used + free); 256 used and 768 free give 0.25. Zero or negative counts,
        /// which include error codes, give 0.
        /// </summary>
        private float percentBufferUsed()
        {
            float used = TotalPhase.BeagleApi.bg_host_buffer_used(_beagle);
            float free = TotalPhase.BeagleApi.bg_host_buffer_free(_beagle);

            if (used == 0 || used < 0)
            {
                return 0;
            }

            return used / (used + free);
        }

        /// <summary>
        /// The 500 ms read timeout bounds how long each ReadI2CPacket call can block, which in turn
        /// bounds how long StopI2CCapture waits.
        /// </summary>
        private void enableI2CCapture()
        {
            // Choose the baudrate.
            Api.bg_samplerate(_beagle, 20000);

            // Start polling for I2C traffic.
            if (Api.bg_enable(_beagle, BeagleProtocol.BG_PROTOCOL_I2C) != 0)
            {
                throw new Exception("Could not enable Beagle capturing I2C");
            }

            Api.bg_timeout(_beagle, 500);
        }

        /// <summary>
        /// Only selects the rate and enables SPI; no read timeout is set here, unlike the I2C path.
        /// </summary>
        private void enableSPICapture()
        {//Default to buad rate 50000
            Api.bg_samplerate(_beagle, 50000);

            // Start polling for SPI traffic.
            if (Api.bg_enable(_beagle, BeagleProtocol.BG_PROTOCOL_SPI) != 0)
            {
                throw new Exception("Could not enable Beagle capturing SPI");
            }
        }

        /// <summary>
        /// Console dump of I2C traffic: num_packets 0 means run without limit, a negative read
        /// count ends the loop, a zero count prints the status line and continues, and a failed
        /// enable exits the whole process.
        /// </summary>
        private void i2cdump(int max_bytes, int num_packets)
        {
            // Ask for max_bytes bytes to prevent "short buffer" errors.
            int timing_max = Api.bg_bit_timing_size(BeagleProtocol.BG_PROTOCOL_I2C, max_bytes);

            ushort[] data_i2c = new ushort[max_bytes];
            uint[] timing = new uint[timing_max];
            uint freq;

            freq = (uint)TotalPhase.BeagleApi.bg_samplerate(_beagle, 20000);

            // Start polling for I2C traffic.
            if (Api.bg_enable(_beagle, BeagleProtocol.BG_PROTOCOL_I2C) != 0)
            {
                Console.Write("Could not enable Beagle capturing I2C\n");
                Environment.Exit(1);
            }

            Console.Write(" Sec      Time __________Data Bytes________ __Timing_Bytes_\n");
            Console.Out.Flush();

            for (int i = 0; (i < num_packets || num_packets == 0); i++)
            {
                uint status = 0;
                ulong time_sop = 0;
                ulong time_ns = 0;
                ulong time_duration = 0;
                uint utime_dataoffset = 0;

                // Read beagle time, data bytes and bit timing of the I2C packet, if one
                // is available.
                int count =
                    (int)Api.bg_i2c_read_bit_timing(_beagle, ref status, ref time_sop,
                    ref time_duration, ref utime_dataoffset,
                    max_bytes, data_i2c, timing_max, timing);

                time_ns = TIMESTAMP_TO_NS(time_sop, freq);

                // Display packet metadata.
                Console.Write(" #{0:4} @ {1,15:#,#}", i, time_ns);
                Console.Write("--");

                if (count < 0)
                {
                    Console.Write(" ERROR: {0}\n", count);
                }

                print_general_status(status);
                print_i2c_status(status);
                Console.Write(": ");

                // Display any error messages.
                if (count <= 0)
                {
                    Console.Write("\n");
                    Console.Out.Flush();

                    if (count < 0)
                        break;

                    continue;
                }

                Console.Write(" ");

                // Display I2C address.
                int index = 0;
                // When capture began mid-packet the first word is not an address, so address
                // decoding is skipped and every word is printed as data.
                if ((status & (uint)BeagleI2CPacket.eBeagleStatus.BG_READ_ERR_MIDDLE_OF_PACKET) == 0)
                {
                    Console.Write("| ");

                    // Determine address size (7-bit or 10-bit) from first byte.
                    if (count >= 1)
                    {
                        int NO_ACK = (data_i2c[0] & 0x100);

                        // A 10-bit address needs two words and a first word matching 11110xx0
                        // under mask 0xf9 with an ack. Otherwise the 7-bit form is used: first
                        // word 0xA1 prints "50r".
                        if ((count == 1) || ((data_i2c[0] & 0xf9) != 0xf0) || (NO_ACK != 0))
                        {
                            Console.Write("{0:x2}{1}{2} ",
                                (data_i2c[0] & 0xff) >> 1,
                                (data_i2c[0] & 1) != 0 ? 'r' : 'w',
                                NO_ACK != 0 ? "(noack)" : "");
                            index++;
                        }
                        else
                        {
                            // Bits 1-2 of the first word become address bits 8-9; first word 0xF4
                            // and second 0x56 give (0xF4 << 7) & 0x300 = 0x200, OR 0x56 = 0x256,
                            // printed as "256w".
                            Console.Write("{0:x3}{1}{2} ",
                                (data_i2c[0] << 7) & 0x300 | data_i2c[1] & 0xff,
                                (data_i2c[0] & 1) != 0 ? 'r' : 'w',
                                NO_ACK != 0 ? "(noack)" : "" );
                            index += 2;
                        }
                    }
                }


                // Display I2C data.
                count -= index;
                for (int dataStart = 0; dataStart < count; dataStart++)
                {
                    int NO_ACK = data_i2c[index] & 0x100;

                    Console.Write("{0:x2}{1} ", data_i2c[index] & 0xff,
                        NO_ACK != 0 ? "(noack)" : "");
                    index++;
                }

                // Check if I2C stop bit is found.
                if ((status & (uint)BeagleI2CPacket.eBeagleStatus.BG_READ_I2C_NO_STOP) == 0)
                {
                    // A trailing apostrophe marks that a stop condition was seen.
                    Console.Write("'");
                }

                Console.Write("\n");
                Console.Out.Flush();
            }
            Api.bg_disable(_beagle);
        }

        /// <summary>
        /// Lists up to 16 attached devices on the console and returns the port of the first one
        /// found, even when it is marked in use. With no devices the zeroed array yields port 0.
        /// </summary>
        private int getPort()
        {
            ushort[] portsArray = new ushort[16];
            uint[] uniqueidArray = new uint[16];
            int numElements = 16;
            // Find all the attached devices.
            int count = Api.bg_find_devices_ext(numElements, portsArray, numElements, uniqueidArray);
            Console.Write("\n{0} device(s) found:\n", count);

            // Limit to the size of the arrays.
            if (count > numElements)
            {
                count = numElements;
            }

            // Print the information on each device.
            for (int i = 0; i < count; ++i)
            {
                // Determine if the device is in-use.
                string status = "(avail)";
                // The 0x8000 bit flags an in-use device and is cleared so the port number itself
                // is printed and returned.
                if ((portsArray[i] & 0x8000) != 0)
                {
                    portsArray[i] = (ushort)(portsArray[i] & ~0x8000);
                    status = "(in-use)";
                }

                // Print the information about each device.
                Console.Write("port = {0:0000}{1}, uniqueId = {2:0000}-{3:000000}\n",
                    portsArray[i], status, uniqueidArray[i] / 1000000, uniqueidArray[i] % 1000000);
            }
            return portsArray[0];
        }

        private void checkBeagleOpenError()
        {
            // A handle of zero is rejected along with negative codes; the exception text names the
            // status through the BeagleStatus enum.
            if (_beagle <= 0)
            {
                Console.Write("Unable to open Total Phase Beagle device on port {0}\n", _beaglePort);
                Console.Write("Error code = {0}\n", _beagle);
                string message = string.Empty;
                if (_beagle == -2)
                    message = "Firmware loading issue";
                throw new Exception(string.Format("Unable to open Total Phase Beagle device\r\nError code = {0}\r\n{1}", (BeagleStatus)_beagle, message));
            }
        }

        /// <summary>
        /// Immutable view of one captured I2C packet. Only count, status, start timestamp, sample
        /// rate and data words are kept; the duration, offset, timing and packet number arguments
        /// are discarded.
        /// </summary>
        [Serializable]
        public class BeagleI2CPacket
        {
            private eBeagleStatus _status;
            private uint _samplerate_khz;

            /// <summary>
            /// Separate from _status and never set by the constructor; HasStop reads _status
            /// instead.
            /// </summary>
            public eBeagleStatus Status;

            /// <summary>
            /// Bit flags matching the status word returned by the read calls; values combine, so
            /// test them with a mask rather than by equality.
            /// </summary>
            [Flags]
            public enum eBeagleStatus //From TotalPhase.Beagle
            {
                BG_READ_OK = 0x0,
                BG_READ_TIMEOUT = 0x100,
                BG_READ_ERR_MIDDLE_OF_PACKET = 0x200,
                BG_READ_ERR_SHORT_BUFFER = 0x400,
                BG_READ_ERR_PARTIAL_LAST_BYTE = 0x800,
                BG_READ_ERR_UNEXPECTED = 0x1000,
                BG_READ_ERR_PARTIAL_LAST_BYTE_MASK = 0xf,
                BG_READ_I2C_NO_STOP = 0x00010000,
            };

            private ulong _time_sop;
            private ushort[] _data_in;
            private uint _count;

            public BeagleI2CPacket(uint count, uint status, ulong time_sop, ulong time_duration,
                uint time_dataoffset, uint[] timing, uint samplerate_khz, ulong packetNum, ushort[] data_in)
            {
                _status = (eBeagleStatus)status;
                _samplerate_khz = samplerate_khz;
                _time_sop = time_sop;
                _data_in = data_in;
                _count = count;
            }



            /// <summary>
            /// Start-of-packet time in nanoseconds, converted with the sample rate captured when
            /// the packet was read.
            /// </summary>
            public double TimeSOPns
            {
                get
                {
                    return TIMESTAMP_TO_NS(_time_sop, _samplerate_khz);
                }
            }
            /// <summary>
            /// True when the NO_STOP flag is clear, meaning the packet ended with a stop condition.
            /// </summary>
            public bool HasStop
            {
                get
                {
                    return (_status & eBeagleStatus.BG_READ_I2C_NO_STOP) == 0;
                }
            }

            /// <summary>
            /// Drops the read/write bit from the first word's low byte: 0xA1 gives 0x50. This only
            /// applies to a 7-bit address at the start of the packet.
            /// </summary>
            public byte SevenBitAddress
            {
                get
                {
                    return (byte)((_data_in[0] & 0xff) >> 1);
                }
            }

            /// <summary>
            /// Second word of the packet; with a 10-bit address this is the address's low byte
            /// rather than a command.
            /// </summary>
            public DataByte CommandByte
            {
                get
                {
                    return new DataByte(_data_in[1]);
                }
            }

            public uint NumRawDataBytes
            {
                get { return _count; }
            }

            /// <summary>
            /// Yields every captured word including the address word(s), lazily, so it reads the
            /// array at enumeration time.
            /// </summary>
            public IEnumerable<DataByte> RawDataBytes
            {
                get
                {
                    for (int i = 0; i < _count; i++)
                    {
                        yield return new DataByte(_data_in[i]);
                    }
                }
            }

            public void Append(BeagleI2CPacket packet)
            {
            }

            /// <summary>
            /// Index is not checked against the count, only against the array length of _maxbytes_
            /// words.
            /// </summary>
            public DataByte GetRawDataByte(int i)
            {
                return new DataByte(_data_in[i]);
            }

            /// <summary>
            /// One captured I2C word: 0x1A5 gives Data 0xA5 and Acked false because bit 0x100 is
            /// set.
            /// </summary>
            public class DataByte
            {
                private ushort _data;
                public DataByte(ushort data)
                {
                    _data = data;
                }

                public bool Acked
                {
                    get
                    {
                        return (_data & 0x100) == 0;
                    }
                }

                public byte Data
                {
                    get
                    {
                        return (byte)(_data & 0xff);
                    }
                }
            }
        }

        /// <summary>
        /// Immutable view of one SPI packet holding the two byte streams, the start timestamp and
        /// the sample rate; status and timing arguments are not stored.
        /// </summary>
        [Serializable]
        public class BeagleSPIPacket
        {
            private uint _samplerate_khz;

            public eBeagleStatus Status;
            [Flags]
            public enum eBeagleStatus //From TotalPhase.Beagle
            {
                BG_READ_OK = 0x0,
                BG_READ_TIMEOUT = 0x100,
                BG_READ_ERR_MIDDLE_OF_PACKET = 0x200,
                BG_READ_ERR_SHORT_BUFFER = 0x400,
                BG_READ_ERR_PARTIAL_LAST_BYTE = 0x800,
                BG_READ_ERR_UNEXPECTED = 0x1000,
                BG_READ_ERR_PARTIAL_LAST_BYTE_MASK = 0xf,
                BG_READ_I2C_NO_STOP = 0x00010000,
            };

            private ulong _time_sop;
            private uint _count;
            private byte[] _data_miso;
            private byte[] _data_mosi;

            public BeagleSPIPacket(uint count, uint status, ulong time_sop, ulong time_duration,
                uint utime_dataoffset, uint[] timing, uint samplerate_khz, ulong packetNum, byte[] data_mosi, byte[] data_miso)
            {
                _samplerate_khz = samplerate_khz;
                _time_sop = time_sop;
                _data_miso = data_miso;
                _data_mosi = data_mosi;
                _count = count;
            }



            /// <summary>
            /// Same sample-count to nanosecond conversion as the I2C packet.
            /// </summary>
            public double TimeSOPns
            {
                get
                {
                    return TIMESTAMP_TO_NS(_time_sop, _samplerate_khz);
                }
            }

            public uint NumRawDataBytes
            {
                get { return _count; }
            }

            /// <summary>
            /// Both byte streams are enumerated up to the same count, since one SPI transfer moves
            /// a byte each way.
            /// </summary>
            public IEnumerable<byte> RawMosiDataBytes
            {
                get
                {
                    for (int i = 0; i < _count; i++)
                    {
                        yield return _data_mosi[i];
                    }
                }
            }

            public IEnumerable<byte> RawMisoDataBytes
            {
                get
                {
                    for (int i = 0; i < _count; i++)
                    {
                        yield return _data_miso[i];
                    }
                }
            }

            public void Append(BeagleI2CPacket packet)
            {
            }

            /// <summary>
            /// Returns the raw start-of-packet timestamp in sample units for every num and bitNum,
            /// not a per-bit time.
            /// </summary>
            public double GetBitTime(int num, byte bitNum)
            {
                return _time_sop;
            }

            /// <summary>
            /// Bit 0 is the most significant bit: for byte 0x80, bitNum 0 gives true and bitNum 7
            /// gives false.
            /// </summary>
            public bool GetMosiBitValue(int num, byte bitNum)
            {
                return ((_data_mosi[num] & (1 << (7 - bitNum))) == (1 << (7 - bitNum)));
            }

            public bool GetMisoBitValue(int num, byte bitNum)
            {
                return (_data_miso[num] & (1 << (7 - bitNum))) == (1 << (7 - bitNum));
            }

            /// <summary>
            /// Same decoding as the I2C DataByte: low 8 bits are data and bit 0x100 marks no ack.
            /// </summary>
            public class DataByte
            {
                private short _data;
                public DataByte(short data)
                {
                    _data = data;
                }

                public bool Acked
                {
                    get
                    {
                        return (_data & 0x100) == 0;
                    }
                }

                public byte Data
                {
                    get
                    {
                        return (byte)(_data & 0xff);
                    }
                }
            }
        }

        /// <summary>
        /// Signature used by NewI2CPacket, which is raised on the capture thread for each packet
        /// read.
        /// </summary>
        public delegate void NewI2CPacketHandler(object sender, I2CPacketEventArgs e);
    }
}
