/*
 * Converts one raw 16-bit PMBus reading into a voltage, using the SOURCE_F direct-mode
 * coefficients. It shows the result as a three-decimal text value with no bit fields.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{ 
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class Obderen4215SourceFRegModel:RegisterModelBase
	{
		public Obderen4215SourceFRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
		{
		}

		[SortedProperty(2)]
		[PropertyDisable]
		[Browsable(false)]
		public double AdcVoltage
		{
			get
			{
				// Both the sign handling and the scaling come from the SOURCE_F coefficient set.
				return directConvert(_fvp.CurrentValue.RawUShortVal, CltPmbusCommand.Coefficients.Obderen4215.SOURCE_F);
			}
		}
		public override string ValueString
		{
			get
			{
				// FormatNum gives the number three decimals followed by "V, ", and string.Format
				// with no arguments passes that text through.
				return string.Format(NumUtil.FormatNum(AdcVoltage, 3, "V, ", false), new object[0]);
			}
		}
		private double directConvert(ushort val, CltPmbusCommand.DirectCoefficients coef)
		{
			return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
		}
	}
}
