/*
 * Models a one-byte hysteresis status register. The high nibble is reserved, and four one-bit
 * flags sit in bits 3 to 0. The static constructor assigns the bit layout, and calcFields hands it
 * to RegisterModelByteBase at construction. Each flag property reads or writes its bit through
 * dataValue. AnyWarns reflects the overcurrent warning bit, while AnyFaults returns false.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Adm127XStatusHysteresisRegModel : RegisterModelByteBase
    {
        public Adm127XStatusHysteresisRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _FieldDefs;
        private static FieldDef fldReserved;
        private static FieldDef fldIoutOcWarn;
        private static FieldDef fldHystState;
        private static FieldDef fldHystGtHigh;
        private static FieldDef fldHystLtLow;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            // Listed from the top of the byte down: the reserved nibble first, then bits 3, 2, 1
            // and 0.
            _FieldDefs = new FieldDef[] { fldReserved, fldIoutOcWarn, fldHystState, fldHystGtHigh, fldHystLtLow };
            return _FieldDefs;
        }
        #region HYST_FLAGS

        [PropertyFeel("checkbox")]
        [SortedProperty(1)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) An overcurrent warning was detected using the IOUT_OC_WARN_LIMIT command", "(1'b 0) No overcurrent condition on the output supply using the IOUT_OC_WARN_LIMIT command" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool IOUT_OC_WARN
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return fldIoutOcWarn.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fldIoutOcWarn.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// This bit holds the comparison result itself. The two bits after it record which
        /// threshold the compared value is beyond.
        /// </summary>
        [PropertyFeel("checkbox")]
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Comparison output HIGH", "(1'b 0) Comparison output LOW" })]
        public bool HYST_STATE
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return fldHystState.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fldHystState.SetValueAsBool(dataValue, value); } }

        /// <summary>
        /// HYST_GT_HIGH (bit 1) and HYST_LT_LOW (bit 0) are separate bits, so the raw value can
        /// report either condition on its own.
        /// </summary>
        [PropertyFeel("checkbox")]
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Compared value is ABOVE upper threshold", "(1'b 0) Compared value is below upper threshold" })]
        public bool HYST_GT_HIGH
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return fldHystGtHigh.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fldHystGtHigh.SetValueAsBool(dataValue, value); } }

        [PropertyFeel("checkbox")]
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Compared value is BELOW lower threshold", "(1'b 0) Compared value is above lower threshold" })]
        public bool HYST_LT_LOW
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return fldHystLtLow.GetValueAsBool(dataValue); } [MethodImpl(MethodImplOptions.NoInlining)] set { fldHystLtLow.SetValueAsBool(dataValue, value); } }

        #endregion

        [Browsable(false)]
        public bool AnyFaults { [MethodImpl(MethodImplOptions.NoInlining)] get { return false; } }
        /// <summary>
        /// Only bit 3 feeds the warning summary. Example: raw 0x0A (0000 1010) sets IOUT_OC_WARN
        /// and HYST_GT_HIGH, so AnyWarns is true. Raw 0x02 leaves AnyWarns false even though the
        /// value is above the upper threshold.
        /// </summary>
        [Browsable(false)]
        public bool AnyWarns { [MethodImpl(MethodImplOptions.NoInlining)] get { return IOUT_OC_WARN; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Adm127XStatusHysteresisRegModel()
        {
            // Taken as (highest bit, width), 7 with width 4 reserves bits 7 to 4, and the four
            // one-bit fields take bits 3 to 0.
            fldReserved = new FieldDef(7, 4);
            fldIoutOcWarn = new FieldDef(3, 1);
            fldHystState = new FieldDef(2, 1);
            fldHystGtHigh = new FieldDef(1, 1);
            fldHystLtLow = new FieldDef(0, 1);
        }
    }
}
