/*
 * Models the LTM4719's registers for a property-grid editor and supplies the arithmetic that turns
 * their values into battery figures. Ltm4719ChipModel builds nine register models from field-value
 * pairs on the first use of Registers or a category lookup, storing a category array for each one
 * in a dictionary. Rebinding to a different property bag clears the models and rebuilds them.
 * Ltm4719ConfigRegModel splits a register value into bit fields shown as grid properties.
 * Ltm4719helpers reads other registers through IWorkingModes to derive peak current, charge per
 * count, prescaler, alarm level, impedance and temperature.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Ltm4719ChipModel : ChipModel
    {
        /// <summary>
        /// Rebuilt in createRegisters each time the register list is empty, so its keys always
        /// match the current register objects.
        /// </summary>
        protected Dictionary<RegisterModelBase, string[]> _registerCategories;
        protected List<RegisterModelBase> _registers;
        /// <summary>
        /// Both this field and _aConfig use the config model but come from different commands;
        /// Q_LSB_M takes the prescaler from this live-status register, not from the settings one.
        /// </summary>
        protected Ltm4719ConfigRegModel _aConfigLiveStatus;
        protected Ltm4719ConfigRegModel _aConfig;
        protected Ltm4719AccumChargeRegModel _bAccumCharge;
        protected Ltm4719StatusTempRegModel _cStatusAndTemp;
        protected Ltm4719VoltageRegModel _dVinPeakOn;
        protected Ltm4719VoltageRegModel _eVinPeakOff;
        protected Ltm4719VoltageRegModel _fVoutPeakOn;
        protected Ltm4719VoltageRegModel _gVoutPeakOff;
        protected Ltm4719TempAlarmsRegModel _hTempAlarms;

        /// <summary>
        /// No register is created here; creation waits for the first call that runs
        /// createRegisters.
        /// </summary>
        public Ltm4719ChipModel() {
            _registers = new List<RegisterModelBase>();
        }

        protected Ltm4719ChipModel(PagePropertyBag bag)
        {
            _registers = new List<RegisterModelBase>();
            setChipBag(bag);
        }

        /// <summary>
        /// Only a different bag causes a rebuild. Clearing _registers first is what makes
        /// createRegisters build again, since it does nothing while the list has entries. Passing
        /// the same bag keeps the existing register objects.
        /// </summary>
        public override void ConnectToPropBag(PagePropertyBag bag)
        {
            if (GetChipBag != bag) {
                setChipBag(bag);
                _registers.Clear();
                createRegisters();
            }
        }

        /// <summary>
        /// Each read returns a new array, so changing the array does not change the chip's list.
        /// </summary>
        public override RegisterModelBase[] Registers {
            get {
                createRegisters();
                return _registers.ToArray();
            }
        }

        /// <summary>
        /// Only the first category is returned; a model not built by this chip is not a key and
        /// makes the dictionary lookup throw.
        /// </summary>
        public override string GetRegCategory(RegisterModelBase model)
        {
            createRegisters();
            return _registerCategories[model][0];
        }

        /// <summary>
        /// Being an iterator, this body, including createRegisters, runs only when enumeration
        /// begins, not when the method is called.
        /// </summary>
        public override IEnumerable<string> GetRegCategories(RegisterModelBase model)
        {
            createRegisters();
            foreach (var category in _registerCategories[model]) {
                yield return category;
            }
        }

        /// <summary>
        /// Dictionary.Add throws if the same register object is added twice; categories and list
        /// entries are added together so they stay in step.
        /// </summary>
        void addReg(RegisterModelBase reg, string categoryOverride = "", string secondCategoryOverride = "")
        {
            List<string> categories = GetCategories(reg, categoryOverride, secondCategoryOverride);
            _registerCategories.Add(reg, categories.ToArray());
            _registers.Add(reg);
        }

        [Browsable(false)]
        public bool AnyFaultLogsPresent { get { return false; } }

        //*****************************************************************
        //****  B E G I N   C H I P   R E G I S T E R   S P E C I F I C   C O D E
        //*****************************************************************

        public Ltm4719ConfigRegModel CONFIG_LIVE_STATUS_LTM4719 { get { return _aConfigLiveStatus; } }
        public Ltm4719ConfigRegModel CONFIG_SETTINGS_LTM4719 { get { return _aConfig; } }
        public Ltm4719AccumChargeRegModel BATTERY_STATUS_LTM4719 { get { return _bAccumCharge; } }
        public Ltm4719StatusTempRegModel STATUS_AND_TEMP_LTM4719 { get { return _cStatusAndTemp; } }
        public Ltm4719VoltageRegModel VIN_PEAK_ON_LTM4719 { get { return _dVinPeakOn; } }
        public Ltm4719VoltageRegModel VIN_PEAK_OFF_LTM4719 { get { return _eVinPeakOff; } }
        public Ltm4719VoltageRegModel VOUT_PEAK_ON_LTM4719 { get { return _fVoutPeakOn; } }
        public Ltm4719VoltageRegModel VOUT_PEAK_OFF_LTM4719 { get { return _gVoutPeakOff; } }
        public Ltm4719TempAlarmsRegModel TEMP_ALARMS_LTM4719 { get { return _hTempAlarms; } }

        /// <summary>
        /// The order of these calls sets the order of the Registers array. The Count check means a
        /// second call does nothing until the list is cleared.
        /// </summary>
        void createRegisters()
        {
            if (_registers.Count == 0) {
                _registerCategories = new Dictionary<RegisterModelBase, string[]>();
                addReg(_aConfigLiveStatus = new Ltm4719ConfigRegModel(pmbusFVP(CltPmbusCommand.CONFIG_LIVE_STATUS_LTM4719)));
                addReg(_aConfig = new Ltm4719ConfigRegModel(pmbusFVP(CltPmbusCommand.CONFIG_SETTINGS_LTM4719)));
                addReg(_bAccumCharge = new Ltm4719AccumChargeRegModel(pmbusFVP(CltPmbusCommand.BATTERY_STATUS_LTM4719)));
                addReg(_cStatusAndTemp = new Ltm4719StatusTempRegModel(pmbusFVP(CltPmbusCommand.STATUS_AND_TEMP_LTM4719)));
                addReg(_dVinPeakOn = new Ltm4719VoltageRegModel(pmbusFVP(CltPmbusCommand.VIN_PEAK_ON_LTM4719)));
                addReg(_eVinPeakOff = new Ltm4719VoltageRegModel(pmbusFVP(CltPmbusCommand.VIN_PEAK_OFF_LTM4719)));
                addReg(_fVoutPeakOn = new Ltm4719VoltageRegModel(pmbusFVP(CltPmbusCommand.VOUT_PEAK_ON_LTM4719)));
                addReg(_gVoutPeakOff = new Ltm4719VoltageRegModel(pmbusFVP(CltPmbusCommand.VOUT_PEAK_OFF_LTM4719)));
                addReg(_hTempAlarms = new Ltm4719TempAlarmsRegModel(pmbusFVP(CltPmbusCommand.TEMP_ALARMS_LTM4719)));
            }
        }

        //*****************************************************************
        //****  E N D   C H I P   R E G I S T E R   S P E C I F I C   C O D E
        //*****************************************************************

    }  // end LTM4719 chip model class

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Ltm4719ConfigRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null pair gives the base a null name. calcFields runs on every construction and
        /// replaces the shared static array each time.
        /// </summary>
        public Ltm4719ConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        static FieldDefLong[] _FieldDefLongs;
        static readonly FieldDefLong fldPrescalerBits = new FieldDefLong(3, 4);

        //1=Clear Interrupt pin and reset Interrupt flags
        static readonly FieldDefLong fldClearInt = new FieldDefLong(4, 1);

        static readonly FieldDefLong fldCounterCheck = new FieldDefLong(5, 1);

        //0=Coulomb counter on, 1=OFF
        static readonly FieldDefLong fldCounterShutdown = new FieldDefLong(6, 1);

        //1=Start ADC Conversion
        static readonly FieldDefLong fldAdcConversion = new FieldDefLong(7, 1);

        static readonly FieldDefLong fldAlarmLevel = new FieldDefLong(15, 8);

        static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new[]
            {
                fldPrescalerBits, fldClearInt, fldCounterCheck, fldCounterShutdown, fldAdcConversion,fldAlarmLevel
            };
            return _FieldDefLongs;
        }


        /// <summary>
        /// Hidden from the grid; Q_LSB_M reads it as the prescaler M, and only values 0 to 15 count
        /// there.
        /// </summary>
        [PropertyHide] public int M_prescaler { get { return (int)fldPrescalerBits.GetValue(dataValue); } }

        [SortedProperty(1)]
        public string PRESCALER_BITS {
            get { return fldPrescalerBits.GetValue(dataValue).ToString(); }
            // Text is reduced to its numeric part before parsing; input that still fails to parse
            // is ignored and the field keeps its value. GetValidBitValue turns the parsed number
            // into a value for the field before it is written.
            set {
                double dValue;
                if (double.TryParse(getNumericSubstring(value), out dValue)) {
                    var bvalue = fldPrescalerBits.GetValidBitValue(dValue);
                    fldPrescalerBits.SetValue(dataValue, bvalue);
                }
            }
        }

        /// <summary>
        /// The four checkboxes each map one single-bit field to a bool through the get and set
        /// helpers of its field.
        /// </summary>
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("1b: Clear Interrupt (Alarm Reset)", "0b: False")]
        public bool CLEAR_INTERRUPT {
            get { return fldClearInt.GetValueAsBool(dataValue); }
            set { fldClearInt.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("1b: Counter Check (using IRQ pin)", "0b: False")]
        public bool COUNTER_CHECK {
            get { return fldCounterCheck.GetValueAsBool(dataValue); }
            set { fldCounterCheck.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("1b: Coulomb Counter Shutdown", "0b: False")]
        public bool COULOMB_COUNTER_SHUTDOWN {
            get { return fldCounterShutdown.GetValueAsBool(dataValue); }
            set { fldCounterShutdown.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("1b: Start ADC Conversion when Coulomb Counter is turned OFF", "0b: Off")]
        public bool START_SHUTDOWN_ADC_CONVERSION {
            get { return fldAdcConversion.GetValueAsBool(dataValue); }
            set { fldAdcConversion.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(6)]
        public string ALARM_LEVEL {
            get { return fldAlarmLevel.GetValue(dataValue).ToString(); }
            // Same parse-then-write pattern as PRESCALER_BITS: text that does not parse leaves the
            // field unchanged.
            set {
                double dValue;
                if (double.TryParse(getNumericSubstring(value), out dValue)) {
                    var bvalue = fldAlarmLevel.GetValidBitValue(dValue);
                    fldAlarmLevel.SetValue(dataValue, bvalue);
                }
            }
        }

        public override string ValueString {
            get {
                return string.Format("Battery alarm will be set if Battery Capacity (AccmAh) falls below {0}% of its full value.", 0);
            }
        }

    }

    public static class Ltm4719helpers
    {
        /// <summary>
        /// Linear scale: raw 100 gives 100 × 0.784 − 41 = 37.4 °C.
        /// </summary>
        public static double RawToCelcius(ushort rawValue)
        {
            return ((double) rawValue) * .784 - 41.0;
        }
        /// <summary>
        /// Inverse of RawToCelcius, rounded to the nearest count: 37.4 °C gives (37.4 + 41) / 0.784
        /// = 100.
        /// </summary>
        public static ushort CelciusToRaw(double celcius)
        {
            return (ushort)Math.Round((celcius + 41.0)/.784);
        }

        /// <summary>
        /// Maps the pin-strap setting to a current in amps, for example mA25 to 0.025. Returns 0
        /// when the status register is absent or the setting matches no case, and callers treat 0
        /// as "no current known".
        /// </summary>
        public static double iPeakAmps(FieldValuePair.IWorkingModes workingModes)
        {
            double ret = 0.0;
            var regModel = workingModes.GetFieldValuePair(CltPmbusCommand.STATUS_AND_TEMP_LTM4719.Name);
            if (regModel != null) {
                switch ((regModel.RegModel as Ltm4719StatusTempRegModel).PINSTRAPPED_IPK_PINS) {
                    case Ltm4719StatusTempRegModel.eIpkPins.mA5:
                        ret = 0.005;
                        break;
                    case Ltm4719StatusTempRegModel.eIpkPins.mA10:
                        ret = 0.010;
                        break;
                    case Ltm4719StatusTempRegModel.eIpkPins.mA15:
                        ret = 0.015;
                        break;
                    case Ltm4719StatusTempRegModel.eIpkPins.mA20:
                        ret = 0.020;
                        break;
                    case Ltm4719StatusTempRegModel.eIpkPins.mA25:
                        ret = 0.025;
                        break;
                    case Ltm4719StatusTempRegModel.eIpkPins.mA50:
                        ret = 0.050;
                        break;
                    case Ltm4719StatusTempRegModel.eIpkPins.mA75:
                        ret = 0.075;
                        break;
                    case Ltm4719StatusTempRegModel.eIpkPins.mA100:
                        ret = 0.100;
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Impedance is (peak-off voltage − peak-on voltage) / peak current: 3.05 V and 3.00 V at
        /// 0.05 A give 1 Ω. The iPeak check avoids division by zero, and 0 is returned when either
        /// voltage register is missing.
        /// </summary>
        public static double BatteryImpedanceOhms(FieldValuePair.IWorkingModes workingModes)
        {
            double impedance = 0.0;

            var iPeak = iPeakAmps(workingModes);
            var preCharge = workingModes.GetFieldValuePair(CltPmbusCommand.VIN_PEAK_ON_LTM4719.Name);
            var postCharge = workingModes.GetFieldValuePair(CltPmbusCommand.VIN_PEAK_OFF_LTM4719.Name);
            if (iPeak > 0.0 && preCharge != null && postCharge != null) {
                var vin1 = preCharge.RegModel as Ltm4719VoltageRegModel;
                var vin2 = postCharge.RegModel as Ltm4719VoltageRegModel;
                impedance = (vin2.RealWorldValue - vin1.RealWorldValue) / iPeak;
            }
            return impedance;
        }

        /// <summary>
        /// Charge per count scales with peak current: 0.025 A gives 0.025 × 149.14 = 3.7285.
        /// </summary>
        public static double Q_LSB(FieldValuePair.IWorkingModes workingModes)
        {
            return iPeakAmps(workingModes)*149.14;
        }

        /// <summary>
        /// A negative M means "read it from the live-status register". If that register is absent,
        /// M stays −1 and the range check returns 0. With M = 3 the result is Q_LSB / 2³, so 3.7285
        /// gives about 0.466.
        /// </summary>
        public static double Q_LSB_M(FieldValuePair.IWorkingModes workingModes, int M = -1)
        {
            if (M < 0) {
                var regModel = workingModes.GetFieldValuePair(CltPmbusCommand.CONFIG_LIVE_STATUS_LTM4719.Name);
                if (regModel != null) {
                    M = (regModel.RegModel as Ltm4719ConfigRegModel).M_prescaler;
                }
            }

            if (M >= 0 && M <= 15) {
                return Q_LSB(workingModes) / Math.Pow(2.0, M);
            }

            return 0.0;
        }

        /// <summary>
        /// Picks the largest M for which Q_LSB × 65535 / 2^M still covers the capacity: 3.7285 ×
        /// 65535 / 1000 ≈ 244.3, log2 ≈ 7.93, floor gives 7. Results above 15 are capped at 15, but
        /// there is no lower bound.
        /// </summary>
        public static int Calc_M(FieldValuePair.IWorkingModes workingModes, double batteryCapacity)
        {
            double result = Math.Floor(Math.Log((Q_LSB(workingModes)*65535.0)/batteryCapacity, 2.0));
            return (int)(result > 15.0 ? 15.0 : result);
        }

        /// <summary>
        /// The percent is clamped to 0–100 first. The M from Calc_M is passed in, so the register's
        /// prescaler is not used here. Example: capacity 1000 at 20% leaves 800; Q_LSB_M with M = 7
        /// is 3.7285 / 128 ≈ 0.02913; 800 / 0.02913 ≈ 27464; / 256 ≈ 107.3, floor gives 107.
        /// Results are capped at 255.
        /// </summary>
        public static int Calc_AlarmLevel(FieldValuePair.IWorkingModes workingModes, double batteryCapacity, double alarmPercent)
        {
            if (alarmPercent > 100.0) {
                alarmPercent = 100.0;
            } else if (alarmPercent < 0.0) {
                alarmPercent = 0.0;
            }

            double result = Math.Floor((batteryCapacity * (1.0 - (alarmPercent/100.0)))/Q_LSB_M(workingModes, Calc_M(workingModes, batteryCapacity))/256.0);
            return (int)(result > 255.0 ? 255.0 : result);
        }
    }
}
