using System;
using System.Collections.Generic;
using VisualHint.SmartPropertyGrid;
using System.Drawing.Design;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Accumulated-charge register. From the raw counter it derives battery impedance, average
    /// current, and remaining charge and percentage. The type converter controls how it is shown in
    /// the property grid.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Ltm4719AccumChargeRegModel : RegisterModelLongFieldsBase
    {
        public Ltm4719AccumChargeRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region fields for averaging current
        /// <summary>
        /// These two queues are kept in step: the same index in each holds the time and the charge
        /// of one sample, so they are always enqueued and dequeued together.
        /// </summary>
        private Queue<DateTime> _queueTime = new Queue<DateTime>();
        private Queue<double> _queueCharge = new Queue<double>();
        private ulong _prevCounter;
        private DateTime _prevTime;
        #endregion

        #region variables saved before being written
        private double _prevQLSB_M;
        private int _numToAverageCurrent;
        private double _avgCurrentAmps;
        private double _batteryCapacity;
        private double _batteryRemaining;
        private double _prevCharge;
        #endregion

        #region fields
        private static FieldDefLong[] _FieldDefLongs;
        private static readonly FieldDefLong fldAccumCharge = new FieldDefLong(15, 16);
        #endregion

        private static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[] { 
                fldAccumCharge,
            };
            return _FieldDefLongs;
        }

        #region props

        /// <summary>
        /// Can't call this until after ConfigureSettings is called.
        /// </summary>
        public void SetInitialSettings(double batteryCapacity, double batteryRemaining, int numToAverageCurrent)
        {
            _batteryCapacity = batteryCapacity;
            _batteryRemaining = batteryRemaining;
            _numToAverageCurrent = numToAverageCurrent;
            // The -1 sentinel ensures the first calcAvgCurrent call sees a different LSB. That
            // call then clears the queues and _prevCharge before any sample is used.
            _prevQLSB_M = -1;
        }

        [SortedProperty(1)]
        public string ACCUM_CHARGE_COUNTER
        {
            get
            {
                ulong charge = fldAccumCharge.GetValue(dataValue);

                return string.Format("{0} counts", charge);
            }
        }

        #region Battery impedance
        [SortedProperty(3)]
        public string BATTERY_IMPEDANCE
        {
            get
            {
                // must multiply by 1000 to go from ohms to milliohms
                return string.Format("{0:F3}mOhm", Ltm4719helpers.BatteryImpedanceOhms(_fvp.WorkingModes) * 1000);
            }
        }
        #endregion

        #region Average current
        [SortedProperty(4)]
        public string AVG_CURRENT
        {
            get
            {
                return string.Format("{0:F3}mA", _avgCurrentAmps * 1000);
            }
        }
        public double GetAvgCurrentAmps()
        {
            return _avgCurrentAmps;
        }

        #endregion

        #region Battery capacity
        [SortedProperty(5)]
        public string BATTERY_CAPACITY
        {
            get
            {
                return string.Format("{0:F3}Ah", _batteryCapacity);
            }
        }
        #endregion

        #region Battery charge remaining
        [SortedProperty(6)]
        public string BATTERY_CHARGE_REMAINING
        {
            get
            {
                return string.Format("{0:F3}Ah", _batteryRemaining);
            }
        }
        #endregion

        #region Battery percentage

        [SortedProperty(9)]
        public string BATTERY_PERCENTAGE
        {
            get
            {
                return string.Format("{0:F3}%", GetBatteryPercentage());
            }
        }

        /// <summary>
        /// Only a call with recalc true feeds a new counter sample into calcAvgCurrent; the
        /// BATTERY_PERCENTAGE getter just reads the stored values. For example, capacity 2.0 with
        /// remaining 1.5 gives 75. Remaining at or above capacity gives 100, and a zero or negative
        /// capacity or remaining gives 0.
        /// </summary>
        public double GetBatteryPercentage(bool recalc = false)
        {
            if (recalc)
            {
                ulong charge;

                charge = fldAccumCharge.GetValue(dataValue);
                calcAvgCurrent(charge);
            }

            if (_batteryCapacity > 0 && _batteryRemaining > 0)
            {
                if (_batteryRemaining >= _batteryCapacity)
                {
                    // Must cap this at 100%
                    return 100;
                }
                else
                {
                    // compute percentage.
                    return 100 * _batteryRemaining / _batteryCapacity;
                }
            }

            return 0;
        }
        #endregion

        #endregion

        /// <summary>
        /// ALgorithm to calculate the average current over the last n
        /// samples of the charge coutner and the time between each one.
        /// </summary>
        /// <param name="chargeCounter">Raw value of the accumulated charge counter</param>
        private void calcAvgCurrent(ulong chargeCounter)
        {
            // "Global" read time
            DateTime timeNow;
            double chargeLSB;   // charge least signigifcant bit in amp sec

            // Must also know the time between readings.
            timeNow = (_fvp.WorkingModes as PagePropertyBag).WhenGlobalTelemetryRead;

            // Omly if we are now reading a different sample.
            if (timeNow != _prevTime)
            {
                // The telemetry timestamp must change before a sample counts.
                // A repeated read of the same telemetry is ignored, so it cannot shrink the time
                // window or double the decrement.
                _prevCounter = chargeCounter;
                _prevTime = timeNow;

                // Don't need the sign for this.
                chargeLSB = Ltm4719helpers.Q_LSB_M(_fvp.WorkingModes, -1);

                // Do we have a different chargeLSB to use than the one we had?
                // Clear the queue that we have been filling up.  We can no longer
                // use the samples that we had collected so far.
                if (chargeLSB != _prevQLSB_M)
                {
                    _prevQLSB_M = chargeLSB;

                    _queueTime.Clear();
                    _queueCharge.Clear();
                    // Clear this too so we don't suddenly find ourselves with
                    // a huge decrease in battery charge.
                    _prevCharge = 0;
                }

                // The new number in amp-seconds
                double chargeNow = chargeCounter * chargeLSB;

                // Now, must decrement the _batteryRemaining by the
                // same amount that the Accum Charge counter has just incremented
                // by.  ASSUMING _prevCharge is valid.  We depend on that.  Nothing
                // really said so in the spec.
                if (_prevCharge != 0)
                {
                    // This is the increase since the previous sample. For example, with
                    // _prevCharge 100 and chargeNow 103.6, _batteryRemaining drops by 3.6 and is
                    // then clamped so it never goes below zero.
                    double delta = chargeNow - _prevCharge;

                    _batteryRemaining -= delta;
                    // cap to zero.
                    _batteryRemaining = Math.Max(0, _batteryRemaining);
                }
                // This is stored even on the first sample, so the next sample has a base for its
                // delta.
                _prevCharge = chargeNow;

                _queueTime.Enqueue(timeNow);
                _queueCharge.Enqueue(chargeNow);

                // If we have enough data, pop the queue
                double chargeLast = 0;
                DateTime timeFirst = timeNow;


                // While fewer than _numToAverageCurrent samples are held, the average is taken
                // against the oldest sample without removing it.
                if (_queueTime.Count < _numToAverageCurrent)
                {
                    // Still filling up the queue.  Get the oldest data
                    // make sure it is the same thing.
                    timeFirst = _queueTime.Peek();
                    chargeLast = _queueCharge.Peek();
                }
                else
                {
                    // Enough - get rid of the stale ones.
                    while (_queueTime.Count >= _numToAverageCurrent)
                    {
                        // Samples are removed until the count is one below _numToAverageCurrent,
                        // and the last one removed becomes the reference. For example, with n=4
                        // and four samples queued, one is removed, leaving three for the next
                        // call.
                        timeFirst = _queueTime.Dequeue();
                        chargeLast = _queueCharge.Dequeue();
                    }
                }
                // Make sure they're not the same (they're not).
                if (chargeLast != 0 && timeFirst != timeNow)
                {
                    double deltaCharge;
                    double deltaTime;

                    // The average covers the span from the reference sample to now. A negative
                    // result is clamped to zero.
                    deltaCharge = chargeNow - chargeLast;
                    deltaTime = (timeNow - timeFirst).TotalSeconds;

                    // Divide by number of seconds to get average amps.
                    _avgCurrentAmps = Math.Max(0, 3.6 * deltaCharge / deltaTime);
                }
            }
        }
        /// <summary>
        /// Used when logging.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The trailing tab separates this value from the next column in the log line.
            return BATTERY_PERCENTAGE + "\t";
        }

    }
}
