/*
 * Converts one raw 16-bit PMBus reading into a voltage, using the SENSE_E direct-mode
 * coefficients. It shows the result as a three-decimal text value with no bit fields.
 */
using System.ComponentModel;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class Obderen4215SenseERegModel:RegisterModelBase
	{
		public Obderen4215SenseERegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
		{
		}

		[Browsable(false)]
		[PropertyDisable]
		[SortedProperty(2)]
		public double AdcVoltage
		{
			get
			{
				// The m, b and R coefficients and the two's-complement flag are passed to the
				// direct-mode converter together with the raw word.
				return directConvert(_fvp.CurrentValue.RawUShortVal, CltPmbusCommand.Coefficients.Obderen4215.SENSE_E);
			}
		}
		public override string ValueString
		{
			get
			{
				// Because the argument list is empty, string.Format returns the FormatNum text
				// without substituting anything.
				return string.Format(NumUtil.FormatNum(AdcVoltage, 3, "V, ", false), new object[0]);
			}
		}
		private double directConvert(ushort val, CltPmbusCommand.DirectCoefficients coef)
		{
			return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
		}
	}
}
