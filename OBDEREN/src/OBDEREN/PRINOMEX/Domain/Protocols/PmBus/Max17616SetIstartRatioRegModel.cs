/*
 * Holds the startup current-limit ratio as one enumerated field of a register value, shown as
 * radio buttons in a property grid. The constructor passes the command name, the field/value pair
 * and the field list from calcFields to the base. STARTUP_ILIMIT_RATIO reads and writes that field
 * of dataValue through a single static FieldDefLong.
 */
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.Runtime.CompilerServices;
using System.Drawing.Design;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max17616SetIstartRatioRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp gives the base a null name rather than touching PmbusCommand.
        /// </summary>
        public Max17616SetIstartRatioRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Non-editable stuff

        private static FieldDefLong[] _FieldDefLongs;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new[]
            {
            _startupIlimitRatio,
            };
            return _FieldDefLongs;
        }
        #endregion
        static readonly FieldDefLong _startupIlimitRatio = new FieldDefLong(2, 3);

        [SortedProperty(1)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eIstartRatio STARTUP_ILIMIT_RATIO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _startupIlimitRatio.GetValueAsEnum<eIstartRatio>(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _startupIlimitRatio.SetValueAsEnum<eIstartRatio>(dataValue, value); }
        }

        /// <summary>
        /// Code n divides ILIM by 2 to the power n, so 0b011 shows ILIM * 1/8. The three-bit codes
        /// 0b101 to 0b111 have no member.
        /// </summary>
        public enum eIstartRatio : int
        {
            [PropertyValueDisplayedAs("000b: ILIM")]
            ilim1 = 0b000,
            [PropertyValueDisplayedAs("001b: ILIM * 1/2")]
            ilim2 = 0b001,
            [PropertyValueDisplayedAs("010b: ILIM * 1/4")]
            ilim4 = 0b010,
            [PropertyValueDisplayedAs("011b: ILIM * 1/8")]
            ilim8 = 0b011,
            [PropertyValueDisplayedAs("100b: ILIM * 1/16")]
            ilim16 = 0b100,
        }

        /// <summary>
        /// Returns FormatString run through string.Format without arguments.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Format(FormatString); }
        }
    }
}
