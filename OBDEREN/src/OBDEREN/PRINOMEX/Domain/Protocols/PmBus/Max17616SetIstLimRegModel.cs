/*
 * Models the register that selects an overcurrent limit ratio as a single enumerated field, edited
 * with radio buttons in a property grid. The constructor hands the base the command name, the
 * field/value pair and the field list from calcFields. OC_LIMIT_RATIO gets and sets its value in
 * dataValue through one static FieldDefLong.
 */
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.Runtime.CompilerServices;
using System.Drawing.Design;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max17616SetIstLimRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// When fvp is null, null is passed as the name instead of dereferencing PmbusCommand.
        /// </summary>
        public Max17616SetIstLimRegModel(FieldValuePair fvp)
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
            _ocLimitRatio,
            };
            return _FieldDefLongs;
        }
        #endregion
        static readonly FieldDefLong _ocLimitRatio = new FieldDefLong(1, 2);

        [SortedProperty(1)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eIstLim OC_LIMIT_RATIO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ocLimitRatio.GetValueAsEnum<eIstLim>(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ocLimitRatio.SetValueAsEnum<eIstLim>(dataValue, value); }
        }

        /// <summary>
        /// All four two-bit codes, 0b00 to 0b11, have a member. The display text gives the ratio,
        /// for example 0b10 shows 1.75 : 1.
        /// </summary>
        public enum eIstLim : int
        {
            [PropertyValueDisplayedAs("00b: 1.25 : 1")]
            ratio125 = 0b00,
            [PropertyValueDisplayedAs("01b: 1.50 : 1")]
            ratio150 = 0b01,
            [PropertyValueDisplayedAs("10b: 1.75 : 1")]
            ratio175 = 0b10,
            [PropertyValueDisplayedAs("11b: 2.00 : 1")]
            ratio200 = 0b11,
        }

        /// <summary>
        /// Passes the base FormatString through string.Format with no arguments.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Format(FormatString); }
        }

    }
}
