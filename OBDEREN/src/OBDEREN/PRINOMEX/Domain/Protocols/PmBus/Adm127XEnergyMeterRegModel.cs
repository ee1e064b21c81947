/*
 * Shows the adm127X accumulated energy in joules, plus raw counts taken from the READ_EIN_EXT
 * field value held in the page's PagePropertyBag, so every getter needs WorkingModes to be a
 * PagePropertyBag. Reading ENERGY_VALUE, and through it ValueString, first runs calcAvgSampleTime,
 * which folds the newest telemetry read into a per-instance smoothed estimate of milliseconds per
 * sample. TotalEnergy then hands that estimate, with _fvp, to the energy converter. The estimate
 * advances only through those reads, so TotalEnergy or TIME_PER_SAMPLE_COUNT read before any
 * ENERGY_VALUE see zeroed state.
 */
using System;
using System.Linq;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Utilities;
using System.Data;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using global::OBDEREN.PRINOMEX.PropertyStuff;
    using global::PRINOMEX.PropertyStuff;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFields6ByteRegConverter))]
    public class Adm127XEnergyMeterRegModel : RegisterModelLongFieldsBase
    {
        public Adm127XEnergyMeterRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDefLong[] _fieldDefs;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static FieldDefLong[] calcFields()
        {
            _fieldDefs = new FieldDefLong[] { };

            return _fieldDefs;
        }

        public override string ValueString    // First Tab, string view of property.
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ENERGY_VALUE; }
        }

        [SortedProperty(1)]
        [PropertyDisable]
        public string ENERGY_VALUE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Each read counts as one step of the average, but a read whose telemetry
                // timestamp equals the previous one yields no new rate, so refreshing the grid
                // between scans leaves the average unchanged.
                calcAvgSampleTime();
                return NumUtil.FormatNum(TotalEnergy, 4, "J", false);
            }
        }

        [PropertyHide]
        public double TotalEnergy
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Adm127XEnergyMeterConverter.GetEnergyJoules(_fvp, _avgMSperSampleCount ); }
        }

        #region Additional Fields

        [SortedProperty(3)]
        [PropertyDisable]
        public string RAW_ROLLOVER_ENERGY
        {   // Read from the Global 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                FieldValuePair fvEinExt = (this._fvp.WorkingModes as PagePropertyBag).GetFieldValue(CltPmbusCommand.READ_EIN_EXT_ADM127X.Name);
                double t_convchip = Adm127XEnergyMeterConverter.GetEnergyCount(fvEinExt, 2);
                double e_chipCount = Adm127XEnergyMeterConverter.GetEnergyCount(fvEinExt, 1);
                return  $"T_convchip={t_convchip} E_chipCount={e_chipCount}";
            }
        }


        [SortedProperty(4)]
        [PropertyDisable]
        public string ENERGY_COUNT
        {   // Read from the Global 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                double val = Adm127XEnergyMeterConverter.GetEnergyCount((this._fvp.WorkingModes as PagePropertyBag).GetFieldValue(CltPmbusCommand.READ_EIN_EXT_ADM127X.Name), 0);
                return  $"{val}"; }
        }


        [SortedProperty(5)]
        [PropertyDisable]
        public string SAMPLE_COUNT
        {   // Read from the Global 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                double dbl = Adm127XEnergyMeterConverter.GetSampleCount((this._fvp.WorkingModes as PagePropertyBag).GetFieldValue(CltPmbusCommand.READ_EIN_EXT_ADM127X.Name));
                return  $"{dbl}";
            }
        }

        [SortedProperty(7)]
        [PropertyDisable]
        public string TIME_PER_SAMPLE_COUNT
        {   // Read from the Global 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Need to choose which value to dipslay
                if( AppPreferences.Instance.SampleTimeForAdm127X == AppPreferences.eEnergyMeterSampleTime.UseDatasheetSampleTime)
                     return  $"{_prevTConvChip * 1000.0}";   // Convert from S to MS
                // volatile chip timer implementation
                else return  $"{_avgMSperSampleCount * 1000.0}"; // Convert from S to MS
            }
        }

        private DateTime  _prevSampleTime;
        private double _prevSampleCount;
        private double _prevTConvChip;
        private double _avgMSperSampleCount;
        /// <summary>
        /// Starts at 1 on each reseed and grows by 0.5 per accepted measurement; once it reaches 50
        /// the average is treated as locked.
        /// </summary>
        private double _emaFactor;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void calcAvgSampleTime()
        {
            FieldValuePair fvEinExt = (this._fvp.WorkingModes as PagePropertyBag).GetFieldValue(CltPmbusCommand.READ_EIN_EXT_ADM127X.Name);
            double sampleCount = Adm127XEnergyMeterConverter.GetSampleCount( fvEinExt );
            // Latest time GlobalTelemetry was read during a Scan
            DateTime dtWhenGlobalTelemetryRead = (this._fvp.WorkingModes as PagePropertyBag).WhenGlobalTelemetryRead;

            double tconvchip = Adm127Xhelpers.TconvMS( fvEinExt.WorkingModes );

            // A changed conversion time, including the first call when the cache is still 0,
            // discards the running average and restarts it from the datasheet value.
            if( tconvchip != _prevTConvChip)
            {
                _avgMSperSampleCount = tconvchip;
                _prevTConvChip = tconvchip;
                _emaFactor = 1;
            }

            // Make sure both are available (after 1st iteration called).
            if( _prevSampleTime.Ticks>0 && _prevSampleCount > 0)
            { 
                // once locked on, just used rounded value. 
                if( _emaFactor >= 50 ) _avgMSperSampleCount = Math.Round(_avgMSperSampleCount, 4); 
                else
                { 
                    // Calc real difference since we last triggered the sample count read
                    double elapsedMS = (dtWhenGlobalTelemetryRead-_prevSampleTime).TotalMilliseconds;
                    double elapsedSampleCnt = sampleCount - _prevSampleCount;
                    if( elapsedMS>0 && elapsedSampleCnt > 0)
                    { 
                        double thisRate = elapsedMS / elapsedSampleCnt;
                        // Sanity test on apparent 
                        if( thisRate < tconvchip/2 || thisRate>tconvchip*2)
                            thisRate = tconvchip; // reseed.

                        if( _avgMSperSampleCount==0) _avgMSperSampleCount = thisRate;
                        else
                        {   _emaFactor+=0.5; // adjust mix over initial samples ( slightly more and more weight per successive iteration)
                            // On the first update the factor is 1.5, giving a weight of 2/2.5 =
                            // 0.8, so an average of 1.0 and a rate of 1.2 become 1.2*0.8 + 1.0*0.2
                            // = 1.16; at a factor of 49.5 the weight falls to about 0.04.
                            double emaWeight = 2.0 / (_emaFactor + 1.0);
                            _avgMSperSampleCount = thisRate * emaWeight + _avgMSperSampleCount * (1 - emaWeight);         
                        }
                    }
                }
            }

            // Stored on every call, whether or not the average changed, so the next delta is
            // measured from this read.
            _prevSampleCount = sampleCount;
            _prevSampleTime  = dtWhenGlobalTelemetryRead;
        }
        #endregion
    }
}
