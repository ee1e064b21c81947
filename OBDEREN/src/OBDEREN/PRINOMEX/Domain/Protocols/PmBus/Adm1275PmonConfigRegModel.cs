/*
 * Models the one-byte power-monitor configuration register of an ADM1275 as named bit fields for a
 * property grid. The static constructor builds six FieldDef slices that cover bits 7 down to 0.
 * calcFields hands these slices to the base class during construction. Each property then reads or
 * writes its slice of the shared dataValue buffer through its FieldDef. Attributes set the grid
 * order and the radio-button labels, and ValueString condenses three of the fields into one
 * summary line.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Adm1275PmonConfigRegModel : RegisterModelByteBase
    {
        /// <summary>
        /// A null pair passes a null name to the base. calcFields is a static member, so the static
        /// constructor has already filled the FieldDefs it packs before the base constructor
        /// receives them.
        /// </summary>
        public Adm1275PmonConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef fldAveraging;
        private static FieldDef fldPmonMode;
        private static FieldDef fldReserved3;
        private static FieldDef fldReserved4;
        private static FieldDef fldVinVoutSelect;
        private static FieldDef fldVRange;
        /// <summary>
        /// Holds the array last built by calcFields; every construction rebuilds it from the same
        /// six shared definitions.
        /// </summary>
        private static FieldDef[] _FieldDefs;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            // The base receives the fields in this order: PMON_MODE, VIN_VOUT_SELECT, VRANGE, both
            // reserved bits, then AVERAGING, running from bit 7 downward.
            _FieldDefs = new FieldDef[] { fldPmonMode, fldVinVoutSelect, fldVRange, fldReserved4, fldReserved3, fldAveraging };
            return _FieldDefs;
        }

        [SortedProperty(1), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook)), PropertyValueDisplayedAs(true, new object[] { false, "(1'b 0) Single shot sampling", true, "(1'b 1) Continuous sampling" })]
        public bool PMON_MODE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Bit 7 selects the sampling mode: false is single-shot sampling and true is
                // continuous sampling, as the labels above state.
                return fldPmonMode.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldPmonMode.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(6), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
        public eAveraging AVERAGING
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Decodes bits 2..0 as an eAveraging member; for example, binary 100 (value 4)
                // reads as Sample16.
                return fldAveraging.GetValueAsEnum<eAveraging>(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldAveraging.SetValueAsEnum<eAveraging>(dataValue, value);
            }
        }


        [SortedProperty(2), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook)), PropertyValueDisplayedAs(true, new object[] { false, "(1'b 0) The power monitor will sample the input voltage on the SENSE+ pin (on the ADM1275-2, this bit should always be written as 0)", true, "(1'b 1) The power monitor will sample the output voltage on the VOUT pin" })]
        public bool VIN_VOUT_SELECT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldVinVoutSelect.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldVinVoutSelect.SetValueAsBool(dataValue, value);
            }
        }

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // PMON_MODE is left out of the summary. Enums print by member name and bools as
                // True or False, giving for example "AVERAGING:Sample16  VIN/VOUT_SELECT:False
                // VRANGE:True".
                return string.Format("AVERAGING:{0}  VIN/VOUT_SELECT:{1}  VRANGE:{2}", new object[] { AVERAGING, VIN_VOUT_SELECT, VRANGE });
            }
        }

        [SortedProperty(3), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook)), PropertyValueDisplayedAs(true, new object[] { false, "(1'b 0) 0-6 V = low input voltage range", true, "(1'b 1) 0-20 V = high input voltage range" })]
        public bool VRANGE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldVRange.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldVRange.SetValueAsBool(dataValue, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Adm1275PmonConfigRegModel()
        {
            // The first argument is the field's top bit and the second is its width, as the layout
            // shows. The six fields cover bits 7, 6, 5, 4, 3 and 2..0 with no gap or overlap, and
            // any change in width has to keep that coverage intact.
            fldPmonMode = new FieldDef(7, 1);
            fldVinVoutSelect = new FieldDef(6, 1);
            fldVRange = new FieldDef(5, 1);
            fldReserved4 = new FieldDef(4, 1);
            fldReserved3 = new FieldDef(3, 1);
            fldAveraging = new FieldDef(2, 3);
        }

        /// <summary>
        /// Members take the implicit values 0 to 7, which match the 3-bit codes in their labels, so
        /// decoding depends on this exact member order.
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
            [PropertyValueDisplayedAs("(3'b 111) Uses 128 samples for averaging")]
            Sample128
        }
    }
}
