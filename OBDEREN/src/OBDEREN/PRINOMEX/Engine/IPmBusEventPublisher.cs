/*
 * Declares the contract for the engine's chip and system event publisher. It covers marking chips
 * found, lost, online or offline, publishing event objects of any type, and adding or removing
 * listeners and chip or system observers. It also exposes switches that enable, defer or suspend
 * events and telemetry publishing. It declares members only, and callers get the implementation
 * from StructureMap.
 */
using System;
using PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using StructureMap;
using StructureMap.Attributes;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;

namespace OBDEREN.PRINOMEX.Engine
{
    /// <summary>
    /// StructureMap's PluginFamily with Singleton scope makes the container give every requester
    /// the same instance under the "Default" name, so flags such as EnableEvents are seen by all
    /// callers.
    /// </summary>
    [PluginFamily("Default", Scope = InstanceScope.Singleton)]
    public interface IPmbusEventPublisher
    {
        bool EnableEvents { get; set; }

        bool DeferEventsForAnimation { get; set; }

        /// <summary>
        /// The postEvent flag lets a caller change a chip's found or lost state with or without
        /// publishing; the one-argument overloads below take no such flag.
        /// </summary>
        void MarkAsFound(IChip chip, bool postEvent);

        void MarkAsLost(IChip chip, bool postEvent);

        void MarkAsFound(IChip chip);
        void MarkAsLost(IChip chip);

        /// <summary>
        /// Returns an IDisposable that the caller owns and must dispose, which fits holding the
        /// suspension inside a using block.
        /// </summary>
        IDisposable SuspendAllEvents();

        void PublishEvent<T>(T subject);

        void PublishEventAsync<T>(T subject);

        bool SuspendTelemetryPublishing { get; set; }

        void AddListener(Object listener);

        void RemoveListener(Object listener);

        void PublishSystemOnline(bool value);

        void RegisterForChipEvents(IChipObserver observer, IChip chip);

        void MarkOffline(IChip chip);

        void MarkOnline(IChip chip);

        void AsyncMarkAsFound(IChip chip);

        void AsyncNotifyTelemetryStatusUpdated();

        void AsyncNotifyRegisterRefresh();

        void PublishAnyStatusChanged();

        void PublishSystemConnectionStatusChanged(global::PRINOMEX.Engine.eConnectionStatus newStatus, Linear.Common.Interfaces.eUsbDongleType dongleType);
        void PublishSystemConnectionStatusChangedImmediate(global::PRINOMEX.Engine.eConnectionStatus newStatus, Linear.Common.Interfaces.eUsbDongleType dongleType);
        void AsyncNotifyVoutRepresentationChanged();

        void UnRegister(IChipObserver observer, IChip chip);

        void UnRegister(ISystemObserver observer);

        void AsyncNotifyPrefsChanged();

        void AsyncMarkAsLost(IChip chip);

        void PublishReadAllInSystem();

        void RegisterForSystemEvents(ISystemObserver observer);
        void PublishStupidModeChanged(bool b);
        /// <summary>
        /// Takes both the polled chip and the SMBus transport it was polled over, so listeners can
        /// receive both together.
        /// </summary>
        void SyncNotifyChipPollingLoop(IChip chip, ISmBusTransport smBusTransport);
        void SyncNotifyPrefsChanged();
    }
}
