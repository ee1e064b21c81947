/*
 * Models a one-byte power alarm register whose single 8-bit field is shown and edited as a
 * threshold in watts. AlarmThreshold converts between the raw code and watts using HSRSenseValue
 * and HS_VfsOut from the pair's WorkingModes, so the displayed watts change when those settings
 * change. ParseByteFrom turns typed watt text into the raw byte through the same conversion, and
 * ValueString shows the threshold in watts.
 */
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Utilities;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4282PowerAlarmRegModel : RegisterModelByteBase
    {
        public Obderen4282PowerAlarmRegModel(string regName, FieldValuePair fvp)
            : base(regName, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;

        /// <summary>
        /// Eight bits wide with position argument 7, so this one field spans the whole byte.
        /// </summary>
        private static FieldDef _fieldThreshold = new FieldDef( 7, 8 );

        [SortedProperty( 2 )]
        [DisplayName( "Power Threshold (W)" )]
        [Description( "Alarm Threshold (W)" )]
        [TypeConverter( typeof( SciPowerConverter3 ) )]
        public double AlarmThreshold {
            get {
                ushort wordVal = _fieldThreshold.GetValue( dataValue );
                return bitsToPower( wordVal );
            }
            set {
                // Out-of-range watt values are clamped by powerToBits before they reach the field.
                ushort wordVal = powerToBits( value );
                _fieldThreshold.SetValue( dataValue, wordVal );
            }
        }

        [DisplayName( "R(SENSE) Value" )]
        [SortedProperty( 4 )]
        [PropertyDisable]
        public string RSenseValue { get { return string.Format( "{0}\u2126", _fvp.WorkingModes.HSRSenseValue.FormatNum( 2 ) ); } }

        public override string ValueString { get { return string.Format( "{0}W", this.AlarmThreshold.FormatNum( 3 ) ); } }

        public override byte? ParseByteFrom(string strVal)
        {
            // Any exception from parsing or conversion yields null instead of propagating to the
            // caller.
            try {
                double powerVal = strVal.ParseNum();
                return (byte)powerToBits(powerVal);
            }
            catch (Exception) {
                return null;
            }
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { _fieldThreshold };
            return _fieldDefs;
        }

        /// <summary>
        /// Watts = code × 0.04 × HS_VfsOut × 256 / (HSRSenseValue × 255 × 255), rounded to 3
        /// decimals. For example, with R(SENSE)=0.01 and HS_VfsOut=1, code 255 gives 4 × 256/255 ≈
        /// 4.016 W, and code 0 gives 0.
        /// </summary>
        private double bitsToPower( ushort wordVal ) { return Math.Round( ((double)wordVal * .04 / Fvp.WorkingModes.HSRSenseValue / 255 * Fvp.WorkingModes.HS_VfsOut / 255 * 256 ), 3 ); }

        private ushort powerToBits( double value )
        {
            // The limits are the powers for codes 0 and 0xff, so the input saturates at the ends
            // of the byte range instead of wrapping.
            double minVal = bitsToPower( 0 );
            double maxVal = bitsToPower( 0xff );
            double validVal = Math.Min( maxVal, value );
            validVal = Math.Max( minVal, validVal );
            // Inverse of bitsToPower, rounded to the nearest code.
            return (ushort)Math.Round( validVal / .04 * Fvp.WorkingModes.HSRSenseValue * 255 / Fvp.WorkingModes.HS_VfsOut * 255 / 256 );
        }
    }
}
