/*
 * Presents one PMBus register as a voltage. RegisterModelBase gets no bit fields, and AdcVoltage
 * converts the current raw 16-bit value with the Obderen4280 ADIN_G direct-format coefficients.
 * ValueString shows the result with the unit "V". Unlike the Obderen4261 voltage models, its
 * TypeConverter is HexFieldsByteRegConverter.
 */
using System;
using Linear.Common.Utilities;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
    /// <summary>
    /// Shows the ADIN_G reading as a voltage, converted with the Obderen4280 ADIN_G coefficients.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4280AdinGRegModel : RegisterModelBase {
        public Obderen4280AdinGRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }


        #region Public Accessors (properties)
        [SortedProperty(2)]
        [PropertyDisable]
        [Browsable(false)]
        public double AdcVoltage {
            get {
                return directConvert(_fvp.CurrentValue.RawUShortVal, CltPmbusCommand.Coefficients.Obderen4280.ADIN_G);
            }
        }
        #endregion

        public override String ValueString {
            get {
                return String.Format("{0}", NumUtil.FormatNum(AdcVoltage, 3, "V"));
            }
        }
        private double directConvert(ushort val, CltPmbusCommand.DirectCoefficients coef) {
            // M, B and R go in as the PMBus direct-format slope, offset and exponent, with
            // TwosComp passed through as given.
            return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
        }
    }
}
