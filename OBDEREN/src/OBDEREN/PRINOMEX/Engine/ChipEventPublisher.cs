/*
 * Routes chip, system and typed events from any calling thread to their observers through a
 * SynchronizationContext captured at construction. Send is used when the caller must wait for the
 * handlers, and Post when it should return at once. Chip observers are kept per ChipId, system
 * observers in one list, and untyped listeners in a list that is matched against IListener<T> at
 * publish time. Every publishing path first checks the enable flag, which SuspendAllEvents clears
 * for the life of a disposable token. Re-entrancy flags stop prefs and telemetry notifications
 * from nesting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using PRINOMEX.Engine;

namespace OBDEREN.PRINOMEX.Engine
{
    public class ChipEventPublisher : IEventPublisher
    {
        #region Members

        /// <summary>
        /// Every delivery runs through this context, which the constructor fills, so it is never
        /// null afterwards.
        /// </summary>
        private readonly SynchronizationContext _context;
        private readonly object _locker;
        /// <summary>
        /// Keyed by ChipId. Lists are created lazily by getObserverList, and whole entries are
        /// dropped by removeZombieChips when a chip no longer exists in the project hierarchy.
        /// </summary>
        private readonly Dictionary<Guid, List<IChipObserver>> _observers;
        private readonly List<ISystemObserver> _systemObservers;
        /// <summary>
        /// Holds untyped listeners guarded by _locker. PublishEvent and PublishEventAsync pick out
        /// the ones that implement IListener&lt;T&gt; for the published type.
        /// </summary>
        private ArrayList _listeners;
        private bool _deferEventsForAnimation;
        private bool _inPostSystem;
        private bool _inPostHandler;
        private bool _suncNofityingPrefsChanged;
        private bool _suspendTelemetryPublishing;
        /// <summary>
        /// Each telemetry request enqueues one entry. A posted handler drains all pending entries
        /// and notifies observers once, so a burst of requests collapses into fewer observer calls.
        /// </summary>
        private Queue<int> _asyncNotifyTelemetryServiceQueue;
        private bool _nofityingPrefsChanged;
        /// <summary>
        /// When false, every publish method returns without calling anyone, while the Mark methods
        /// still change the chip's Online or Found state.
        /// </summary>
        private bool _enableEvents;

        #endregion Members

        #region Ctor and props

        public ChipEventPublisher()
        {
            _locker = new object();
            _observers = new Dictionary<Guid, List<IChipObserver>>();
            _systemObservers = new List<ISystemObserver>();
            _listeners = new ArrayList();
            _asyncNotifyTelemetryServiceQueue = new Queue<int>();
            _enableEvents = true;
            // WinForms or WPF... context may have already been
            // set.  Assert that if there is no context yet,
            // then we must be in the main foreground app thread.
            if (SynchronizationContext.Current == null)
            {
                // With the base SynchronizationContext, Send runs the callback inline on the
                // calling thread and Post queues it to the thread pool, so delivery is not
                // marshalled to a UI thread in that case.
                SynchronizationContext.SetSynchronizationContext(
                    new SynchronizationContext());
            }

            _context = SynchronizationContext.Current;
        }

        public bool DeferEventsForAnimation
        {
            get { return _deferEventsForAnimation; }
            set { _deferEventsForAnimation = value; }
        }

        #endregion Ctor and props

        #region Private methods

        /// <summary>
        /// Returns a copy, so delivery loops keep working if an observer unregisters during a
        /// callback. For a chip not yet seen, it also adds an empty entry.
        /// </summary>
        public virtual IChipObserver[] GetObservers(IPmbusChip chip)
        {
            return getObserverList(chip).ToArray();
        }

        private void publishEvent(IPmbusChip chip, publishDelegate publish)
        {
            if (!_enableEvents)
                return;

            // Send blocks the caller until every observer of the chip has run on the context.
            _context.Send(
                (a) =>
                {
                    // Make call to observers
                    foreach (var observerToNotify in GetObservers(chip))
                    {
                        publish(observerToNotify);
                    }
                }, null);
        }

        private void postEvent(IPmbusChip chip, publishDelegate publish)
        {
            if (!_enableEvents)
                return;

            // Post returns at once, and the observer list is read when the callback runs, not when
            // it is queued.
            _context.Post(
                (a) =>
                {
                    // Make call to observers
                    foreach (var observerToNotify in GetObservers(chip))
                    {
                        publish(observerToNotify);
                    }
                }, null);
        }

        private void postSystemEvent(publishSystemDelegate publish)
        {
            if (!_enableEvents)
                return;

            _context.Post(
               (a) =>
               {
                   // Make call to observers
                   var observers = new List<ISystemObserver>();
                   // The snapshot lets observers register or unregister while being notified
                   // without breaking the enumeration.
                   foreach (var observer in _systemObservers)
                   {
                       observers.Add(observer);
                   }

                   foreach (var observerToNotify in observers)
                   {
                       publish(observerToNotify);
                   }
               }, null);
        }

        private void syncSendSystemEvent(publishSystemDelegate publish)
        {
            if (!_enableEvents)
                return;

            _context.Send(
                (a) =>
                {
                    // Make call to observers
                    var observers = new List<ISystemObserver>();
                    foreach (var observer in _systemObservers)
                    {
                        observers.Add(observer);
                    }

                    foreach (var observerToNotify in observers)
                    {
                        publish(observerToNotify);
                    }
                }, null);
        }

        private void postSystemEventInQueue(Queue<int> queue, publishSystemDelegate publish)
        {
            if (!_enableEvents)
                return;

            // A nested call on the same thread, for example one reached through the DoEvents
            // below, is dropped rather than queued.
            if (_inPostSystem)
            {
                return;
            }

            _inPostSystem = true;
            bool mustHandleQueue = false;
            do
            {
                mustHandleQueue = false;
                lock (queue)
                    if (queue.Count > 0)
                        mustHandleQueue = true;

                // If entries are still waiting, the message queue is pumped so that an already
                // posted handler on this thread can drain them first.
                if (mustHandleQueue)
                    Application.DoEvents();
                mustHandleQueue = false;
            }
            while (mustHandleQueue);

            lock (queue)
            {
                // The entry is enqueued under the same lock the handler uses to drain, so the
                // drain always counts it.
                queue.Enqueue(0);
                _context.Post(
                    (a) =>
                    {
                        // If a handler is already running on the context, for instance because an
                        // observer pumped messages, this one returns and its entry stays queued
                        // for a later handler.
                        if (_inPostHandler)
                        {
                            return;
                        }

                        _inPostHandler = true;
                        try
                        {
                        // this will flush all the pending publish requests
                        int cntFlushed = 0;
                        bool hasLock = false;
                        try
                        {
                            // Waits up to 500 ms for the queue. If the lock is not obtained,
                            // cntFlushed stays 0, no observer is called and the entries remain for
                            // the next handler.
                            if (Monitor.TryEnter(queue, 500))
                            {
                                hasLock = true;
                                while (queue.Count > 0)
                                {
                                    queue.Dequeue();
                                    cntFlushed++;
                                }
                            }
                        }
                        finally
                        {
                            if (hasLock) Monitor.Exit(queue);
                        }

                        // Example: three requests arrive before any handler runs, so the queue
                        // holds 3 entries. The first handler flushes 3 and notifies observers
                        // once, and the other two find 0 and skip.
                        if (cntFlushed > 0)
                        {
                            // Make call to observers
                            var observers = new List<ISystemObserver>();
                            foreach (var observer in _systemObservers)
                            {
                                observers.Add(observer);
                            }

                            foreach (var observerToNotify in observers)
                            {
                                publish(observerToNotify);
                            }
                        }

                        }
                        finally
                        {
                            // This flag is cleared once the observers have been called, even when
                            // one of them throws.
                            _inPostHandler = false;
                        }
                    }, null);
            }

            // Cleared once the handler has been posted, not once observers have been notified.
            _inPostSystem = false;
        }

        private IEnumerable<IChipObserver> GetAllObservers()
        {
            // The enumeration is lazy, so changing _observers while a caller is still iterating
            // will throw.
            foreach (var key in _observers.Keys)
            {
                foreach (var observer in _observers[key])
                {
                    yield return observer;
                }
            }
        }

        private List<IChipObserver> getObserverList(IPmbusChip chip)
        {
            // A lookup for an unknown chip registers an empty list, so reads also grow the
            // dictionary.
            if (!_observers.ContainsKey(chip.ChipId))
            {
                var newList = new List<IChipObserver>();
                _observers.Add(chip.ChipId, newList);
                return newList;
            }

            return _observers[chip.ChipId];
        }

        #endregion Private methods

        #region IChipEventPublisher Members

        public void RegisterForChipEvents(
            IChipObserver observer,
            IChip chip)
        {
            lock (this._locker)
            {
                var observers = getObserverList(chip);
                if (!observers.Contains(observer))
                {
                    observers.Add(observer);
                }

                // Runs on every chip registration and asks the hierarchy about each stored ChipId.
                removeZombieChips();
            }
        }

        /// <summary>
        /// removes observers from chip instances that are no longer used.
        /// </summary>
        private void removeZombieChips()
        {
            List<Guid> purgeList = new List<Guid>();
            IProjectHierarchy hierarchy = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>();
            foreach (Guid chipId in _observers.Keys)
            {
                if (hierarchy.GetChip(chipId) == null)
                {
                    purgeList.Add(chipId);
                }
            }

            // Removal happens after the scan, because removing from a Dictionary while enumerating
            // its Keys throws.
            foreach (Guid g in purgeList)
            {
                _observers.Remove(g);
            }
        }

        public void MarkOffline(IChip chip)
        {
            // The state is set before notifying, so observers read the new value.
            chip.Online = false;
            publishEvent(
                chip,
                (observer) => observer.OnlineChanged(chip.ChipId, false));
            // Chip observers are called first, then AnyStatusChanged listeners, both
            // synchronously.
            this.PublishEvent(new AnyStatusChanged());
        }

        public void MarkOnline(IChip chip)
        {
            chip.Online = true;
            publishEvent(
                chip,
                (observer) => observer.OnlineChanged(chip.ChipId, true));
        }

        /// <summary>
        /// Found is posted asynchronously but AnyStatusChanged is sent synchronously, so status
        /// listeners may run before the Found observers.
        /// </summary>
        public void AsyncMarkAsFound(IChip chip)
        {
            chip.Found = true;
            postEvent(chip, (observer) => observer.Found(chip.ChipId));
            this.PublishEvent(new AnyStatusChanged());
        }

        public void PublishAnyStatusChanged()
        {
            this.PublishEventAsync(new AnyStatusChanged());
        }

        public void AsyncMarkAsLost(IChip chip)
        {
            chip.Found = false;
            postEvent(chip, (observer) => observer.Lost(chip.ChipId));
            this.PublishEvent(new AnyStatusChanged());
            // The lost event carries the chip's Hierarchy, so listeners can tell where the chip
            // was.
            this.PublishEvent(new AnyChipLostEvent(chip.Hierarchy));
        }

        public bool SuspendTelemetryPublishing
        {
            get { return this._suspendTelemetryPublishing; }
            set { this._suspendTelemetryPublishing = value; }
        }

        public void AsyncNotifyTelemetryStatusUpdated()
        {
            // While suspended, requests are dropped and not queued for later replay.
            if (_suspendTelemetryPublishing)
                return;

            postSystemEventInQueue(
                _asyncNotifyTelemetryServiceQueue,
                (observer) => observer.NotifyTelemetryStatusUpdated());
        }

        public void SyncNotifyChipPollingLoop(
            IChip chip,
            ISmBusTransport smBusTransport)
        {
            this.PublishEvent<NotifyChipPollingLoopEvent>(
                new NotifyChipPollingLoopEvent(
                    chip,
                    smBusTransport));
        }

        public void SyncNotifyPrefsChanged()
        {
            // Send blocks until delivery ends, so this flag covers the whole notification and
            // stops an observer that triggers another prefs change from re-entering.
            if (_suncNofityingPrefsChanged)
                return;
            _suncNofityingPrefsChanged = true;
            syncSendSystemEvent(
                (observer) => observer.NotifyPrefsChanged());
            _suncNofityingPrefsChanged = false;
        }

        public void LoadProjectFromStream(System.IO.Stream streamToPush)
        {
            postSystemEvent(
                (observer) => { observer.LoadProjectFromStream(streamToPush); });
            // If the context posts to this thread's message loop, pumping here lets the posted
            // load run before the method returns.
            Application.DoEvents();
        }

        public void AsyncNotifyRegisterRefresh()
        {
            postSystemEvent(
                (observer) => observer.NotifyRegisterRefresh());
        }

        public void PublishSystemConnectionStatusChanged(
            eConnectionStatus newStatus,
            eUsbDongleType dongleType)
        {
            postSystemEvent(
                (observer) =>
                {
                    observer.NotifySystemConnectionStatusChanged(
                        newStatus, 
                        dongleType);
                });
           Application.DoEvents();
        }

        /// <summary>
        /// This switches to the UI threadd and fires the event immediately.
        /// </summary>
        public void PublishSystemConnectionStatusChangedImmediate(
            eConnectionStatus newStatus,
            eUsbDongleType dongleType)
        {
            if (!_enableEvents)
                return;

            // Iterates the live list without a copy, so observers must not register or unregister
            // system observers from inside this callback.
            _context.Send(
                (a) =>
                {
                    foreach (var listener in this._systemObservers)
                    {
                        listener.NotifySystemConnectionStatusChanged(
                            newStatus,
                            dongleType);
                    }
                }, null);
        }

        public void AsyncNotifyVoutRepresentationChanged()
        {
            postSystemEvent(
                (observer) => observer.NotifySystemVoutRepresentationChanged());
        }

        public void AsyncNotifyPrefsChanged()
        {
            // The flag is cleared as soon as Post returns, so it guards only the posting step and
            // not the later delivery.
            if (_nofityingPrefsChanged)
                return;
            _nofityingPrefsChanged = true;
            postSystemEvent(
                (observer) => observer.NotifyPrefsChanged());
            _nofityingPrefsChanged = false;
        }

        public void PublishReadAllInSystem()
        {
            postSystemEvent(
                (observer) => observer.ReadAllInSystem());
        }

        public void PublishSystemOnline(bool online)
        {
            if (online)
            {
                // Online maps to CheckingForTargets and offline to Offline, with the dongle type
                // left Unknown either way.
                this.PublishSystemConnectionStatusChanged(
                    eConnectionStatus.CheckingForTargets,
                    eUsbDongleType.Unknown);
            }
            else
            {
                this.PublishSystemConnectionStatusChanged(
                    eConnectionStatus.Offline,
                    eUsbDongleType.Unknown);
            }

            Application.DoEvents();

            // Posted after the connection status post, so a context that delivers in order shows
            // observers the status change before OnlineChanged.
            postSystemEvent(
                (observer) => observer.OnlineChanged(online));
        }

        public void PublishStupidModeChanged(bool stupidMode)
        {
            postSystemEvent(
                (observer) => observer.StupidModeChanged(stupidMode));
        }

        public void RegisterForSystemEvents(ISystemObserver observer)
        {
            // There is no duplicate check, so an observer added twice is notified twice.
            _systemObservers.Add(observer);
        }

        public bool EnableEvents
        {
            get
            {
                return this._enableEvents;
            }

            set
            {
                this._enableEvents = value;
            }
        }

        public void UnRegister(ISystemObserver observer)
        {
            // List.Remove drops only the first occurrence of a twice-registered observer.
            _systemObservers.Remove(observer);
        }

        public void UnRegister(IChipObserver observer, IChip chip)
        {
            // A null chip is ignored. Otherwise the lookup may create an empty entry for the chip
            // just to remove nothing.
            if (chip == null)
                return;
            getObserverList(chip).Remove(observer);
        }

        public void MarkAsFound(IChip chip, bool postEvent)
        {
            chip.Found = true;
            // With postEvent false, only the chip's state changes. When true, delivery is
            // synchronous through Send despite the parameter's name.
            if (postEvent)
            {
                publishEvent(chip, (observer) => observer.Found(chip.ChipId));
                this.PublishEvent(new AnyStatusChanged());
            }
        }

        public void MarkAsLost(IChip chip, bool postEvent)
        {
            chip.Found = false;
            if (postEvent)
            {
                publishEvent(chip, (observer) => observer.Lost(chip.ChipId));
                this.PublishEvent(new AnyStatusChanged());
            }
        }

        public void MarkAsFound(IChip chip)
        {
            MarkAsFound(chip, true);
        }

        public void MarkAsLost(IChip chip)
        {
            MarkAsLost(chip, true);
        }

        public System.IDisposable SuspendAllEvents()
        {
            // Disposing the token re-enables events unconditionally, so nested suspensions all end
            // at the first Dispose.
            return new EventLock(this);
        }

        private class EventLock : IDisposable
        {
            private IEventPublisher _publisher;

            public EventLock(IEventPublisher publisher)
            {
                _publisher = publisher;
                // Events are disabled as soon as the token is created, so suspension starts before
                // SuspendAllEvents returns.
                _publisher.EnableEvents = false;
            }

            public void Dispose()
            {
                _publisher.EnableEvents = true;
            }
        }

        #endregion IChipEventPublisher Members

        #region IEventPublisher Members

        private delegate void publishDelegate(IChipObserver observer);

        private delegate void publishSystemDelegate(ISystemObserver observer);

        public void PublishEvent<T>(T subject)
        {
            if (!_enableEvents)
                return;
            //we have to get a LIST of what to send to
            // before we send,
            // because there could be anything that responds to an event
            // and adds or removes listeners in the middle of the send
            // which screws up the collection
            List<object> listenersToNotify = new List<object>();
            lock (_locker)
            {
                foreach (var listener in _listeners)
                {
                    listenersToNotify.Add(listener);
                }
            }

            foreach (var listener in listenersToNotify)
            {
                //to keep it sync
                IListener<T> receiver = listener as IListener<T>;
                if (receiver != null)
                {
                    // Each matching listener gets its own Send and the publisher waits for each
                    // handler in turn. Listeners that do not implement IListener<T> are skipped.
                    _context.Send((a) => receiver.HandleEvent(subject), null);
                }
            }
        }

        /// <summary>
        /// Notifies subscribed listeners that some event has happenned.
        /// </summary>
        public void PublishEventAsync<T>(T subject)
        {
            if (!_enableEvents)
                return;
            //we have to get a LIST of what to send to
            // before we send,
            // because there could be anything that responds to an event
            // and adds or removes listeners in the middle of the send
            // which screws up the collection
            List<object> listenersToNotify = new List<object>();
            lock (_locker)
            {
                foreach (var listener in _listeners)
                {
                    listenersToNotify.Add(listener);
                }
            }

            foreach (var listener in listenersToNotify)
            {
                IListener<T> receiver = listener as IListener<T>;
                if (receiver != null)
                {
                    // Each listener is posted separately and the call returns before any handler
                    // runs. The listener snapshot is taken at publish time, not when the handlers
                    // run.
                    _context.Post((a) => receiver.HandleEvent(subject), null);
                }
            }
        }

        public void AddListener(object listener)
        {
            lock (_locker)
            {
                // Duplicates, judged by Equals, are ignored, so a listener receives each event at
                // most once.
                if (!_listeners.Contains(listener))
                {
                    _listeners.Add(listener);
                }
            }
        }

        public void RemoveListener(object listener)
        {
            lock (_locker)
            {
                if (_listeners.Contains(listener))
                {
                    _listeners.Remove(listener);
                }
            }
        }

        #endregion IEventPublisher Members
    }
}
