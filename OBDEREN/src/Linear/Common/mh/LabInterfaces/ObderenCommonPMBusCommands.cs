using System;

namespace Linear.common.mh.LabInterfaces {

    /// <summary> PMBus commands and status bits that are common between PMBus 1.1 and 1.2 and come from the OBDEREN family of controllers. </summary>
    public class ObderenCommonPMBusCommands : PMBusCommands {

        /// <summary> This address is used to send a command to all rails in a device. </summary>
        /// <remarks> Not for read/write operations. The device will not respond to read/write addressed to this device. </remarks>
        public const int RAIL_ALL_DEVICE_ADDRESS = 0b1011010;   // PMBus address 90 or 0x5A

        /// <summary> Address of voltage reference bias generator (not a real PMBus device). </summary>
        public const int GLOBAL_DEVICE_ADDRESS = 0b1011011;     // PMBus address 91 or 0x5B

        #region Device specific PMBus addresses
        // Homogeneous addresses
        public const byte MFR_EE_UNLOCK    = 0xBD;
        public const byte MFR_EE_ERASE     = 0xBE;
        public const byte MFR_EE_DATA      = 0xBF;
        
        /// <summary>
        /// Commands below E0 other than the peak readbacks are configuration registers. The peak
        /// commands are only read here.
        /// </summary>
        public const byte MFR_CHAN_CONFIG  = 0xD0;
        public const byte MFR_CONFIG_ALL   = 0xD1;
        public const byte MFR_GPIO_FEN     = 0xD2;
        public const byte MFR_GPIO_RESPONSE= 0xD5;
        public const byte MFR_RETRY_DELAY  = 0xDB;
        public const byte MFR_RESTART_DELAY= 0xDC;
        public const byte MFR_VOUT_PEAK    = 0xDD;
        public const byte MFR_VIN_PEAK     = 0xDE;
        public const byte MFR_TEMPERATURE1_PEAK = 0xDF;
        public const byte MFR_CLEAR_PEAKS  = 0xE3;
        public const byte MFR_PADS         = 0xE5;
        public const byte MFR_ADDRESS      = 0xE6;
        public const byte MFR_SPECIAL_ID   = 0xE7;
        
        public const byte MFR_DATA_LOG_STORE = 0xEA;
        public const byte MFR_DATA_LOG_CLEAR = 0xEC;
        public const byte MFR_DATA_LOG_READ = 0xEE;
        public const byte MFR_COMMON       = 0xEF;

        public const byte MFR_IOUT_CAL_GAIN_TC = 0xF6;
        public const byte MFR_TEMP_1_GAIN_ADJUST = 0xF8;
        public const byte MFR_TEMP_1_OFFSET = 0xF9;
        #endregion


        #region Device level transactions
        public ObderenCommonPMBusCommands(IPMBusMaster1p2 master, int deviceAddress) : base(master, deviceAddress) { }
        public ObderenCommonPMBusCommands(IPMBusMaster1p2 master, int deviceAddress, bool testMode) : base(master, deviceAddress, testMode) { }


        /// <summary> Clear Peaks. </summary>
        /// <exception cref="IOException"> Thrown when the I2C operation has failed due to an I2C communications error (NAKed bus),
        ///           or an I2C operation such as stretched I2C clock has timed out. NAKed operations, such as a PMBus write of an illegal command,
        ///           are NOT considered a failure and will not throw any exceptions. </exception>
        public void MfrClearPeaks() {
            // Send-byte command with no data; it only reaches the device named by DeviceAddress.
            Master.SendCommand(DeviceAddress, MFR_CLEAR_PEAKS);
        }

