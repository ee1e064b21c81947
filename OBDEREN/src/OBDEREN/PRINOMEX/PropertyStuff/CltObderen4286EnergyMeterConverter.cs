/*
 * Shows a 12-byte energy-meter block as accumulated charge in coulombs or energy in joules, chosen
 * by the working mode's HsMeterModeIntegrates. ConvertTo fetches the block by fixed command name
 * from a PagePropertyBag; getEnergyCounter builds an 8-byte accumulator from bytes 0 to 7 and
 * getTickCount a 4-byte count from bytes 8 to 11, both returning 0 unless the block is exactly 12
 * bytes. The accumulator is scaled by HS_tConversion and HSRSenseValue, and energy also depends on
 * HS_VRange.
 */
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Utilities;
using System;
using System.Dynamic;
using System.ComponentModel;
using ComponentModel = System.ComponentModel;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class CltObderen4286EnergyMeterConverter : TypeConverter
    {

        /// <summary>
        /// Gets whether this converter can convert an object of the given type to the type of this converter
        /// </summary>
        public override Boolean CanConvertFrom(ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(System.String))
            {
                return false;
            }

            return base.CanConvertFrom(context, sourceType);
        }



        /// <summary>
        /// Converts the given value object to the specified type.
        /// </summary>
        public override Object ConvertTo(ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
                                         Object value, Type destinationType)
        {
            // Fetched by command name rather than the shown property; context.Instance must be a
            // PagePropertyBag or this line throws.
            OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair fvp = (context.Instance as PagePropertyBag).GetFieldValue(CltPmbusCommand.MFR_READ_EIN_OBDEREN4286__SLASH__7.Name);
            if (destinationType == typeof(string))
            {
                return ConvertBytesToString((Byte[])value, fvp);
            }
            if (destinationType == typeof(Double))
            {
                return GetEnergyJoules((OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair)value);
            }
            throw new NotImplementedException();
        }

        public static double ConvertBytesToDouble(byte[] meter)
        {
            return 0;
        }
        public static String ConvertBytesToString(Byte[] bytes, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair fvp)
        {
            // Only the Current mode yields coulombs; every other mode value is shown as joules.
            if (fvp.WorkingModes.HsMeterModeIntegrates == eHSMeterModeIntegrates.Current)
            {
                return String.Format(NumUtil.FormatNum(GetChargeCoulombs(fvp), 1, "C", false));
            }
            else
            {
                return String.Format(NumUtil.FormatNum(GetEnergyJoules(fvp), 1, "J", false));
            }
        }

        public static Double GetEnergyJoules(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair fvp)
        {
            UInt64 ecounter = getEnergyCounter(fvp);
            var tickConversion = fvp.WorkingModes.HS_tConversion;
            // HS_VRange above 100 uses divisor 1, otherwise 4, so equal counts give a quarter of
            // the energy in the lower range.
            var constNum = (fvp.WorkingModes.HS_VRange > 100 ? 1.0 : 4.0);
            // Example: counter 6.5536e8, HSRSenseValue 1, HS_VRange 200 and HS_tConversion 0.001
            // gives 6.5536e8 / 6.5536e8 × 0.001 = 0.001 J.
            return ecounter / (constNum * 6.5536e8 * fvp.WorkingModes.HSRSenseValue) * tickConversion;
        }
        public static Double GetChargeCoulombs(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair fvp)
        {
            UInt64 ecounter = getEnergyCounter(fvp);
            var tickConversion = fvp.WorkingModes.HS_tConversion;
            // Example: counter 6.7108864e10, HS_tConversion 0.001 and HSRSenseValue 1 gives 0.001
            // C.
            return ecounter * tickConversion / (6.7108864e10 * fvp.WorkingModes.HSRSenseValue);
        }
        public static UInt64 GetTickCount(FieldValuePair fvp)
        {
            return getTickCount(fvp);
        }
        public static Double GetTimeinSeconds(FieldValuePair fvp)
        {
            return (getTickCount(fvp) * fvp.WorkingModes.HS_tConversion);
        }
        protected static UInt64 getEnergyCounter(FieldValuePair fvp)
        {
            UInt64 countValue = 0;
            var Bytes = fvp.CurrentValue.ByteBlockValue;
            // first convert the raw bytes to an energy counter value
            if (Bytes != null && Bytes.Length == 12)
            {
                // Bytes 7 down to 0, so byte 7 is most significant; the eight bytes fill the
                // UInt64 exactly.
                for (int i = 7; i >= 0; i--)
                {
                    countValue <<= 8;
                    countValue |= Bytes[i];
                }
            }
            return countValue;
        }
        protected static UInt64 getTickCount(FieldValuePair fvp)
        {
            UInt64 countValue = 0;
            var Bytes = fvp.CurrentValue.ByteBlockValue;
            // first convert the raw bytes to a tick counter value
            if (Bytes != null && Bytes.Length == 12)
            {
                // Bytes 11 down to 8, so byte 11 is most significant: bytes 8 to 11 of
                // {0xE8,0x03,0,0} give 1000.
                for (int i = 11; i >= 8; i--)
                {
                    countValue <<= 8;
                    countValue |= Bytes[i];
                }
            }
            return countValue;
        }
    }
}
