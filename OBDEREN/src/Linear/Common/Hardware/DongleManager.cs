using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Linear.Common.Hardware.Ftd;
using Linear.Common.Interfaces;

namespace Linear.Common.Hardware
{
    public class DongleManager
    {
        #region Variables

        /// <summary>
        /// Lazy singleton with no locking, so two threads racing on first use could each create an
        /// instance.
        /// </summary>
        private static DongleManager _instance;

        #endregion Variables

        #region Public Properties

        public static DongleManager Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _instance ?? (_instance = new DongleManager()); }
        }

        public List<IFtdiUsbDevice> FtdiDevicesConnected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FtdiUsbDevice.DonglesConnected; }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Gets the type of the dongle as a display/UI friendly string.
        /// </summary>
        /// <param name="dongleType">Dongle type as an enumeration.</param>
        /// <returns>Display/UI friendly version of the dongle type.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public string GetDongleTypeName(eUsbDongleType dongleType)
		{
			string retVal;
			// Every enum value needs a case here; any value not listed throws
			// ArgumentOutOfRangeException.
			switch (dongleType)
			{
				case eUsbDongleType.Unknown:
					retVal = "Unknown";
					break;
				case eUsbDongleType.DC590Standard:
					retVal = "DC590 Standard (Rev. B)";
					break;
				case eUsbDongleType.DC590L:
					retVal = "DC590L (LTM4643)";
					break;
				case eUsbDongleType.Dc590PmBus:
					retVal = "Contoso PMBus to USB (dongle)";
					break;
				case eUsbDongleType.DC1613:
					retVal = "DC1613";
					break;
                case eUsbDongleType.DC1613K:
                    retVal = "DC1613K";
                    break;
                case eUsbDongleType.DC1613L:
					retVal = "DC1613L";
					break;                
                case eUsbDongleType.Unprogrammed:
                    retVal = "Unprogrammed";
                    break;                
                default:
					throw new ArgumentOutOfRangeException();
			}
			return retVal;
		}

		/// <summary>
		/// Determines whether a dongle with a particular serial number is connected.
		/// </summary>
		/// <param name="serialNumber">The serial number to verify</param>
		/// <returns>Returns true or false based on whether the dongle is connected.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DeviceConnected(string serialNumber)
		{
			// Builds a new driver object for every check, which opens, tests and closes the
			// device. The shared connection is not used.
			var device = FtdiUsbDevice.CreateDC590();
			return device.OpenCheckForDC590AndClose(serialNumber);
		}

        /// <summary>
        /// Determines whether a device is a DC1613.
        /// </summary>
        /// <param name="serialNumber">The serial number to verify</param>
        /// <returns>Returns true or false based on whether the device is a DC1613.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool Dc1613Connected(string serialNumber)
		{
			var device = FtdiUsbDevice.CreateDC590();
			// The DC1613 flag is read only after the open check succeeds, because && skips it when
			// that check fails.
			return device.OpenCheckForDC590AndClose(serialNumber) && device.DongleIsDC1613Type;
		}

		#endregion Public Methods
	}
}