        /// <summary> Manufacturer Channel Configuration. </summary>
        /// <exception cref="IOException"> Thrown when the I2C operation has failed due to an I2C communications error (NAKed bus),
        ///           or an I2C operation such as stretched I2C clock has timed out. NAKed operations, such as a PMBus write of an illegal command,
        ///           are NOT considered a failure and will not throw any exceptions. </exception>
        public byte MfrChanConfig {
            get { return Master.ReadByte(DeviceAddress, MFR_CHAN_CONFIG); }
            set { Master.WriteByte(DeviceAddress, MFR_CHAN_CONFIG, value); }
        }

        /// <summary> Manufacturer configuration common to all rails. </summary>
        /// <exception cref="IOException"> Thrown when the I2C operation has failed due to an I2C communications error (NAKed bus),
        ///           or an I2C operation such as stretched I2C clock has timed out. NAKed operations, such as a PMBus write of an illegal command,
        ///           are NOT considered a failure and will not throw any exceptions. </exception>
        public byte MfrConfigAll {
            get { return Master.ReadByte(DeviceAddress, MFR_CONFIG_ALL); }
            set { Master.WriteByte(DeviceAddress, MFR_CONFIG_ALL, value); }
        }

        /// <summary> Manufacturer Common Status Register. </summary>
        /// <exception cref="IOException"> Thrown when the I2C operation has failed due to an I2C communications error (NAKed bus),
        ///           or an I2C operation such as stretched I2C clock has timed out. NAKed operations, such as a PMBus write of an illegal command,
        ///           are NOT considered a failure and will not throw any exceptions. </exception>
        public bool MfrCommonWait {
            // True unless bits 0x40 and 0x20 are both set. Each MfrCommon property does its own
            // bus read, so reading several flags in turn can see different register states.
            get { return (Master.ReadByte(DeviceAddress, MFR_COMMON) & 0b1100000) != 0b1100000; }
        }
        public bool MfrCommonCalculationsPending {
            // The calculations are reported as pending while bit 0x20 reads as zero.
            get { return (Master.ReadByte(DeviceAddress, MFR_COMMON) & 0b0100000) == 0; }
        }
        public bool MfrCommonWriteProtect {
            get { return (Master.ReadByte(DeviceAddress, MFR_COMMON) & 0b0000001) != 0; }
        }
        public bool MfrCommonShareClockTimeout {
            get { return (Master.ReadByte(DeviceAddress, MFR_COMMON) & 0b0000010) != 0; }
        }

        /// <summary> Manufacturer PMBus Device Address. </summary>
        /// <exception cref="IOException"> Thrown when the I2C operation has failed due to an I2C communications error (NAKed bus),
        ///           or an I2C operation such as stretched I2C clock has timed out. NAKed operations, such as a PMBus write of an illegal command,
        ///           are NOT considered a failure and will not throw any exceptions. </exception>
        public int MfrAddress {
            get {
                byte value = Master.ReadByte(DeviceAddress, MFR_ADDRESS);
                // The read is widened to int so that the disabled state can be reported as -1
                // instead of a byte value.
                int returnValue = value;
                // When bit 7 is set the address is reported as disabled (-1), whatever the lower
                // bits hold. This mirrors the setter, which writes 0x80 for any negative value.
                if ((value & 0x80) != 0) returnValue = -1;        // Address is disabled
                return returnValue;
            }
            set {
                // The byte is taken before validation. All of the checks below still run before
                // the write, so a rejected value never reaches the bus.
                byte usethis = (byte)value;
                // Any negative value disables the address by writing 0x80, so -1 and -50 behave
                // the same.
                if (value < 0) usethis = 0x80;
                if (value == 12) throw new ArgumentOutOfRangeException("value", "PMBus address 12 is not valid for command MFR_ADDRESS");
                // Rejects the rail-all address (90) and the global address (91), because those are
                // shared addresses on these devices.
                if (value == RAIL_ALL_DEVICE_ADDRESS) throw new ArgumentOutOfRangeException("value", "PMBus address 90 is not valid for command MFR_ADDRESS");
                if (value == GLOBAL_DEVICE_ADDRESS) throw new ArgumentOutOfRangeException("value", "PMBus address 91 is not valid for command MFR_ADDRESS");
                // Values up to 119 pass, apart from 12, 90 and 91.
                if (value > 119) throw new ArgumentOutOfRangeException("value", "PMBus range is from 0 to 119, but not including 12, 90 or 91 on this particular device.");
                Master.WriteByte(DeviceAddress, MFR_ADDRESS, usethis);
            }
        }

