/*
 * Models a 16-bit meter register as sixteen one-bit alert and alarm flags and also reports the
 * accumulated energy in joules. The constructor names the model after the PMBus command of the
 * field-value pair and hands the base class the field list built by calcFields. The energy does
 * not come from these bit fields. A converter computes it from _fvp on every read, and ValueString
 * formats that number for display.
 */
using System.ComponentModel;
using Linear.Common.Utilities;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4282MeterRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives a null name instead of dereferencing PmbusCommand. The static
        /// calcFields runs before the base constructor, and the static field initializers have
        /// already run by then.
        /// </summary>
        public Obderen4282MeterRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Shared by all instances and reassigned to a fresh array on every construction.
        /// </summary>
        private static FieldDef[] _fieldDefs;

        /// <summary>
        /// Each definition is one bit wide. Positions run from 15 down to 0 with no gaps or
        /// overlaps, so together they cover the whole 16-bit word.
        /// </summary>
        private static FieldDef fieldEepromDoneAlert = new FieldDef( 15, 1 );
        private static FieldDef fieldFetBadFaultAlert = new FieldDef( 14, 1 );
        private static FieldDef fieldFetShortAlert = new FieldDef( 13, 1 );
        private static FieldDef fieldOnAlert = new FieldDef( 12, 1 );
        private static FieldDef fieldPBAlert = new FieldDef( 11, 1 );
        private static FieldDef fieldOCAlert = new FieldDef( 10, 1 );
        private static FieldDef fieldUVAlert = new FieldDef( 9, 1 );
        private static FieldDef fieldOVAlert = new FieldDef( 8, 1 );
        private static FieldDef fieldPowerAlarmHigh = new FieldDef( 7, 1 );
        private static FieldDef fieldPowerAlarmLow = new FieldDef( 6, 1 );
        private static FieldDef fieldVsenseAlarmHigh = new FieldDef( 5, 1 );
        private static FieldDef fieldVsenseAlarmLow = new FieldDef( 4, 1 );
        private static FieldDef fieldVsourceAlarmHigh = new FieldDef( 3, 1 );
        private static FieldDef fieldVsourceAlarmLow = new FieldDef( 2, 1 );
        private static FieldDef fieldVgpioAlarmHigh = new FieldDef( 1, 1 );
        private static FieldDef fieldVgpioAlarmLow = new FieldDef( 0, 1 );

        /// <summary>
        /// Read-only in the grid. It is recomputed from _fvp through
        /// CltObderen4282MeterEnergyConverter each time it is read, so it tracks the pair's current
        /// data.
        /// </summary>
        [PropertyDisable]
        [SortedProperty( 2 )]
        public double ENERGY_JOULES { get { return PropertyStuff.CltObderen4282MeterEnergyConverter.GetEnergyJoules( _fvp ); } }

        /// <summary>
        /// Produces text such as E=&lt;energy&gt;Joule, with the energy formatted by FormatNum(3).
        /// </summary>
        public override string ValueString { get { return string.Format( "E={0}Joule", this.ENERGY_JOULES.FormatNum( 3 ) ); } }

        private static FieldDef[] calcFields()
        {
            // Listed from the highest bit to the lowest, matching the declaration order above.
            _fieldDefs = new FieldDef[] {
                fieldEepromDoneAlert,
                fieldFetBadFaultAlert,
                fieldFetShortAlert,
                fieldOnAlert,
                fieldPBAlert,
                fieldOCAlert,
                fieldUVAlert,
                fieldOVAlert,
                fieldPowerAlarmHigh,
                fieldPowerAlarmLow,
                fieldVsenseAlarmHigh,
                fieldVsenseAlarmLow,
                fieldVsourceAlarmHigh,
                fieldVsourceAlarmLow,
                fieldVgpioAlarmHigh,
                fieldVgpioAlarmLow
            };
            return _fieldDefs;
        }
    }
}
