using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain
{
    /// <summary>
    /// Responsibility: Presents a device to client code in a state where no unnecessary activities
    /// occur openning and closing the device because (a) formatting of PmBusDataValue (mostly) done in the client's thread for display and
    /// (b) we want to set a device's status register at close, and we don't want to send all the device data in that situation, rewriting
    /// it all again.
    /// </summary>
    public class CltQuietDevice : IDisposable
    {
        /// <summary>
        /// Saves the page's two flags, then turns off status checks and sends only changed data.
        /// Dispose puts the saved values back, so use it in a using block to restore them even on
        /// an exception. When quiets are nested on one page, dispose them in reverse order to get
        /// the first settings back.
        /// </summary>
        public CltQuietDevice(IDevicePage dev)
        {
            // The flags are read before being overwritten, so Dispose restores the caller's
            // settings and not the quiet ones.
            mOldCheckStatus = dev.CheckStatusAfterEachCommand;
            mOldSendOnChangeOnly = dev.SendDataOnChangeOnly;
            dev.CheckStatusAfterEachCommand = false;
            dev.SendDataOnChangeOnly = true;
            mDevicePage = dev;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            mDevicePage.CheckStatusAfterEachCommand = mOldCheckStatus;
            mDevicePage.SendDataOnChangeOnly = mOldSendOnChangeOnly;
        }

        private IDevicePage mDevicePage;
        private bool mOldCheckStatus;
        private bool mOldSendOnChangeOnly;
    }
    /// <summary>
    /// Responsibility: Presents a chip to client code in a state where no unnecessary activities
    /// occur openning and closing the chip because (a) formatting of PmBusDataValue (mostly) done in the client's thread for display and
    /// (b) we want to set a device page status register at close, and we don't want to send all the device data in that situation, rewriting
    /// it all again.
    /// </summary>
    public class CltQuietChip : IDisposable
    {
        /// <summary>
        /// Quiets every page that exists when this is built. Pages added later are not affected.
        /// </summary>
        public CltQuietChip(IChip chip)
        {
            _pageQuiets = new List<CltQuietDevice>();

            foreach(var dp in chip.DevicePages)
            {
                _pageQuiets.Add(new CltQuietDevice(dp));

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            foreach(var dqt in _pageQuiets)
            {
                dqt.Dispose();
            }
        }

        private IChip mChip;
        private bool mOldCheckStatus;
        private bool mOldSendOnChangeOnly;

        List<CltQuietDevice> _pageQuiets;
    }
}
