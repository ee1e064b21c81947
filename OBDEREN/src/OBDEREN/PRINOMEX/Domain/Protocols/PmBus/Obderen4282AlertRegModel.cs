using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// ALERT register (0x02, word): one enable bit per event that may pull ALERT low. The high byte
    /// follows the FAULT_LOG bits, the low byte the ADC_ALERT_LOG bits, highest bit first.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4282AlertRegModel : RegisterModelBase
    {
        public Obderen4282AlertRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;
        private static FieldDef fieldEepromDoneAlert;
        private static FieldDef fieldFetBadFaultAlert;
        private static FieldDef fieldFetShortFaultAlert;
        private static FieldDef fieldOnFaultAlert;
        private static FieldDef fieldPowerBadFaultAlert;
        private static FieldDef fieldOcFaultAlert;
        private static FieldDef fieldUvFaultAlert;
        private static FieldDef fieldOvFaultAlert;
        private static FieldDef fieldPowerAlarmHighAlert;
        private static FieldDef fieldPowerAlarmLowAlert;
        private static FieldDef fieldVsenseAlarmHighAlert;
        private static FieldDef fieldVsenseAlarmLowAlert;
        private static FieldDef fieldVsourceAlarmHighAlert;
        private static FieldDef fieldVsourceAlarmLowAlert;
        private static FieldDef fieldGpioAlarmHighAlert;
        private static FieldDef fieldGpioAlarmLowAlert;

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(2)]
        public bool EEPROM_DONE_ALERT
        {
            get => fieldEepromDoneAlert.GetValueAsBool(dataValue);
            set => fieldEepromDoneAlert.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(3)]
        public bool FET_BAD_FAULT_ALERT
        {
            get => fieldFetBadFaultAlert.GetValueAsBool(dataValue);
            set => fieldFetBadFaultAlert.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(4)]
        public bool FET_SHORT_FAULT_ALERT
        {
            get => fieldFetShortFaultAlert.GetValueAsBool(dataValue);
            set => fieldFetShortFaultAlert.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(5)]
        public bool ON_FAULT_ALERT
        {
            get => fieldOnFaultAlert.GetValueAsBool(dataValue);
            set => fieldOnFaultAlert.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(6)]
        public bool POWER_BAD_FAULT_ALERT
        {
            get => fieldPowerBadFaultAlert.GetValueAsBool(dataValue);
            set => fieldPowerBadFaultAlert.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(7)]
        public bool OC_FAULT_ALERT
        {
            get => fieldOcFaultAlert.GetValueAsBool(dataValue);
            set => fieldOcFaultAlert.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(8)]
        public bool UV_FAULT_ALERT
        {
            get => fieldUvFaultAlert.GetValueAsBool(dataValue);
            set => fieldUvFaultAlert.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(9)]
        public bool OV_FAULT_ALERT
        {
            get => fieldOvFaultAlert.GetValueAsBool(dataValue);
            set => fieldOvFaultAlert.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(10)]
        public bool POWER_ALARM_HIGH_ALERT
        {
            get => fieldPowerAlarmHighAlert.GetValueAsBool(dataValue);
            set => fieldPowerAlarmHighAlert.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(11)]
        public bool POWER_ALARM_LOW_ALERT
        {
            get => fieldPowerAlarmLowAlert.GetValueAsBool(dataValue);
            set => fieldPowerAlarmLowAlert.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(12)]
        public bool VSENSE_ALARM_HIGH_ALERT
        {
            get => fieldVsenseAlarmHighAlert.GetValueAsBool(dataValue);
            set => fieldVsenseAlarmHighAlert.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(13)]
        public bool VSENSE_ALARM_LOW_ALERT
        {
            get => fieldVsenseAlarmLowAlert.GetValueAsBool(dataValue);
            set => fieldVsenseAlarmLowAlert.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(14)]
        public bool VSOURCE_ALARM_HIGH_ALERT
        {
            get => fieldVsourceAlarmHighAlert.GetValueAsBool(dataValue);
            set => fieldVsourceAlarmHighAlert.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(15)]
        public bool VSOURCE_ALARM_LOW_ALERT
        {
            get => fieldVsourceAlarmLowAlert.GetValueAsBool(dataValue);
            set => fieldVsourceAlarmLowAlert.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(16)]
        public bool GPIO_ALARM_HIGH_ALERT
        {
            get => fieldGpioAlarmHighAlert.GetValueAsBool(dataValue);
            set => fieldGpioAlarmHighAlert.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Enabled", "(1'b 0) Disabled")]
        [SortedProperty(17)]
        public bool GPIO_ALARM_LOW_ALERT
        {
            get => fieldGpioAlarmLowAlert.GetValueAsBool(dataValue);
            set => fieldGpioAlarmLowAlert.SetValueAsBool(dataValue, value);
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldEepromDoneAlert,
                fieldFetBadFaultAlert,
                fieldFetShortFaultAlert,
                fieldOnFaultAlert,
                fieldPowerBadFaultAlert,
                fieldOcFaultAlert,
                fieldUvFaultAlert,
                fieldOvFaultAlert,
                fieldPowerAlarmHighAlert,
                fieldPowerAlarmLowAlert,
                fieldVsenseAlarmHighAlert,
                fieldVsenseAlarmLowAlert,
                fieldVsourceAlarmHighAlert,
                fieldVsourceAlarmLowAlert,
                fieldGpioAlarmHighAlert,
                fieldGpioAlarmLowAlert
            };
            return _fieldDefs;
        }

        static Obderen4282AlertRegModel()
        {
            fieldEepromDoneAlert = new FieldDef(15, 1);
            fieldFetBadFaultAlert = new FieldDef(14, 1);
            fieldFetShortFaultAlert = new FieldDef(13, 1);
            fieldOnFaultAlert = new FieldDef(12, 1);
            fieldPowerBadFaultAlert = new FieldDef(11, 1);
            fieldOcFaultAlert = new FieldDef(10, 1);
            fieldUvFaultAlert = new FieldDef(9, 1);
            fieldOvFaultAlert = new FieldDef(8, 1);
            fieldPowerAlarmHighAlert = new FieldDef(7, 1);
            fieldPowerAlarmLowAlert = new FieldDef(6, 1);
            fieldVsenseAlarmHighAlert = new FieldDef(5, 1);
            fieldVsenseAlarmLowAlert = new FieldDef(4, 1);
            fieldVsourceAlarmHighAlert = new FieldDef(3, 1);
            fieldVsourceAlarmLowAlert = new FieldDef(2, 1);
            fieldGpioAlarmHighAlert = new FieldDef(1, 1);
            fieldGpioAlarmLowAlert = new FieldDef(0, 1);
        }
    }
}
