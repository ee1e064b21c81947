/*
 * Models the adm1272 RESTART_TIME register as a time in seconds. The base class converts between
 * the raw code and the real value using the fixed datasheet coefficients supplied by the overrides
 * below. RealWorldValue reads codeValue through codeToValue, and writes by clamping the entered
 * seconds and passing them through valueToCode back into codeValue. ValueString formats that same
 * value for the first tab.
 */
using System.ComponentModel;
using OBDEREN.PRINOMEX;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Utilities;
using VisualHint.SmartPropertyGrid;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Adm1272RestartTimeRegModel : RegModelDatasheetDirectBase    // adm1272 RESTART_TIME
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Adm1272RestartTimeRegModel(FieldValuePair fvp)
            : base(fvp)
        { }

        #region ABSTRACT

        /// <summary>
        /// M, R and B are the fixed coefficients the base class uses in both codeToValue and
        /// valueToCode, so changing any one of them changes the displayed value and the code
        /// written back together.
        /// </summary>
        protected override double datasheet_M
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return 10; }
        }
        protected override int datasheet_R
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return 0; }
        }
        protected override double datasheet_B
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return -1; }
        }
        protected override string unit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "S"; }   // seconds
        }
        #endregion

        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [TypeConverter(typeof(SciTimeConverter3))]
        [DisplayName("Value in seconds")]
        public double RealWorldValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return codeToValue(codeValue); }

            // Out-of-range input is clamped, not rejected: 0.05 is stored as the code for 0.1, 30
            // as the code for 25.6, and 5 passes through unchanged.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // logic to require minimum 0.1 and max 25.6
                codeValue = valueToCode(value < 0.1 ? 0.1
                                            : value > 25.6 ? 25.6
                                            : value);
            }
        }

        public override string ValueString
        {   // First Tab, string view of property.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"{NumUtil.FormatNum(RealWorldValue, 1, unit, false)}";
            }
        }
    }
}
