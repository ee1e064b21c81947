/*
 * Presents a direct-format voltage register by supplying conversion settings that
 * RegisterModelDirectBase uses to turn the raw code into volts and back. RealWorldValue links
 * codeValue to a double, and ValueString formats that double with the volt unit.
 */
using System.ComponentModel;
using System.Numerics;

using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Ltm4719VoltageRegModel : RegisterModelDirectBase
    {
        public Ltm4719VoltageRegModel(FieldValuePair fvp) : base(fvp)
        {
        }
        #region ===== ADC Conversion  ===== 

        /// <summary>
        /// These settings are read by the base conversion: scale m, exponent r, offset b, the
        /// two's-complement flag and the unit text. Here r and b are both zero.
        /// </summary>
        protected override float m { get { return 0.001465f; } }
        protected override int r { get { return 0; } }
        protected override float b { get { return 0.0f; } }
        protected override bool twosComps
        {
            get { return true; }
        }
        protected override string unit { get { return "V"; } }

      
        #endregion

        #region ===== properties ... =====


        /// <summary>
        /// Hidden from the grid. Reading applies codeToValue to codeValue, and assigning stores
        /// valueToCode of the new voltage.
        /// </summary>
        [TypeConverter(typeof(SciVoltageConverter3))]
        [DisplayName("Value in Volts (V)")]
        [PropertyHide]
        [SortedProperty(3)]
        public double RealWorldValue { get { return codeToValue(codeValue); } set { codeValue = valueToCode(value); } }

       

        public override string ValueString
        {
            get
            {
                return string.Format("{0}", Linear.Common.Utilities.NumUtil.FormatNum(RealWorldValue, 3,unit, false));
            }
        }
        #endregion
       
    }
}
