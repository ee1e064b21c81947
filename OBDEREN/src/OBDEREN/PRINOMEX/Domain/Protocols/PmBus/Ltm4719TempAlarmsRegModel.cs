/*
 * Exposes a 16-bit register as two editable die-temperature alarm levels, with the cold level in
 * the low byte and the hot level in the high byte. Getters convert each raw byte to Celsius with
 * Ltm4719helpers and append a degree sign. Setters take the reverse path: they parse the text,
 * convert it to a raw code, and write it into the base's dataValue.
 */
using System;
using System.ComponentModel;
using System.Numerics;

using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Ltm4719TempAlarmsRegModel : RegisterModelLongFieldsBase
    {
        public Ltm4719TempAlarmsRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDefLong[] _FieldDefLongs;
        private static readonly FieldDefLong fldColdDieTemp;
        private static readonly FieldDefLong fldHotDieTemp;
        #region field defs: name: "FieldDefs", type: { fieldDefLongs }

        static Ltm4719TempAlarmsRegModel()
        {
            // Class Constructor
            fldColdDieTemp = new FieldDefLong(7, 8);
            // (7, 8) covers bits 7 down to 0 and (15, 8) covers bits 15 down to 8, matching the
            // table below.
            fldHotDieTemp = new FieldDefLong(15, 8);
        }

        static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[] {
                fldColdDieTemp,fldHotDieTemp
            };
            return _FieldDefLongs;
        }

        #endregion


        #region ===== properties ... =====
        //Bits  Access  Name 
        //bits 7:0  : COLD_DIE_TEMP_ALARM_LEVEL   
        //bits 15:8 : HOT_DIE_TEMP_ALARM_LEVEL    

        [SortedProperty(1)]
        public string COLD_DIE_TEMP_ALARM_LEVEL
        {
            get => Ltm4719helpers.RawToCelcius((UInt16)fldColdDieTemp.GetValue(dataValue)).ToString("f0") + "\u00B0C";
            set
            {
                double newVal;
                // The text passes through getNumericSubstring before it is parsed as a double. If
                // TryParse fails, the setter does nothing and the alarm level keeps its previous
                // value.
                if (double.TryParse(getNumericSubstring(value), out newVal))
                {
                    // CelciusToRaw yields the raw code, which GetValidBitValue adjusts for this
                    // 8-bit field before SetValue stores it in dataValue.
                    UInt64 betterVal = fldColdDieTemp.GetValidBitValue(Ltm4719helpers.CelciusToRaw(newVal));
                    fldColdDieTemp.SetValue(dataValue, betterVal);
                }
            }
        }

        [SortedProperty(2)]
        public string HOT_DIE_TEMP_ALARM_LEVEL
        {
            get => Ltm4719helpers.RawToCelcius((UInt16)fldHotDieTemp.GetValue(dataValue)).ToString("f0") + "\u00B0C";
            set
            {
                double newVal;
                if (double.TryParse(getNumericSubstring(value), out newVal))
                {
                    // Follows the same path as the cold level, but the result lands in the high
                    // byte.
                    UInt64 betterVal = fldHotDieTemp.GetValidBitValue(Ltm4719helpers.CelciusToRaw(newVal));
                    fldHotDieTemp.SetValue(dataValue, betterVal);
                }
            }
        }

        /// <summary>
        /// Always an empty string; the two levels are shown only through their own properties.
        /// </summary>
        public override string ValueString
        {
            get
            {


                return string.Format("{0}", ""
                 );
            }
        }
        #endregion

    }
}
