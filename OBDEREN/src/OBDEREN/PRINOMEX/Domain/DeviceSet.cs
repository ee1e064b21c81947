/*
 * Represents a named group of chips, built either empty or from a V3 config entry whose member
 * chip names are resolved against the project's chips. Name lookup uses the IProjectHierarchy
 * instance from ObjectFactory and throws on an unknown name. Copy gives a set with a chip list of
 * its own.
 */
using System;
using System.Collections.Generic;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common;

namespace OBDEREN.PRINOMEX.Domain
{
    public class DeviceSet
    {
        string _deviceSetName;
        List<IChip> _memberChips;
        IProjectHierarchy _projectHierarchy;

        public string DeviceSetName
        {
            get { return _deviceSetName; }
            set { _deviceSetName = value; }
        }

        /// <summary>
        /// Private, so sets are only made through the static factories below.
        /// </summary>
        private DeviceSet()
        {
        }

        public List<IChip> MemberChips
        {
            get { return _memberChips; }
            set { _memberChips = value; }
        }
        /// <summary>
        /// Gives the same result as CreateFromV3Config: a new set with the config's name and its
        /// chips resolved by name.
        /// </summary>
        public static DeviceSet AddFromV3Config(DeviceSetV3Config deviceSetConfig)
        {
            DeviceSet retValue = new DeviceSet();

            retValue._deviceSetName = deviceSetConfig.DeviceSetName;
            retValue._memberChips = getMemberChips(deviceSetConfig.MemberChipNames);
            return retValue;
        }
        public static DeviceSet CreateFromV3Config(DeviceSetV3Config cfg)
        {
            DeviceSet retValue = new DeviceSet();

            retValue._deviceSetName = cfg.DeviceSetName;
            retValue._memberChips = getMemberChips(cfg.MemberChipNames);

            return retValue;
        }

        /// <summary>
        /// The list is new but holds the same chip objects, so adding or removing chips in the copy
        /// leaves the original's membership alone.
        /// </summary>
        public DeviceSet Copy()
        {
            DeviceSet retValue = new DeviceSet();

            retValue._deviceSetName = _deviceSetName;
            retValue._memberChips = new List<IChip>(_memberChips);

            return retValue;
        }

        public static DeviceSet Create(string set)
        {
            DeviceSet retValue = new DeviceSet();

            retValue._deviceSetName = set;
            retValue.MemberChips = new List<IChip>();

            return retValue;
        }

        private static List<IChip> getMemberChips(string[] chipNames)
        {
            List<IChip> retValue = new List<IChip>();

            foreach (string chipName in chipNames)
            {
                retValue.Add(getProjectChip(chipName));
            }

            return retValue;
        }

        /// <summary>
        /// Compares each project chip's internal name without address (called with true) to the
        /// given name. The first match wins, and no match throws, so one bad name stops the whole
        /// set from being built.
        /// </summary>
        private static IChip getProjectChip(string chipName)
        {
            IChip retValue = null;
            IProjectHierarchy projectHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();

            foreach (IChip chip in projectHierarchy.AllChips)
            {
                if (chip.GetInternalNameWithoutAddress(true) == chipName)
                {
                    retValue = chip;
                    break;
                }
            }


            if (retValue == null)
            {
                throw new Exception(string.Format("Chip {0} does not exist in the Project config.", chipName));
            }

            return retValue;
        }

    }
}
