/*
 * Holds one multiphase rail group's settings and converts them to and from XML. CreateFromXml
 * fills a bare instance from child elements of the navigator's current node. WriteXml writes the
 * same elements back inside a MultiphaseRailGroup element, with the address as two hex digits and
 * ManagePhases only when there is more than one phase. AllChipNames rebuilds the distinct chip
 * names from the comma-separated member channel string each time it is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace Linear.Common.ProjectConfig.V3
{
    public class MultiphaseRailGroupV3Config
    {
        private string _railName;
        private string _memberChannels;
        private string _faultShareMemberChannels;
        private int _numberOfPhases;
        private bool _managePhases;
        private byte _railAddress;

        public MultiphaseRailGroupV3Config(string railName, string memberChannels, int numberOfPhases, bool managePhases, byte railAddress, string faultShareMemberChannels)
        {
            _railName = railName;
            _memberChannels = memberChannels;
            _faultShareMemberChannels = faultShareMemberChannels;
            _numberOfPhases = numberOfPhases;
            _managePhases = managePhases;
            _railAddress = railAddress;
        }

        /// <summary>
        /// Used only by CreateFromXml, which sets the fields directly; any field it does not set
        /// keeps its default of null, 0 or false.
        /// </summary>
        private MultiphaseRailGroupV3Config()
        { }

        public string RailName
        {
            get { return _railName; }
        }

        public string MemberChannels
        {
            get { return _memberChannels; }
        }

        public string FaultSharingMemberChannels
        {
            get { return _faultShareMemberChannels; }
        }

        public int NumberOfPhases
        {
            get { return _numberOfPhases; }
        }

        public bool ManagePhases
        {
            get { return _managePhases; }
        }

        public byte RailAddress
        {
            get { return _railAddress; }
        }

        public string[] AllChipNames
        {
            get
            {
                return chipNames;
            }
        }

        #region Private Computed properties

        /// <summary>
        /// Splits on commas and trims each entry, so "A:1, B:2" gives "A:1" and "B:2". Empty
        /// entries are kept, and a null member string throws here.
        /// </summary>
        private string[] memberChannelNames
        {
            get
            {
                List<string> memberChannelArray = new List<string>();
                memberChannelArray.AddRange(_memberChannels.Split(','));
                for (int ii = 0; ii < memberChannelArray.Count; ii++)
                {
                    memberChannelArray[ii] = memberChannelArray[ii].Trim();
                }

                return memberChannelArray.ToArray();
            }
        }

        /// <summary>
        /// Takes the text before the first colon of each member, keeping only the first occurrence
        /// of each name in order. For "A:1, A:2, B:1" the result is A, B. An entry without a colon
        /// is taken whole.
        /// </summary>
        private string[] chipNames
        {
            get
            {
                List<string> chipNames = new List<string>();

                foreach (string memberChannel in memberChannelNames)
                {
                    string chipName = memberChannel.Split(':')[0];
                    if (!chipNames.Contains(chipName))
                    {
                        chipNames.Add(chipName);
                    }
                }
    
                return chipNames.ToArray();
            }
        }
        #endregion

        public static MultiphaseRailGroupV3Config CreateFromXml(XPathNavigator navigator)
        {
            MultiphaseRailGroupV3Config config = new MultiphaseRailGroupV3Config();

            config._railName = navigator.SelectSingleNode("RailName").Value;
            config._memberChannels = navigator.SelectSingleNode("MemberChannels").Value;
            // This element is optional. When it is absent, the field stays null and WriteXml
            // leaves the element out.
            if (navigator.SelectSingleNode("FaultSharingMemberChannels") != null)
            {
                config._faultShareMemberChannels = navigator.SelectSingleNode("FaultSharingMemberChannels").Value;
            }
            // These elements are required: if one is missing, SelectSingleNode returns null and
            // the member access throws.
            config._numberOfPhases = navigator.SelectSingleNode("NumberOfPhases").ValueAsInt;
            // The address is parsed as hexadecimal, so "1A" becomes 26, and WriteXml writes it
            // back as "1A".
            config._railAddress = Convert.ToByte(navigator.SelectSingleNode("RailAddress").Value, 16);

            // ManagePhases is read only for more than one phase, and otherwise stays false. A
            // missing or unparsable value is swallowed by the empty catch and also leaves it
            // false.
            if (config.NumberOfPhases > 1)
            {
                try
                {
                    config._managePhases = bool.Parse(navigator.SelectSingleNode("ManagePhases").Value);
                }
                catch (Exception)
                {
                }
            }

            return config;
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("MultiphaseRailGroup");
            writer.WriteElementString("RailName", _railName);
            writer.WriteElementString("MemberChannels", _memberChannels);
            if (!String.IsNullOrEmpty(_faultShareMemberChannels))
            {
                writer.WriteElementString("FaultSharingMemberChannels", _faultShareMemberChannels);
            }
            writer.WriteElementString("NumberOfPhases", _numberOfPhases.ToString());
            writer.WriteElementString("RailAddress", String.Format("{0:X2}", _railAddress));
            if (_numberOfPhases > 1)
            {
                // Lower-cased so the output is "true" or "false", which bool.Parse in
                // CreateFromXml reads back.
                writer.WriteElementString("ManagePhases", _managePhases.ToString().ToLower());
            }
            writer.WriteEndElement();
        }

    }
}
