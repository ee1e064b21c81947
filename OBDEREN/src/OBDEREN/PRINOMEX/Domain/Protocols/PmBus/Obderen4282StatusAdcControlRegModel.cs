/*
 * Shows one status byte as a property-grid object whose GATEUP checkbox and summary text both read
 * bit 1 of the register value held by the base class; calcFields builds the field list handed to
 * the base constructor.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter( typeof( HexFieldsByteRegConverter ) )]
    public class Obderen4282StatusAdcControlRegModel : ConvertibleRegisterModelBase
    {
        /// <summary>
        /// A null fvp gives a null register name instead of a dereference, and calcFields runs on
        /// every construction, reassigning the shared static _fieldDefs.
        /// </summary>
        public Obderen4282StatusAdcControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;

        private static FieldDef fieldGateUp = new FieldDef( 1, 1 );

        /// <summary>
        /// Status bit 1, shown as a read-only checkbox; PropertyDisable blocks editing in the grid
        /// only.
        /// </summary>
        [PropertyDisable]
        [SortedProperty( 14 )]
        [DisplayName( "GATEUP (b[1])" )]
        [PropertyFeel( "checkbox" )]
        [PropertyValueDisplayedAs( "(1'b 1) Gate pin > 4.5V", "(1'b 0) Gate pin <= 4.5V" )]
        [PropertyLook( typeof( PropertyCheckboxLook ) )]
        public bool GATEUP {
            get { return fieldGateUp.GetValueAsBool( dataValue ); }
            set { fieldGateUp.SetValueAsBool( dataValue, value ); }
        }

        /// <summary>
        /// Summary for the whole register, taken from bit 1 alone.
        /// </summary>
        public override string ValueString { get { return this.GATEUP ? "GATEUP" : "GATEDWN"; } }

        /// <summary>
        /// Only bit 1 is listed, so GATEUP is the one field in the set.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldGateUp };
            return _fieldDefs;
        }
    }
}
