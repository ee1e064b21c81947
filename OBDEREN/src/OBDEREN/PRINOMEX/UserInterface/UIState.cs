/*
 * Holds what the user interface currently has selected in a PMBus project: a chip definition, a
 * device page definition and a selection kind. Assigning a non-null project resets the chip to the
 * project's first chip and the device to that chip's first device. The property grid array and
 * SelectedChip are both derived from these fields, and a shared lock object is handed out for
 * callers to synchronise on.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public class UIState : IUIState
    {
        private IPmbusDevicePageDefinition mSelectedDevicePageDefinition;
        private IPmbusProject mPmbusProject;
        private IPmbusChipDefinition mSelectedChipDefinition;
        private object mLock;
        private eSelectionType mCurrentSelectionType;

        public UIState()
        {
            mLock = new object();
            // No project is set yet at this point, so this call leaves both selections null.
            mReselectDefault();
        }

        public IPmbusDevicePageDefinition SelectedDevicePageDefinition
        {
            get { return mSelectedDevicePageDefinition; }
            set { mSelectedDevicePageDefinition = value; }
        }

        public object[] SelectedConfigPropertyGridObjects
        {
            get
            {
                object[] configObjects=null;

                // The Systems case reads through mPmbusProject, so a project must be set by then.
                // Nothing, and any value not listed, yields null instead of an array.
                switch (mCurrentSelectionType)
                {
                    case eSelectionType.Device:
                        configObjects = new object[] { mSelectedDevicePageDefinition };
                        break;
                    case eSelectionType.Systems:
                        configObjects = new object[] { mPmbusProject.Definition };
                        break;
                    case eSelectionType.System:
                        configObjects = new object[] { mSelectedChipDefinition };
                        break;
                    case eSelectionType.Nothing:
                        break;
                }
                return configObjects;
            }
        }

        public IPmbusChip SelectedChip
        {
            get
            {
                // Finds the physical chip that matches the selected definition; this throws if no
                // project has been assigned.
                return mPmbusProject.PhysicalChips.GetPhysicalChip(mSelectedChipDefinition);
            }
        }

        public object SystemLock
        {
            // The class never locks this object itself; it only hands out one shared instance to
            // callers.
            get { return mLock; }
        }

        public IPmbusProject PmbusProject
        {
            get { return mPmbusProject; }
            set
            {
                mPmbusProject = value;
                // Assigning null leaves the earlier chip and device selections as they were,
                // because the reset only runs for a non-null project.
                mReselectDefault();
            }
        }

        public eSelectionType SelectionType
        {
            get { return mCurrentSelectionType; }
        }

        public void SelectDevice(IPmbusDevicePageDefinition device)
        {
                // Only the device page changes; the selected chip and the selection kind stay the
                // same.
                mSelectedDevicePageDefinition = device;
        }

        private void mReselectDefault()
        {
            if (mPmbusProject != null)
            {
                // This assumes the project's definition has a first chip, and that the chip has a
                // first device.
                mSelectedChipDefinition = mPmbusProject.Definition.FirstChip;
                mSelectedDevicePageDefinition = mSelectedChipDefinition.FirstDevice;
            }
        
        }
    }
}
