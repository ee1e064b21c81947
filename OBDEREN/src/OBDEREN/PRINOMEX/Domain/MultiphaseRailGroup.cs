// Used to represent groups of multiphase channels that
// should be treated as a single rail.
using System;
using System.Collections.Generic;
using System.Text;
using Linear.Common;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;

namespace OBDEREN.PRINOMEX.Domain
{
    public class MultiphaseRailGroup : TaggedLeaf
    {
        /// <summary>
        /// The constructor is private, so instances come only from the static factories below
        /// (CreateFromV3Config, AddFromV3Config, CreateEmpty) or from Copy.
        /// </summary>
        private MultiphaseRailGroup()
        {
        }

        #region Properties
        // Rail name.
        private string _railName;
        public string RailName
        {
            get { return _railName; }
            set { _railName = value; }
        }

        private List<IDevicePage> _memberChannels;
        public List<IDevicePage> MemberChannels
        {
            get { return _memberChannels; }
            set { _memberChannels = value; }
        }

        private List<IDevicePage> _faultSharingMemberChannels;
        /// <summary>
        /// Consumers reading this get the explicit fault-sharing list only when it holds at least
        /// one page; a null or empty list falls back to MemberChannels, so an empty assignment
        /// means fault sharing covers every member.
        /// </summary>
        public List<IDevicePage> FaultSharingMemberChannels
        {
            get
            {
                if (_faultSharingMemberChannels != null && _faultSharingMemberChannels.Count > 0)
                {
                    return _faultSharingMemberChannels;
                }
                return _memberChannels;
            }
            set { _faultSharingMemberChannels = value; }
        }


        // Number of phases on the rail.
        private int _numberOfPhases;
        public int NumberOfPhases
        {
            get { return _numberOfPhases; }
            set { _numberOfPhases = value; }
        }

        // Manage phase.
        private bool _managePhases;
        public bool ManagePhases
        {
            get { return _managePhases; }
            set { _managePhases = value; }
        }

