/*
 * Holds the list of device sets and which one is selected, and keeps them consistent when the
 * state is copied, loaded from a V3 project config or edited. Copy and CopyFrom build sets of
 * their own and point the selection at the matching copy. RemoveChip takes a chip out of every
 * set, then drops any set left with no chips.
 */
using System;
using System.Collections.Generic;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain
{
    public class DeviceSetsConfigState:IDeviceSetsConfigState
    {
        DeviceSet _selectedDeviceSet = null;
        List<DeviceSet> _deviceSets= null; 
        public List<DeviceSet> DeviceSets
        {
            get { return _deviceSets;}
        }
        public DeviceSet SelectedDeviceSet
        {
            get { return _selectedDeviceSet; }
            set { _selectedDeviceSet = value; }
        }

        public IDeviceSetsConfigState Copy()
        {
            IDeviceSetsConfigState retValue = new DeviceSetsConfigState();
            retValue.CopyFrom(this);

            return retValue;
        }

        /// <summary>
        /// Each source set is copied; when a source set is the selected one by reference, its copy
        /// becomes this state's selection.
        /// </summary>
        public void CopyFrom(IDeviceSetsConfigState deviceSetsConfig)
        {
            _deviceSets = new List<DeviceSet>();

            foreach (DeviceSet deviceSet in deviceSetsConfig.DeviceSets)
            {
                DeviceSet ds = deviceSet.Copy();
                _deviceSets.Add(ds);

                if (deviceSet == deviceSetsConfig.SelectedDeviceSet)
                {
                    _selectedDeviceSet = ds;
                }
            }
        }

        /// <summary>
        /// Starts from an empty list, so any sets already held are discarded; AddFromV3Config alone
        /// appends instead.
        /// </summary>
        public void CopyFromV3Config(ProjectConfig config)
        {
            _deviceSets = new List<DeviceSet>();

            this.AddFromV3Config(config.DeviceSetsConfigV3);
        }

        public void AddFromV3Config(DeviceSetsConfigV3 configV3)
        {
            if (_deviceSets == null)
            {
                _deviceSets = new List<DeviceSet>();
            }

            // An unknown chip name throws from here, leaving the sets added before it in the list.
            foreach (DeviceSetV3Config dsConfig in configV3.DeviceSetsV3)
            {
                _deviceSets.Add(DeviceSet.AddFromV3Config(dsConfig));
            }
        }

        public void RemoveChip(IChip chip)
        {
            foreach (DeviceSet deviceSet in _deviceSets)
            {
                if (deviceSet.MemberChips.Contains(chip))
                {
                    deviceSet.MemberChips.Remove(chip);
                }
            }

            removeDeadGroups();
        }

        public void Clear()
        {
            _deviceSets.Clear();
            _selectedDeviceSet = null;
        }

        /// <summary>
        /// Starts with an empty list so RemoveChip and Clear have one to work on; the parameterless
        /// constructor leaves it null.
        /// </summary>
        public static IDeviceSetsConfigState CreateNew()
        {
            DeviceSetsConfigState deviceSetsConfigState = new DeviceSetsConfigState();
            deviceSetsConfigState._deviceSets = new List<DeviceSet>();
            return deviceSetsConfigState;
        }

        /// <summary>
        /// Collects the empty sets first and removes them in a second loop, since removing from a
        /// list inside its own foreach throws.
        /// </summary>
        private void removeDeadGroups()
        {
            List<DeviceSet> groupsToDelete = new List<DeviceSet>();
            foreach (DeviceSet deviceSet in _deviceSets)
            {
                if (deviceSet.MemberChips.Count == 0)
                {
                    groupsToDelete.Add(deviceSet);
                }
            }
            foreach (DeviceSet deviceSet in groupsToDelete)
            {
                this._deviceSets.Remove(deviceSet);
            }
        }
    }
}
