/*
 * Presents an 8-bit GPIO status register as a set of named checkboxes, each bound to one bit of
 * the inherited dataValue. The static constructor assigns one FieldDef per bit. Each instance
 * constructor then passes the full FieldDef array from calcFields to the RegisterModelByteBase
 * constructor. Every property getter and setter reads or writes its own bit through dataValue, so
 * the properties and the base class share one stored value. Bits 7 and 3 are reserved: they appear
 * in the field array but no property exposes them.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Adm1272StatusGpioRegModel : RegisterModelByteBase
    {
        /// <summary>
        /// A null pair gives the base constructor a null name but is still passed on. Otherwise the
        /// command's Name becomes the register name, and calcFields supplies the layout.
        /// </summary>
        public Adm1272StatusGpioRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Each construction assigns a new array to this field, but the FieldDef objects inside it
        /// are the same shared statics every time.
        /// </summary>
        private static FieldDef[] _FieldDefs;
        /// <summary>
        /// The reserved fields are listed only so the base class sees the whole byte. No property
        /// reads or writes them.
        /// </summary>
        private static FieldDef fldReserved2;
        private static FieldDef fldGpio2High;
        private static FieldDef fldGpio2Low;
        private static FieldDef fldGpio2State;
        private static FieldDef fldReserved1;
        private static FieldDef fldGpio1High;
        private static FieldDef fldGpio1Low;
        private static FieldDef fldGpio1State;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            // The entries run from bit 7 down to bit 0, the same order the static constructor
            // assigns them in. This runs from the instance constructor, after the static
            // constructor has filled every field, so no entry is null.
            _FieldDefs = new FieldDef[] { fldReserved2, fldGpio2High, fldGpio2Low, fldGpio2State,fldReserved1, fldGpio1High, fldGpio1Low, fldGpio1State};
            return _FieldDefs;
        }

        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) The GPO2 pin has been HIGH at some time since the last time the register was read", "(1'b 0) The GPO2 pin has NOT been high since the last time the register was read" })]
        [PropertyFeel("checkbox")]
        public bool GPIO2_HIGH
        {
            // GetValueAsBool reads bit 6 of dataValue. The first display string describes true and
            // the second describes false.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fldGpio2High.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fldGpio2High.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(2)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) The GPO2 pin has been LOW at some time since the last time the register was read", "(1'b 0) The GPO2 pin has NOT been low since the last time the register was read" })]
        public bool GPIO2_LOW
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return fldGpio2Low.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fldGpio2Low.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// Both display strings say the same thing because this bit mirrors the live pin level
        /// rather than a latched event.
        /// </summary>
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) = live state of the GPIO2 pin", "(1'b 0) = live state of the GPIO2 pin" })]
        public bool GPIO2_STATE
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return fldGpio2State.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fldGpio2State.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// SortedProperty 4 to 6 place the GPIO1 bits after the three GPIO2 bits in the grid,
        /// although GPIO1 sits in the lower nibble.
        /// </summary>
        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) The GPO1 pin has been HIGH at some time since the last time the register was read", "(1'b 0) The GPO1 pin has NOT been high since the last time the register was read" })]
        public bool GPIO1_HIGH
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return fldGpio1High.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fldGpio1High.SetValueAsBool(dataValue, value); } }

        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) The GPO1 pin has been LOW at some time since the last time the register was read", "(1'b 0) The GPO1 pin has NOT been low since the last time the register was read" })]
        [PropertyFeel("checkbox")]
        public bool GPIO1_LOW
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return fldGpio1Low.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fldGpio1Low.SetValueAsBool(dataValue, value); } }

        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) = live state of the GPIO1 pin", "(1'b 0) = live state of the GPIO1 pin" })]
        [PropertyFeel("checkbox")]
        public bool GPIO1_STATE
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return fldGpio1State.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fldGpio1State.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// Neither summary depends on any bit: AnyFaults and AnyWarns both return false, and
        /// Browsable(false) keeps them out of the property grid.
        /// </summary>
        [Browsable(false)]
        public bool AnyFaults { [MethodImpl(MethodImplOptions.NoInlining)] get { return false; } }
        [Browsable(false)]
        public bool AnyWarns { [MethodImpl(MethodImplOptions.NoInlining)] get { return false; } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Adm1272StatusGpioRegModel()
        {
            // The arguments read as (highest bit, width). With that reading the eight one-bit
            // fields cover bits 7 to 0 exactly once. They are set in the static constructor, which
            // the runtime completes before the first instance constructor calls calcFields.
            fldReserved2 = new FieldDef(7, 1);
            fldGpio2High = new FieldDef(6, 1);
            fldGpio2Low = new FieldDef(5, 1);
            fldGpio2State = new FieldDef(4, 1);
            fldReserved1 = new FieldDef(3, 1);
            fldGpio1High = new FieldDef(2, 1);
            fldGpio1Low = new FieldDef(1, 1);
            fldGpio1State = new FieldDef(0, 1);
        }
    }
}
