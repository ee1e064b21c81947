/*
 * Converts one raw 16-bit PMBus reading with the ADIN_G direct-mode coefficients. It shows the
 * result as a visible grid property and in a combined text value.
 */
using System.ComponentModel;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class Obderen4260AdinRegModel:RegisterModelBase
	{
		/// <summary>
		/// A null pair is passed on with a null name, and no bit fields are defined.
		/// </summary>
		public Obderen4260AdinRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
		{
		}

		/// <summary>
		/// Uses the same ADIN_G coefficients as Obderen4260AdinGRegModel, so equal raw words give
		/// equal readings in both views.
		/// </summary>
		[SortedProperty(2)]
		[PropertyDisable]
		public double ADC_READING
		{
			get
			{
				return directConvert(_fvp.CurrentValue.RawUShortVal, CltPmbusCommand.Coefficients.Obderen4260.ADIN_G);
			}
		}
		public override string ValueString
		{
			get
			{
				// Puts the converted reading into {0} three times and the raw word into {1}. For
				// example, 1.5 and 300 give "1.5 (Ldo1.53001.5)<now>", with the number formatted
				// by the current culture.
				return string.Format("{0} (Ldo{0}{1}{0})<now>", new object[] { ADC_READING, _fvp.CurrentValue.RawUShortVal });
			}
		}
		/// <summary>
		/// Passes the raw word and every coefficient field to the shared direct-mode converter.
		/// </summary>
		private double directConvert(ushort val, CltPmbusCommand.DirectCoefficients coef)
		{
			return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
		}
	}
}
