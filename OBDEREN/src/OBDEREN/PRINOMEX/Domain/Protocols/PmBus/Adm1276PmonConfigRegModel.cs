/*
 * Models the one-byte power monitor configuration register as named bit fields that a property
 * grid can show and edit. The static constructor creates the shared FieldDef objects before any
 * instance exists. Each constructor call then runs calcFields() in its base initializer and hands
 * the resulting array, ordered from bit 7 down to bit 0, to the base class. Each property getter
 * or setter reads or writes its own field within dataValue, which is held by the base class. The
 * converter and the grid attributes control how values are displayed and chosen, and ValueString
 * gives a one-line summary.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    /// <summary>
    /// Same bit layout as the ADM1275 model, but bit 6 adds VOUT sampling alongside the input
    /// channels instead of switching between input and output.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Adm1276PmonConfigRegModel : RegisterModelByteBase
    {
        /// <summary>
        /// fvp may be null; fvp.PmbusCommand.Name is read only when fvp is set, and otherwise a
        /// null name is passed to the base.
        /// </summary>
        public Adm1276PmonConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef fldAveraging;
        private static FieldDef fldPmonMode;
        /// <summary>
        /// No property reads or writes bits 3 and 4, so the grid never offers them for editing.
        /// </summary>
        private static FieldDef fldReserved3;
        private static FieldDef fldReserved4;
        private static FieldDef fldVoutSelect;
        /// <summary>
        /// Bit 5: false selects the 0-6 V input range and true selects the 0-20 V range.
        /// </summary>
        private static FieldDef fldVRange;
        /// <summary>
        /// Every constructor call reassigns this field with a new array that holds the same static
        /// FieldDef objects.
        /// </summary>
        private static FieldDef[] _FieldDefs;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            // Fields are listed from bit 7 down to bit 0, with the reserved bits 4 and 3 kept in
            // so the whole byte is described.
            _FieldDefs = new FieldDef[] { fldPmonMode, fldVoutSelect, fldVRange, fldReserved4, fldReserved3, fldAveraging };
            return _FieldDefs;
        }

        /// <summary>
        /// Bit 7 is listed first in the grid; false means single-shot sampling and true means
        /// continuous sampling.
        /// </summary>
        [SortedProperty(1), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook)), PropertyValueDisplayedAs(true, new object[] { false, "(1'b 0) Single shot sampling", true, "(1'b 1) Continuous sampling" })]
        public bool PMON_MODE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldPmonMode.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldPmonMode.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Sorted last in the grid although it occupies the lowest bits.
        /// </summary>
        [SortedProperty(6), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
        public eAveraging AVERAGING
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: the byte 0x45 has 101 in its low bits, which is ordinal 5, so this
                // returns Sample32, meaning 32 samples.
                return fldAveraging.GetValueAsEnum<eAveraging>(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldAveraging.SetValueAsEnum<eAveraging>(dataValue, value);
            }
        }

        [SortedProperty(2), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook)), PropertyValueDisplayedAs(true, new object[] { false, "(1'b 0) The power monitor samples the input voltage on the SENSE+ pin and IOUT", true, "(1'b 1) The power monitor samples the input voltage on the SENSE+ pin, IOUT, and the voltage on the VOUT pin" })]
        public bool VOUT_SELECT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // In the same byte 0x45, bit 6 is set, so this returns true and the VOUT pin is
                // sampled along with SENSE+ and IOUT.
                return fldVoutSelect.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldVoutSelect.SetValueAsBool(dataValue, value);
            }
        }

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // PMON_MODE does not appear in this summary text.
                return string.Format("AVERAGING:{0}  VOUT_SELECT:{1}  VRANGE:{2}", new object[] { AVERAGING, VOUT_SELECT, VRANGE });
            }
        }

        [SortedProperty(3), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook)), PropertyValueDisplayedAs(true, new object[] { false, "(1'b 0) 0-6 V = low input voltage range", true, "(1'b 1) 0-20 V = high input voltage range" })]
        public bool VRANGE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // In 0x45, bit 5 is clear, so this returns false, which is the 0-6 V range.
                return fldVRange.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldVRange.SetValueAsBool(dataValue, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Adm1276PmonConfigRegModel()
        {
            // The fields must not overlap: bits 7 to 3 each get their own one-bit field, which
            // leaves bits 2 to 0 for averaging.
            fldPmonMode = new FieldDef(7, 1);
            fldVoutSelect = new FieldDef(6, 1);
            fldVRange = new FieldDef(5, 1);
            fldReserved4 = new FieldDef(4, 1);
            fldReserved3 = new FieldDef(3, 1);
            // Three bits from bit 2 down to bit 0, decoded through the eAveraging ordinals 0 to 7.
            fldAveraging = new FieldDef(2, 3);
        }

        /// <summary>
        /// Members must stay in code order: ordinal n stands for 2^n samples, except 0, which turns
        /// averaging off.
        /// </summary>
        public enum eAveraging
        {
            [PropertyValueDisplayedAs("(3'b 000) Disables averaging for current and voltage")]
            Sample0,
            [PropertyValueDisplayedAs("(3'b 001) Uses 2 samples for averaging")]
            Sample2,
            [PropertyValueDisplayedAs("(3'b 010) Uses 4 samples for averaging")]
            Sample4,
            [PropertyValueDisplayedAs("(3'b 011) Uses 8 samples for averaging")]
            Sample8,
            [PropertyValueDisplayedAs("(3'b 100) Uses 16 samples for averaging")]
            Sample16,
            [PropertyValueDisplayedAs("(3'b 101) Uses 32 samples for averaging")]
            Sample32,
            [PropertyValueDisplayedAs("(3'b 110) Uses 64 samples for averaging")]
            Sample64,
            /// <summary>
            /// Code 7 is the largest value that three bits can hold, so Sample128 is the last
            /// member that can be decoded.
            /// </summary>
            [PropertyValueDisplayedAs("(3'b 111) Uses 128 samples for averaging")]
            Sample128
        }
    }
}
