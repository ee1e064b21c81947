/*
 * Presents one register value as three property-grid fields: a two-bit reset mode, a one-bit
 * reboot flag and a three-bit reboot delay code. The constructor passes calcFields() to the base
 * class along with the register name. calcFields fills a static list of field definitions. Each
 * property reads and writes its own bits of the shared dataValue through its FieldDefLong, so a
 * write to one property is seen by the others' getters.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using System.Design;
using System.Linq;
using LorveRia.Plugin;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286MfrRebootControlRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// The register name is taken from fvp.PmbusCommand.Name; a null fvp passes a null name to
        /// the base instead of throwing here.
        /// </summary>
        public Obderen4286MfrRebootControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Only three of the four two-bit codes are named, so a raw value of 3 maps to no member.
        /// </summary>
        public enum eRbtInit
        {
            [PropertyValueDisplayedAs("(2'b 00) Reset and Read Config from EEPROM")]
            ResetReadFromEE = 0,
            [PropertyValueDisplayedAs("(2'b 01) Reset and use Hardware Defaults")]
            ResetUseHWDefaults = 1,
            [PropertyValueDisplayedAs("(2'b 10) No Reset, FETs cycled off/on after RBT_DL")]
            CycleFetsWithDelay = 2,
        }

        /// <summary>
        /// Each step doubles the delay, so code n gives about 0.580 s times 2^n; code 7 gives 0.580
        /// * 128 = 74.2 s.
        /// </summary>
        public enum eRbtDl
        {
            [PropertyValueDisplayedAs("(3'b 000) 0.580s")]
            RbtDl_0p580 = 0,
            [PropertyValueDisplayedAs("(3'b 001) 1.16s")]
            RbtDl_1p16 = 1,
            [PropertyValueDisplayedAs("(3'b 010) 2.32s")]
            RbtDl_2p32 = 2,
            [PropertyValueDisplayedAs("(3'b 011) 4.64s")]
            RbtDl_4p64 = 3,
            [PropertyValueDisplayedAs("(3'b 100) 9.28s")]
            RbtDl_9p28 = 4,
            [PropertyValueDisplayedAs("(3'b 101) 18.6s")]
            RbtDl_18p6 = 5,
            [PropertyValueDisplayedAs("(3'b 110) 37.1s")]
            RbtDl_37p1 = 6,
            [PropertyValueDisplayedAs("(3'b 111) 74.2s")]
            RbtDl_74p2 = 7,
        }

        /// <summary>
        /// Reassigned by calcFields on every construction; the entries are always the same static
        /// definitions, so the array stays equal across instances.
        /// </summary>
        private static FieldDefLong[] _FieldDefLongs = null;

        /// <summary>
        /// FieldDefLong takes (start bit, width): RBT_INIT spans bits 6:5, REBOOT is bit 3, RBT_DL
        /// spans bits 4:2.
        /// </summary>
        private static FieldDefLong fieldRbtInit = new FieldDefLong(5, 2);
        private static FieldDefLong fieldReboot = new FieldDefLong(3, 1);
        private static FieldDefLong fieldRbtDl = new FieldDefLong(2, 3);

        /// <summary>
        /// SortedProperty values 1, 2 and 3 set the grid order RBT_INIT, REBOOT, RBT_DL.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eRbtInit RBT_INIT
        {
            // Converts the two raw bits to eRbtInit; a raw 2 reads as CycleFetsWithDelay.
            get { return fieldRbtInit.GetValueAsEnum<eRbtInit>(this.dataValue); }
            set { fieldRbtInit.SetValueAsEnum<eRbtInit>(this.dataValue, value); }
        }

        [PropertyFeel("checkbox")]
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Reboot", "(1'b 0) No Reboot")]
        public bool REBOOT
        {
            // Returns true when the single bit at position 3 is set.
            get { return fieldReboot.GetValueAsBool(this.dataValue); }
            set { fieldReboot.SetValueAsBool(this.dataValue, value); }
        }

        [PropertyFeel("radiobutton")]
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eRbtDl RBT_DL
        {
            // A raw code of 4 reads as RbtDl_9p28, shown as "(3'b 100) 9.28s".
            get { return fieldRbtDl.GetValueAsEnum<eRbtDl>(this.dataValue); }
            set { fieldRbtDl.SetValueAsEnum<eRbtDl>(this.dataValue, value); }
        }

        public override string ValueString
        {
            get
            {
                // The text comes from the base class's Fields object, so the format of the listed
                // fields is set there.
                return string.Format("{0}", Fields);
            }
        }

        /// <summary>
        /// Builds the shared static field list in display order; it must list every FieldDefLong
        /// declared above.
        /// </summary>
        private static FieldDefLong[] calcFields()
        {
            // Runs inside the base-constructor argument list, before this constructor's body.
            _FieldDefLongs = new FieldDefLong[]
            {fieldRbtInit, 
            fieldReboot, 
            fieldRbtDl
        };
            return _FieldDefLongs;
        }
    }
}
