/*
 * GlobalEvent is an empty base type, and its subclasses are messages that may carry a payload such
 * as a chip, transport, hierarchy or register selection. Equals in every subclass ignores the
 * payload and returns true for any object that is the same class or derives from it. GetHashCode
 * always returns 0. As a result, all instances of one event class behave as a single key in
 * hash-based collections, and every event falls into the same hash bucket. AnyStatusChanged goes
 * further and reports equality with any object at all. ChipStatusEvent is separate: it does not
 * derive from GlobalEvent and keeps reference equality.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX
{
    /// <summary>
    /// Has no members; it only gives the events a common type.
    /// </summary>
    public class GlobalEvent
    {
    }

    public class SystemOnlineChanged : GlobalEvent
    {
        /// <summary>
        /// Not consulted by Equals, so SystemOnlineChanged(true).Equals(SystemOnlineChanged(false))
        /// returns true.
        /// </summary>
        private readonly bool _online;

        public SystemOnlineChanged(bool online)
        {
            _online = online;
        }
        public bool Online
        {
            get { return _online; }
        }
        public override bool Equals(object obj)
        {
            // This is a reference check, since no == operator is defined for these types.
            if (this == obj)
                return true;
            if (!(obj is SystemOnlineChanged))
                return false;
            return true;
        }

        /// <summary>
        /// A constant hash stays consistent with an Equals that ignores the payload, because
        /// objects that compare equal must have equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
    }

    public class SystemShuttingDown : GlobalEvent
    {
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (!(obj is SystemShuttingDown))
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
    public class HierarchyChanged : GlobalEvent
    {
        private readonly IProjectHierarchy _hierarchy;
        public HierarchyChanged(IProjectHierarchy hierarchy)
        {
            _hierarchy = hierarchy;
        }
        /// <summary>
        /// Not part of equality; two HierarchyChanged events holding different hierarchies compare
        /// equal.
        /// </summary>
        public IProjectHierarchy Hierarchy { get { return _hierarchy; } }
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (!(obj is HierarchyChanged))
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
    public class HierarchyNameChanged : GlobalEvent
    {
        private readonly IProjectHierarchy _hierarchy;
        public HierarchyNameChanged(IProjectHierarchy hierarchy)
        {
            _hierarchy = hierarchy;
        }
        /// <summary>
        /// Not part of equality; events for different hierarchies compare equal.
        /// </summary>
        public IProjectHierarchy Hierarchy { get { return _hierarchy; } }
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (!(obj is HierarchyNameChanged))
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
    public class NotifyChipPollingLoopEvent : GlobalEvent
    {
        private ISmBusTransport _transport;
        private readonly IProjectHierarchy _hierarchy;

        private IChip _chip;

        /// <summary>
        /// Both arguments are stored as given, with no null check.
        /// </summary>
        public NotifyChipPollingLoopEvent(IChip chip, ISmBusTransport transport)
        {
            _chip = chip;
            _transport = transport;
        }

        public IChip Chip { get { return _chip; } }
        public ISmBusTransport Transport { get { return _transport; } }

        /// <summary>
        /// Chip and Transport are ignored, so events for different chips compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (!(obj is NotifyChipPollingLoopEvent))
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
    public class AnyChipLostEvent : GlobalEvent
    {
        private readonly IProjectHierarchy _hierarchy;

        public AnyChipLostEvent(IProjectHierarchy hierarchy)
        {
            _hierarchy = hierarchy;
        }
        /// <summary>
        /// Not part of equality, like the payloads of the other events here.
        /// </summary>
        public IProjectHierarchy Hierarchy { get { return _hierarchy; } }

        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (!(obj is AnyChipLostEvent))
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
    public class LoadedNewProject : GlobalEvent
    {
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (!(obj is LoadedNewProject))
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return 0;
        }
    }
    public class LoadingNewProject : GlobalEvent
    {
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (!(obj is LoadingNewProject))
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return 0;
        }
    }
    public class FocusedSubjectChanged : GlobalEvent
    {
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (!(obj is FocusedSubjectChanged))
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return 0;
        }
    }
    public class SelectedRegisterChanged : GlobalEvent
    {
        private List<FieldValuePair> _fieldValuePair;

        public SelectedRegisterChanged(List<FieldValuePair> fvp)
        {
            _fieldValuePair = fvp;
        }
        /// <summary>
        /// Reads element 0 of the list passed in. It throws ArgumentOutOfRangeException for an
        /// empty list and NullReferenceException if the list was null.
        /// </summary>
        public FieldValuePair FVP { get { return _fieldValuePair[0]; } }
        /// <summary>
        /// Returns the same list reference given to the constructor, so changes made by callers are
        /// visible through FVP.
        /// </summary>
        public List<FieldValuePair> AllFVPs { get { return _fieldValuePair; } }
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (!(obj is SelectedRegisterChanged))
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return 0;
        }
    }
    public class FirstTimeChipSelect : GlobalEvent
    {
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (!(obj is FirstTimeChipSelect))
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return 0;
        }
    }
    public class AnyStatusChanged : GlobalEvent
    {
        /// <summary>
        /// Returns true for any argument, including null and instances of other event classes.
        /// </summary>
        public override bool Equals(object obj)
        {
            return true;
        }
        public override int GetHashCode()
        {
            return 0;
        }
    }
    /// <summary>
    /// Does not derive from GlobalEvent and does not override Equals, so two instances are equal
    /// only when they are the same object.
    /// </summary>
    public class ChipStatusEvent
    {
        private IPmbusChip _chip;

        public ChipStatusEvent(IPmbusChip chip)
        {
            _chip = chip;
        }
        public IPmbusChip Chip { get { return _chip; } }
    }
}