        /// <summary> Pad pullup and pulldown register. </summary>
        /// <exception cref="IOException"> Thrown when the I2C operation has failed due to an I2C communications error (NAKed bus),
        ///           or an I2C operation such as stretched I2C clock has timed out. NAKed operations, such as a PMBus write of an illegal command,
        ///           are NOT considered a failure and will not throw any exceptions. </exception>
        public ushort MfrPads {
            // Word transactions carry 16 bits, unlike the byte-wide configuration registers above.
            get { return Master.ReadWord(DeviceAddress, MFR_PADS); }
            set { Master.WriteWord(DeviceAddress, MFR_PADS, value); }
        }

        /// <summary> Manufacturer defined 8-bit mask indicating which fault responses to propogate to GPIO pins. </summary>
        /// <exception cref="IOException"> Thrown when the I2C operation has failed due to an I2C communications error (NAKed bus),
        ///           or an I2C operation such as stretched I2C clock has timed out. NAKed operations, such as a PMBus write of an illegal command,
        ///           are NOT considered a failure and will not throw any exceptions. </exception>
        public ushort MfrGpioPropogate {
            // Read and written as a full word even though the summary describes an 8-bit mask.
            // Callers get and set the whole 16 bits.
            get { return Master.ReadWord(DeviceAddress, MFR_GPIO_FEN); }
            set { Master.WriteWord(DeviceAddress, MFR_GPIO_FEN, value); }
        }

        /// <summary> Fault response for faults propogated to the GPIO pin. </summary>
        /// <exception cref="IOException"> Thrown when the I2C operation has failed due to an I2C communications error (NAKed bus),
        ///           or an I2C operation such as stretched I2C clock has timed out. NAKed operations, such as a PMBus write of an illegal command,
        ///           are NOT considered a failure and will not throw any exceptions. </exception>
        public byte MfrGpioResponse {
            get { return Master.ReadByte(DeviceAddress, MFR_GPIO_RESPONSE); }
            set { Master.WriteByte(DeviceAddress, MFR_GPIO_RESPONSE, value); }
        }
        #endregion

        #region Rail level transactions

        /// <summary> Manufacturer defined Vout peak indicator. </summary>
        /// <exception cref="IOException"> Thrown when the I2C operation has failed due to an I2C communications error (NAKed bus),
        ///           or an I2C operation such as stretched I2C clock has timed out. NAKed operations, such as a PMBus write of an illegal command,
        ///           are NOT considered a failure and will not throw any exceptions. </exception>
        public double MfrVoutPeak {
            // The raw 16-bit word is an unsigned mantissa. It is scaled by VoutModeMultiplier,
            // which comes from the base class, rather than decoded with Linear11 like the other
            // peaks.
            get { return VoutModeMultiplier * Master.ReadWord(DeviceAddress, MFR_VOUT_PEAK); }
        }

        /// <summary> Manufacturer defined retry backoff time (20 ms to 65.535 s). </summary>
        /// <exception cref="IOException"> Thrown when the I2C operation has failed due to an I2C communications error (NAKed bus),
        ///           or an I2C operation such as stretched I2C clock has timed out. NAKed operations, such as a PMBus write of an illegal command,
        ///           are NOT considered a failure and will not throw any exceptions. </exception>
        public double MfrRetryDelay {
            // These delay registers are decoded with Linear11 conversions from the base class. The
            // setter writes whatever ToLinear11Signed returns, with no range check made here.
            get { return FromLinear11Signed(Master.ReadWord(DeviceAddress, MFR_RETRY_DELAY)); }
            set { Master.WriteWord(DeviceAddress, MFR_RETRY_DELAY, ToLinear11Signed(value)); }
        }

