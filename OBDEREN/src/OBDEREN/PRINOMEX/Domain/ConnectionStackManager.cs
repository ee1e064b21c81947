/*
 * Counts nested connection requests for a set of PMBus transports so that callers at several
 * levels share one connection. Acting as a visitor, it walks a hierarchy, group, chip or rail down
 * to device pages and gathers each distinct transport; after that, PushConnect and PopConnect must
 * be called in matching pairs. Only the outermost push connects and only the matching last pop
 * disconnects. If every gathered transport was already connected at that outermost push, nothing
 * is connected or disconnected.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain
{
    public class ConnectionStackManager : IVisitor
    {
        /// <summary>
        /// Number of PushConnect calls not yet matched by PopConnect; the value 1 marks the
        /// outermost level.
        /// </summary>
        int _connectionDepth;
        private List<IPmbusTransport> _transports;
        int _timeoutMs;
        /// <summary>
        /// Written by connectAll and read by disconnectAll, so a connection that already existed
        /// before the outermost push is left open when the depth returns to zero.
        /// </summary>
        private bool _wasAlreadyConnected;

        public ConnectionStackManager()
        {
            _transports = new List<IPmbusTransport>();
        }

        public void PushConnect(int timeoutMs)
        {
            _timeoutMs = timeoutMs;

            // Only the change from 0 to 1 connects; for example, push, push, pop, pop connects on
            // the first push and disconnects on the last pop.
            if (++_connectionDepth == 1)
            {
                try
                {
                    connectAll();
                }
                catch
                {
                    // Undoing the increment leaves the depth at zero after a failed connect, so a
                    // later push tries again; the caller must not pop for the failed push.
                    _connectionDepth--;
                    throw;
                }
            }
        }

        public void PopConnect()
        {
            // Only the change from 1 to 0 disconnects; pops at deeper levels just lower the count.
            if (--_connectionDepth == 0)
            {
                disconnectAll();
            }
        }

        #region Visitor
        public void ProcessHierarchy(IProjectHierarchy hierarchy)
        {
            foreach (IGroup group in hierarchy.AllGroups)
            {
                ProcessGroup(group);
            }
        }

        public void ProcessGroup(IGroup group)
        {
            foreach (IDevicePage dp in group.AllDevicePages)
            {
                ProcessDevicePage(dp);
            }
        }

        public void ProcessChip(IChip chip)
        {
            foreach (IDevicePage dp in chip.DevicePages)
            {
                ProcessDevicePage(dp);
            }
        }

        public void ProcessDevicePage(IDevicePage devicePage)
        {
            // A transport shared by several device pages is kept once, so it is connected and
            // disconnected once.
            if (!_transports.Contains(devicePage.Transport))
            {
                _transports.Add(devicePage.Transport);
            }
        }

        public void ProcessRail(MultiphaseRailGroup rail)
        {
            foreach (IDevicePage dp in rail.MemberChannels)
            {
                ProcessDevicePage(dp);
            }
        }
        #endregion

        private void connectAll()
        {
            connectAll(_timeoutMs);
        }

        private void connectAll(int timeoutMs)
        {
            // Starts true and becomes false if any transport is not connected; with no transports
            // it stays true and only the trace message is written.
            _wasAlreadyConnected = true;
            foreach (IPmbusTransport transport in _transports)
            {
                if (!transport.Connected)
                {
                    _wasAlreadyConnected = false;
                }
            }

            if (!_wasAlreadyConnected)
            {
                foreach (IPmbusTransport transport in _transports)
                {
                    // Each transport receives the dongle serial number from the application
                    // preferences before it connects.
                    transport.DongleSerialNum = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.DongleSerialNum;
                    transport.Connect(timeoutMs);
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("Connection already made.  Not locking transports/pins.");
            }
        }

        private void disconnectAll()
        {
            // Any exception from Disconnect is caught and discarded, so PopConnect does not throw;
            // transports after the failing one are not disconnected.
            try
            {
                if (!_wasAlreadyConnected)
                {
                    foreach (IPmbusTransport transport in _transports)
                    {
                        transport.Disconnect();
                    }
                }
            }
            catch
            {
            }
        }
    }
}
