/*
 * Holds the setters and device-access rules for the serializable preferences object. D maps the
 * licensee's email to a release-status level. B uses that level to filter the members of
 * eGUIPromptMfrType by their attributes into sorted MfrDescription entries, and adds XML-defined
 * devices for internal levels. Each MfrDescription turns a GUI prompt type into a manufacturer
 * type, records a chip revision as a side effect, and can build a datasheet address from a fixed
 * table. The remaining setters write single backing fields, and DebuggerCategories supplies fixed
 * caption and order constants.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using Linear.Common.Interfaces;
using Linear.Common.RegisterMapping;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// This class stores all Application preferences and settings that
    /// can be serialized.
    /// </summary>
    public partial class AppPreferences
    {
        #region Setters

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDefaultChipInfo(IChipInfo chipInfo)
        {
            // The manufacturer type is always copied, but the switch copies only the revision of
            // the matching family, so for any other type the stored revision fields keep their
            // earlier values.
            SingleSupportedMfrType = chipInfo.MfrType;
            switch(chipInfo.MfrType)
            {
                case eMfrType.Obderen2978:
                    SingleSupportedObderen2978Rev = chipInfo.SingleSupportedObderen2978Rev;
                    break;
                case eMfrType.Obderen2974:
                    SingleSupportedObderen2974Rev = chipInfo.SingleSupportedObderen2974Rev;
                    break;
                case eMfrType.Fenvanix:
                    SingleSupportedFenvanixRev = chipInfo.SingleSupportedFenvanixRev;
                    break;
            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDemoBoardID(string s)
        {
            // Writes the backing field directly with no validation, so a null or empty string is
            // stored as given.
            _demoBoardID = s;
        }

        #endregion Setters for AppPreferences



        #region Top Preferences Methods

        /// <summary>
        /// This is a void method to default the preferences of the given topic.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DefaultTopic(string topic)
        {
            // A freshly constructed instance is the source, so the topic's values go back to
            // whatever the constructor and field initializers produce; which values belong to the
            // topic is decided by CopyFrom.
            CopyFrom(new AppPreferences(), topic);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetShowHiddenFeatures(bool showHiddenFeatures)
        {
            _showHiddenFeatures = showHiddenFeatures;
        }

        #endregion

        #region DebuggerCategories

        /// <summary>
        /// Each nested class pairs a caption with an Order value. General (98) and ClearingStatus
        /// (99) sit below the fault groups, which run from 101 to 105, so any sort on this value
        /// puts them ahead of the faults.
        /// </summary>
        public class DebuggerCategories
        {
            public class TonMaxFaults
            {
                public const string Name  = "Board Debugger -- Initialize Actions: TON_MAX Faults";
                public const int    Order = 101;
            }

            public class OutputVoltageFaults
            {
                public const string Name  = "Board Debugger -- Initialize Actions: Output Voltage Faults";
                public const int    Order = 102;
            }

            public class OutputCurrentFaults
            {
                public const string Name  = "Board Debugger -- Initialize Actions: Output Current Faults";
                public const int    Order = 103;
            }

            public class TemperatureFaults
            {
                public const string Name  = "Board Debugger -- Initialize Actions: Temperature Faults";
                public const int    Order = 104;
            }

            public class InputVoltageFaults
            {
                public const string Name  = "Board Debugger -- Initialize Actions: Input Voltage Faults";
                public const int    Order = 105;
            }

            public class General
            {
                public const string Name  = "Board Debugger -- Initialize Actions: General";
                public const int    Order = 98;
            }

            public class ClearingStatus
            {
                public const string Name  = "Board Debugger -- Initialize Actions: Clearing Status";
                public const int    Order = 99;
            }
        }
        #endregion


        #region Other Properties

        [Browsable(false)]
        [NonPersistent]
        
        private static string licenseeEmail
        {
            get
            {
                // Read again from the license info on every access, with no caching; one call to D
                // reads it up to four times when the earlier checks fail.
                return Utils.LicenseInfo.Email;
            }
        }

        #endregion

        #region DevHelpr

        [Browsable(false)]
        private static List<string> devTeamEmails
        {
            get
            {
                // A new list is built on each access. D tests membership by exact, case-sensitive
                // match against the lowercased email, so entries only match when written in lower
                // case.
                var devEmails = new List<string> {"glenns", "johnj", "johnc", "elizabethr"};
                return devEmails;
            }
        }

        #endregion

        #region LT' Devices version restrictions.

        /// <summary>
        /// This class is used to indicate a setting is only available to internal users.
        /// </summary>
        [Serializable]
        public class LTOnlyAttribute : Attribute
        {
            // A bare [LTOnly] restricts the setting.
            public eLTOnlyState LTOnly { get; set; } = eLTOnlyState.LTOnly_Yes;
        }

        /// <summary>
        /// LTOnly_No lets a member carry the attribute while explicitly opting out of the
        /// restriction that a bare attribute applies.
        /// </summary>
        public enum eLTOnlyState
        {
            LTOnly_No,
            LTOnly_Yes
        }

        

        /// <summary>
        /// Browsable(false) keeps the flag out of property-grid editing, and the NonPersistent mark
        /// sets it apart from the stored settings; the value lives only in _autoUpdate.
        /// </summary>
        [NonPersistent][Browsable(false)]
        public bool AutoUpdate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _autoUpdate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _autoUpdate = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int D()
        {
            // The checks run in order and the first match wins: the dev list, then two substring
            // tests, then a third substring, else SamplePublic. An email found in the dev list
            // yields DevTeam even if it also contains a later substring. The starting value is
            // always overwritten by one branch.
            var result = eReleaseStatus.DevTeam;
            if (devTeamEmails.Contains(licenseeEmail.ToLower()))
            {
                result = eReleaseStatus.DevTeam;
            }
            else if (licenseeEmail.ToLower().Contains("lt.com") ||
                     licenseeEmail.ToLower().Contains("linear"))
            {
                result = eReleaseStatus.InternalUse;
            }
            else if (licenseeEmail.ToLower().Contains("paypal"))
            {
                result = eReleaseStatus.Premium;
            }
            else
            {
                result = eReleaseStatus.SamplePublic;
            }
            // Returned as an int; B casts it back to eReleaseStatus before comparing.
            return (int)result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<MfrDescription> B()
        {
            var releaseStatus = (eReleaseStatus)D();
            var list = new List<MfrDescription>();
            var guiPromptType = typeof(eGUIPromptMfrType);
          

            // Each enum member is looked up by its name through reflection so that the attributes
            // on its field can be read.
            foreach (eGUIPromptMfrType value in Enum.GetValues(typeof (eGUIPromptMfrType)))
            {
                var fieldInfo = guiPromptType.GetField(value.ToString());
                var description =
                    (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof (DescriptionAttribute), false);
                var displayName =
                    (MfrDisplayNameAttribute[])fieldInfo.GetCustomAttributes(typeof (MfrDisplayNameAttribute), false);
                var releaseStatusAttr =
                    (ReleaseStatusAttribute[])fieldInfo.GetCustomAttributes(typeof (ReleaseStatusAttribute), false);
                var datasheetRev =
                    (DatasheetRevAttribute[])fieldInfo.GetCustomAttributes(typeof (DatasheetRevAttribute), false);
                var deviceClass =
                    (DeviceClassAttribute[])fieldInfo.GetCustomAttributes(typeof (DeviceClassAttribute), false);

                // Members without a description, a release status or a display name are skipped
                // silently rather than listed with blanks.
                if (description.Length == 0 || releaseStatusAttr.Length == 0 || displayName.Length == 0)
                    continue;
                // A member is kept only when its own status is at or above the caller's level. A
                // caller whose level compares lower therefore sees more members, while a public
                // caller sees only members marked at or above the public level.
                if (releaseStatusAttr[0].ReleaseStatus < releaseStatus)
                    continue;

                list.Add(new MfrDescription(value, displayName[0].DisplayName,
                    description[0].Description, releaseStatusAttr[0].ReleaseStatus, datasheetRev[0].DatasheetRev,
                    deviceClass[0].DeviceClass));
            }

            // Add in the XML based Chips
            if (releaseStatus <= eReleaseStatus.InternalUse)
            {
                // Only callers at InternalUse or a lower level get the XML-defined devices. Each
                // one is tagged InternalUse, with "TBD" as the datasheet revision and Other as the
                // class, and keeps its definition in XmlChipDef.
                foreach (var xmlDevice in Instance.GetXmlDeviceTypes().Values)
                {
                    var desc = new MfrDescription(eGUIPromptMfrType.XmlDefinedDevice, xmlDevice.ChipName,
                        xmlDevice.Description, eReleaseStatus.InternalUse, "TBD", eDeviceClass.Other);
                    desc.XmlChipDef = xmlDevice;
                    list.Add(desc);
                }
            }
            // The order comes from MfrDescription's CompareTo implementation.
            list.Sort();
            return list;
        }

        public partial class MfrDescription : IComparable<MfrDescription>
        {
            #region Class fields
            private string _description;
            private string _displayName;

            private eMfrType _mfrType;

            private eReleaseStatus _releaseStatus;
            private string _datasheetRev;
            private eDeviceClass _deviceClass;
            /// <summary>
            /// Both revision fields start at Rev2_0 and are changed only by setGuiMfrType, which
            /// the constructor calls.
            /// </summary>
            private eObderen2978Rev _singleSupportedObderen2978Rev = eObderen2978Rev.Obderen2978Rev2_0;
            private eFenvanixRev _singleSupportedFenvanixRev = eFenvanixRev.FenvanixRev2_0;
            private XmlChipDef _xmlChipDef;
            #endregion Class fields

            #region Constructor
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MfrDescription(eGUIPromptMfrType mfrType, 
                                    string displayName, 
                                    string description, 
                                    eReleaseStatus releaseStatus, 
                                    string datasheetRev, 
                                    eDeviceClass deviceClass)
            {
                // Field initializers have already run, so setGuiMfrType overwrites a default
                // revision only for the GUI types it recognizes; for example, Obderen2978_Rev1_X
                // leaves _singleSupportedObderen2978Rev at Rev1_0.
                _mfrType = setGuiMfrType(mfrType);
                _description = description;
                _displayName = displayName;
                _releaseStatus = releaseStatus;
                _datasheetRev = datasheetRev;
                _deviceClass = deviceClass;
            }
            #endregion Constructor

            #region Properties and Setters
            /// <summary>
            /// B sets this after construction for XML-defined devices and leaves it null for
            /// enum-based entries.
            /// </summary>
            public XmlChipDef XmlChipDef
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _xmlChipDef; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _xmlChipDef = value; }
            }
            public eMfrType MfrType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _mfrType; }
            }

            public eObderen2978Rev SingleSupportedObderen2978Rev
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _singleSupportedObderen2978Rev; }
            }

            public eFenvanixRev SingleSupportedFenvanixRev
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _singleSupportedFenvanixRev; }
            }

            public string Description
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _description; }
            }

            public eReleaseStatus ReleaseStatus
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _releaseStatus; }
            }

            /// <summary>
            /// The table is rebuilt on each read, and the document number for this instance's type
            /// is formatted into a fixed address. Types that are missing from the table yield null,
            /// so callers must handle a missing datasheet.
            /// </summary>
            public string DatasheetUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var docIds = new Dictionary<eMfrType, int>();
                    docIds.Add(eMfrType.Obderen2978, 28459);
                    docIds.Add(eMfrType.Obderen2977, 43152);
                    docIds.Add(eMfrType.Obderen2974, 41023);
                    docIds.Add(eMfrType.Fenvanix, 30222);
                    docIds.Add(eMfrType.Obderen3883, 42020);
                    docIds.Add(eMfrType.Ltm4676, 43638);
                    docIds.Add(eMfrType.Ltm2987, 44703);
                    docIds.Add(eMfrType.Obderen4282, 45196);
                    docIds.Add(eMfrType.Obderen4281, 47428);
                    docIds.Add(eMfrType.Obderen2933, 44687);
                    docIds.Add(eMfrType.Obderen2936, 45973);
                    if (docIds.ContainsKey(_mfrType))
                    {
                        return string.Format("https://www.analog.com/media/en/technical-documentation/data-sheets/{0}.pdf", docIds[_mfrType]);
                    }
                    return null;
                }
            }

            public eDeviceClass DeviceClass
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _deviceClass; }
            }

            #endregion Properties and Setters

            #region Public Methods
            /// <summary>
            /// Public, but the constructor also relies on it. Besides returning the mapped
            /// manufacturer type, it stores a revision on this instance for three revision-specific
            /// GUI types; all other types leave the revision fields unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public eMfrType setGuiMfrType(eGUIPromptMfrType guiType)
            {
                var result = guiPromptToMfrType(guiType);
                if (guiType == eGUIPromptMfrType.Obderen2978_Rev1_X)
                {
                    _singleSupportedObderen2978Rev = eObderen2978Rev.Obderen2978Rev1_0;
                }
                else if (guiType == eGUIPromptMfrType.Obderen2978_Rev2_0)
                {
                    _singleSupportedObderen2978Rev = eObderen2978Rev.Obderen2978Rev2_0;
                }
                else if (guiType == eGUIPromptMfrType.Fenvanix_Rev2_0)
                {
                    _singleSupportedFenvanixRev = eFenvanixRev.FenvanixRev2_0;
                }
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static MfrAndRev guiPromptToMfrAndRev(eGUIPromptMfrType guiType)
            {
                // This is a stateless counterpart of setGuiMfrType: it returns the revision boxed
                // alongside the type instead of storing it.
                var mfrType = guiPromptToMfrType(guiType);
                // The revision stays null unless the mapped family and the GUI type agree on one
                // of the three revision-specific cases, so callers must allow a null revision.
                object rev = null;
                if (mfrType == eMfrType.Obderen2978)
                {
                    if (guiType == eGUIPromptMfrType.Obderen2978_Rev2_0)
                    {
                        rev = eObderen2978Rev.Obderen2978Rev2_0;
                    }
                    else if (guiType == eGUIPromptMfrType.Obderen2978_Rev1_X)
                    {
                        rev = eObderen2978Rev.Obderen2978Rev1_0;
                    }
                }
                else if (mfrType == eMfrType.Fenvanix)
                {
                    if (guiType == eGUIPromptMfrType.Fenvanix_Rev2_0)
                    {
                        rev = eFenvanixRev.FenvanixRev2_0;
                    }
                }
                return new MfrAndRev(mfrType, rev);
            }
            #endregion Public Methods
        }

        #endregion LT' Devices version restrictions.
    }
}
