/*
 * Models a byte status register as eight single-bit fields for a property grid. Bits 7 and 3 have
 * setters, and bit 6 reports bus state. The five reserved bits are exposed through getters only
 * and marked PropertyDisable. A static constructor builds one definition per bit, and each
 * property goes through its definition to dataValue. ValueString shows the whole raw value.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    /// Obderen4286MfrCommonRegModel description
    /// 7:7 R/W (0) ALERT_LATCH
    /// 6:6 R    PMB_BUSY
    /// 5:5 R    RESERVED5
    /// 4:4 R    RESERVED4
    /// 3:3 R    EE_PRES
    /// 2:2 R    RESERVED2
    /// 1:1 R    RESERVED1
    /// 0:0 R    RESERVED0
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286MfrCommonRegModelOld : RegisterModelLongFieldsBase
    {
        private static FieldDefLong[] _FieldDefLongs;
        // 7:7 R/W (0) ALERT_LATCH
        private static FieldDefLong fieldAlertLatch;
        // 6:6 R    PMB_BUSY
        private static FieldDefLong fieldPmbBusy;
        // 5:5 R    RESERVED5
        private static FieldDefLong fieldReserved5;
        // 4:4 R    RESERVED4
        private static FieldDefLong fieldReserved4;
        // 3:3 R    EE_PRES
        private static FieldDefLong fieldEePres;
        // 2:2 R    RESERVED2
        private static FieldDefLong fieldReserved2;
        // 1:1 R    RESERVED1
        private static FieldDefLong fieldReserved1;
        // 0:0 R    RESERVED0
        private static FieldDefLong fieldReserved0;

        //  D7/B7:const bool PROP_ALERT_LATCH                      ALERT_LATCH
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) This chip is NOT driving ALERTB", "(1'b 0) This chip IS driving ALERTB")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(1)]
        public bool CHIP_NOT_DRIVING_ALERT
        {
            // The property name follows the displayed meaning rather than the bit name. A 1 in bit
            // 7 (ALERT_LATCH) is shown as not driving ALERTB, and a 0 as driving it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldAlertLatch.GetValueAsBool(this.dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldAlertLatch.SetValueAsBool(this.dataValue, value); }
        }

        // D6/B6:const bool PROP_PMB_BUSY                     PMB_BUSY
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        [PropertyValueDisplayedAs( "(1'b 1) PMBus is NOT busy", "(1'b 0) PMBus IS busy")]
        [PropertyFeel("checkbox")]
        public bool PMB_BUSY
        {
            // The sense runs against the name: true, meaning bit 6 is 1, is displayed as PMBus NOT
            // busy. Code reading PMB_BUSY has to treat true as idle.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldPmbBusy.GetValueAsBool(this.dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldPmbBusy.SetValueAsBool(this.dataValue, value); }
        }

        //  D5/B5:const bool PROP_RESERVED5                    RESERVED5
        [PropertyDisable]
        [SortedProperty(3)]
        [PropertyValueDisplayedAs( "(1'b 1) RESERVED", "(1'b 0) RESERVED")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool RESERVED5
        {
            // Reserved bits have only a getter plus PropertyDisable, so the grid shows their state
            // but offers no way to change it. Both display texts read RESERVED whatever the bit
            // holds.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldReserved5.GetValueAsBool(this.dataValue); }
        }

        //  D4/B4:const bool PROP_RESERVED4                    RESERVED4
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(4)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs( "(1'b 1) RESERVED", "(1'b 0) RESERVED")]
        [PropertyDisable]
        public bool RESERVED4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldReserved4.GetValueAsBool(this.dataValue); }
        }

        //  D3/B3:const bool PROP_EE_PRES                      EE_PRES
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) EEPROM is detected", "(1'b 0) No EEPROM detected")]
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool EE_PRES
        {
            // Bit 3 set is shown as an EEPROM being detected, and clear as none. Unlike the
            // reserved bits, this one has a setter.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldEePres.GetValueAsBool(this.dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldEePres.SetValueAsBool(this.dataValue, value); }
        }

        //  D2/B2:const bool PROP_RESERVED2                    RESERVED2
        [PropertyFeel("checkbox")]
        [SortedProperty(6)]
        [PropertyDisable]
        [PropertyValueDisplayedAs( "(1'b 1) RESERVED", "(1'b 0) RESERVED")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool RESERVED2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldReserved2.GetValueAsBool(this.dataValue); }
        }

        //  D1/B1:const bool PROP_RESERVED1                   RESERVED1
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [SortedProperty(7)]
        [PropertyValueDisplayedAs( "(1'b 1) RESERVED", "(1'b 0) RESERVED")]
        [PropertyFeel("checkbox")]
        public bool RESERVED1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldReserved1.GetValueAsBool(this.dataValue); }
        }

        // D0/B0:const bool PROP_RESERVED0                   RESERVED0
        [PropertyValueDisplayedAs( "(1'b 1) RESERVED", "(1'b 0) RESERVED")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(8)]
        [PropertyFeel("checkbox")]
        [PropertyDisable]
        public bool RESERVED0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldReserved0.GetValueAsBool(this.dataValue); }
        }

        /// value string
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Formats dataValue as a whole. With bits 7 and 3 set (0x88), the
                // CHIP_NOT_DRIVING_ALERT and EE_PRES checkboxes read true and all the others
                // false, while this text shows the combined value.
                return string.Format(@"{0}", this.dataValue);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDefLong[] calcFields()
        {
            // Lists the eight definitions from bit 7 down to bit 0, in the same order as
            // SortedProperty 1 to 8.
            _FieldDefLongs = new FieldDefLong[] { fieldAlertLatch, fieldPmbBusy, fieldReserved5, fieldReserved4, fieldEePres, fieldReserved2, fieldReserved1, fieldReserved0 };

            return _FieldDefLongs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4286MfrCommonRegModelOld()
        {
            // Each definition is one bit wide at its own position from 7 to 0, so together they
            // cover the whole byte with no overlap. The first argument must match the D7..D0 note
            // on the matching property.
            fieldAlertLatch = new FieldDefLong(7, 1);
            fieldPmbBusy = new FieldDefLong(6, 1);
            fieldReserved5 = new FieldDefLong(5, 1);
            fieldReserved4 = new FieldDefLong(4, 1);
            fieldEePres = new FieldDefLong(3, 1);
            fieldReserved2 = new FieldDefLong(2, 1);
            fieldReserved1 = new FieldDefLong(1, 1);
            fieldReserved0 = new FieldDefLong(0, 1);
        }
    }
}