        /// <summary> Manufacturer defined time before attempted restart referred to when PAGE_PLUS_WRITE is used (20ms to 65.535s). </summary>
        /// <exception cref="IOException"> Thrown when the I2C operation has failed due to an I2C communications error (NAKed bus),
        ///           or an I2C operation such as stretched I2C clock has timed out. NAKed operations, such as a PMBus write of an illegal command,
        ///           are NOT considered a failure and will not throw any exceptions. </exception>
        public double MfrRestartDelay {
            // Uses the same Linear11 encoding as MfrRetryDelay, so a value read back can differ
            // slightly from the value written after encoding.
            get { return FromLinear11Signed(Master.ReadWord(DeviceAddress, MFR_RESTART_DELAY)); }
            set { Master.WriteWord(DeviceAddress, MFR_RESTART_DELAY, ToLinear11Signed(value)); }
        }

        /// <summary> Peak input voltage. </summary>
        /// <exception cref="IOException"> Thrown when the I2C operation has failed due to an I2C communications error (NAKed bus),
        ///           or an I2C operation such as stretched I2C clock has timed out. NAKed operations, such as a PMBus write of an illegal command,
        ///           are NOT considered a failure and will not throw any exceptions. </exception>
        public double MfrVinPeak {
            // Read-only peak values, with no setter. MfrClearPeaks is the only peak operation that
            // writes.
            get { return FromLinear11Signed(Master.ReadWord(DeviceAddress, MFR_VIN_PEAK)); }
        }

        /// <summary> Manufacturer defined peak temperature. </summary>
        /// <exception cref="IOException"> Thrown when the I2C operation has failed due to an I2C communications error (NAKed bus),
        ///           or an I2C operation such as stretched I2C clock has timed out. NAKed operations, such as a PMBus write of an illegal command,
        ///           are NOT considered a failure and will not throw any exceptions. </exception>
        public double MfrTemperature1Peak {
            get { return FromLinear11Signed(Master.ReadWord(DeviceAddress, MFR_TEMPERATURE1_PEAK)); }
        }

        /// <summary> Temperature coefficient of Iout calibration gain. </summary>
        /// <exception cref="IOException"> Thrown when the I2C operation has failed due to an I2C communications error (NAKed bus),
        ///           or an I2C operation such as stretched I2C clock has timed out. NAKed operations, such as a PMBus write of an illegal command,
        ///           are NOT considered a failure and will not throw any exceptions. </exception>
        public double MfrIoutCalGainTC {
            // Read as Linear11, like the temperature registers. Every get and set is a separate
            // bus transaction, so read-modify-write sequences are not atomic.
            get { return FromLinear11Signed(Master.ReadWord(DeviceAddress, MFR_IOUT_CAL_GAIN_TC)); }
            set { Master.WriteWord(DeviceAddress, MFR_IOUT_CAL_GAIN_TC, ToLinear11Signed(value)); }
        }

        /// <summary> Gain adjustment of temperature sensor 1. </summary>
        /// <exception cref="IOException"> Thrown when the I2C operation has failed due to an I2C communications error (NAKed bus),
        ///           or an I2C operation such as stretched I2C clock has timed out. NAKed operations, such as a PMBus write of an illegal command,
        ///           are NOT considered a failure and will not throw any exceptions. </exception>
        public double MfrTemp1GainAdjust {
            // Shares the Linear11 encoding with MfrIoutCalGainTC, and the same non-atomic access
            // applies.
            get { return FromLinear11Signed(Master.ReadWord(DeviceAddress, MFR_TEMP_1_GAIN_ADJUST)); }
            set { Master.WriteWord(DeviceAddress, MFR_TEMP_1_GAIN_ADJUST, ToLinear11Signed(value)); }
        }

        #endregion

    }
}
