using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Utilities;
using System;
using System.ComponentModel;  // typedesc
using System.Reflection;  // for build property descriptor
using VisualHint.SmartPropertyGrid;  // smart property grid

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Model for the Obderen4215 ADIN_G register.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4215AdinGRegModel : RegisterModelBase
    {
        public Obderen4215AdinGRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        /// <summary>
        /// Get ADIN reading in Volts
        /// </summary>
        [Browsable(false)]
        [SortedProperty(2)]
        [PropertyDisable]
        public double AdcVoltage
        {
            // The raw 16-bit word is decoded with the direct-mode coefficients for ADIN_G. The
            // property is hidden from the grid, and ValueString shows the volts instead.
            get { return directConvert(_fvp.CurrentValue.RawUShortVal, CltPmbusCommand.Coefficients.Obderen4215.ADIN_G); }
        }

        /// <summary>
        /// Value of the model represented as a human readable (s)tring
        /// </summary>
        public override string ValueString
        {
            get
            {
                // Don't use WordFormatParams at all here
                return String.Format(NumUtil.FormatNum(AdcVoltage, 3, "R", false));
            }
        }

        /// <summary>
        /// Convert a direct mode value to a float.
        /// </summary>
        private double directConvert(UInt16 val, CltPmbusCommand.DirectCoefficients coef)
        {
            // M, B and R are the PMBus direct-format coefficients. TwosComp selects whether the
            // raw word is read as signed before scaling.
            return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
        }
    }
}