        private byte _sevenBitRailAddress;
        public byte SevenBitRailAddress
        {
            get { return _sevenBitRailAddress; }
            set { _sevenBitRailAddress = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this out of XML serialization; the member pages are yielded in list
        /// order as this group's children.
        /// </summary>
        [XmlIgnore]
        public override IEnumerable<ILeaf> ChildLeaves
        {
            get
            {
                foreach (var item in MemberChannels)
                {
                    yield return item;
                }
            }
        }

        IProjectHierarchy _projectHierarchy;

        [XmlIgnore]
        public override IProjectHierarchy Hierarchy
        {
            get { return _projectHierarchy; }
            // Assigning the hierarchy also pushes the same value down to every member page, so the
            // group and its pages stay in the same hierarchy.
            set
            {
                _projectHierarchy = value;
                foreach (IDevicePage dp in MemberChannels)
                {
                    dp.Hierarchy = value;
                }
            }
        }

        /// <summary>
        /// A new list is built on each read; pages on the same chip contribute that chip once, in
        /// order of first appearance (duplicates are detected with List.Contains). Example: pages
        /// on chips A, A, B give [A, B]. The Any/All properties and the Online setter all work from
        /// this list.
        /// </summary>
        public List<IChip> UniqueMemberChips
        {
            get
            {
                List<IChip> pmBusDevices = new List<IChip>();

                foreach (IDevicePage dp in MemberChannels)
                {
                    if (!pmBusDevices.Contains(dp.Chip))
                    {
                        pmBusDevices.Add(dp.Chip);
                    }
                }

                return pmBusDevices;
            }
        }

        /// <summary>
        /// Stops at the first online chip; with no member channels the result is false.
        /// </summary>
        public bool AnyOnline
        {
            get
            {
                bool retVal = false;

                foreach (IChip chip in UniqueMemberChips)
                {
                    if (chip.Online)
                    {
                        retVal = true;
                        break;
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Stops at the first chip marked Found; with no member channels the result is false.
        /// </summary>
        public bool AnyFound
        {
            get
            {
                bool retVal = false;

                foreach (IChip chip in UniqueMemberChips)
                {
                    if (chip.Found)
                    {
                        retVal = true;
                        break;
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Stops at the first offline chip; with no member channels the result is true, unlike
        /// AnyOnline.
        /// </summary>
        public bool AllOnline
        {
            get
            {
                bool retVal = true;

                foreach (IChip chip in UniqueMemberChips)
                {
                    if (!chip.Online)
                    {
                        retVal = false;
                        break;
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Stops at the first chip not marked Found; with no member channels the result is true.
        /// </summary>
        public bool AllFound
        {
            get
            {
                bool retVal = true;

                foreach (IChip chip in UniqueMemberChips)
                {
                    if (!chip.Found)
                    {
                        retVal = false;
                        break;
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Checked per page rather than per chip, so every channel's working config must report a
        /// known status; an empty group counts as known.
        /// </summary>
        public bool StatusIsKnown
        {
            get
            {
                foreach (IDevicePage page in MemberChannels)
                {
                    if (!page.WorkingConfig.StatusKnown)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// True as soon as any member page reports a fault; an empty group has none.
        /// </summary>
        public bool AnyFaults
        {
            get
            {
                foreach (IDevicePage page in MemberChannels)
                {
                    if (page.AnyFaults)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public bool AnyWarns
        {
            get
            {
                foreach (IDevicePage page in MemberChannels)
                {
                    if (page.AnyWarns)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Returns false at the first page whose working config reports output disabled; an empty
        /// group counts as all on.
        /// </summary>
        public bool AllOutputsOn
        {
            get
            {
                foreach (IDevicePage page in MemberChannels)
                {
                    if (!page.WorkingConfig.IsOutputEnabled())
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Reading reports AllOnline, but writing sets the flag on each unique member chip, so a
        /// chip shared by several pages is written once.
        /// </summary>
        public bool Online
        {
            get { return AllOnline; }
            set
            {
                foreach (IChip chip in UniqueMemberChips)
                {
                    chip.Online = value;
                }
            }
        }

        private bool _propagating;
        public bool Propagating
        {
            get { return _propagating; }
            set { _propagating = value; }
        }
        #endregion

        public override void AcceptVisitor(IVisitor visitor)
        {
            visitor.ProcessRail(this);
        }

        /// <summary>
        /// Builds a group whose member chip names have their numeric part shifted by uOffset before
        /// lookup; see getAppendedMemberChannels(string, int).
        /// </summary>
        static public MultiphaseRailGroup AddFromV3Config(MultiphaseRailGroupV3Config railGroupConfig, int uOffset)
        {
            return addFromV3Config(railGroupConfig, getAppendedMemberChannels(railGroupConfig.MemberChannels, uOffset));
        }

        /// <summary>
        /// Builds a group whose member chip names are replaced through chipMap before lookup; see
        /// getAppendedMemberChannels(string, Dictionary).
        /// </summary>
        static public MultiphaseRailGroup AddFromV3Config(MultiphaseRailGroupV3Config railGroupConfig, Dictionary<int, string> chipMap )
        {
            return addFromV3Config(railGroupConfig, getAppendedMemberChannels(railGroupConfig.MemberChannels, chipMap));
        }

        /// <summary>
        /// Resolves the config's comma-separated channel names directly against the current
        /// project; when the config has no fault-sharing names, the fault-sharing field is set to
        /// the same list instance as the members.
        /// </summary>
        static public MultiphaseRailGroup CreateFromV3Config(MultiphaseRailGroupV3Config cfg)
        {
            MultiphaseRailGroup mpGroup = new MultiphaseRailGroup();
            mpGroup._railName = cfg.RailName;
            mpGroup._numberOfPhases = cfg.NumberOfPhases;
            mpGroup._managePhases = cfg.ManagePhases;
            mpGroup._sevenBitRailAddress = cfg.RailAddress;

            mpGroup._memberChannels = getMemberChannels(cfg.MemberChannels);
            if (!string.IsNullOrEmpty(cfg.FaultSharingMemberChannels))
            {
                mpGroup._faultSharingMemberChannels = getMemberChannels(cfg.FaultSharingMemberChannels);
            }
            else
            {
                mpGroup._faultSharingMemberChannels = mpGroup.MemberChannels;
            }

            return mpGroup;
        }

        public MultiphaseRailGroup Copy()
        {//still not entirely sure we need a deep copy, but a shallow copy will work
            // Lists are new, but the IDevicePage objects in them are the same instances as in this
            // group. Propagating and the hierarchy are not carried over.
            MultiphaseRailGroup copyGroup = new MultiphaseRailGroup();
            copyGroup._managePhases = this._managePhases;
            copyGroup._memberChannels = new List<IDevicePage>();
            copyGroup._memberChannels.AddRange(_memberChannels);
            copyGroup._faultSharingMemberChannels = new List<IDevicePage>();
            copyGroup._faultSharingMemberChannels.AddRange(this._faultSharingMemberChannels);
            copyGroup._numberOfPhases = _numberOfPhases;
            copyGroup._railName = _railName;
            copyGroup._sevenBitRailAddress = _sevenBitRailAddress;
            return copyGroup;
        }

        /// <summary>
        /// Always throws, so callers cannot delete a group through the common leaf interface.
        /// </summary>
        public override void Delete()
        {
            throw new Exception(StringTableOBDERENAutoGen.GetString(StringID.STID_CANT_DELETE_MPG));
        }

        /// <summary>
        /// Both lists start empty, so FaultSharingMemberChannels falls back to the empty member
        /// list.
        /// </summary>
        static public MultiphaseRailGroup CreateEmpty()
        {
            MultiphaseRailGroup mpGroup = new MultiphaseRailGroup();
            mpGroup._memberChannels = new List<IDevicePage>();
            mpGroup._faultSharingMemberChannels = new List<IDevicePage>();
            return mpGroup;
        }

        #region static methods
        /// <summary>
        /// Shared by both AddFromV3Config overloads; the members arrive already resolved, while
        /// fault-sharing names are resolved as written, without the offset or map applied.
        /// </summary>
        static private MultiphaseRailGroup addFromV3Config(MultiphaseRailGroupV3Config railGroupConfig, List<IDevicePage> memberChannels)
        {
            MultiphaseRailGroup mpGroup = new MultiphaseRailGroup();

            mpGroup._railName = railGroupConfig.RailName;
            mpGroup._numberOfPhases = railGroupConfig.NumberOfPhases;
            mpGroup._managePhases = railGroupConfig.ManagePhases;
            mpGroup._sevenBitRailAddress = railGroupConfig.RailAddress;

            mpGroup._memberChannels = memberChannels;

            if (!string.IsNullOrEmpty(railGroupConfig.FaultSharingMemberChannels))
            {
                mpGroup._faultSharingMemberChannels = getMemberChannels(railGroupConfig.FaultSharingMemberChannels);
            }
            else
            {
                mpGroup._faultSharingMemberChannels = mpGroup.MemberChannels;
            }

            return mpGroup;
        }

        /// <summary>
        /// Each comma-separated entry must have the form chipName:pageIndex; resolution stops with
        /// an exception at the first entry that fails in getProjectChannel.
        /// </summary>
        static private List<IDevicePage> getMemberChannels(string channels)
        {
            string[] channelNames = channels.Split(',');

            if (channelNames.Length == 0)
            {
                throw new Exception(string.Format(StringTableOBDERENAutoGen.GetString(StringID.STID_X_DOES_NOT_CONTAIN_VALID_PROJECT), channels));
            }

            List<IDevicePage> memberChannels = new List<IDevicePage>();
            foreach (string channel in channelNames)
            {
                memberChannels.Add(getProjectChannel(channel));
            }

            return memberChannels;
        }

        /// <summary>
        /// The part before ':' loses its first character, the rest is parsed as an integer and
        /// uOffset is added, then it is rebuilt with a "U" prefix. Example: "U3:1" with uOffset 10
        /// becomes "U13:1". int.Parse throws on a non-numeric remainder, and an entry without ':'
        /// has no second part to read.
        /// </summary>
        static private List<IDevicePage> getAppendedMemberChannels(string channels, int uOffset)
        {
            string[] channelNames = channels.Split(',');

            if (channelNames.Length == 0)
            {
                throw new Exception(string.Format(StringTableOBDERENAutoGen.GetString(StringID.STID_X_DOES_NOT_CONTAIN_VALID_PROJECT), channels));
            }

            List<IDevicePage> memberChannels = new List<IDevicePage>();
            foreach (string channel in channelNames)
            {
                string[] apiAndChipAddress = channel.Split(':');
                int uNumber = int.Parse(apiAndChipAddress[0].Substring(1)) + uOffset;
                string offsettedUChannel = string.Format( "U{0}:{1}", uNumber, apiAndChipAddress[1] );
                memberChannels.Add(getProjectChannel(offsettedUChannel));
            }

            return memberChannels;
        }

        /// <summary>
        /// Same parsing as the offset version, but the number after the first character is used as
        /// a key into chipMap and the mapped string becomes the chip name. Example: "U3:1" with
        /// chipMap[3] = "U7" becomes "U7:1". The dictionary indexer throws KeyNotFoundException for
        /// a number not in the map.
        /// </summary>
        static private List<IDevicePage> getAppendedMemberChannels(string channels, Dictionary<int, string> chipMap )
        {
            string[] channelNames = channels.Split(',');

            if (channelNames.Length == 0)
            {
                throw new Exception(string.Format(StringTableOBDERENAutoGen.GetString(StringID.STID_X_DOES_NOT_CONTAIN_VALID_PROJECT), channels));
            }

            List<IDevicePage> memberChannels = new List<IDevicePage>();

            foreach (string channel in channelNames)
            {
                string[] apiAndChipAddress = channel.Split(':');
                int uNumber = int.Parse(apiAndChipAddress[0].Substring( 1 ));
                string offsettedUChannel = string.Format("{0}:{1}", chipMap[uNumber], apiAndChipAddress[1]);
                memberChannels.Add(getProjectChannel(offsettedUChannel));
            }

            return memberChannels;
        }


        /// <summary>
        /// Expects exactly one ':'; the left side names a chip and the right side is parsed as an
        /// integer index into that chip's DevicePages.
        /// </summary>
        static private IDevicePage getProjectChannel(string channelRefName)
        {
            string[] apiAndChipAddress = channelRefName.Split(':');

            // Entries such as "U3" or "U3:1:2" stop here with a parse error naming the whole
            // entry.
            if (apiAndChipAddress.Length != 2)
            {
                throw new Exception
                    (
                        string.Format
                            (
                                StringTableOBDERENAutoGen.GetString(StringID.STID_ERRORX_COULD_NOT_PARSE_THE)
                                , channelRefName
                            )
                    );
            }

            IChip chip = getProjectChip(apiAndChipAddress[0]);
            int api = int.Parse(apiAndChipAddress[1]);
            return chip.DevicePages[api];
        }

        /// <summary>
        /// Looks through every chip in the hierarchy resolved from ObjectFactory and compares its
        /// internal name without address; the first match wins, so duplicate names resolve to the
        /// earliest chip in AllChips.
        /// </summary>
        static private IChip getProjectChip(string chipName)
        {
            IChip retVal = null;

            foreach (IChip c in ObjectFactory.GetInstance<IProjectHierarchy>().AllChips)
            {
                if (c.GetInternalNameWithoutAddress(true) == chipName)
                {
                    retVal = c;
                    break;
                }
            }

            // No match raises a not-found error naming the chip, so a config referring to an
            // absent chip cannot produce a group.
            if (retVal == null)
            {
                throw new Exception(string.Format(StringTableOBDERENAutoGen.GetString(StringID.STID_PROJECT_CHIP_NOT_FOUND), chipName));
            }

            return retVal;
        }

        /// <summary>
        /// Enum.Parse matches the string to an ePwmMode member name and throws on an unknown name.
        /// </summary>
        static private CltPwmModeFenvanixDataValue.ePwmMode convertToPwmMode(string mode)
        {
            return (CltPwmModeFenvanixDataValue.ePwmMode)Enum.Parse(typeof(CltPwmModeFenvanixDataValue.ePwmMode), mode);
        }
        #endregion static methods
    }
}
