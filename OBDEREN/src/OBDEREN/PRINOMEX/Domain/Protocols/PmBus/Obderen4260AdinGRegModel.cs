/*
 * Converts one raw 16-bit PMBus reading into a voltage, using the ADIN_G direct-mode coefficients.
 * It shows the result as a three-decimal text value.
 */
using System.ComponentModel;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{ 
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class Obderen4260AdinGRegModel:RegisterModelBase
	{
		public Obderen4260AdinGRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
		{
		}

		/// <summary>
		/// Hidden from the grid by Browsable(false), so it only feeds ValueString.
		/// </summary>
		[Browsable(false)]
		[SortedProperty(2)]
		[PropertyDisable]
		public double AdcVoltage
		{
			get
			{
				// Reads the raw word anew on every access, so the result follows the pair's
				// current value.
				return directConvert(_fvp.CurrentValue.RawUShortVal, CltPmbusCommand.Coefficients.Obderen4260.ADIN_G);
			}
		}
		public override string ValueString
		{
			get
			{
				return string.Format(NumUtil.FormatNum(AdcVoltage, 3, "V, ", false), new object[0]);
			}
		}
		/// <summary>
		/// The raw word is scaled with the m, b and R coefficients and the two's-complement setting
		/// of the given set.
		/// </summary>
		private double directConvert(ushort val, CltPmbusCommand.DirectCoefficients coef)
		{
			return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
		}
	}
}
