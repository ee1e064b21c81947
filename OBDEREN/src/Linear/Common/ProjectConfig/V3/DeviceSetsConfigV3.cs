using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace Linear.Common.ProjectConfig.V3
{
    /// <summary>
    /// One named set of chips: &lt;DeviceSet name="..." memberChips="chipA,chipB"/&gt;.
    /// </summary>
    [Serializable]
    public class DeviceSetV3Config
    {
        private string _deviceSetName;
        private List<string> _memberChipNames;

        /// <summary>
        /// memberChips is the comma-separated list of member chip names (empty for none).
        /// </summary>
        public DeviceSetV3Config(string deviceSetName, string memberChips)
        {
            _deviceSetName = deviceSetName;
            _memberChipNames = splitMembers(memberChips);
        }

        public string DeviceSetName
        {
            get { return _deviceSetName; }
        }

        public string[] MemberChipNames
        {
            get { return _memberChipNames.ToArray(); }
        }

        /// <summary>
        /// Renames a member, keeping its place in the list; an unknown name changes nothing.
        /// </summary>
        public void ChangeMember(string oldName, string newName)
        {
            int index = _memberChipNames.IndexOf(oldName);
            if (index >= 0)
                _memberChipNames[index] = newName;
        }

        public static DeviceSetV3Config CreateFromXml(XPathNavigator navigator)
        {
            return new DeviceSetV3Config(
                navigator.GetAttribute(Tags.DeviceSet.DeviceSetName, string.Empty),
                navigator.GetAttribute(Tags.DeviceSet.MemberChips, string.Empty));
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(Tags.DeviceSet.ElementName);
            writer.WriteAttributeString(Tags.DeviceSet.DeviceSetName, _deviceSetName);
            writer.WriteAttributeString(Tags.DeviceSet.MemberChips, string.Join(",", _memberChipNames.ToArray()));
            writer.WriteEndElement();
        }

        private static List<string> splitMembers(string memberChips)
        {
            if (string.IsNullOrEmpty(memberChips))
                return new List<string>();
            return memberChips.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }
    }

    /// <summary>
    /// The project's device sets, saved under ProjectConfig/DeviceSets.
    /// </summary>
    [Serializable]
    public class DeviceSetsConfigV3
    {
        private DeviceSetV3Config[] _deviceSetsV3;

        private DeviceSetsConfigV3(DeviceSetV3Config[] deviceSets)
        {
            _deviceSetsV3 = deviceSets;
        }

        public DeviceSetV3Config[] DeviceSetsV3
        {
            get { return _deviceSetsV3; }
        }

        public static DeviceSetsConfigV3 Create(IEnumerable<DeviceSetV3Config> deviceSets)
        {
            return new DeviceSetsConfigV3(deviceSets.ToArray());
        }

        /// <summary>
        /// Null when the file has no DeviceSets section.
        /// </summary>
        public static DeviceSetsConfigV3 CreateFromXml(XPathNavigator xnav)
        {
            xnav.MoveToRoot();
            XPathNavigator container = xnav.SelectSingleNode(Tags.DeviceSet.XPath.SelectDeviceSets);
            if (container == null)
                return null;

            var sets = new List<DeviceSetV3Config>();
            XPathNodeIterator nodeIter = container.Select(Tags.DeviceSet.DeviceSetElementName);
            while (nodeIter.MoveNext())
            {
                sets.Add(DeviceSetV3Config.CreateFromXml(nodeIter.Current));
            }
            return new DeviceSetsConfigV3(sets.ToArray());
        }

        public void WriteToXml(XmlWriter writer)
        {
            writer.WriteStartElement(Tags.DeviceSet.DeviceSetsElementName);
            foreach (DeviceSetV3Config set in _deviceSetsV3)
            {
                set.WriteXml(writer);
            }
            writer.WriteEndElement();
        }
    }
}
