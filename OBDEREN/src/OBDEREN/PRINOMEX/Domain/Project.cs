/*
 * Bundles a PMBus project's description, location, definition and config state with the physical
 * chips it talks to, and passes the chips' responded-status changes on to the project's own
 * subscribers. The constructor points the config state back at the project and hooks the
 * definition and chip events, so every part it receives must be non-null. Two static methods build
 * projects: one from an empty template, and one from enumerated hardware, which reads each device
 * page, clears faults that look like acquisition errors, and reports the outcome in a
 * CreateProjectResult.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain
{
    [Serializable]
    public class Project : IPmbusProject
    {
        #region Fields

        /// <summary>
        /// Left out of serialization, so a deserialized Project has no chip reference and none of
        /// the constructor's event hookups.
        /// </summary>
        [NonSerialized]
        private IPmbusPhysicalChips mPhysicalChip;

        private IProjectDescription mDescription;
        private IProjectLocation mLocation;
        private IProjectDefinition mDefinition;
        private IProjectConfigState mConfigState;

        /// <summary>
        /// Created per instance and exposed through ProjectLock so that callers can lock on it.
        /// </summary>
        private object mProjectLock;

        #endregion Fields

        #region Constructors

        public Project(IPmbusPhysicalChips physicalChip,
            IProjectDescription description,
            IProjectLocation location,
            IProjectDefinition definition,
            IProjectConfigState configState)
        {
            mProjectLock = new Object();

            mPhysicalChip = physicalChip;
            mDescription = description;
            mLocation = location;
            mDefinition = definition;
            mConfigState = configState;
            // Gives the config state its back-reference to this project; a null configState throws
            // here before any event is hooked.
            mConfigState.PmbusProject = this;
            mDefinition.SystemAddressChanged += new SystemAddressChangeEventHandler(mDefinition_SystemAddressChanged);
            // Chip status changes reach subscribers through the relay handler below.
            mPhysicalChip.SystemRespondedStatusChange += new EventHandler(mPhysicalSystems_SystemRespondedStatusChange);
        }

        #region Accessors

        public Object ProjectLock
        {
            get
            {
                return mProjectLock;
            }
        }

        #endregion Accessors

        #region Properties

        #region IPmbusProject Members

        public IProjectDescription Description
        {
            get
            {
                return mDescription;
            }
            // The constructor's event subscriptions stay on the objects passed to it; assigning a
            // new value through these setters neither hooks the new object nor sets a
            // ConfigState's PmbusProject.
            set
            {
                mDescription = value;
            }
        }

        public IProjectLocation Location
        {
            get
            {
                return mLocation;
            }
            set
            {
                mLocation = value;
            }
        }

        public IProjectDefinition Definition
        {
            get
            {
                return mDefinition;
            }
            set
            {
                mDefinition = value;
            }
        }

        public IProjectConfigState ConfigState
        {
            get
            {
                return mConfigState;
            }
            set
            {
                mConfigState = value;
            }
        }

        public IPmbusPhysicalChips PhysicalChips
        {
            get { return mPhysicalChip; }
        }

        #endregion IPmbusProject Members

        #endregion Properties

        #endregion Constructors

        #region Events

        /// <summary>
        /// The explicit add/remove over a NonSerialized field keeps subscribers out of serialized
        /// data.
        /// </summary>
        [NonSerialized]
        private EventHandler mSystemRespondedStateChanged;
        public event EventHandler SystemRespondedStateChanged
        {
            add { mSystemRespondedStateChanged += value; }
            remove { mSystemRespondedStateChanged -= value; }
        }
        #endregion Events

        public static IPmbusProject CreateEmpty(string name, IProjectLocation location)
        {
            // Location and name are then applied on top of the empty template.
            IPmbusProject project = new EmptyProjectFactory().CreateNew();
            project.Location = location;
            project.Definition.Name = name;
            return project;
        }

        /// <summary>
        /// This will create a project based on the hardware that is plugged in.
        /// </summary>
        public static CreateProjectResult DetectAndCreateFromHardware(string name, IProjectLocation location)
        {
            // FailedInit starts true and is cleared only after every chip's pages have been read
            // without an exception.
            CreateProjectResult result = new CreateProjectResult();
            bool retry = false;
            result.FailedInit = true;
            result.WorkOffline = false;

            List<IChip> chips = null;

            do
            {
                try
                {
                    retry = false;
                    // Whether muxes are enumerated comes from the application preferences.
                    chips = CltPmbusSystemFactory.CreateEnumeratedDeviceSystem(false, true,
                        (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.EnumerateMuxes));
                    foreach (IChip chip in chips)
                    {
                        foreach (IDevicePage page in chip.DevicePages)
                        {
                            page.ReadStateFromDevice();
                            // Only a fault word that has Cml set while ChannelFaults is None is
                            // cleared; any fault with a channel fault is left as read.
                            if (page.STATUS_WORD.AnyFaults && page.STATUS_WORD.Cml && page.ChannelFaults == eChannelFaults.None)
                            {
                                // this is most likely an acquisition error.  Just clear the fault and keep going.
                                page.ClearFaults();
                            }
                        }
                    }
                    result.FailedInit = false;
                }
                catch (Exception x)
                {
                    // The message is kept so the caller can show why detection failed, and
                    // FailedInit stays true.
                    result.ErrorMessage = x.Message;
                    result.FailedInit = true;
                }
            } while (retry); // Could retry but hasn't really been important yet.

            // Create the project as normal.
            if (chips != null)
            {
                if (chips.Count > 0)
                {
                    chips[0].Ping();
                }

                // An empty chip list still reaches the factory, with no ping sent before it.
                SixRailFactory s = new SixRailFactory();
                result.PmbusProject = s.CreateNew(chips);
           
            }
            return result;
        }

        void mPhysicalSystems_SystemRespondedStatusChange(object sender, EventArgs e)
        {
            if (mSystemRespondedStateChanged != null)
            {
                // Relays the event with the chip's original sender and arguments, and only when
                // something has subscribed.
                mSystemRespondedStateChanged(sender, e);
            }
        }

        void mDefinition_SystemAddressChanged(object sender, SystemAddressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Describes how hardware detection went, so the caller can choose to continue, retry or
        /// work offline.
        /// </summary>
        public class CreateProjectResult
        {
            private IPmbusProject mPmbusProject;
            private bool mFailedInit;
            private bool mWorkOffline;
            private string mErrorMessage;

            public CreateProjectResult()
            {
                // Keeps ErrorMessage empty rather than null when nothing failed.
                mErrorMessage = string.Empty;
            }

            public CreateProjectResult(IPmbusProject pmbusProject, bool failedInit, bool workOffline)
            {
                mErrorMessage = string.Empty;
                mPmbusProject = pmbusProject;
                mFailedInit = failedInit;
                mWorkOffline = workOffline;
            }

            public IPmbusProject PmbusProject
            {
                get { return mPmbusProject; }
                set { mPmbusProject = value; }
            }

            public bool FailedInit
            {
                get { return mFailedInit; }
                set { mFailedInit = value; }
            }

            public bool WorkOffline
            {
                get { return mWorkOffline; }
                set { mWorkOffline = value; }
            }

            public string ErrorMessage
            {
                get { return mErrorMessage; }
                set { mErrorMessage = value; }
            }

            public bool KeepTrying
            {
                get
                {
                    // True only when neither flag is set; for example, FailedInit false and
                    // WorkOffline false gives true, and a freshly built default result starts that
                    // way.
                    return !(mWorkOffline || mFailedInit);
                }
            }
        }
    }
}
