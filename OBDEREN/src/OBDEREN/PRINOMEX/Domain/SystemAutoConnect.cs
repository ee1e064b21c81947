/*
 * Connects each distinct transport used by the project's physical chips when constructed and
 * disconnects each one once on Dispose, so chips sharing one connection are handled once. If it
 * reaches a transport that is already connected, it stops connecting and marks itself so that
 * Dispose disconnects nothing.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Windows.Forms;



namespace OBDEREN.PRINOMEX.Domain
{
    /// <summary>
    /// A using statement that automatically connects the transport devices and disconnects them on dispose.
    /// </summary>
    public class SystemAutoConnect : IDisposable
    {
        private IPmbusProject mPmbusProject;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SystemAutoConnect(IPmbusProject proj)
        {
            mPmbusProject = proj;

            bool retry = false;

            // Transports connected so far. The list is kept across retries, so a retry only
            // attempts the ones not yet connected.
            List<IPmbusTransport> transportStuffWeConnectedTo = new List<IPmbusTransport>();

            do
            {
                IPmbusChip lastChip = null;
                try
                {
                    retry = false;
                    foreach (IChip chip in mPmbusProject.PhysicalChips.Chips)
                    {
                        if (!transportStuffWeConnectedTo.Contains(chip.Transport))
                        {
                            // An already connected transport ends the constructor at once.
                            // Transports connected earlier in this loop then stay connected after
                            // Dispose, since Dispose skips every disconnect.
                            if (chip.Transport.Connected)
                            {
                                _alreadyCOnnected = true;
                                return;
                            }
                            lastChip = chip;
                            chip.Connect();
                            transportStuffWeConnectedTo.Add(chip.Transport);
                        }
                    }
                }
                catch (Exception ex)
                {
                    string msg = string.Format(
                        "Cannot find PMBUS device {0} Verify connection and try again.\r\nDetails:{1}",
                        lastChip.Address.SevenBitAddress,
                        ex.Message
                        );

                    // Retry restarts the chip loop. Cancel ends the constructor with the remaining
                    // transports unconnected and without throwing.
                    if (DialogResult.Retry == MessageBox.Show(null, msg, "Cannot Find Device", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation))
                    {
                        retry = true;
                    }
                }
            } while (retry);
        }

        bool _alreadyCOnnected = false;

        #region IDisposable Members

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            if (_alreadyCOnnected)
            {
                return;
            }

            List<IPmbusTransport> alreadyConnectedTransports = new List<IPmbusTransport>();

            foreach (IChip chip in mPmbusProject.PhysicalChips.Chips)
            {
                // Do not redundently keep disconnecting i2c deivces sharing a single connection.
                if (!alreadyConnectedTransports.Contains(chip.Transport))
                {
                    // Each transport is disconnected through the first chip seen on it.
                    chip.Disconnect();
                    alreadyConnectedTransports.Add(chip.Transport);
                }
            }
        }

        #endregion
    }
}
