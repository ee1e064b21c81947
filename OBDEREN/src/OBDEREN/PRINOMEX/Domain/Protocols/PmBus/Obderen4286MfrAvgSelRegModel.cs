/*
 * Models a byte register that holds a display flag in bit 7 and a four-bit averaging selector in
 * bits 3 to 0. A property grid shows them as a checkbox and a radio-button list. The static
 * constructor defines both fields, and calcFields passes them to the base during construction.
 * Each property reads or writes its bits of dataValue through its definition. Bits 6 to 4 have no
 * definition, and ValueString shows only the averaging choice.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286MfrAvgSelRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// Handles null the same way as the ADC config model: a null pair gives a null name, while
        /// a non-null pair needs a non-null PmbusCommand.
        /// </summary>
        public Obderen4286MfrAvgSelRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDefLong[] _FieldDefLongs;
        // 7:7 R/W (0) DISP_AVG
        private static FieldDefLong fieldDispAvg;
        // 3:0 R/W (0) ADC_AVERAGE_SELECT
        private static FieldDefLong fieldAverageSelect;

        //  D7/B7 const bool PROP_DISP_AVG                      DISP_AVG
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs( "(1'b 1) Report Averaged Values for READ_VIN/VOUT/IUOUT/PIN", "(1'b 0) Report Unaveraged Values")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(1)]
        public bool DISP_AVG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldDispAvg.GetValueAsBool(this.dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldDispAvg.SetValueAsBool(this.dataValue, value); }
        }

        // D3/B0:const ad[4]val PROP_ADC_AVERAGE_SELECT        ADC_AVERAGE_SELECT
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(2)]
        public eAverageSelect ADC_AVERAGE_SELECT
        {
            // Reads bits 3:0 as an enum member. For example, a raw value of 0x83 has low nibble
            // 0011 and so yields Samp16, while bit 7 separately reads true for DISP_AVG.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldAverageSelect.GetValueAsEnum<eAverageSelect>(this.dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldAverageSelect.SetValueAsEnum(this.dataValue, value); }
        }

        /// value string
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Formats the enum, so the grid shows a member name such as Samp256 instead of the
                // raw byte. The DISP_AVG bit does not appear in this text.
                return string.Format(@"{0}", this.ADC_AVERAGE_SELECT);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDefLong[] calcFields()
        {
            // Listed from bit 7 down, matching SortedProperty 1 and 2 on the properties.
            _FieldDefLongs = new FieldDefLong[] { fieldDispAvg, fieldAverageSelect };

            return _FieldDefLongs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4286MfrAvgSelRegModel()
        {
            fieldDispAvg = new FieldDefLong(7, 1);
            // Width 4 from bit 3 covers bits 3 through 0, so the selector holds values 0 to 15,
            // which is exactly the range of eAverageSelect.
            fieldAverageSelect = new FieldDefLong(3, 4);
        }

        /// <summary>
        /// Code n stands for 2 to the power n+1 samples, so code 0 gives 2, code 9 gives 1024 and
        /// code 15 gives 65536. All sixteen four-bit codes have a member, so no value read from
        /// bits 3:0 falls outside the enum.
        /// </summary>
        public enum eAverageSelect
        {
            [PropertyValueDisplayedAs("(4'b 0000) 2 samples")]
            Samp2 = 0,
            [PropertyValueDisplayedAs("(4'b 0001) 4 samples")]
            Samp4 = 1,
            [PropertyValueDisplayedAs("(4'b 0010) 8 samples")]
            Samp8 = 2,
            [PropertyValueDisplayedAs("(4'b 0011) 16 samples")]
            Samp16 = 3,
            [PropertyValueDisplayedAs("(4'b 0100) 32 samples")]
            Samp32 = 4,
            [PropertyValueDisplayedAs("(4'b 0101) 64 samples")]
            Samp64 = 5,
            [PropertyValueDisplayedAs("(4'b 0110) 128 samples")]
            Samp128 = 6,
            [PropertyValueDisplayedAs("(4'b 0111) 256 samples")]
            Samp256 = 7,
            [PropertyValueDisplayedAs("(4'b 1000) 512 samples")]
            Samp512 = 8,
            [PropertyValueDisplayedAs("(4'b 1001) 1024 samples")]
            Samp1024 = 9,
            [PropertyValueDisplayedAs("(4'b 1010) 2048 samples")]
            Samp2048 = 10,
            [PropertyValueDisplayedAs("(4'b 1011) 4096 samples")]
            Samp4096 = 11,
            [PropertyValueDisplayedAs("(4'b 1100) 8192 samples")]
            Samp8192 = 12,
            [PropertyValueDisplayedAs("(4'b 1101) 16384 samples")]
            Samp16384 = 13,
            [PropertyValueDisplayedAs("(4'b 1110) 32768 samples")]
            Samp32768 = 14,
            [PropertyValueDisplayedAs("(4'b 1111) 65536 samples")]
            Samp65536 = 15,
        }
    }
}
