/*
 * Exposes a PMBus register word as twelve settings for a property grid: one enum
 * (TOP_SWITCH_DRIVE_STRENGTH) and eleven booleans. Each property reads or writes its own slice of
 * the word through the base class's getField and setField, using a static FieldDef shared by every
 * instance. The class keeps no per-instance state of its own, so every edit goes straight through
 * the base. Attributes on each property choose the editor, the label shown for each value and the
 * display order. AdditionalAttributes lets a caller hide the whole value for one manufacturer
 * type, and ToString supplies a fixed summary string.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.Collections.Generic;

    using Linear.Common.Interfaces;

    using VisualHint.SmartPropertyGrid;

    public class CltMfrChanConfigLt718xDataValue : WordDataValueBase
    {
        /// <summary>
        /// Each FieldDef pairs a position with a width of 1, and together they take positions 11
        /// down to 0 with no repeats, so no two properties address the same position of the word.
        /// </summary>
        private static readonly FieldDef _topSwitchDriveStrength = new FieldDef(11, 1);

        private static readonly FieldDef _enableOVPgood = new FieldDef(10, 1);

        private static readonly FieldDef _enableTransitionPgood = new FieldDef(9, 1);

        private static readonly FieldDef _polyphaseFollowerEnable = new FieldDef(8, 1);

        private static readonly FieldDef _enableShareClkPulldown = new FieldDef(7, 1);

        private static readonly FieldDef _enableActivePulldown = new FieldDef(6, 1);

        private static readonly FieldDef _enableFaultPinLogging = new FieldDef(5, 1);

        private static readonly FieldDef _disableRunLow = new FieldDef(4, 1);

        private static readonly FieldDef _shortCycle = new FieldDef(3, 1);

        private static readonly FieldDef _shareClockControl = new FieldDef(2, 1);

        private static readonly FieldDef _noGpioBAlertb = new FieldDef(1, 1);

        private static readonly FieldDef _disableVoutDecayLimit = new FieldDef(0, 1);

        /// <summary>
        /// Passes the page and the raw PMBus value unchanged to the base; nothing else is set up
        /// here, because all field access goes through the base's getField and setField.
        /// </summary>
        public CltMfrChanConfigLt718xDataValue(IDevicePage devicePage, PmBusDataValue dv)
            : base(devicePage, dv)
        {
        }

        /// <summary>
        /// A one-bit field can only hold 0 or 1, and both values have a named member, so the cast
        /// in the getter lands on Low or High.
        /// </summary>
        public enum eTopSwitchDriveStrength
        {
            Low = 0,
            High = 1
        }

        /// <summary>
        /// Shown as radio buttons; the value/label pairs tie Low to the 0x00 label and High to the
        /// 0x01 label, and SortedProperty(1) puts it first in the grid.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true, CltMfrChanConfigLt718xDataValue.eTopSwitchDriveStrength.Low, "0x00 (Low -- Reduced EMI mode)", CltMfrChanConfigLt718xDataValue.eTopSwitchDriveStrength.High, "0x01 (High -- Increased efficiency mode)")]
        [SortedProperty(1)]
        public CltMfrChanConfigLt718xDataValue.eTopSwitchDriveStrength TOP_SWITCH_DRIVE_STRENGTH
        {
            // The byte read from the field is cast straight to the enum, so a stored 1 reads back
            // as High.
            get => (CltMfrChanConfigLt718xDataValue.eTopSwitchDriveStrength)getField(_topSwitchDriveStrength);
            // Casting the enum to byte writes its numeric value, e.g. High becomes 1 at position
            // 11 and Low becomes 0.
            set => setField(_topSwitchDriveStrength, (byte)value);
        }

        /// <summary>
        /// For each boolean flag the first display string carries the 0x1 (true) label and the
        /// second the 0x0 (false) label, as the text of each pair shows; SortedProperty numbers 2
        /// to 12 continue the grid order after the enum.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        [PropertyValueDisplayedAs("0x1 (Do NOT pulldown on PGOOD when VOUT > OV)", "0x0 (Pulldown on PGOOD when VOUT > OV)")]
        [PropertyFeel("checkbox")]
        public bool ENABLE_OV_PGOOD
        {
            // Any nonzero read counts as true, and the setter writes only 1 or 0, so storing true
            // and reading it back gives true.
            get => getField(_enableOVPgood) != 0;
            set => setField(_enableOVPgood, (byte)(value ? 1 : 0));
        }

        [PropertyValueDisplayedAs("0x1 (Pulldown on PGOOD during output transitions)", "0x0 (Do NOT pulldown on PGOOD during output transitions)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        public bool ENABLE_TRANSITION_PGOOD
        {
            get => getField(_enableTransitionPgood) != 0;
            set => setField(_enableTransitionPgood, (byte)(value ? 1 : 0));
        }

        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("0x1 (Polyphase follower mode enabled.  Do NOT set this when ITH pin is tied high)", "0x0 (Polyphase follower mode disabled)")]
        [PropertyFeel("checkbox")]
        public bool POLYPHASE_FOLLOWER_ENABLE
        {
            // True stores 1 at position 8; per its label, this bit should stay clear when the ITH
            // pin is tied high.
            get => getField(_polyphaseFollowerEnable) != 0;
            set => setField(_polyphaseFollowerEnable, (byte)(value ? 1 : 0));
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("0x1 (Enable SHARE_CLK pulldown when VIN falls below VIN_OFF)", "0x0 (Do Not pull down on SHARE_CLK when VIN falls below VIN_OFF)")]
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ENABLE_SHARE_CLOCK_PULLDOWN
        {
            get => getField(_enableShareClkPulldown) != 0;
            set => setField(_enableShareClkPulldown, (byte)(value ? 1 : 0));
        }

        [PropertyValueDisplayedAs("0x1 (Enable 200Ohm output pulldown when off and during TOFF_FALL)", "0x0 (No active pulldown when turning off)")]
        [PropertyFeel("checkbox")]
        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ENABLE_ACTIVE_PULLDOWN
        {
            get => getField(_enableActivePulldown) != 0;
            set => setField(_enableActivePulldown, (byte)(value ? 1 : 0));
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("0x1 (Enable fault logging of fault pin)", "0x0 (Disable fault logging of fault pin)")]
        [SortedProperty(7)]
        public bool ENABLE_FAULT_PIN_LOGGING
        {
            get => getField(_enableFaultPinLogging) != 0;
            set => setField(_enableFaultPinLogging, (byte)(value ? 1 : 0));
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("0x1 (RUN pin is NOT pulsed low if commanded OFF)", "0x0 (RUN pin IS pulsed low if commanded OFF)")]
        [SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool DISABLE_RUN_LOW
        {
            // The sense is inverted from the name's usual reading: per its labels, true (1) means
            // the RUN pin is not pulsed low when commanded off.
            get => getField(_disableRunLow) != 0;
            set => setField(_disableRunLow, (byte)(value ? 1 : 0));
        }

        [PropertyValueDisplayedAs("0x1 (Output will immediate off if commanded ON while waiting for TOFF_DELAY or TOFF_FALL)", "0x0 (output will NOT immediate off if commanded ON while waiting for TOFF_DELAY or TOFF_FALL)")]
        [SortedProperty(9)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool SHORT_CYCLE
        {
            get => getField(_shortCycle) != 0;
            set => setField(_shortCycle, (byte)(value ? 1 : 0));
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("0x1 (Output will be disabled if SHARE_CLOCK held low)", "0x0 (output will NOT be disabled if SHARE_CLOCK held low)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(10)]
        public bool SHARE_CLOCK_CONTROL
        {
            get => getField(_shareClockControl) != 0;
            set => setField(_shareClockControl, (byte)(value ? 1 : 0));
        }

        [SortedProperty(11)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("0x1 (ALERT will NOT be pulled low if GPIO is pulled low externally)", "0x0 (ALERT WILL be pulled low if GPIO is pulled low externally)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool NO_GPIOB_ALERTB
        {
            // Also inverted: per its labels, true (1) means ALERT is not pulled low when GPIO is
            // pulled low externally.
            get => getField(_noGpioBAlertb) != 0;
            set => setField(_noGpioBAlertb, (byte)(value ? 1 : 0));
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("0x1 (Will DISABLE the VOUT decay value requirement for MFR_RETRY_TIME processing)", "0x0 (Will Enable the VOUT decay value requirement for MFR_RETRY_TIME processing)")]
        [SortedProperty(12)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool DISABLE_VOUT_DECAY_LIMIT
        {
            // Position 0 is the lowest bit in the word; per its labels, true (1) drops the VOUT
            // decay requirement for MFR_RETRY_TIME processing.
            get => getField(_disableVoutDecayLimit) != 0;
            set => setField(_disableVoutDecayLimit, (byte)(value ? 1 : 0));
        }

        public override string ToString()
        {
            // None of the property values go into this list, so the summary does not change with
            // the register contents.
            var values = new List<string>();

            values.Add(Converter.GetString(124202));
            // With a single entry, string.Join returns that entry alone, so the separator string
            // never appears in the result.
            return string.Join(Converter.GetString(43758), values.ToArray());
        }

        public static List<Attribute> AdditionalAttributes(eMfrType mfrType)
        {
            // Starts empty, so every manufacturer type except the one tested below gets an empty
            // list back.
            var attributes = new List<Attribute>();

            // LT7182S devices don't support this register, so hide it for them
            if (mfrType == eMfrType.Lt7182S)
            {
                // Builds the property grid library's PropertyHideAttribute from a string looked up
                // by key; it is added only for that single manufacturer type.
                attributes.Add(new PropertyHideAttribute(Converter.GetString(124592)));
            }

            return attributes;
        }
    }
}
