/*
 * Owns one USB dongle and the transports that talk through it, reached through a single instance
 * built by the static constructor. The constructor creates a DC590 device and a real SMBus
 * transport. TryOpen then opens the device by serial number and, on success, makes that SMBus
 * transport current and layers a new PMBus transport over it. Until a successful TryOpen the
 * transport properties return null. GetDongleTypeName turns a dongle type into its display name.
 */
using System;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Hardware.Ftd;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.SmBus
{
    public class DongleManager
    {
        private static DongleManager _instance;  
      
        private eUsbDongleType _dongleType;
      
        private USBDevice _usbDevice;
        private ISmBusTransport _currentTransport;
        private IPmbusTransport _realPmbusTransport;
        private ISmBusTransport _standardTransport;
        private bool _dongleConnected;

        public ISmBusTransport ConnectedSMBusTransport
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _currentTransport; }
        }
        public static DongleManager Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _instance; }
        }

        /// <summary>
        /// Reads the type live from the device, unlike DongleTypeName, which uses the value cached
        /// at the last successful TryOpen.
        /// </summary>
        public eUsbDongleType DongleType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _usbDevice.DongleType; }
        }
        public IPmbusTransport ConnectedPMBusTransport
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _realPmbusTransport; }
        }

     
        public string DongleTypeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetDongleTypeName(_dongleType); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryOpen(string serialNum)
        {
            // On failure nothing below runs, so the transports from any earlier open stay in
            // place.
            bool opened = _usbDevice.TryOpen(serialNum);
            if (opened)
            {
                _currentTransport = _standardTransport;
                _dongleType = _usbDevice.DongleType;
                // Each successful open creates a new PMBus transport, replacing the previous one.
                _realPmbusTransport = CltPmbusTransportFactory.CreateRealTransport();

                // This must follow the assignment of _currentTransport above; otherwise the PMBus
                // transport would be bound to the earlier or null SMBus transport.
                _realPmbusTransport.SetSmbusTransport(_currentTransport);
            }
           
            return opened;
        }
     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetDongleTypeName(eUsbDongleType dongleType)
        {
            string name;
            // Any value not listed here reaches default and throws ArgumentOutOfRangeException
            // instead of returning a name.
            switch (dongleType)
            {
                case eUsbDongleType.Unknown:
                    {
                        name = "Uninitialized";
                        break;
                    }
                case eUsbDongleType.DC590Standard:
                    {
                        name = "I2C/SMBus";
                        break;
                    }
                case eUsbDongleType.DC590L:
                    {
                        name = "I2C/SMBus Long";
                        break;
                    }
                case eUsbDongleType.Dc590PmBus:
                    {
                        name = "PMBus";
                        break;
                    }
                case eUsbDongleType.DC1613:
                    {
                        name = "I2C/SMBus + PMBus";
                        break;
                    }
                case eUsbDongleType.DC1613K:
                    {
                        name = "I2C/SMBus + PMBus Keyed";
                        break;
                    }
                case eUsbDongleType.DC1613L:
                    {
                        name = "I2C/SMBus + PMBus Long";
                        break;
                    }
                case eUsbDongleType.Unprogrammed:
                    {
                        name = "No serial number set";
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return name;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public DongleManager()
        {
            _usbDevice = USBDevice.CreateDC590();
           
           
            // The same SMBus transport object is reused by every successful TryOpen.
            _standardTransport = CltSmbusTransportFactory.CreateReal();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DongleManager()
        {
            // Runs once, before Instance is first read, so Instance returns this object.
            _instance = new DongleManager();
        }
    
    }
    
}
