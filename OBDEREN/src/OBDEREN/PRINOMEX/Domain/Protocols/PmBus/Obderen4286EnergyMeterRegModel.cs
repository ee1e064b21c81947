/*
 * Builds a read-only property-grid view of an accumulating meter register. The constructor gives
 * the base an empty field list, so nothing is decoded from bit fields; each displayed property
 * computes its value on demand from the field/value pair through the meter converter. The pair's
 * working mode decides whether the reading is shown as energy or as charge, and which average
 * carries a number. Tick count and accumulation time come from another command's value in the
 * page's property bag, and the averages divide the totals by that time.
 */
using System;
using System.Text;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFields6ByteRegConverter))]
    public class Obderen4286EnergyMeterRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null pair gives the base a null name, but every displayed property below dereferences
        /// _fvp, so reading them needs a non-null pair.
        /// </summary>
        public Obderen4286EnergyMeterRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Reassigned on each construction through calcFields and always holds an empty array.
        /// </summary>
        private static FieldDefLong[] _fieldDefs;

        [SortedProperty(1)]
        [PropertyDisable]
        public string METER_VALUE
        {
            get
            {
                // Power mode shows total energy, and any other mode value falls through to the
                // charge branch.
                if (_fvp.WorkingModes.HsMeterModeIntegrates == eHSMeterModeIntegrates.Power)
                {
                    return string.Format(Converter.GetString(8802), totalEnergy.FormatNum(4, Converter.GetString(97136), false));
                }
                else
                {
                    return string.Format(Converter.GetString(8802), totalCharge.FormatNum(4, Converter.GetString(97412), false));
                }
            }
        }

        [SortedProperty(2)]
        [PropertyDisable]
        public string METER_MODE
        {
            get
            {
                return string.Format(Converter.GetString(202062), _fvp.WorkingModes.HsMeterModeIntegrates == eHSMeterModeIntegrates.Power ? Converter.GetString(202234) : Converter.GetString(202148));
            }
        }

        [SortedProperty(3)]
        [PropertyDisable]
        public string AVG_POWER
        {
            get
            {
                // AVG_POWER and AVG_CURRENT switch on the same test in opposite directions. In
                // power mode only AVG_POWER holds a number, and in any other mode only AVG_CURRENT
                // does; the other one shows fixed text.
                if (_fvp.WorkingModes.HsMeterModeIntegrates == eHSMeterModeIntegrates.Power)
                {
                    return string.Format(Converter.GetString(8802), avgPower.FormatNum(4, Converter.GetString(97418), false));
                }
                else
                {
                    return Converter.GetString(202312);
                }
            }
        }
        [SortedProperty(4)]
        [PropertyDisable]
        public string AVG_CURRENT
        {
            get
            {
                if (_fvp.WorkingModes.HsMeterModeIntegrates == eHSMeterModeIntegrates.Power)
                {
                    return Converter.GetString(202372);
                }
                else
                {
                    return string.Format(Converter.GetString(8802), avgCurrent.FormatNum(4, Converter.GetString(20158), false));
                }
            }
        }

        [SortedProperty(5)]
        [PropertyDisable]
        public string TICK_COUNT
        {
            get
            {
                return string.Format(Converter.GetString(122226), tickCounts);
            }
        }

        [SortedProperty(6)]
        [PropertyDisable]
        public string ACCUMULATION_TIME
        {
            get
            {
                return string.Format(Converter.GetString(122250), timeInSeconds);
            }
        }

        /// <summary>
        /// The one-line summary is the meter reading, so it follows the same mode switch as
        /// METER_VALUE.
        /// </summary>
        public override string ValueString
        {
            get
            {
                return METER_VALUE;
            }
        }

        protected double totalEnergy
        {
            get
            {
                return CltObderen4286EnergyMeterConverter.GetEnergyJoules(_fvp);
            }
        }

        protected double totalCharge
        {
            get
            {
                return CltObderen4286EnergyMeterConverter.GetChargeCoulombs(_fvp);
            }
        }

        protected double tickCounts
        {
            get
            {
                // The `as` cast yields null when WorkingModes is not a PagePropertyBag, and the
                // call then throws NullReferenceException. The value read belongs to another
                // command, not to this register's own pair.
                return CltObderen4286EnergyMeterConverter.GetTickCount(((_fvp.WorkingModes as PagePropertyBag).GetFieldValue(CltPmbusCommand.MFR_READ_EIN_OBDEREN4286__SLASH__7.Name)));
            }
        }

        protected double timeInSeconds
        {
            get
            {
                return CltObderen4286EnergyMeterConverter.GetTimeinSeconds((_fvp.WorkingModes as PagePropertyBag).GetFieldValue(CltPmbusCommand.MFR_READ_EIN_OBDEREN4286__SLASH__7.Name));
            }
        }

        protected double avgPower
        {
            get
            {
                // Recomputed on every read from both totals. For example, 12 J over 4 s gives 3. A
                // zero time makes the double division give infinity, or NaN when the total is also
                // zero.
                return totalEnergy / timeInSeconds;
            }
        }

        protected double avgCurrent
        {
            get
            {
                return totalCharge / timeInSeconds;
            }
        }

        /// <summary>
        /// Runs as a constructor argument, before the base constructor body, and supplies no
        /// editable bit fields.
        /// </summary>
        private static FieldDefLong[] calcFields()
        {
            _fieldDefs = new FieldDefLong[]
            {
            };
            return _fieldDefs;
        }
    }
}
