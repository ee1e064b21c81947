/*
 * Models two device registers whose bit fields together span bits 15 to 0: an IDAC control
 * register and an IO configuration register, each edited in a SmartPropertyGrid. Each class keeps
 * one static FieldDef per bit field, built by its static constructor and passed to
 * RegisterModelBase through calcFields() when an instance is constructed. Every public property
 * reads or writes its field inside the inherited dataValue through those FieldDefs, so a grid edit
 * changes bits in place. The attributes set each row's order, editor, labels and whether it is
 * disabled, and ValueString gives a multi-line text summary of the decoded fields.
 */
using System;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Splits the register into a 4-bit reserved field, four single-bit IDAC control flags and an
    /// 8-bit data value.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2970IdacRegModel : RegisterModelBase
    {
        /// <summary>
        /// calcFields() runs as an argument to the base constructor; C# runs the static constructor
        /// before the first instance is created, so every FieldDef it collects is already set.
        /// </summary>
        public Obderen2970IdacRegModel(string regName, FieldValuePair fvp)
            : base(regName, fvp, calcFields())
        {
        }

        /// <summary>
        /// Rebuilt as a new array on each construction, but every instance shares the same FieldDef
        /// objects.
        /// </summary>
        static FieldDef[] _fieldDefs;
        /// <summary>
        /// Read as (top bit, width), the definitions set below cover bits 15 down to 0 without
        /// overlap: 15:12, 11, 10, 9, 8 and 7:0.
        /// </summary>
        static FieldDef fieldReserved15_12, fieldIdacServoRepeat,
            fieldIdacPol, fieldIdacCon, fieldIdacEn, fieldIdacDataValue;


        /// <summary>
        /// The validator limits entry to 0..255, the whole range of the 8-bit field, so any byte
        /// value can be written.
        /// </summary>
        [PropertyFeel("trackbar")]
        [SortedProperty(6)]
        [System.ComponentModel.Description("IDAC data value ")]
        [PropertyValidator(typeof(PropertyValidatorMinMax), (byte)0, (byte)255)]
        [TrackBarSettings(1f, 1f, 10f)]
        public Byte IdacDataValue
        {
            // The getter narrows the field value to Byte; an 8-bit field holds at most 255, so
            // nothing is lost.
            get { return (Byte)fieldIdacDataValue.GetValue(dataValue); }
            set { fieldIdacDataValue.SetValue(dataValue, value); }
        }
        /// <summary>
        /// Must finish before calcFields() reads these statics, which C# ensures by running it
        /// before the first instance or static member access.
        /// </summary>
        static Obderen2970IdacRegModel() 
        {
            fieldReserved15_12 = new FieldDef(15, 4);
            fieldIdacServoRepeat = new FieldDef(11, 1);
            fieldIdacPol = new FieldDef(10, 1);
            fieldIdacCon = new FieldDef(9, 1);
            fieldIdacEn = new FieldDef(8, 1);
            fieldIdacDataValue = new FieldDef(7, 8);
        
        }

        /// <summary>
        /// PropertyDisable greys the row in the grid, but the setter still lets code write the four
        /// reserved bits.
        /// </summary>
        [DisplayName("RESERVED[15:12]")]
        [Description("RESERVED")]
        [SortedProperty(1)]
        [PropertyDisable]
        public Byte RESERVED15_12
        {
            get { return (Byte)fieldReserved15_12.GetValue(dataValue); }
            set { fieldReserved15_12.SetValue(dataValue, value); }
        }


        /// <summary>
        /// Bit 11 shown as a checkbox; PropertyValueDisplayedAs gives the label for the set state
        /// first, then the clear state.
        /// </summary>
        [Description("0 = During servo operation, servo Chn_a until the measured result is stable and matches the target code.\r\n" +
"1 = During servo operation, continuously servo Chn_a to the target code.")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(0x1) Servo Continuous", "(0x0) Servo Once")]
        [SortedProperty(2)]
        [PropertyFeel("checkbox")]
        public Boolean idac_servo_repeat
        {
            get { return fieldIdacServoRepeat.GetValueAsBool(dataValue); }
            set { fieldIdacServoRepeat.SetValueAsBool(dataValue, value); }
        }
        
        /// <summary>
        /// Bit 10; the checkbox only flips the stored bit, and the description tells the user which
        /// polarity matches their converter.
        /// </summary>
        [PropertyFeel("checkbox")]
        [Description("0 = Use this setting when increasing VOUTn causes (VINn_AP-VINn_AM) to decrease. Inverting configuration common to DC/DC converters with external feedback networks.\r\n" +
"1 = Use this setting when increasing VOUTn causes (VINn_AP-VINn_AM) to increase. Non-inverting configuration common to DC/DC converters with trim pins.")]
        [PropertyValueDisplayedAs("(0x1) Non-Inverting", "(0x0) Inverting")]
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public Boolean idac_pol
        {
            get { return fieldIdacPol.GetValueAsBool(dataValue); }
            set { fieldIdacPol.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Bit 9; together with idac_en it picks a soft or hard connect, as the idac_en description
        /// explains.
        /// </summary>
        [Description("0 = VOUTn is not enabled or has been enabled but is not yet connected to the output of the CHn voltage buffer. (Default)\r\n" +
"1 = VOUTn is enabled and has been connected to the output of the CHn voltage buffer. See Chn_a_idac_en for additional information.")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) enabled and connected", "(0x0) not enabled/connected")]
        [SortedProperty(3)]
        public Boolean idac_con
        {
            get { return fieldIdacCon.GetValueAsBool(dataValue); }
            set { fieldIdacCon.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Bit 8; setting it while idac_con is clear asks for a soft connect, while setting it with
        /// idac_con set asks for a hard connect.
        /// </summary>
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [Description("0 = VOUTn output tri-stated.\r\n" +
"1 = VOUTn output enabled.\r\n" +
"\r\n" +
"There are two ways to enable VOUTn.\r\n" +
"1) When Chn_a_idac_en is set high with Chn_a_idac_con low, the OBDEREN2970 will perform a soft connect. During a soft connect, the VOUTn voltage buffer output will not be connected to the VOUTn pin until the internal algorithm has servo’d the voltage at the IDACn pin to match the VOUTn pin voltage. Resolution is one Chn_a_idac LSB.\r\n" +
"2) When Chn_a_idac_en is enabled with Chn_a_idac_con high, the OBDEREN2970 will perform a hard connect. The VOUTn voltage buffer will be immediately connected to the VOUTn pin")]
        [PropertyValueDisplayedAs("(0x1) vout output is enabled", "(0x0) vout output is tri-stated")]
        public Boolean idac_en
        {
            get { return fieldIdacEn.GetValueAsBool(dataValue); }
            set { fieldIdacEn.SetValueAsBool(dataValue, value); }
        }


        /// <summary>
        /// Builds one line per field; {0:X2} pads the data value to two uppercase hex digits.
        /// </summary>
        public override string ValueString
        {
            get
            {
                // Example: data 0x3C with only idac_en set gives IDAC_DATA_VALUE: 0x3C, IDAC_EN:
                // True, IDAC_CON: False, IDAC_POL: False and IDAC_SERVO_REPEAT: Servo Once.
                return string.Format("IDAC_DATA_VALUE: 0x{0:X2}\r\nIDAC_EN: {1} \r\nIDAC_CON: {2} \r\nIDAC_POL: {3} \r\nIDAC_SERVO_REPEAT: {4} ",
                    this.IdacDataValue,
                    this.idac_en ? "True":"False",
                    this.idac_con ? "True" : "False",
                    this.idac_pol ? "True" : "False",
                    this.idac_servo_repeat ? "Servo Cont." : "Servo Once");
            }
        }



        /// <summary>
        /// Collects the static FieldDefs from the top bit down and hands them to the base
        /// constructor; it depends on the static constructor having run first.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new[]
            {
            fieldReserved15_12,
            fieldIdacServoRepeat,
            fieldIdacPol,
            fieldIdacCon,
            fieldIdacEn,
            fieldIdacDataValue
            };
            return _fieldDefs;
        }
    }


    /// <summary>
    /// Splits the IO register into a 5-bit reserved field, seven single-bit flags and two 2-bit
    /// GPIO mode fields.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2970IoRegModel : RegisterModelBase
    {
        public Obderen2970IoRegModel(string regName, FieldValuePair fvp)
            : base(regName, fvp, calcFields())
        {
        }

        static FieldDef[] _fieldDefs;
        /// <summary>
        /// Read as (top bit, width): 15:11, bits 10 through 4 one each, then 3:2 for io_cfg_1 and
        /// 1:0 for io_cfg_0.
        /// </summary>
        static FieldDef _fieldReserved15_11, _fieldIOTrackStart, _fieldIOGpioCfg,
            _fieldIOI2CAdcWden, _fieldIOAlertbEnb, _fieldIOAlertb,
            _fieldIOGpio1, _fieldIOGpio0, _fieldIOConfig1, _fieldIOConfig0;

        /// <summary>
        /// Same ordering rule as the IDAC model: these must exist before calcFields() gathers them
        /// at the first construction.
        /// </summary>
        static Obderen2970IoRegModel() 
        {
            _fieldReserved15_11 = new FieldDef(15, 5);
            _fieldIOTrackStart = new FieldDef(10, 1);
            _fieldIOGpioCfg = new FieldDef(9, 1);
            _fieldIOI2CAdcWden = new FieldDef(8, 1);
            _fieldIOAlertbEnb = new FieldDef(7, 1);
            _fieldIOAlertb = new FieldDef(6, 1);
            _fieldIOGpio1 = new FieldDef(5, 1);
            _fieldIOGpio0 = new FieldDef(4, 1);
            _fieldIOConfig1 = new FieldDef(3, 2);
            _fieldIOConfig0 = new FieldDef(1, 2);
        }

        /// <summary>
        /// Returns a fixed string and has no setter, so the row is read-only and does not follow
        /// dataValue; _fieldReserved15_11 is still handed to the base through calcFields().
        /// </summary>
        [Description("")]
        [SortedProperty(1)]
        public string RESERVED15_11
        {
            get { return "10101"; }
        }

        /// <summary>
        /// PropertyDisable keeps the row read-only in the grid; both labels are identical, so only
        /// the checkbox state shows the bit.
        /// </summary>
        [Description("Writing a 1 to this bit will start tracking all enabled channels. Returns a 1 when tracking is pending (OBDEREN2970-1). Reserved on OBDEREN2970 and always returns 0.")]
        [SortedProperty(2)]
        [PropertyValueDisplayedAs("(0x1) (not available on OBDEREN2970)", "(0x0) (not available on OBDEREN2970)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyDisable]
        public Boolean io_track_start
        {
            get { return _fieldIOTrackStart.GetValueAsBool(dataValue); }
            set { _fieldIOTrackStart.SetValueAsBool(dataValue, value); }
        }

        [Description("Read only. GPIO_CFG digital input and opendrain output. Reading this bit returns the current state of the GPIO_CFG pin voltage")]
        [PropertyFeel("checkbox")]        
        [SortedProperty(3)]
        [PropertyValueDisplayedAs("(0x1) (not available on OBDEREN2970)", "(0x0) (not available on OBDEREN2970)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        public Boolean io_gpio_cfg
        {
            get { return _fieldIOGpioCfg.GetValueAsBool(dataValue); }
            set { _fieldIOGpioCfg.SetValueAsBool(dataValue, value); }
        }

        [Description("Read only. GPIO_CFG digital input and opendrain output. Reading this bit returns the current state of the GPIO_CFG pin voltage")]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) (special test mode register)", "(0x0) (special test mode register)")]
        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        public Boolean io_i2c_adc_wen
        {
            get { return _fieldIOI2CAdcWden.GetValueAsBool(dataValue); }
            set { _fieldIOI2CAdcWden.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Active-low enable: true (bit 7 = 1) keeps ALERT from asserting, false lets faults pull
        /// it low.
        /// </summary>
        [Description("1 = ALERT pin never asserts (default). \r\n0 = ALERT pin asserts low when one or more FAULT_LA bits are set.")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(0x1) ALERT pin never asserts", "(0x0) ALERT pin asserts low when one or more FAULT_LA bits are set")]
        [PropertyFeel("checkbox")]
        [SortedProperty(5)]
        public Boolean io_alertb_enb
        {
            get { return _fieldIOAlertbEnb.GetValueAsBool(dataValue); }
            set { _fieldIOAlertbEnb.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Disabled in the grid because the bit mirrors a pin; the setter still changes the stored
        /// bit.
        /// </summary>
        [Description("Mirrors the value of the ALERT pin. Read only.")]
        [PropertyValueDisplayedAs("(0x1) ALERTB pin is high", "(0x0) ALERTB pin is low")]
        [PropertyFeel("checkbox")]
        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        public Boolean io_alertb
        {
            get { return _fieldIOAlertb.GetValueAsBool(dataValue); }
            set { _fieldIOAlertb.SetValueAsBool(dataValue, value); }
        }

        [Description("See Io_cfg_1. If the GPIO_CFG pin is pulled-high during a power on reset, Io_gpio_1 is cleared and the GPIO_1 open-drain output will assert low.")]
        [PropertyValueDisplayedAs("(0x1)", "(0x0)")]
        [PropertyFeel("checkbox")]
        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public Boolean io_gpio1
        {
            get { return _fieldIOGpio1.GetValueAsBool(dataValue); }
            set { _fieldIOGpio1.SetValueAsBool(dataValue, value); }
        }

        [Description("See Io_cfg_0. If the GPIO_CFG pin is pulled-high during a power on reset, Io_gpio_0 is cleared and the GPIO_0 open-drain output will assert low.")]
        [PropertyValueDisplayedAs("(0x1)", "(0x0)")]
        [PropertyFeel("checkbox")]
        [SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public Boolean io_gpio0
        {
            get { return _fieldIOGpio0.GetValueAsBool(dataValue); }
            set { _fieldIOGpio0.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// A 2-bit field edited through an enum, so the grid offers a drop-down of the four modes.
        /// </summary>
        [Description("Io_cfg_1[1:0] is used to confi gure the function of the GPIO_1 pin and IO(Io_gpio_1). \r\n00: Io_gpio_1 = GPIO_1 = Idac_fault. Idac_fault asserts if either IDAC value is faulted (Chn_idac[7:0] = 8’h00 or 8’hff)\r\n01: Io_gpio_1 = GPIO_1 = Idac_fault_bar. Idac_fault_bar is the complement of Idac_fault.\r\n10 = GPIO_1 is a general-purpose opendrain output and mirrors the value written to Io_gpio_1 (default).\r\n11 = GPIO_1 is a general-purpose digital input with Io_gpio_1 = GPIO_1")]
        [SortedProperty(9)]
        public e2970iocfg1 io_cfg_1
        {
            // The enum's values 0 to 3 cover every 2-bit pattern with one member each; for
            // example, bits 3:2 = 10 is value 2, IOOpenDrainOutput.
            get { return _fieldIOConfig1.GetValueAsEnum<e2970iocfg1>(dataValue); }
            set { _fieldIOConfig1.SetValueAsEnum<e2970iocfg1>(dataValue, value); }
        }
        /// <summary>
        /// Each member's number is the raw field value; the grid shows the PropertyValueDisplayedAs
        /// text rather than the member name.
        /// </summary>
        public enum e2970iocfg1
        {
            [PropertyValueDisplayedAs("(00) IDAC_fault")]
            IOConfigPowerGood = 0,
            [PropertyValueDisplayedAs("(01) IDAC_fault_bar")]
            IOConfigPowerGoodBar = 1,
            [PropertyValueDisplayedAs("(10) open-drain output")]
            IOOpenDrainOutput = 2,
            [PropertyValueDisplayedAs("(11) general purpose digital input")]
            IOInput = 3
        }
        
        [Description("Io_cfg_0[1:0] is used to confi gure the function of the GPIO_0 pin and IO(Io_gpio_0).\r\n00: Io_gpio_0 = GPIO_0 = Power_good. Power_good asserts high if there are no instantaneous over-voltage or under-voltage faults.\r\n01: Io_gpio_0 = GPIO_0 = Power_good_bar. Power_good_bar is the complement of Power_good.\r\n10: GPIO_0 is a general-purpose open-drain output and mirrors the value written to Io_gpio_0 (default).\r\n11: GPIO_0 is a general-purpose digital input with Io_gpio_0 = GPIO_0")]
        [SortedProperty(10)]
        public e2970iocfg0 io_cfg_0
        {
            get { return _fieldIOConfig0.GetValueAsEnum<e2970iocfg0>(dataValue); }
            set { _fieldIOConfig0.SetValueAsEnum<e2970iocfg0>(dataValue, value); }
        }

        /// <summary>
        /// Same 0-3 coverage as e2970iocfg1, here for bits 1:0.
        /// </summary>
        public enum e2970iocfg0 
        {
            [PropertyValueDisplayedAs("(00) Power_good")]
            IOIdacFault = 0,

            [PropertyValueDisplayedAs("(01) Power_good BAR")]
            IOIdacFaultBar = 1,

            [PropertyValueDisplayedAs("(10) open-drain output")]
            IOOpenDrainOutput = 2,

            [PropertyValueDisplayedAs("(11) general purpose digital input")]
            IOInput =3            
        }

        public override string ValueString
        {
            get
            {
                // Booleans print as True or False and the two enums by member name, because
                // string.Format calls ToString() on each argument.
                return string.Format("io_track_start: {0}\r\nio_gpio_cfg: {1}; io_i2c_adc_wen: {2}\r\n" +
                    "\r\nio_alertb_enb:{3}; io_alertb: {4}\r\nio_gpio1:{5}\r\nio_gpio2: {6}\r\n" +
                    "io_config1={7}; io_config0: {8}",
                    this.io_track_start, this.io_gpio_cfg, this.io_i2c_adc_wen,
                    this.io_alertb_enb, this.io_alertb, this.io_gpio1, this.io_gpio0,
                    this.io_cfg_1, this.io_cfg_0);
            }
        }



        /// <summary>
        /// Gathers the ten FieldDefs from the top bit down for the base constructor.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new[]
            {
            _fieldReserved15_11,
            _fieldIOTrackStart,
            _fieldIOGpioCfg,
            _fieldIOI2CAdcWden,
            _fieldIOAlertbEnb,
            _fieldIOAlertb,
            _fieldIOGpio1,
            _fieldIOGpio0,
            _fieldIOConfig1,
            _fieldIOConfig0
            };
            return _fieldDefs;
        }
    }
}
