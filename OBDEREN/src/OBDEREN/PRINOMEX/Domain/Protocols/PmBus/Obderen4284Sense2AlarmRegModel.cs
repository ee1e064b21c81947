/*
 * Converts an 8-bit alarm threshold to and from volts and amps for a property grid. Each count is
 * worth a fixed 128e-6 V, and amps further divide by the SENSE2 resistance from the shared working
 * modes in _fvp. Reads take the single field's value and keep its low 8 bits. Writes clamp the
 * requested volts or amps to the range of counts 0 to 0xFF, round to a byte and store it in
 * dataValue. Typed text is read as amps.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]

    public class Obderen4284Sense2AlarmRegModel:RegisterModelByteBase
    {
        /// <summary>
        /// The static constructor runs before calcFields is called from the base-constructor
        /// argument, so _fieldThreshold is already set when the array is built.
        /// </summary>
        public Obderen4284Sense2AlarmRegModel(string regName, FieldValuePair fvp)
            : base(regName, fvp, calcFields())
        {
        }

        static FieldDef[] _fieldDefs;  
        static FieldDef _fieldThreshold;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4284Sense2AlarmRegModel()
        {
            _fieldThreshold = new FieldDef(15, 16);

        }

        [Description("Alarm Threshold in Amps")]
        [SortedProperty(1)]
        [DisplayName(@"Current Threshold (A)")]
        [TypeConverter(typeof(SciCurrentConverter3))]
        public double AlarmThresholdAmps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The cast keeps only the low 8 bits of the field value, matching the 0 to 0xFF
                // range the conversions work in.
                byte wordVal = (byte)_fieldThreshold.GetValue(dataValue);

                return bitsToCurrent(wordVal);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The requested amps are clamped to the currents for counts 0 and 0xFF before
                // conversion, not rejected.
                byte wordVal = currentToBits(value);
                _fieldThreshold.SetValue(dataValue, wordVal);
            }
        }

        [Description("Alarm Threshold in Volts")]
        [SortedProperty(3)]
        [DisplayName(@"Voltage Threshold (V)")]
        [TypeConverter(typeof(SciVoltageConverter3))]
        public double AlarmThresholdVolts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                byte wordVal = (byte)_fieldThreshold.GetValue(dataValue);

                return bitsToVolts(wordVal);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                byte wordVal = voltsToBits(value); 
                _fieldThreshold.SetValue(dataValue, wordVal);
            }
        }

        [SortedProperty(4)]
        [DisplayName(@"RS2 (SENSE2) Value")]
        [PropertyDisable]
        public string RSenseValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get      
            {
                // Shows the resistance used by the amp conversions, 2 digits, in Ohms; there is no
                // setter here.
                var retVal = String.Format("{0}", NumUtil.FormatNum(_fvp.WorkingModes.HSRSense2Value, 2, "Ohms", false));
                return retVal;

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static FieldDef[] calcFields()
        {

            FieldDef[] retVal = new FieldDef[]
            {
                _fieldThreshold, 
            };
            // Stored in _fieldDefs each time an instance is built.
            _fieldDefs = retVal;
            return retVal;
        }

        // Properties 


        public override string ValueString
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                
                // The summary always shows the threshold in amps to 3 decimals.
                string retVal = String.Format("{0}", NumUtil.FormatNum(AlarmThresholdAmps, 3, "A", false));

                return retVal;
            }
        }


        // Local Props

        protected float LSB_SIZE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                 // Fixed step per count, independent of any reference field, so 0xFF counts span
                 // 0.03264 V.
                 var retVal = 128e-6F;
                return retVal;
            }
        }

        // Parsed From Value

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override byte? ParseByteFrom(string strVal)
        {
            try
            {
                double dVal = NumUtil.ParseNum(strVal);
                // Parsed text is taken as amps; any exception from parsing or conversion gives
                // null.
                byte retVal = currentToBits(dVal);

                return retVal;
            }
            catch (Exception)
            {
                return null;
            }
        }


        // Local interpreters, unique to CLASS

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected double bitsToVolts(byte wordVal)
        {
            var retVal = (double)(wordVal * LSB_SIZE);
            retVal = Math.Round(retVal, 9); // 1 nV
            return retVal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected double bitsToCurrent(byte bVal)
        {
            // Example with 0.01 Ohm: 100 counts × 128e-6 V = 0.0128 V, and dividing by 0.01 gives
            // 1.28 A, rounded to 1 mA.
            var retVal = (double)(bVal * LSB_SIZE / _fvp.WorkingModes.HSRSense2Value);
            retVal = Math.Round(retVal, 3); // 1 mA
            return retVal;
        }

        // Value computations in the other direction

        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte voltsToBits(double value)
        {
            // 0.0128 V gives 100 counts. 0.05 V is above the 0.03264 V full scale, so it is
            // clamped to it and gives 255.
            double minVal = bitsToVolts(0) ;
            double maxVal = bitsToVolts(0xFF); 
            var valLocal = Math.Min(maxVal, value);
            valLocal = Math.Max(minVal, valLocal);
            var retVal = (byte)(Math.Round(valLocal / LSB_SIZE));

            return retVal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte currentToBits(double value)
        {
            double minVal = bitsToCurrent(0);
            double maxVal = bitsToCurrent(0xFF);
            var valLocal = Math.Min(maxVal, value);
            valLocal = Math.Max(minVal, valLocal);
            // Reverses bitsToCurrent: 1.28 A / 128e-6 × 0.01 Ohm = 100 counts. A negative
            // threshold clamps to the current for 0 and gives 0.
            var retVal = (byte)(Math.Round(valLocal / LSB_SIZE * _fvp.WorkingModes.HSRSense2Value));

            return retVal;
        }
    }
}
