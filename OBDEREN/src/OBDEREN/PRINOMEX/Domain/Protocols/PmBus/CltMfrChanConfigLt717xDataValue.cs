/*
 * Exposes packed fields of one PMBus register value as typed properties for a property grid, with
 * each property reading and writing its bits through the base class's getField and setField and a
 * static FieldDef descriptor. Most named properties have a disabled RESERVED twin that uses the
 * same descriptor, so both views always show the same bits. The static AdditionalAttributes method
 * picks, per part type, which properties the grid should hide. The class keeps no state of its
 * own, so every value lives in the base-class storage.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using VisualHint.SmartPropertyGrid;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region CLT specific code
    /// <summary>
    /// Holds no fields of its own beyond the static descriptors, so a set through one property is
    /// seen at once through every other property that names the same FieldDef.
    /// </summary>
    public class CltMfrChanConfigLt717xDataValue : WordDataValueBase, ISerializable
    {
        /// <summary>
        /// Passes both arguments to the base class unchanged and adds no setup, so the stored value
        /// and the device page come wholly from the base.
        /// </summary>
        public CltMfrChanConfigLt717xDataValue(IDevicePage devicePage, PmBusDataValue dv) : base(devicePage, dv)
        {
        }
        /// <summary>
        /// The numbers here are cast straight to and from the field value, so they must equal the
        /// raw bit codes: Normal is stored as 0 and High as 1.
        /// </summary>
        public enum eTopSwitchDriveStrength
        {
            Normal = 0,
            High = 1
        }

        /// <summary>
        /// Written through a plain byte cast, so each member's number is the raw code stored in the
        /// field; no member has the code 3.
        /// </summary>
        public enum eVoutRange
        {
            V0P4_1P375 = 0x0,
            V0P4_2_75 = 0x1,
            V0P4_5P5 = 0x2
        }
        #region Field Definitions

        /// <summary>
        /// Static and shared by every instance. _voutRange is the only descriptor whose second
        /// argument is 2 rather than 1, and it backs the one property with three named values; the
        /// rest back on/off properties.
        /// </summary>
        private static readonly FieldDef _followerPhaseDisable = new FieldDef(10, 1);
        private static readonly FieldDef _topSwitchDrive = new FieldDef(9, 1);
        private static readonly FieldDef _polyphaseFollowerEnable = new FieldDef(8, 1);
        private static readonly FieldDef _enableShareClkPulldown = new FieldDef(7, 1);
        private static readonly FieldDef _enableActivePulldown = new FieldDef(6, 1);
        private static readonly FieldDef _shareClockControl = new FieldDef(3, 1);
        private static readonly FieldDef _voutRange = new FieldDef(2, 2);
        private static readonly FieldDef _voutEnable = new FieldDef(0, 1);

        #endregion

        /// # 0x1 (Follower phase (phase 1) is disabled)
        /// # 0x0 (Both output phases are enabled when VOUT is enabled)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (Follower phase (phase 1) is disabled)",
            "0x0 (Both output phases are enabled when VOUT is enabled)")]
        [SortedProperty(1)]
        public bool FOLLOWER_PHASE_DISABLE
        {
            get
            {
                // Any nonzero field value reads as true, while the setter below only ever writes 0
                // or 1.
                return this.getField(_followerPhaseDisable) != 0;
            }
            set
            {
                this.setField(_followerPhaseDisable, value ? (byte)0x1 : (byte)0x0);
            }
        }

        /// # 0x1 (RESERVED)
        /// # 0x0 (RESERVED)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (RESERVED)",
            "0x0 (RESERVED)")]
        [PropertyDisable]
        [SortedProperty(1)]
        public bool RESERVED10
        {
            // Uses the same descriptor as FOLLOWER_PHASE_DISABLE, so the two always agree. It also
            // shares sort slot 1 with it, so whichever of the pair is visible appears in the same
            // place.
            get
            {
                return this.getField(_followerPhaseDisable) != 0;
            }
            set
            {
                this.setField(_followerPhaseDisable, value ? (byte)0x1 : (byte)0x0);
            }
        }

        /// # 0x00 (Normal)
        /// # 0x01 (High)
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true,
            eTopSwitchDriveStrength.Normal, "0x00 (Normal)",
            eTopSwitchDriveStrength.High, "0x01 (High)")]
        [SortedProperty(2)]
        public eTopSwitchDriveStrength TOP_SWITCH_DRIVE_STRENGTH
        {
            // The raw field value is cast with no range check, so any stored code comes back as an
            // eVoutRange-style enum value, named or not.
            get { return (eTopSwitchDriveStrength)getField(_topSwitchDrive); }
            set { setField(_topSwitchDrive, (byte)value); }
        }

        /// # 0x1 (Polyphase follower mode enabled.  Do NOT set this when ITH pin is tied high)
        /// # 0x0 (Polyphase follower mode disabled)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (Polyphase follower mode enabled.  Do NOT set this when ITH pin is tied high)",
            "0x0 (Polyphase follower mode disabled)")]
        [SortedProperty(3)]
        public bool POLYPHASE_FOLLOWER_ENABLE
        {
            get
            {
                return this.getField(_polyphaseFollowerEnable) != 0;
            }
            set
            {
                this.setField(_polyphaseFollowerEnable, value ? (byte)0x1 : (byte)0x0);
            }
        }

        /// # 0x1 (RESERVED)
        /// # 0x0 (RESERVED)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (RESERVED)",
            "0x0 (RESERVED)")]
        [PropertyDisable]
        [SortedProperty(3)]
        public bool RESERVED8
        {
            // Same descriptor as POLYPHASE_FOLLOWER_ENABLE. Both are hidden for the Lt7170 group,
            // while this reserved view stays visible for the Lt7171 group.
            get
            {
                return this.getField(_polyphaseFollowerEnable) != 0;
            }
            set
            {
                this.setField(_polyphaseFollowerEnable, value ? (byte)0x1 : (byte)0x0);
            }
        }

        /// # 0x1 (Enable SHARE_CLK pulldown when VIN falls below VIN_OFF)
        /// # 0x0 (Do Not pull down on SHARE_CLK when VIN falls below VIN_OFF)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (Enable SHARE_CLK pulldown when VIN falls below VIN_OFF)",
            "0x0 (Do Not pull down on SHARE_CLK when VIN falls below VIN_OFF)")]
        [SortedProperty(4)]
        public bool ENABLE_SHARE_CLOCK_PULLDOWN
        {
            get
            {
                return this.getField(_enableShareClkPulldown) != 0;
            }
            set
            {
                this.setField(_enableShareClkPulldown, value ? (byte)0x1 : (byte)0x0);
            }
        }

        /// # 0x1 (RESERVED)
        /// # 0x0 (RESERVED)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (RESERVED)",
            "0x0 (RESERVED)")]
        [PropertyDisable]
        [SortedProperty(4)]
        public bool RESERVED7
        {
            // Aliases ENABLE_SHARE_CLOCK_PULLDOWN. It stays visible for the Lt7170 group, where
            // the named property is hidden, and is hidden for the Lt7171 group.
            get
            {
                return this.getField(_enableShareClkPulldown) != 0;
            }
            set
            {
                this.setField(_enableShareClkPulldown, value ? (byte)0x1 : (byte)0x0);
            }
        }

        /// # 0x1 (Enable 200Ohm output pulldown when off and during TOFF_FALL)
        /// # 0x0 (No active pulldown when turning off)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (Enable 200Ohm output pulldown when off and during TOFF_FALL)",
            "0x0 (No active pulldown when turning off)")]
        [SortedProperty(5)]
        public bool ENABLE_ACTIVE_PULLDOWN
        {
            get
            {
                return this.getField(_enableActivePulldown) != 0;
            }
            set
            {
                this.setField(_enableActivePulldown, value ? (byte)0x1 : (byte)0x0);
            }
        }

        /// # 0x1 (RESERVED)
        /// # 0x0 (RESERVED)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (RESERVED)",
            "0x0 (RESERVED)")]
        [PropertyDisable]
        [SortedProperty(5)]
        public bool RESERVED6
        {
            // Aliases ENABLE_ACTIVE_PULLDOWN. The Lt7170 group hides neither of the pair, so both
            // can appear together there.
            get
            {
                return this.getField(_enableActivePulldown) != 0;
            }
            set
            {
                this.setField(_enableActivePulldown, value ? (byte)0x1 : (byte)0x0);
            }
        }

        /// # 0x1 (Output will be disabled if SHARE_CLOCK held low)
        /// # 0x0 (Output will NOT be disabled if SHARE_CLOCK held low)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (Output will be disabled if SHARE_CLOCK held low)",
            "0x0 (Output will NOT be disabled if SHARE_CLOCK held low)")]
        [SortedProperty(6)]
        public bool SHARE_CLOCK_CONTROL
        {
            get
            {
                return this.getField(_shareClockControl) != 0;
            }
            set
            {
                this.setField(_shareClockControl, value ? (byte)0x1 : (byte)0x0);
            }
        }

        /// # 0x1 (RESERVED)
        /// # 0x0 (RESERVED)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (RESERVED)",
            "0x0 (RESERVED)")]
        [PropertyDisable]
        [SortedProperty(6)]
        public bool RESERVED3
        {
            // Aliases SHARE_CLOCK_CONTROL. The Lt7170 group hides neither, and the Lt7171 group
            // hides only this reserved view.
            get
            {
                return this.getField(_shareClockControl) != 0;
            }
            set
            {
                this.setField(_shareClockControl, value ? (byte)0x1 : (byte)0x0);
            }
        }

        /// # 0x00 (0.4V-1.375V)
        /// # 0x01 (0.4V-2.75V)
        /// # 0x02 (0.4V-5.5V)
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true,
            eVoutRange.V0P4_1P375, "0x00 (0.4V-1.375V)",
            eVoutRange.V0P4_2_75, "0x01 (0.4V-2.75V)",
            eVoutRange.V0P4_5P5, "0x02 (0.4V-5.5V)")]
        [SortedProperty(7)]
        public eVoutRange VOUT_RANGE
        {
            // A stored code of 2 reads as V0P4_5P5. A stored code of 3 still casts without error
            // and yields an enum value that has no name.
            get { return (eVoutRange)getField(_voutRange); }
            // Setting V0P4_2_75 writes the code 1.
            set { setField(_voutRange, (byte)value); }
        }

        /// # 0x1 (Output may be enabled regardless of VOUT)
        /// # 0x0 (VOUT must be below MFR_DISCHARGE_THRESHOLD)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (Output may be enabled regardless of VOUT)",
            "0x0 (VOUT must be below MFR_DISCHARGE_THRESHOLD)")]
        [SortedProperty(8)]
        public bool ENABLE_OUTPUT
        {
            get
            {
                return this.getField(_voutEnable) != 0;
            }
            set
            {
                this.setField(_voutEnable, value ? (byte)0x1 : (byte)0x0);
            }
        }

        /// # 0x1 (RESERVED)
        /// # 0x0 (RESERVED)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (RESERVED)",
            "0x0 (RESERVED)")]
        [PropertyDisable]
        [SortedProperty(8)]
        public bool RESERVED0
        {
            // No branch of AdditionalAttributes hides this property or ENABLE_OUTPUT, so both
            // views of this bit are always listed.
            get
            {
                return this.getField(_voutEnable) != 0;
            }
            set
            {
                this.setField(_voutEnable, value ? (byte)0x1 : (byte)0x0);
            }
        }

        /// <summary>
        /// Returns the fixed text "OPERATION_field()" whatever the field values are, because the
        /// list holds only that one entry and joining a single item adds no separator.
        /// </summary>
        public override string ToString()
        {
            List<string> fields = new List<string>();
            StringBuilder retVal = new StringBuilder();
            fields.Add("OPERATION_field()");
            return string.Join("\r\n", fields.ToArray());
        }

        /// <summary>
        /// Builds the grid attributes for a given part type, each PropertyHideAttribute naming one
        /// property of this class by its exact string. Renaming a property without updating these
        /// strings would leave it shown. Each matched branch adds six hide attributes.
        /// </summary>
        public static List<Attribute> AdditionalAttributes(eMfrType mfrType)
            {
            List<Attribute> retVal = new List<Attribute>();

            switch(mfrType)
                {
                // For these three types, the list hides FOLLOWER_PHASE_DISABLE, RESERVED10,
                // TOP_SWITCH_DRIVE_STRENGTH, POLYPHASE_FOLLOWER_ENABLE, RESERVED8 and
                // ENABLE_SHARE_CLOCK_PULLDOWN. It leaves RESERVED7, ENABLE_ACTIVE_PULLDOWN,
                // RESERVED6, SHARE_CLOCK_CONTROL, RESERVED3, VOUT_RANGE, ENABLE_OUTPUT and
                // RESERVED0 visible.
                case eMfrType.Lt7170:
                case eMfrType.Lt7170_1:
                case eMfrType.Lt7172:
                    retVal.Add(new PropertyHideAttribute("FOLLOWER_PHASE_DISABLE"));
                    retVal.Add(new PropertyHideAttribute("RESERVED10"));
                    retVal.Add(new PropertyHideAttribute("TOP_SWITCH_DRIVE_STRENGTH"));
                    retVal.Add(new PropertyHideAttribute("POLYPHASE_FOLLOWER_ENABLE"));
                    retVal.Add(new PropertyHideAttribute("RESERVED8"));
                    retVal.Add(new PropertyHideAttribute("ENABLE_SHARE_CLOCK_PULLDOWN"));
                    break;
                // For these three types, the list hides FOLLOWER_PHASE_DISABLE, RESERVED3,
                // RESERVED7, POLYPHASE_FOLLOWER_ENABLE, RESERVED6 and ENABLE_SHARE_CLOCK_PULLDOWN.
                // It leaves RESERVED10, TOP_SWITCH_DRIVE_STRENGTH, RESERVED8,
                // ENABLE_ACTIVE_PULLDOWN, SHARE_CLOCK_CONTROL, VOUT_RANGE, ENABLE_OUTPUT and
                // RESERVED0 visible.
                case eMfrType.Lt7171:
                case eMfrType.Lt7171_1:
                case eMfrType.Lt7173:
                    retVal.Add(new PropertyHideAttribute("FOLLOWER_PHASE_DISABLE"));
                    retVal.Add(new PropertyHideAttribute("RESERVED3"));
                    retVal.Add(new PropertyHideAttribute("RESERVED7"));
                    retVal.Add(new PropertyHideAttribute("POLYPHASE_FOLLOWER_ENABLE"));
                    retVal.Add(new PropertyHideAttribute("RESERVED6"));
                    retVal.Add(new PropertyHideAttribute("ENABLE_SHARE_CLOCK_PULLDOWN"));
                    break;
                // Any other part type gets an empty list, so all fourteen properties, reserved
                // twins included, stay visible.
                default:
                    break;
                }
            return retVal;
            }
        }
    #endregion
}
