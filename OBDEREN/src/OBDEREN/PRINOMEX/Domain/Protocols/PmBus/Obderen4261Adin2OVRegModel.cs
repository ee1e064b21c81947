/*
 * Presents one PMBus register as a voltage. The constructor hands the FieldValuePair to
 * RegisterModelBase with no bit fields. AdcVoltage converts the register's current raw 16-bit
 * value with the Obderen4261 ADIN2_OV direct-format coefficients, and ValueString shows that
 * voltage as text.
 */
using System;
using System.ComponentModel;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
    /// <summary>
    /// Shows the ADIN2 over-voltage reading as a voltage, converted with the Obderen4261 ADIN2_OV
    /// coefficients.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4261Adin2OVRegModel : RegisterModelBase {
        public Obderen4261Adin2OVRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }


        #region Public Accessors (properties)
        [PropertyDisable]
        [SortedProperty(2)]
        [Browsable(false)]
        public double AdcVoltage {
            get {
                return directConvert(_fvp.CurrentValue.RawUShortVal, CltPmbusCommand.Coefficients.Obderen4261.ADIN2_OV);
            }
        }
        #endregion

        #region Public Accessors (properties)

        public override String ValueString {
            get {
                return String.Format("{0}", NumUtil.FormatNum(AdcVoltage, 3, "V"));
            }
        }
        private double directConvert(ushort val, CltPmbusCommand.DirectCoefficients coef) {
            // M, B and R go in as the PMBus direct-format slope, offset and exponent, and TwosComp
            // is passed through as given.
            return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
        }
        #endregion
    }
}
