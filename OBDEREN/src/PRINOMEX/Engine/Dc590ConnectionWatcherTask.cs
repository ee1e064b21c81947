/*
 * Declares a watcher that polls at a set rate for the adapter and bus targets. It reports progress
 * as an eConnectionStatus, counts bootload tests and failures, and can be paused and resumed.
 */
using System.Timers;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Interfaces;

namespace PRINOMEX.Engine
{
    public interface IConnectionWatcher
    {
        bool Enable { get; set; }
        int PollRateInMs { get; set; }
        bool ScanEntireBus { get; set; }
        eConnectionStatus LastConnectionStatus { get; }
        bool DC590Present { get; }
        ushort NumBootloadTests { get; }
        ushort NumBootloadFailures { get; }
        void SetAllFound();
        void Pause();
        void Resume();
    }

    /// <summary>
    /// Values follow declaration order with Offline at zero, so inserting a status renumbers every
    /// later one.
    /// </summary>
    public enum eConnectionStatus
    {
        Offline,
        CheckingForDC590,
        BootloadingDongle,
        DemoBoardSearchBus,
        DriverNotInstalled,
        DC590NotFound,
        CheckingForTargets,
        NoTargetsFound,
        SomeTargetsFound,
        AllTargetsFound
    }
}
