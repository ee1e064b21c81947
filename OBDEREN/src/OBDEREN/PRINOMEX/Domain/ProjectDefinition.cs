/*
 * Keeps a project's list of PMBus system definitions and finds the definitions matching live chips
 * and pages by address. Systems come either from a caller's list or from CreateFromReal, which
 * builds one per physical chip through AddNewSystem and then copies the chip's state into it. Each
 * PmbusSystemDefinition in the project is subscribed to its address-changing and address-changed
 * events. The project vetoes a change to a 7-bit address that any listed system already has, and
 * otherwise passes both events on to its own subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Security.Permissions;
using Linear.Common;

namespace OBDEREN.PRINOMEX.Domain
{
    [Serializable]
    public class ProjectDefinition : IProjectDefinition
    {
        /// <summary>
        /// The public constructor stores the caller's list itself, so it may be null, and systems
        /// added through AddNewSystem appear in that same list.
        /// </summary>
        List<IPmbusChipDefinition> mSystems;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ProjectDefinition(List<IPmbusChipDefinition> systems)
        {
            mSystems = new List<IPmbusChipDefinition>();
            // This assignment replaces the empty list made just above with the caller's reference.
            this.mSystems = systems;
            if (systems != null)
            {
                foreach (IPmbusChipDefinition d in systems)
                {
                    // Only PmbusSystemDefinition entries get address-event handlers; other
                    // implementations are kept in the list but not watched.
                    PmbusSystemDefinition psd = d as PmbusSystemDefinition;
                    if (psd != null)
                    {
                        psd.SystemAddressChanged += new SystemAddressChangeEventHandler(psd_SystemAddressChanged);
                        psd.SystemAddressChanging += new SystemAddressChangingEventHandler(psd_SystemAddressChanging);
                    }
                }
            }
        }

        /// <summary>
        /// Parameterless form used by CreateFromReal, starting from an empty list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ProjectDefinition()
        {
            mSystems = new List<IPmbusChipDefinition>();
        }

        private string name;

        public string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return name; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this.name = value; }
        }

        private string description;

        public string Description
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return description; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this.description = value; }
        }

        public IEnumerable<IPmbusChipDefinition> Systems
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return mSystems; }
        }

        /// <summary>
        /// Indexes the list directly, so an empty list throws ArgumentOutOfRangeException.
        /// </summary>
        public IPmbusChipDefinition FirstChip
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return mSystems[0]; }
        }

        /// <summary>
        /// Builds a system at addr with pages 0 through 7, each page address formed from addr's
        /// address with read bit plus the page number. Names use the count before the add, so the
        /// first system added is System 0. Handlers are attached before the system joins the list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IPmbusChipDefinition AddNewSystem(PmBusAddress addr)
        {
            List<IPmbusDevicePageDefinition> devs = new List<IPmbusDevicePageDefinition>();
            for (int i = 0; i < 8; i++)
            {
                PmBusAddress pageAddress = new PmBusAddress(addr.AddressWithReadBit, (byte)i);
                string name = string.Format("PMBus System {0} Page {1}", mSystems.Count, i);
                PmbusDeviceDefinition dpd = new PmbusDeviceDefinition(pageAddress, name, string.Format("Device Page {0}", i));
                // Every new page starts with a Linear16 exponent of -13.
                dpd.Linear16Exponent = -13;
                devs.Add(dpd);
            }

            PmbusSystemDefinition psd = new PmbusSystemDefinition(
                string.Format("Pmbus System {0}", mSystems.Count),
                "Description...",
                addr,
                devs
                );

            psd.SystemAddressChanged += new SystemAddressChangeEventHandler(psd_SystemAddressChanged);
            psd.SystemAddressChanging += new SystemAddressChangingEventHandler(psd_SystemAddressChanging);

            mSystems.Add(psd);
            return psd;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveSystem(PmBusAddress addr)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Matching takes two steps. It first picks systems by 7-bit address, then searches that
        /// system's pages by full Address equality, which includes the page. The first hit is
        /// returned, or null when nothing matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IPmbusDevicePageDefinition GetDeviceDefinition(IPmbusDevicePage devicePage)
        {
            foreach (IPmbusChipDefinition d in mSystems)
            {
                if (d.Address.SevenBitAddress == devicePage.Address.SevenBitAddress)
                {
                    foreach (IPmbusDevicePageDefinition dpd in d.Devices)
                    {
                        if (dpd.Address.Equals(devicePage.Address))
                        {
                            return dpd;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Matches on 7-bit address alone and returns the first system found, or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IPmbusChipDefinition GetSystemDefinition(IPmbusChip chip)
        {
            foreach (IPmbusChipDefinition d in mSystems)
            {
                if (d.Address.SevenBitAddress == chip.Address.SevenBitAddress)
                {
                    return d;
                }
            }
            return null;
        }

        public event SystemAddressChangeEventHandler SystemAddressChanged;
        public event SystemAddressChangingEventHandler SystemAddressChanging;

        /// <summary>
        /// The returned systems follow the enumeration order of systems, and each chip's first
        /// device page supplies its address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IProjectDefinition CreateFromReal(IEnumerable<IChip> systems)
        {
            ProjectDefinition rtn = 
                new ProjectDefinition();
            foreach (IChip chip in systems)
            {
                PmbusSystemDefinition projDef =
                    (PmbusSystemDefinition)rtn.AddNewSystem(chip.DevicePages[0].Address) ;
                // The cast holds because AddNewSystem always returns a PmbusSystemDefinition.
                projDef.SynchFromReal(chip);
            }
            return rtn;
        }

        /// <summary>
        /// Every listed system, including the sender, is checked against the new address. A clash
        /// sets Exception and Cancel and stops here, without raising the project's own
        /// SystemAddressChanging event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void psd_SystemAddressChanging(object sender, SystemAddressChangingEventArgs args)
        {
            foreach (IPmbusChipDefinition d in mSystems)
            {
                if (d.Address.SevenBitAddress == args.New7BitAddress)
                {
                    args.Exception = new Exception(string.Format("Address {0} already in use", args.New7BitAddress));
                    args.Cancel = true;
                    return;
                }
            }
            // With no clash, project subscribers receive the same args and may still cancel.
            this.mFireSystemAddressChanging(sender, args);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mFireSystemAddressChanging(object sender, SystemAddressChangingEventArgs e)
        {
            // With no subscribers, the event is dropped without error.
            if (null != SystemAddressChanging)
            {
                SystemAddressChanging(sender, e);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void psd_SystemAddressChanged(object sender, SystemAddressChangedEventArgs e)
        {
            mFireSystemAddressChanged(sender, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mFireSystemAddressChanged(object sender, SystemAddressChangedEventArgs e)
        {
            if (null != SystemAddressChanged)
            {
                SystemAddressChanged(sender, e);
            }
        }

    }
}
