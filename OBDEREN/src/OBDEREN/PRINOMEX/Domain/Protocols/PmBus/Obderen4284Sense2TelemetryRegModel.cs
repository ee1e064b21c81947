/*
 * Turns a 16-bit SENSE2 telemetry word into volts and amps and back, for viewing and editing in a
 * property grid. Each count is the 51.2 mV reference over 65536, which is 7.8125e-7 V. Amps divide
 * that voltage by the SENSE2 resistance, read from the shared working modes in _fvp on every
 * access, so changing the resistance changes the displayed current without touching dataValue.
 * Writes in volts, in amps or as parsed text clamp to counts 0 to 0xFFFF, round, and store through
 * the one field definition.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.Runtime.CompilerServices;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]

    public class Obderen4284Sense2TelemetryRegModel:RegisterModelBase
    {
        /// <summary>
        /// calcFields is evaluated for the base-constructor argument after the static constructor
        /// has set _fieldAll.
        /// </summary>
        public Obderen4284Sense2TelemetryRegModel(string regName, FieldValuePair fvp)
            : base(regName, fvp, calcFields())
        {
        }

        /// <summary>
        /// Reassigned with an equal one-element array by each construction.
        /// </summary>
        static FieldDef[] _fieldDefs;  
        static FieldDef _fieldAll;

        /// <summary>
        /// Reference voltage, used by the conversions only through LSB_SIZE.
        /// </summary>
        float _vref = 51.2E-03f;

        // internal values VREF

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4284Sense2TelemetryRegModel()
        {
            _fieldAll = new FieldDef(15, 16);

        }


        // features model

        [TypeConverter(typeof(SciCurrentConverter3))]
        [DisplayName(@"Value in Amps (A)")]
        [SortedProperty(1)]
        public double ValueInAmps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                ushort wordVal = _fieldAll.GetValue(dataValue);

                return bitsToCurrent(wordVal);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Amps outside the register's range are clamped rather than rejected.
                ushort wordVal = currentToBits(value);
                _fieldAll.SetValue(dataValue, wordVal);
            }
        }
 
        [TypeConverter(typeof(SciVoltageConverter3))]
        [DisplayName(@"Value in Volts (V)")]
        [SortedProperty(3)]
        public double ValueInVolts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                ushort wordVal = _fieldAll.GetValue(dataValue); 

                return bitsToVolts(wordVal);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ushort wordVal = voltsToBits(value);
                _fieldAll.SetValue(dataValue, wordVal); 
            }
        }

        [SortedProperty(4)]
        [DisplayName(@"RS2 (SENSE2) Value for V=>A")]
        [PropertyDisable]
        public string RSenseValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read-only display of the resistance that bitsToCurrent and currentToBits use, 2
                // digits, in Ohms.
                var retVal = string.Format("{0}", NumUtil.FormatNum(_fvp.WorkingModes.HSRSense2Value, 2, "Ohms", false));

                return retVal;
            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        static FieldDef[] calcFields()
        {
            FieldDef[] retVal = new FieldDef[]
            {
                _fieldAll
            };
            _fieldDefs = retVal;

            return retVal;
        }

        // Properties 

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The summary is the current to 3 decimals, never the voltage.
                return string.Format("{0}", NumUtil.FormatNum(ValueInAmps, 3, "A", false));
            }
        }


        // Local Props

        protected float VREF
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _vref; }
        }

        protected float LSB_SIZE
        {
            // 0.0512 / 65536 = 7.8125e-7 V per count, so 0x8000 is 0.0256 V and 0xFFFF just under
            // 0.0512 V.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_vref / 65536.0f); }
        }

        // Parsed From Value

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ushort? ParseFrom(string strVal)
        {
            try
            {
                // Input text is treated as amps; any exception from parsing or conversion yields
                // null.
                double dVal = NumUtil.ParseNum(strVal);
                ushort retVal = currentToBits(dVal);

                return retVal;
            }   
            catch (Exception)
            {
                return null;
            }
        }

        // Local interpreters.

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected double bitsToVolts(ushort wordVal)
        {
            var retVal = (double)( wordVal * LSB_SIZE);
            retVal = Math.Round(retVal, 9); // 1 nV
            return retVal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected double bitsToCurrent(ushort wordVal)
        {
            // Example with 0.01 Ohm: 32768 × 7.8125e-7 V = 0.0256 V, and dividing by 0.01 gives
            // 2.56 A.
            var retVal = (double)(wordVal * LSB_SIZE / _fvp.WorkingModes.HSRSense2Value);
            retVal = Math.Round(retVal, 3); // 1 mA
            return retVal;
        }

        // Value computations in the other direction
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ushort voltsToBits(double value)
        {
            // The bounds are the volts for counts 0 and 0xFFFF. With them, 0.0256 V maps back to
            // 32768 and anything above full scale is pulled down to it.
            double minVal = bitsToVolts(0);
            double maxVal = bitsToVolts(0xFFFF);
            var valLocal = Math.Min(maxVal, value);
            valLocal = Math.Max(minVal, valLocal);
            var retVal = (ushort)(Math.Round(valLocal / LSB_SIZE));

            return retVal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ushort currentToBits(double value)
        {
            double minVal = bitsToCurrent(0);
            double maxVal = bitsToCurrent(0xFFFF);
            var valLocal = Math.Min(maxVal, value);
            valLocal = Math.Max(minVal, valLocal);
            // Inverse of bitsToCurrent: 2.56 A / 7.8125e-7 × 0.01 Ohm = 32768 counts; negative
            // currents clamp to 0.
            var retVal = (ushort)(Math.Round(valLocal / LSB_SIZE * _fvp.WorkingModes.HSRSense2Value));

            return retVal;
        }
    }
}
