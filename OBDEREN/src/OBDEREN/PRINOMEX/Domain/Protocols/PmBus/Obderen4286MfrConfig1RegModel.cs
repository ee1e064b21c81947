/*
 * Exposes the MFR_CONFIG1 register as typed properties that a SmartPropertyGrid can edit. Each
 * property reads and writes one bit field of the base class's dataValue through a static
 * FieldDefLong, converting it to and from an enum with GetValueAsEnum and SetValueAsEnum. The
 * constructor passes the base the command name, the FieldValuePair and the array built by
 * calcFields, so calcFields runs on every construction. Grid attributes set each property's order
 * and radio-button editor and the label shown for each enum value, and ValueString renders the
 * whole register in hex.
 */
using OBDEREN.PRINOMEX.Domain.Protocols;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    //Name: MFR_CONFIG1

    [System.ComponentModel.TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286MfrConfig1RegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// When fvp is null the base gets a null name, but the null fvp and a newly built field
        /// array are still passed on.
        /// </summary>
        public Obderen4286MfrConfig1RegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Shared by all instances and reassigned on every calcFields call, so it holds the array
        /// from the most recent construction.
        /// </summary>
        static FieldDefLong[] _FieldDefLongs;
        /// <summary>
        /// The second argument matches the bit count in each enum's labels: 1 for this 1'b choice,
        /// 4 for ILIM, 2 for FB and VDTH, 3 for COOLING_DL. The definitions are static, so every
        /// instance uses the same ones against its own dataValue.
        /// </summary>
        static FieldDefLong fieldThermTmr = new FieldDefLong(14, 1);
        static FieldDefLong fieldIlim = new FieldDefLong(13, 4);
        static FieldDefLong fieldFb = new FieldDefLong(9, 2);
        static FieldDefLong fieldVdth = new FieldDefLong(6, 2);
        static FieldDefLong fieldCoolingDl = new FieldDefLong(4, 3);
        static FieldDefLong fieldVRangeSelect = new FieldDefLong(1, 1);
        static FieldDefLong fieldVpwrSelect = new FieldDefLong(0, 1);

        ulong _verificationMask = 0xFFFF_FFFF_FFFF_BCE9;

        /// <summary>
        /// Each enum member appears as one radio button, captioned with its
        /// PropertyValueDisplayedAs text.
        /// </summary>
        [SortedProperty(0)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eThermTmr THERM_TMR
        {
            // The getter casts the extracted field to the enum, and the setter writes the enum's
            // numeric value back into the same field of dataValue.
            get { return fieldThermTmr.GetValueAsEnum<eThermTmr>(this.dataValue); }
            set { fieldThermTmr.SetValueAsEnum<eThermTmr>(this.dataValue, value); }
        }

        [SortedProperty(1)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eIlim ILIM
        {
            // The field is 4 bits wide and every one of its 16 codes has a named member, so any
            // stored value maps to a label between 5mV and 20mV.
            get { return fieldIlim.GetValueAsEnum<eIlim>(this.dataValue); }
            set { fieldIlim.SetValueAsEnum<eIlim>(this.dataValue, value); }
        }

        [SortedProperty(2)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eFb FB
        {
            get { return fieldFb.GetValueAsEnum<eFb>(this.dataValue); }
            set { fieldFb.SetValueAsEnum<eFb>(this.dataValue, value); }
        }

        [SortedProperty(4)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eVdth VDTH
        {
            get { return fieldVdth.GetValueAsEnum<eVdth>(this.dataValue); }
            set { fieldVdth.SetValueAsEnum<eVdth>(this.dataValue, value); }
        }

        [SortedProperty(6)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eCoolingDl COOLING_DL
        {
            get { return fieldCoolingDl.GetValueAsEnum<eCoolingDl>(this.dataValue); }
            set { fieldCoolingDl.SetValueAsEnum<eCoolingDl>(this.dataValue, value); }
        }

        [SortedProperty(7)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eVRange VRANGE_SELECT
        {
            get { return fieldVRangeSelect.GetValueAsEnum<eVRange>(this.dataValue); }
            set { fieldVRangeSelect.SetValueAsEnum<eVRange>(this.dataValue, value); }
        }

        [SortedProperty(10)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eVPowerSelect VPWR_SELECT
        {
            get { return fieldVpwrSelect.GetValueAsEnum<eVPowerSelect>(this.dataValue); }
            set { fieldVpwrSelect.SetValueAsEnum<eVPowerSelect>(this.dataValue, value); }
        }

        /// <summary>
        /// X16 gives 16 uppercase hex digits, zero padded, so a register holding 0x4A00 shows as
        /// 0000000000004A00.
        /// </summary>
        public override string ValueString => $"{this.dataValue:X16}";

        /// <summary>
        /// Builds a new array on each call and stores it in the static _FieldDefLongs before
        /// returning it. The entries are in descending order of their first argument.
        /// </summary>
        static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new[]
            {
                fieldThermTmr
                ,fieldIlim
                ,fieldFb
                ,fieldVdth
                ,fieldCoolingDl
                ,fieldVRangeSelect
            };
            return _FieldDefLongs;
        }

        /// <summary>
        /// Labels use Verilog literal notation, width'b followed by the bits, so "(1'b 1)" means
        /// the single bit is set.
        /// </summary>
        public enum eThermTmr
        {

            [PropertyValueDisplayedAs("(1'b 0) Traditional timer")]
            Traditional = 0,
            [PropertyValueDisplayedAs("(1'b 1) Thermal timer")]
            Thermal = 1,
        }

        public enum eIlim
        {
            /// <summary>
            /// Each step of the 4-bit code adds 1mV to a 5mV base. For example, 4'b 0101 is 5,
            /// which gives 5 + 5 = 10mV, the Ilim10 member.
            /// </summary>
            [PropertyValueDisplayedAs("(4'b 0000) 5mV")]
            Ilim5 = 0x0,
            [PropertyValueDisplayedAs("(4'b 0001) 6mV")]
            Ilim6 = 0x1,
            [PropertyValueDisplayedAs("(4'b 0010) 7mV")]
            Ilim7 = 0x2,
            [PropertyValueDisplayedAs("(4'b 0011) 8mV")]
            Ilim8 = 0x3,
            [PropertyValueDisplayedAs("(4'b 0100) 9mV")]
            Ilim9 = 0x4,
            [PropertyValueDisplayedAs("(4'b 0101) 10mV")]
            Ilim10 = 0x5,
            [PropertyValueDisplayedAs("(4'b 0110) 11mV")]
            Ilim11 = 0x6,
            [PropertyValueDisplayedAs("(4'b 0111) 12mV")]
            Ilim12 = 0x7,
            [PropertyValueDisplayedAs("(4'b 1000) 13mV")]
            Ilim13 = 0x8,
            [PropertyValueDisplayedAs("(4'b 1001) 14mV")]
            Ilim14 = 0x9,
            [PropertyValueDisplayedAs("(4'b 1010) 15mV")]
            Ilim15 = 0xA,
            [PropertyValueDisplayedAs("(4'b 1011) 16mV")]
            Ilim16 = 0xB,
            [PropertyValueDisplayedAs("(4'b 1100) 17mV")]
            Ilim17 = 0xC,
            [PropertyValueDisplayedAs("(4'b 1101) 18mV")]
            Ilim18 = 0xD,
            [PropertyValueDisplayedAs("(4'b 1110) 19mV")]
            Ilim19 = 0xE,
            [PropertyValueDisplayedAs("(4'b 1111) 20mV")]
            Ilim20 = 0xF,
        }

        public enum eFb
        {
            /// <summary>
            /// The high bit of the code selects the fixed-low-current 10% startup. The low bit
            /// picks 20% (0) or 50% (1) running foldback, so 2'b 11 gives 50/10.
            /// </summary>
            [PropertyValueDisplayedAs("(2'b 00) 20/20% Foldback Running/Startup")]
            Fb20_20 = 0x0,

            [PropertyValueDisplayedAs("(2'b 01) 50/50% Foldback Running/Startup")]
            Fb50_50 = 0x1,

            [PropertyValueDisplayedAs("(2'b 10) 20/10% Foldback Running/Startup (fixed low current)")]
            Fb20_10 = 0x2,

            [PropertyValueDisplayedAs("(2'b 11) 50/10% Foldback Running/Startup (fixed low current)")]
            Fb50_10 = 0x3,
        }

        public enum eVdth
        {
            /// <summary>
            /// The threshold is 50mV times one more than the code. For example, 2'b 10 is 2, which
            /// gives 3 × 50 = 150mV.
            /// </summary>
            [PropertyValueDisplayedAs("(2'b 00) 50mV")]
            mv50 = 0x0,
            [PropertyValueDisplayedAs("(2'b 01) 100mV")]
            mv100 = 0x1,
            [PropertyValueDisplayedAs("(2'b 10) 150mV")]
            mv150 = 0x2,
            [PropertyValueDisplayedAs("(2'b 11) 200mV")]
            mv200 = 0x3,
        }

        public enum eCoolingDl
        {
            /// <summary>
            /// Each code roughly doubles the delay of the one before, from 0.580s at 000 to 74.2s
            /// at 111.
            /// </summary>
            [PropertyValueDisplayedAs("(3'b 000) 0.580s")]
            CoolingDl_0p580 = 0x0,
            [PropertyValueDisplayedAs("(3'b 001) 1.16s")]
            CoolingDl_1p16 = 0x1,
            [PropertyValueDisplayedAs("(3'b 010) 2.32s")]
            CoolingDl_2p32 = 0x2,
            [PropertyValueDisplayedAs("(3'b 011) 4.64s")]
            CoolingDl_4p64 = 0x3,
            [PropertyValueDisplayedAs("(3'b 100) 9.28s")]
            CoolingDl_8p28 = 0x4,
            [PropertyValueDisplayedAs("(3'b 101) 18.6s")]
            CoolingDl_18p6 = 0x5,
            [PropertyValueDisplayedAs("(3'b 110) 37.1s")]
            CoolingDl_37p1 = 0x6,
            [PropertyValueDisplayedAs("(3'b 111) 74.2s")]
            CoolingDl_74p2 = 0x7,
        }

        public enum eVRange
        {
            /// <summary>
            /// The set bit selects the 102.4V range, four times the 25.6V range of the clear bit.
            /// </summary>
            [PropertyValueDisplayedAs("(1'b 0) 25.6V")]
            V25p6 = 0,
            [PropertyValueDisplayedAs("(1'b 1) 102.4V")]
            V102p4 = 1,
        }

        public enum eVPowerSelect
        {
            /// <summary>
            /// Clear selects the attenuated VDD voltage for input power. Set selects the attenuated
            /// SOURCE voltage for FET power.
            /// </summary>
            [PropertyValueDisplayedAs("(1'b 0) VIN (Attenuated VDD Voltage for Input Power)")]
            Vin = 0,
            [PropertyValueDisplayedAs("(1'b 1) VOUT (Attenuated SOURCE Voltage for FET Power)")]
            Vout = 1,
        }

    }
}
