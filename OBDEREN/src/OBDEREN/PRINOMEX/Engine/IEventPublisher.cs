/*
 * Defines the observer contracts that connect engine notices to their receivers. ISystemObserver
 * receives system-wide notices, IChipObserver receives per-chip notices keyed by Guid, and
 * IListener<T> handles typed events. IEventPublisher is the hub: observers join through
 * RegisterForSystemEvents or RegisterForChipEvents and leave through the UnRegister overloads. Its
 * Publish, Async and Sync methods each name the notice they send, and most match an observer
 * method by name, such as PublishReadAllInSystem and ReadAllInSystem.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using System.Windows.Forms;


namespace OBDEREN.PRINOMEX.Engine
{
    public interface ISystemObserver
    {
        void ReadAllInSystem();
        void OnlineChanged(bool online);
        void StupidModeChanged(bool stupidMode);
        void NotifyRegisterRefresh();
        void NotifyTelemetryStatusUpdated();
        void NotifySystemConnectionStatusChanged(global::PRINOMEX.Engine.eConnectionStatus newStatus, Linear.Common.Interfaces.eUsbDongleType dongleType);
        void NotifySystemVoutRepresentationChanged();
        void NotifyPrefsChanged();
        void LoadProjectFromStream(System.IO.Stream s);
    }
    public interface IEventPublisher
	{
		bool EnableEvents { get; set; }
		bool DeferEventsForAnimation { get; set; }
		bool SuspendTelemetryPublishing { get; set; }
		/// <summary>
		/// The overloads that take postEvent let the caller choose whether an event is posted; the
		/// one-argument forms below take no such flag.
		/// </summary>
		void MarkAsFound(IChip chip, bool postEvent);
        void MarkAsLost(IChip chip, bool postEvent);
		void MarkAsFound(IChip chip);
		void MarkAsLost(IChip chip);
		/// <summary>
		/// Returns IDisposable, so callers can scope the suspension with a using block.
		/// </summary>
		IDisposable SuspendAllEvents();
		void PublishEvent<T>(T subject);
		void PublishEventAsync<T>(T subject);
		void AddListener(object listener);
		void RemoveListener(object listener);
		void RegisterForChipEvents(IChipObserver observer, IChip chip);
        void MarkOffline(IChip chip);
        void MarkOnline(IChip chip);
        void AsyncMarkAsFound(IChip chip);
        void PublishAnyStatusChanged();
        void UnRegister(IChipObserver observer, IChip chip);
        void UnRegister(ISystemObserver observer);
        void AsyncMarkAsLost(IChip chip);
        void PublishReadAllInSystem();
        void RegisterForSystemEvents(ISystemObserver observer);
        void PublishSystemOnline(bool value);
        void AsyncNotifyTelemetryStatusUpdated();
        void AsyncNotifyRegisterRefresh();
        /// <summary>
        /// The Immediate variant below takes the same arguments and differs only in name here.
        /// </summary>
        void PublishSystemConnectionStatusChanged(global::PRINOMEX.Engine.eConnectionStatus newStatus, Linear.Common.Interfaces.eUsbDongleType dongleType);
        void PublishSystemConnectionStatusChangedImmediate(global::PRINOMEX.Engine.eConnectionStatus newStatus, Linear.Common.Interfaces.eUsbDongleType dongleType);
        void AsyncNotifyVoutRepresentationChanged();
        void AsyncNotifyPrefsChanged();
        void PublishStupidModeChanged(bool b);
        void SyncNotifyChipPollingLoop(IChip chip, OBDEREN.PRINOMEX.Domain.Protocols.SmBus.ISmBusTransport smBusTransport);
        void SyncNotifyPrefsChanged();
        void LoadProjectFromStream(System.IO.Stream streamToPush);
    }

    public interface IChipObserver
    {
        /// <summary>
        /// Every notice carries the chip's Guid rather than the IChip, so an observer registered
        /// for several chips tells them apart by id.
        /// </summary>
        void OnlineChanged(Guid chipId, bool online);
        void Found(Guid chipId);
        void Lost(Guid chipId);
        void ConnectionStateChanged(Guid chipId, eChipConnectionState state);
        void RegistersChanged(Guid chipId);
    }

    public interface IListener<T>
	{
		/// <summary>
		/// Receives the same T value that PublishEvent&lt;T&gt; or PublishEventAsync&lt;T&gt;
		/// accepts.
		/// </summary>
		void HandleEvent(T subject);
	}
}
