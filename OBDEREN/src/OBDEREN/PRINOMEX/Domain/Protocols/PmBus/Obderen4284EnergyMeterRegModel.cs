/*
 * Shows an energy meter register as read-only text. calcFields returns an empty array, so the
 * register has no field definitions of its own, and each value is computed from the field value
 * pair when read. The HsMeterModeIntegrates working mode picks the view. A mode of 0 shows
 * accumulated energy in joules and average power. Any other value shows accumulated charge in
 * coulombs and average current. The average that does not apply to the current mode is left empty.
 * Averages divide converter totals by the elapsed time from the tick counter converter.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /*
     * Page: OBDEREN4284 > ENERGY_METER_CNTRL
     */

    [TypeConverter(typeof(HexFields6ByteRegConverter))]
    public class Obderen4284EnergyMeterRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null field value pair gives a null register name rather than a NullReferenceException,
        /// and the pair still reaches the base unchanged.
        /// </summary>
        public Obderen4284EnergyMeterRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region properties

        // Fields and properties
        private static FieldDefLong[] _fieldDefs;

        [SortedProperty(1)]
        [PropertyDisable]
        public string METER_VALUE
        {
            get
            {
                // Any non-zero mode counts as charge mode, consistent with METER_MODE and both
                // average properties.
                if (_fvp.WorkingModes.HsMeterModeIntegrates == 0){
                    double joules =  totalEnergy;
                    return string.Format("{0}", NumUtil.FormatNum(joules, 4, " ", false));
                } else {
                    double coulombs =  totalCharge;
                    return string.Format("{0}", NumUtil.FormatNum(coulombs, 4, " ", false));
                }
            }
        }

        [SortedProperty(2)]
        [PropertyDisable]
        public string METER_MODE
        {
            get
            {
                return string.Format("Meter Mode: {0}", (_fvp.WorkingModes.HsMeterModeIntegrates == 0) ? "Sums Energy (Watts)" : "Sums Charge (Amps)");
            }
        }

        [SortedProperty(3)]
        [PropertyDisable]
        public string AVG_POWER
        {
            get
            {
                if (_fvp.WorkingModes.HsMeterModeIntegrates == 0){
                    double joules =  avgPower;
                    return string.Format("{0}", NumUtil.FormatNum(joules, 4, " ", false));
                } else {
                    return  "";
                }
            }
        }

        [SortedProperty(4)]
        [PropertyDisable]
        public string AVG_CURRENT
        {
            get
            {
                if (_fvp.WorkingModes.HsMeterModeIntegrates == 0){
                    return  "";
                } else {
                    double coulombs =  avgCurrent;
                    return string.Format("{0}", NumUtil.FormatNum(coulombs, 4, " ", false));
                }
            }
        }

        /// <summary>
        /// Returns the same text as METER_VALUE, so the summary follows the current meter mode.
        /// </summary>
        public override string ValueString
        {
            get
            {
                return METER_VALUE;
            }
        }
        #endregion
        #region privates
        protected double totalEnergy
        {
            get{
                return CltObderen4284MeterEnergyConverter.GetEnergyJoules(_fvp); 
            }
        }
        protected double totalCharge
        {
            get{
                return CltObderen4284MeterEnergyConverter.GetChargeCoulombs(_fvp); 
            }
        }
        protected double timeInSeconds
        {
            get {
                // The cast throws InvalidCastException if WorkingModes is not a PagePropertyBag.
                // The tick counter's field value is read again on every access.
                FieldValuePair tickCounterRawVal = ((OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag)this._fvp.WorkingModes).GetFieldValue(CltPmbusCommand.TICK_COUNTER_OBDEREN4283__SLASH__4.Name);
                return CltObderen4284TickCounterConverter.GetTimeinSeconds(tickCounterRawVal);
            }
        }
        protected double avgPower
        {
            get {
                // Recomputed on every access from fresh totals and tick count: 120 J over 60 s
                // gives 2 W. An elapsed time of 0 yields infinity or NaN from double division
                // rather than an exception.
                return (totalEnergy / timeInSeconds);
            }
        }
        protected double avgCurrent
        {
            get {
                // Same division applied to charge: 30 C over 60 s gives 0.5 A.
                return (totalCharge / timeInSeconds);
            }
        }
        /// <summary>
        /// Returns an empty array, so no field definitions are passed to the base constructor.
        /// </summary>
        private static FieldDefLong[] calcFields()
        {
            _fieldDefs = new FieldDefLong[]
            {
            };
            return _fieldDefs;
        }
        #endregion
    }
}
