/*
 * Attributes that each store one value, passed to the constructor, and expose it through a
 * read-only property. The values are a name, a release status, a device class, a datasheet
 * revision and a display name.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using System;

    /// <summary>
    /// Holds the name string exactly as given, null included.
    /// </summary>
    public class EnumNameAttribute : Attribute
    {
        private string _EnumName;

        public EnumNameAttribute(string name)
        {
            this._EnumName = name;
        }

        public string EnumName =>
            this._EnumName;
    }

    /// <summary>
    /// Holds an eReleaseStatus value.
    /// </summary>
    public class ReleaseStatusAttribute : Attribute
    {
        private eReleaseStatus _releaseStatus;

        /// <summary>
        /// The earlier assignment is replaced at once, so ReleaseStatus always returns the status
        /// argument.
        /// </summary>
        public ReleaseStatusAttribute(eReleaseStatus status)
        {
            this._releaseStatus = eReleaseStatus.DevTeam;
            this._releaseStatus = status;
        }

        public eReleaseStatus ReleaseStatus =>
            this._releaseStatus;
    }

    /// <summary>
    /// Holds an eDeviceClass value; the constructor parameter is named status but stores the device
    /// class.
    /// </summary>
    public class DeviceClassAttribute : Attribute
    {
        private eDeviceClass _deviceClass;

        public DeviceClassAttribute(eDeviceClass status)
        {
            this._deviceClass = status;
        }

        public eDeviceClass DeviceClass =>
            this._deviceClass;
    }


    public class DatasheetRevAttribute : Attribute
    {
        private string _datasheetRev_;
        /// <summary>
        /// DatasheetRev always returns the argument, since the empty-string assignment is
        /// overwritten.
        /// </summary>
        public DatasheetRevAttribute(string datasheetRev)
        {
            this._datasheetRev_ = "";
            this._datasheetRev_ = datasheetRev;
        }
        public string DatasheetRev =>
            this._datasheetRev_;
    }

    /// <summary>
    /// Holds a display name string, readable through DisplayName.
    /// </summary>
    public class MfrDisplayNameAttribute : Attribute
    {
        private string _displayName;

        public MfrDisplayNameAttribute(string displayName)
        {
            this._displayName = displayName;
        }

        public string DisplayName =>
            this._displayName;
    }
}
