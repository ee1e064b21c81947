/*
 * Models three byte-wide device registers as groups of bool flags for a property grid: an ADC
 * alert log, an ADC control register and an alert control register. In each class, a static
 * constructor builds one FieldDef per flag, and the first argument of each FieldDef matches the
 * bit that ValueString uses for that flag. Each instance constructor passes the command name and
 * the array from calcFields to its base. Property getters and setters read and write the inherited
 * dataValue through those FieldDefs, and ValueString folds the flags back into a two-digit
 * uppercase hex byte.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region Regreader models   
    
    #region obderen4282 adc alert log register
    /// <summary>
    /// Alert log register with four high/low flag pairs, one flag per bit. Every property here
    /// carries PropertyDisable, while in the control register only GATEUP does.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4282AdcAlertLogRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp sends a null name and a null pair to the base; otherwise the name comes from
        /// fvp.PmbusCommand. calcFields runs inside this call. C# runs the static constructor
        /// before the first instance is built, so the FieldDefs it collects are already set.
        /// </summary>
        public Obderen4282AdcAlertLogRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Shared by all instances and replaced by a new array each time a constructor calls
        /// calcFields.
        /// </summary>
        static FieldDef[] _fieldDefs;
        static FieldDef fieldPowerAlarmHigh, fieldPowerAlarmLow;
        static FieldDef fieldVsenseAlarmHigh, fieldVsenseAlarmLow;
        static FieldDef fieldVsourceAlarmHigh, fieldVsourceAlarmLow;
        static FieldDef fieldGpioAlarmHigh, fieldGpioAlarmLow;
        
        /// <summary>
        /// Each flag property reads or writes dataValue through its own FieldDef. The two display
        /// strings give the text for the set state first and the clear state second.
        /// </summary>
        [SortedProperty(2)][PropertyLook(typeof(PropertyCheckboxLook))][PropertyDisable][PropertyValueDisplayedAs(new string[] { "(1'b 1) ADC measured above POWER_ALARM_MAX threshold", "(1'b 0) OK" }), PropertyFeel("checkbox")]
        public bool POWER_ALARM_HIGH
        {
            set { fieldPowerAlarmHigh.SetValueAsBool(dataValue, value); }
            get { return fieldPowerAlarmHigh.GetValueAsBool(dataValue); }
        }

        [SortedProperty(3)][PropertyLook(typeof(PropertyCheckboxLook))][PropertyDisable][PropertyValueDisplayedAs(new string[] { "(1'b 1) ADC measured below POWER_ALARM_MAX threshold", "(1'b 0) OK" }), PropertyFeel("checkbox")]
        public bool POWER_ALARM_LOW
        {
            set { fieldPowerAlarmLow.SetValueAsBool(dataValue, value); }
            get { return fieldPowerAlarmLow.GetValueAsBool(dataValue); }
        }
        
        [SortedProperty(4)][PropertyLook(typeof(PropertyCheckboxLook))][PropertyDisable][PropertyValueDisplayedAs(new string[] { "(1'b 1) ADC measured above VSENSE_ALARM_MAX threshold", "(1'b 0) OK" }), PropertyFeel("checkbox")]
        public bool VSENSE_ALARM_HIGH
        {
            set { fieldVsenseAlarmHigh.SetValueAsBool(dataValue, value); }
            get { return fieldVsenseAlarmHigh.GetValueAsBool(dataValue); }
        }

        [SortedProperty(5)][PropertyLook(typeof(PropertyCheckboxLook))][PropertyDisable][PropertyValueDisplayedAs(new string[] { "(1'b 1) ADC measured below VSENSE_ALARM_MAX threshold", "(1'b 0) OK" }), PropertyFeel("checkbox")]
        public bool VSENSE_ALARM_LOW
        {
            set { fieldVsenseAlarmLow.SetValueAsBool(dataValue, value); }
            get { return fieldVsenseAlarmLow.GetValueAsBool(dataValue); }
        }
        
        [SortedProperty(6)][PropertyLook(typeof(PropertyCheckboxLook))][PropertyDisable][PropertyValueDisplayedAs(new string[] { "(1'b 1) ADC measured above VSOURCE_ALARM_MAX threshold", "(1'b 0) OK" }), PropertyFeel("checkbox")]
        public bool VSOURCE_ALARM_HIGH
        {
            set { fieldVsourceAlarmHigh.SetValueAsBool(dataValue, value); }
            get { return fieldVsourceAlarmHigh.GetValueAsBool(dataValue); }
        }

        [SortedProperty(7)][PropertyLook(typeof(PropertyCheckboxLook))][PropertyDisable][PropertyValueDisplayedAs(new string[] { "(1'b 1) ADC measured below VSOURCE_ALARM_MAX threshold", "(1'b 0) OK" }), PropertyFeel("checkbox")]
        public bool VSOURCE_ALARM_LOW
        {
            set { fieldVsourceAlarmLow.SetValueAsBool(dataValue, value); }
            get { return fieldVsourceAlarmLow.GetValueAsBool(dataValue); }
        }
        
        [SortedProperty(8)][PropertyLook(typeof(PropertyCheckboxLook))][PropertyDisable][PropertyValueDisplayedAs(new string[] { "(1'b 1) ADC measured avove VGPIO_ALARM_MAX threshold", "(1'b 0) OK" }), PropertyFeel("checkbox")] 
        public bool GPIO_ALARM_HIGH
        {
            set { fieldGpioAlarmHigh.SetValueAsBool(dataValue, value); }
            get { return fieldGpioAlarmHigh.GetValueAsBool(dataValue); }
        }

        [SortedProperty(9)][PropertyLook(typeof(PropertyCheckboxLook))][PropertyDisable][PropertyValueDisplayedAs(new string[] { "(1'b 1) ADC measured below VGPIO_ALARM_MAX threshold", "(1'b 0) OK" }), PropertyFeel("checkbox")]
        public bool GPIO_ALARM_LOW
        {
            set { fieldGpioAlarmLow.SetValueAsBool(dataValue, value); }
            get { return fieldGpioAlarmLow.GetValueAsBool(dataValue); }
        }

        

        public override string ValueString
        {
            get 
            {
            // ORs one mask per set flag into a byte and formats it with X2. For example,
            // POWER_ALARM_HIGH and GPIO_ALARM_LOW set give 0x80 | 0x01 = 0x81, shown as "81". With
            // no flags set, the result is "00".
            return String.Format($"{(0x00ul | (POWER_ALARM_HIGH ? 0x80ul : 0) | (POWER_ALARM_LOW ? 0x40ul : 0) | (VSENSE_ALARM_HIGH ? 0x20ul : 0) |
                    (VSENSE_ALARM_LOW ? 0x10ul : 0) | (VSOURCE_ALARM_HIGH ? 0x08ul : 0) | (VSOURCE_ALARM_LOW ? 0x04ul : 0) | (GPIO_ALARM_HIGH ? 0x02ul : 0) |
                    (GPIO_ALARM_LOW ? 0x01ul : 0)):X2}"); 
            }
        }        
        /// <summary>
        /// Lists the FieldDefs from bit 7 down to bit 0. It relies on the static constructor having
        /// filled the fields first; before that, the array would hold nulls.
        /// </summary>
        static FieldDef[] calcFields()
        {
                        
            _fieldDefs = new FieldDef[] { fieldPowerAlarmHigh, fieldPowerAlarmLow,fieldVsenseAlarmHigh, fieldVsenseAlarmLow, fieldVsourceAlarmHigh, fieldVsourceAlarmLow, 
                fieldGpioAlarmHigh, fieldGpioAlarmLow };
            return _fieldDefs;           
        }

        /// <summary>
        /// Builds FieldDef(n, 1) for n from 7 down to 0, in step with the masks 0x80 down to 0x01
        /// in ValueString.
        /// </summary>
        static Obderen4282AdcAlertLogRegModel()
        {            
            fieldPowerAlarmHigh = new FieldDef(7, 1);fieldPowerAlarmLow = new FieldDef(6, 1);
            fieldVsenseAlarmHigh = new FieldDef(5, 1);fieldVsenseAlarmLow = new FieldDef(4, 1);
            fieldVsourceAlarmHigh = new FieldDef(3, 1);fieldVsourceAlarmLow = new FieldDef(2, 1);
            fieldGpioAlarmHigh = new FieldDef(1, 1); fieldGpioAlarmLow = new FieldDef(0, 1);
        }
    }

    #endregion regreader models
    #region obderen4282 adc control register
    /// <summary>
    /// ADC control register: reboot, meter reset and halt, fault log, gate state and ADC mode
    /// flags, plus a reserved field that has no property.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4282AdcControlRegModel : RegisterModelBase
    {
        public Obderen4282AdcControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        static FieldDef[] _fieldDefs;
        /// <summary>
        /// fieldReserved is used only by the static constructor and calcFields; no property reads
        /// or writes it.
        /// </summary>
        static FieldDef fieldReboot, fieldMeterReset, fieldMeterHalt, fieldReserved, fieldFaultLogEnable, fieldGateUp,
             fieldAdcHalt;

        /// <summary>
        /// Zero has no bits set. The alert control register instead returns a mask holding only its
        /// ALERT_PD bit.
        /// </summary>
        public override UInt64 VerificationMask
        {
            get { return 0x00UL; }
        }

        [SortedProperty(10)][PropertyValueDisplayedAs(new string[] { "(1'b 1) Writing a 1 causes a off/reboot to EEPROM defaults", "(1'b 0) Does nothing" }), PropertyFeel("checkbox"),PropertyLook(typeof(PropertyCheckboxLook))]
        public bool REBOOT
        {
            set { fieldReboot.SetValueAsBool(dataValue, value); }
            get { return fieldReboot.GetValueAsBool(dataValue); }
        }
        [SortedProperty(11)][PropertyValueDisplayedAs(new string[] { "(1'b 1) Meter Held in Reset", "(1'b 0) Meter Not in Reset" }), PropertyFeel("checkbox"),PropertyLook(typeof(PropertyCheckboxLook))]
        public bool METER_RESET
        {
            set { fieldMeterReset.SetValueAsBool(dataValue, value); }
            get { return fieldMeterReset.GetValueAsBool(dataValue); }
        }

        [SortedProperty(12)][PropertyValueDisplayedAs(new string[] { "(1'b 1) Meter Stopped/Halted", "(1'b 0) Meter Not Halted" }), PropertyFeel("checkbox"),PropertyLook(typeof(PropertyCheckboxLook))]
        public bool METER_HALT
        {
            set { fieldMeterHalt.SetValueAsBool(dataValue, value); }
            get { return fieldMeterHalt.GetValueAsBool(dataValue); }
        }

        [SortedProperty(13)][PropertyValueDisplayedAs(new string[] { "(1'b 1) Fault Log Enabled", "(1'b 0) Fault Log Disabled" }), PropertyFeel("checkbox"),PropertyLook(typeof(PropertyCheckboxLook))]
        public bool FAULT_LOG_ENABLE
        {
            set { fieldFaultLogEnable.SetValueAsBool(dataValue, value); }
            get { return fieldFaultLogEnable.GetValueAsBool(dataValue); }
        }

        /// <summary>
        /// Only this flag in the class carries PropertyDisable, so it is shown like the alert log
        /// flags.
        /// </summary>
        [SortedProperty(14)][PropertyDisable][PropertyValueDisplayedAs(new string[] { "(1'b 1) Gate pin > 4.5V", "(1'b 0) Gate pin <= 4.5V" }), PropertyFeel("checkbox"),PropertyLook(typeof(PropertyCheckboxLook))]
        public bool GATEUP
        {
            set { fieldGateUp.SetValueAsBool(dataValue, value); }
            get { return fieldGateUp.GetValueAsBool(dataValue); }
        }

        [SortedProperty(15)][PropertyValueDisplayedAs(new string[] { "(1'b 1) ADC in Single Shot Mode", "(1'b 0) ADC in Continuous Mode" }), PropertyFeel("checkbox"),PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ADC_HALT
        {
            set { fieldAdcHalt.SetValueAsBool(dataValue, value); }
            get { return fieldAdcHalt.GetValueAsBool(dataValue); }
        }

        public override string ValueString
        {
            get
            {
                // Same folding as the alert log, but nothing adds 0x10 or 0x08 because the
                // reserved field has no term here. For example, REBOOT and ADC_HALT set give 0x80
                // | 0x01 = 0x81, shown as "81".
                return String.Format($"{(0x00ul | (REBOOT ? 0x80ul : 0) | (METER_RESET  ? 0x40ul : 0) | (METER_HALT ? 0x20ul : 0) |
                    (FAULT_LOG_ENABLE ? 0x04ul : 0) | (GATEUP ? 0x02ul : 0) | (ADC_HALT ? 0x01ul : 0)):X2}");
            }
        }

        static FieldDef[] calcFields()
        {
            
            // Includes fieldReserved, so the base receives it along with the FieldDefs behind the
            // properties.
            _fieldDefs = new FieldDef[] { fieldReboot, fieldMeterReset, fieldMeterHalt, fieldReserved, fieldAdcHalt,
                fieldFaultLogEnable, fieldGateUp, fieldAdcHalt};
            return _fieldDefs;
        }

        static Obderen4282AdcControlRegModel()
        {
            
            // Reserved is the only FieldDef built with a second argument of 2; the rest use 1.
            fieldReboot = new FieldDef(7, 1);fieldMeterReset = new FieldDef(6, 1);fieldMeterHalt = new FieldDef(5, 1);
            fieldReserved = new FieldDef(4, 2);fieldFaultLogEnable = new FieldDef(2, 1);fieldGateUp = new FieldDef(1, 1);
            fieldAdcHalt = new FieldDef(0, 1);
        }
    }

    #endregion regreader models
    #region obderen4282 alert control register
    /// <summary>
    /// Alert control register with two flags in the top bits. Unlike the other two classes, it
    /// derives from ConvertibleRegisterModelBase.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4282AlertControlRegModel : ConvertibleRegisterModelBase
    {
        public Obderen4282AlertControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        static FieldDef[] _fieldDefs;
        static FieldDef fieldAlertGenerated, fieldAlertPd;
        
        /// <summary>
        /// 0x40 is the same bit ValueString uses for ALERT_PD, so the mask holds that flag alone
        /// and leaves out ALERT_GENERATED at 0x80.
        /// </summary>
        public override UInt64 VerificationMask
        {
            get { return 0x40; }
        }
        
        /// <summary>
        /// DisplayName repeats the property name. The sort numbers 14 and 15 are the same ones the
        /// control register uses for its last two flags.
        /// </summary>
        [DisplayName("ALERT_GENERATED"), SortedProperty(14)][PropertyValueDisplayedAs(new string[] { "(1'b 1) Generate Alert", "(1'b 0) Clear Alert" }), PropertyFeel("checkbox"),PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ALERT_GENERATED
        {
            set { fieldAlertGenerated.SetValueAsBool(dataValue, value); }
            get { return fieldAlertGenerated.GetValueAsBool(dataValue); }
        }
        
        [DisplayName("ALERT_PD"), SortedProperty(15)][PropertyValueDisplayedAs(new string[] { "(1'b 1) Pull ALERT# pin low", "(1'b 0) Do NOT Pull ALERT# pin low" }), PropertyFeel("checkbox"),PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ALERT_PD
        {
            set { fieldAlertPd.SetValueAsBool(dataValue, value); }
            get { return fieldAlertPd.GetValueAsBool(dataValue); }
        }

        public override string ValueString
        {
            get
            {
                // Only bits 7 and 6 can appear. ALERT_GENERATED alone gives "80", ALERT_PD alone
                // gives "40", and both together give 0xC0, shown as "C0".
                return String.Format($"{(0x00UL | (ALERT_GENERATED ? 0x80UL : 0) | (ALERT_PD  ? 0x40UL : 0)):X2}");
            }
        }

        /// <summary>
        /// Returns the two FieldDefs in bit order 7 then 6; like the other classes, it relies on
        /// the static constructor having run.
        /// </summary>
        static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldAlertGenerated, fieldAlertPd}; 
            return _fieldDefs;
        }
        static Obderen4282AlertControlRegModel()
        {
            // Bits 7 and 6 are the only ones given a FieldDef. The low six bits have no property
            // and stay clear in ValueString.
            fieldAlertGenerated = new FieldDef(7, 1);fieldAlertPd = new FieldDef(6, 1);
        }
    }
    #endregion regreader models

    #endregion RegReder models
   
}
