/*
 * One telemetry word is shown both as volts and as amps, where amps are the volts divided by the
 * sense resistance HSRSenseValue from the working modes. A single FieldDef for the whole word is
 * built in the static constructor and handed to the base through calcFields. Both value properties
 * read and write dataValue through that FieldDef. Volts are code times LSB_SIZE, which is VREF
 * split into 65536 steps. The inverse conversions clamp to the values of codes 0 and 65535 before
 * rounding back to a code, and ParseFrom and ValueString work in amps.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;

using Linear.Common;
using Linear.Common.Utilities;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4284VSenseTelemetryRegModel : RegisterModelBase
    {
        /// <summary>
        /// calcFields runs inside the base call, after the static constructor has set _fieldAll, so
        /// the array it passes holds a non-null field.
        /// </summary>
        public Obderen4284VSenseTelemetryRegModel(string regName, FieldValuePair fvp)
            : base(regName, fvp, calcFields())
        {
        }

        #region Internal members
        /// <summary>
        /// The one field of this register. It is static, so every instance reads and writes through
        /// the same descriptor.
        /// </summary>
        private static FieldDef _fieldAll;
        /// <summary>
        /// Overwritten by each constructor call with a fresh array holding the same field.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        /// <summary>
        /// Backs VREF and LSB_SIZE, so every volt and amp conversion below scales by it.
        /// </summary>
        private float _vref;

        [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
        static Obderen4284VSenseTelemetryRegModel()
        {
            _fieldAll = new FieldDef(15, 16);
        }
        #endregion
        #region Display properties
        [DisplayName("Value in Amps (A)")]
        [SortedProperty(1)]
        [TypeConverter(typeof(OBDEREN.PRINOMEX.PropertyStuff.SciCurrentConverter3))]
        public double ValueInAmps
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                // Extracts the raw code, then converts it to amps using the sense resistance in
                // effect at this moment.
                UInt16 bits = _fieldAll.GetValue(dataValue);
                double ret = this.bitsToCurrent(bits);
                return ret;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            set
            {
                UInt16 bits = currentToBits(value);
                _fieldAll.SetValue(dataValue, bits);
            }
        }

        /// <summary>
        /// Reads the same field as ValueInAmps, so writing volts changes the amps shown, and
        /// writing amps changes the volts.
        /// </summary>
        [DisplayName("Value in Volts (V)")]
        [SortedProperty(3)]
        [TypeConverter(typeof(OBDEREN.PRINOMEX.PropertyStuff.SciVoltageConverter3))]
        public double ValueInVolts
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                UInt16 bits = _fieldAll.GetValue(dataValue);
                double ret = this.bitsToVolts(bits);
                return ret;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            set
            {
                UInt16 bits = voltsToBits(value);
                _fieldAll.SetValue(dataValue, bits);
            }
        }

        /// <summary>
        /// Read-only display of the resistance that the amp conversions divide by, formatted with
        /// two digits.
        /// </summary>
        [DisplayName("RS (SENSE) Value for V=>A")]
        [SortedProperty(4)]
        [PropertyDisable]
        public string RSenseValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                return String.Format("{0} ohm", NumUtil.FormatNum(_fvp.WorkingModes.HSRSenseValue,2, "Ω"));
            }
        }

        #endregion

        #region Implementation and convenience functions
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                // The summary shows amps, not volts, with three digits.
                return (string.Format("{0}", NumUtil.FormatNum(this.ValueInAmps, 3, "A")));
            }
        }

      
        /// <summary>
        /// The text is taken as amps and clamped into the code range by currentToBits. Any
        /// exception from parsing or converting yields null instead of propagating.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
        public override UInt16? ParseFrom(string strVal)
        {
            try
            {
                double value = NumUtil.ParseNum(strVal);
                return this.currentToBits(value);
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected float VREF
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                return (_vref);
            }
        }

        protected float LSB_SIZE
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                // Divides by 65536, so the top code 65535 maps one step below VREF. A VREF of
                // 2.048 would give 31.25e-6 V per code.
                return ((float)(_vref / 65536f));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
        protected double bitsToVolts(UInt16 wordVal)
        {
            // Rounded to 9 decimals, enough to keep sub-microvolt steps.
            double ret = Math.Round(wordVal * this.LSB_SIZE, 9);
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
        protected double bitsToCurrent(UInt16 wordVal)
        {
            double Iret;
            if (_fvp.WorkingModes.OBDEREN4284_ADC_Resolution == 1)
            {
                // Volts divided by sense resistance, rounded to 3 decimals. Example: code 32768 at
                // 31.25e-6 V per code is 1.024 V, and with 0.5 Ω that is 2.048 A.
                Iret = Math.Round((wordVal * this.LSB_SIZE) / _fvp.WorkingModes.HSRSenseValue, 3);
            }
            else
            {
                Iret = Math.Round((wordVal * this.LSB_SIZE) / _fvp.WorkingModes.HSRSenseValue, 3);
            }
            return Iret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
        private static FieldDef[] calcFields()
        {
            // Wraps the single field for the base constructor and also stores it in _fieldDefs.
            FieldDef[] ret = 
            {
                _fieldAll
            };
            _fieldDefs = ret;
            return (_fieldDefs);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
        private UInt16 voltsToBits(double value)
        {
            // The bounds are the volts of codes 0 and 65535. A clamped value divided by LSB_SIZE
            // therefore rounds back into 0..65535 before the cast to UInt16.
            double min = this.bitsToVolts(0);
            double max = this.bitsToVolts(UInt16.MaxValue);
            double a = Math.Min(max, value);
            a = Math.Max(min, a);
            UInt16 bits = (UInt16)Math.Round(a / this.LSB_SIZE);
            return (bits);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
        private UInt16 currentToBits(double value)
        {
            // The bounds are the currents that bitsToCurrent reports for codes 0 and 65535,
            // including its rounding to 3 decimals.
            double min = this.bitsToCurrent(0);
            double max = this.bitsToCurrent(UInt16.MaxValue);
            double a = Math.Min(max, value);
            a = Math.Max(min, a);
            // Reverses bitsToCurrent: amps times resistance gives volts, and volts divided by
            // LSB_SIZE give the code. Example: 2.048 A with 0.5 Ω at 31.25e-6 V per code gives
            // 1.024 / 31.25e-6 = 32768.
            UInt16 bits = (UInt16)Math.Round((a / this.LSB_SIZE) * _fvp.WorkingModes.HSRSenseValue);
            return (bits);
        }
        #endregion
    }
}
