/*
 * Converts one 16-bit telemetry register word to and from a voltage and a current for display and
 * editing in a property grid. Voltage is the raw count times LSB_SIZE, which is the 0.1 reference
 * divided by 65536. Current further divides by the SENSE1 resistance read from the shared working
 * modes in _fvp, so the same word shows a different current whenever that resistance changes.
 * Edits in volts, in amps, or as typed text read as amps are clamped to the representable range,
 * rounded to a count and written into dataValue through the single field definition.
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

    public class Obderen4284Sense1TelemetryRegModel:RegisterModelBase
    {
        /// <summary>
        /// calcFields runs inside the base-constructor call. The static constructor has already run
        /// by then, so _fieldAll is set when the array is built.
        /// </summary>
        public Obderen4284Sense1TelemetryRegModel(string regName, FieldValuePair fvp)
            : base(regName, fvp, calcFields())
        {
        }

        /// <summary>
        /// Rewritten with an equal one-element array on every construction.
        /// </summary>
        static FieldDef[] _fieldDefs;  
        static FieldDef _fieldAll;

        /// <summary>
        /// Per-instance reference voltage; the conversions use it only through LSB_SIZE.
        /// </summary>
        float _vref = 0.1f; 

        // internal values VREF

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4284Sense1TelemetryRegModel()
        {
            _fieldAll = new FieldDef(15, 16);
        }


        // features model

        [SortedProperty(1)]
        [TypeConverter(typeof(SciCurrentConverter3))]
        [DisplayName(@"Value in Amps (A)")]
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
                // Out-of-range amps are clamped to the register's range rather than rejected.
                ushort wordVal = currentToBits(value);
                 _fieldAll.SetValue(dataValue, wordVal);
            }
        }
 
        [SortedProperty(3)]
        [TypeConverter(typeof(SciVoltageConverter3))]
        [DisplayName(@"Value in Volts (V)")]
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
        [DisplayName(@"RS1 (SENSE1) Value for V=>A")]
        [PropertyDisable]
        public string RSense1Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read-only echo of the resistance the current conversions divide by, formatted to
                // 2 digits in Ohms.
                var retVal = string.Format("{0}", NumUtil.FormatNum(_fvp.WorkingModes.HSRSense1Value, 2, "Ohms", false));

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
                // The register's summary text is the current to 3 decimals, not the voltage.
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
            // 0.1 / 65536 ≈ 1.526e-6 V per count, so 0x8000 gives 0.05 V and 0xFFFF about
            // 0.0999985 V.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_vref / 65536.0f); }
        }

        // Parsed From Value
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ushort? ParseFrom(string strVal)
        {
            try
            {
                // Text is read as amps, not volts. A parse failure, or any exception on the way,
                // returns null instead of throwing.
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
            // Example with a 0.01 Ohm resistance: 32768 counts × 1.526e-6 V = 0.05 V, and dividing
            // by 0.01 gives 5.0 A.
            var retVal = (double)(wordVal * LSB_SIZE / _fvp.WorkingModes.HSRSense1Value);
            retVal = Math.Round(retVal, 3); // 1 mA
            return retVal;
        }

        // Value computations in the other direction
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ushort voltsToBits(double value)
        {
            // The limits come from the conversion itself: 0 V and the volts for 0xFFFF. A value
            // inside them becomes counts by dividing by LSB_SIZE, so 0.05 V gives 32768.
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
            // Inverse of bitsToCurrent after clamping to the currents for 0 and 0xFFFF. With 0.01
            // Ohm, 5.0 A / 1.526e-6 × 0.01 rounds to 32768; negative input clamps to 0.
            var retVal = (ushort)(Math.Round(valLocal / LSB_SIZE * _fvp.WorkingModes.HSRSense1Value));

            return retVal;
        }
    }
}
