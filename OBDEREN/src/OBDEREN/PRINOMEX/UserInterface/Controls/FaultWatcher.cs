/*
 * Polls the project hierarchy on a background thread every 200 ms and, on finding a faulted device
 * page, raises FaultOccurred once with that page, its fault/warning list text and its screen point
 * in the tree, then stops polling. Run starts the thread and Stop ends it. The hierarchy lock is
 * held only while scanning, and the event is raised after the lock is released, on the polling
 * thread rather than the UI thread.
 */
using System;
using System.Linq;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using PRINOMEX.PropertyStuff;
using System.Drawing;
using Linear.Common;
using System.Threading;
using System.Windows.Forms;
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class FaultWatcher
    {
        public delegate void FaultEventHandler(object sender, FaultEventArgs e);
        IProjectHierarchy _hierarchy;
        Thread _pollingThread;
        bool _running;
        public class FaultEventArgs : EventArgs
        {

            IDevicePage _faultedPage;
            string _faultList;
            public Point _screenPointOfFaultedRail;
            public Point ScreenPointOfFaultedRail { get { return _screenPointOfFaultedRail; } }
            public IDevicePage FaultedPage { get { return _faultedPage; } }
            public string FaultList { get { return _faultList; } }
            public FaultEventArgs(IDevicePage faultedPage, string faultList, Point screenPointOfFaultedRail)
            {
                _faultedPage = faultedPage;
                _faultList = faultList;
                _screenPointOfFaultedRail = screenPointOfFaultedRail;
            }
        }
        public event FaultEventHandler FaultOccurred;
        public FaultWatcher(IProjectHierarchy hierarchy)
        {
            _hierarchy = hierarchy;
        }
        private FaultWatcher()
        {
        }
        public void Run()
        {
            // Set before the thread starts, so the loop makes at least one check.
            _running = true;
            _pollingThread = new Thread(watcherThread);
            _pollingThread.Priority = ThreadPriority.BelowNormal;
            _pollingThread.Start();
        }
        public void Stop()
        {
            _running = false;
            if (_pollingThread != null)
            {
                // Joins in 10 ms slices while pumping UI messages, so the UI stays responsive
                // while the thread finishes its current pass, which can include up to 200 ms of
                // sleep.
                while (!_pollingThread.Join(10))
                {
                    Application.DoEvents();
                }
            }
        }
        /// <summary>
        /// Scan results, written and read only by the polling thread when it builds the event.
        /// </summary>
        IDevicePage _faultedPage;
        string _faultList;
        Point _screenpointOfFaultedRail;
        void watcherThread()
        {
            while (_running)
            {
                bool faultFound = false;
                using (_hierarchy.DisposableLock)
                {
                    // A hierarchy-wide check first, so the per-page scan runs only when some fault
                    // is reported.
                    if (_hierarchy.AnyFaults)
                    {
                        _faultedPage = null;
                        _faultList = string.Empty;
                        var  bags = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                        foreach (var chip in _hierarchy.AllUserVisibleChips)
                        {
                            foreach (var page in chip.DevicePages)
                            {
                                if (page.AnyFaults)
                                {
                                    faultFound = true;
                                    _faultedPage = page;
                                    var bag = bags.GetPageBag(page.PageRef);
                                    if (bag != null)
                                    {
                                        // If the page has no property bag, the fault list stays
                                        // empty.
                                        _faultList = bag.GetFieldValue(CltPmbusCommand.FAULT_WARN_LIST.Name).CurrentValue.StringValue;
                                    }
                                    _screenpointOfFaultedRail = ObjectFactory.GetInstance<IApplicationController>().GetScreenPointOfPageInTree(page.PageRef);
                                    // This leaves only this chip's page loop while the chip loop
                                    // continues, so a faulted page on a later chip replaces the
                                    // one recorded here.
                                    break;
                                }
                            }
                        }
                    }
                }
                if (faultFound && FaultOccurred != null)
                {
                    FaultOccurred(this, new FaultEventArgs(_faultedPage, _faultList, _screenpointOfFaultedRail));
                    // One report per Run: the loop exits after the sleep, and Run must be called
                    // again to resume. With no subscriber, faultFound is ignored and polling goes
                    // on.
                    _running = false;
                }
                Thread.Sleep(200);
            }
            
        }
    }
}
