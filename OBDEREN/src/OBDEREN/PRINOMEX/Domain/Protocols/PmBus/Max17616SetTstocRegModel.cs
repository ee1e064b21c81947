/*
 * Exposes the overcurrent limit time as a single enumerated field of a register value, picked with
 * radio buttons in a property grid. The constructor forwards the command name, the field/value
 * pair and the field list from calcFields to the base. OC_LIMIT_TIME reads and writes the field in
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
    public class Max17616SetTstocRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// For a null fvp the base receives a null name, and PmbusCommand is never read.
        /// </summary>
        public Max17616SetTstocRegModel(FieldValuePair fvp)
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
            _ocLimitTime,
            };
            return _FieldDefLongs;
        }
        #endregion
        static readonly FieldDefLong _ocLimitTime = new FieldDefLong(1, 2);

        [SortedProperty(1)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eTstoc OC_LIMIT_TIME
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ocLimitTime.GetValueAsEnum<eTstoc>(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ocLimitTime.SetValueAsEnum<eTstoc>(dataValue, value); }
        }

        /// <summary>
        /// All four two-bit codes are named. The time grows with the code, from 400 us at 0b00 to
        /// 24 ms at 0b11.
        /// </summary>
        public enum eTstoc : int
        {
            [PropertyValueDisplayedAs("00b: 400 us")]
            us400 = 0b00,
            [PropertyValueDisplayedAs("01b: 1 ms")]
            ms1 = 0b01,
            [PropertyValueDisplayedAs("10b: 4 ms")]
            ms4 = 0b10,
            [PropertyValueDisplayedAs("11b: 24 ms")]
            ms24 = 0b11,
        }

        /// <summary>
        /// Formats the base FormatString with no arguments.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Format(FormatString); }
        }
    }
}
