using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms;
using PMBus;

namespace OBDEREN.PRINOMEX.UserInterface
{
	/// <summary>
	/// This class is STREAMLINED, meaning that all GUI-type drive code is included here.
	/// Layman speech - it's not the business logic layer, but rather the shortcut code written
	/// directly for the GUI in order to save time/effort.
	/// </summary>
	public class CltApp : INewDataCallback
	{
        /// <summary>
        /// Fixed device address used to build the simulated chip when working offline, paired with
        /// TargetPage.
        /// </summary>
        public const Byte TargetAddress = 184;
        public const Byte TargetPage = 0;

		private static CltApp mInstance;
        private IPmbusProject mPmbusProject = null;
        public Persistance.IProjectPersist mPersister;
        private IProjectFactory mFactory;
        private List<IChip> mSimulatedChips;
        private bool mEnableSystemWrites;
        private bool mTalkToDevice;
        private CltDataCaptureThread mCaptureThread;
        private bool mWorkOffline;
        private bool mFailedInit;

		public static CltApp Instance
		{
			get { return mInstance; }
		}

		public static CltApp MInstance {
			get { return mInstance; }
			set { mInstance = value; }
		}
		
        public IPmbusProject PmbusProject
        {
            get { return mPmbusProject; }
            set { mPmbusProject = value; }
        }

        /// <summary>
        /// Allows creation of a new PmbusProject of the derived type.  For example, for
        /// a Six-rail project, this object would handle the creation and calling the
        /// constructor for the SixRailProject.
        /// </summary>
        public IProjectFactory Factory { get { return mFactory; } }

        public Persistance.IProjectPersist Persister { get { return mPersister; } }

        public IEnumerable<IChip> Systems
        {
            get { return mSimulatedChips; }
        }

        public bool EnableSettingWrites
        {
            get { return mEnableSystemWrites; }
            set { mEnableSystemWrites = value; }
        }

        public bool TalkToDevice
        {
            get { return mTalkToDevice; }
            set { mTalkToDevice = value; }
        }

        public bool FailedInit
        {
            // Reports failure only when the user did not choose offline work, so offline mode
            // counts as a usable start.
            get { return mFailedInit && !mWorkOffline; }
        }

        public bool Offline {
        	get { return mWorkOffline; }
        }

        internal static Form MainForm {
            get { return ApplicationShell.Instance; }
        }

		public CltApp() : this(true)
        {
        }

		public CltApp(bool talkToDevice) {
            mEnableSystemWrites = true;
            mTalkToDevice = true;
            mFailedInit = true;
            mTalkToDevice = talkToDevice;
            // Set before hardware detection so other code reaching Instance during startup dialogs
            // sees this object.
            mInstance = this;
            const byte targetAddress = TargetAddress;
            mWorkOffline = false;
            IProjectLocation location = new ProjectFileLocation();
            Project.CreateProjectResult createResult = null;
            bool doneCommunicating = false;
            // Repeats detection for as long as the user picks Retry; any other dialog answer ends
            // the loop, with WorkOffline set only for that choice.
            do
            {
                createResult = Project.DetectAndCreateFromHardware(LocalizationStrings.RssHardwareGeneratedProjectName, location);
                doneCommunicating = true;
                if (createResult.FailedInit)
                {
                    string msg = String.Format(LocalizationStrings.RssNoHardwarePresentMsg, createResult.ErrorMessage);
                    CltNoTargetPresent.eTargetDialogResult result = CltNoTargetPresent.Instance.ShowModal(msg);
                    if (result == CltNoTargetPresent.eTargetDialogResult.Retry) doneCommunicating = false;
                    else if (result == CltNoTargetPresent.eTargetDialogResult.WorkOffline)
                    {
                        createResult.WorkOffline = true;
                    }
                }
            } while (!doneCommunicating);
            mWorkOffline = createResult.WorkOffline;
            mFailedInit = createResult.FailedInit;
            mPmbusProject = createResult.PmbusProject;
            // Detected chips are kept only when online; if detection failed without going offline,
            // PmbusProject may be null here.
            if (!createResult.WorkOffline && createResult.PmbusProject != null)
            {
                this.SetSystems(createResult.PmbusProject.PhysicalChips.Chips);
            }
            // Offline mode replaces the chip list with one simulated device at TargetAddress and
            // TargetPage.
            if (!this.mFailedInit || this.mWorkOffline) {
                if (this.mWorkOffline) {
                    this.mSimulatedChips = CltPmbusSystemFactory.CreateSingleDeviceSystem(new PmBusAddress(targetAddress, TargetPage), false, false, false, 6, false);
                }
            }
            mFactory = new SixRailFactory();
            // The project built here replaces the one taken from detection, using whatever chip
            // list is set, which can be null.
            mPmbusProject = mFactory.CreateNew(mSimulatedChips);
            mPersister = new Persistance.FileProjectPersister();
            ApplicationShell shell = new ApplicationShell(mPersister, mPmbusProject, mFactory);
		}
		~CltApp() {
		}
        public void Exit()
        {
            // The capture thread may never have been created, so Exit checks before stopping it.
            if (mCaptureThread != null)
                mCaptureThread.Stop();
        }

        /// <summary>
		/// This event is raised whenever a new data set is ready.
		/// </summary>
		public event EventHandler OnNewDataReady;
		
		/// <summary>
		/// Applications are free to call this as fast as needed.  This data set will then
		/// be passed on to any/all clients that have registered interest.
		/// </summary>
		public void NewDataReady() {
			// Copying the event to a local first would avoid a race if a handler unsubscribes on
			// another thread between the check and the call.
			if (OnNewDataReady != null)
				OnNewDataReady(this, new System.EventArgs());
		}
		
		public void SetSystems (IEnumerable<IChip> systems) {
			// Reuses the same list instance, so references handed out through Systems see the new
			// contents.
			if (mSimulatedChips == null)
				mSimulatedChips = new List<IChip>();
			mSimulatedChips.Clear();
			mSimulatedChips.AddRange(systems);
		}

		internal void WriteSettingsToSystem() {
		}

		/// <summary>
		/// Returns the open form that is visible and focused, or else the last open form.
		/// </summary>
		internal static Form GetTopForm() {
			Form lastVisibleChild = null;
			// Returns the first visible, focused form; otherwise the last form enumerated, which
			// is null when no forms are open.
			foreach( Form f in Application.OpenForms ) {
				if( f.Visible && f.Focused )
				{
					return f;
				}
				lastVisibleChild = f;
			}

			return lastVisibleChild;
		}

		internal void SavePowerOnState() {
		}
	}
}
