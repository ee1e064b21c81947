/*
 * Models a read-only ripple register with no field definitions. Ripple takes the raw 16-bit
 * current value and converts it with this device's ripple direct-mode coefficients, and
 * ValueString shows the result to three significant figures in mV.
 */
using System;
using System.ComponentModel;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// This is a READ ONLY register.
	/// </summary>
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class Obderen9899RippleRegModel : RegisterModelBase
	{
		public Obderen9899RippleRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
		{
		}

		[Browsable(false)]
		[PropertyDisable]
		[SortedProperty(2)]
		public double Ripple
		{
			get
			{
				ushort fieldVal= _fvp.CurrentValue.RawUShortVal;
				double ripple = directConvert(fieldVal, CltPmbusCommand.Coefficients.Obderen9899.Ripple);
				return ripple;
			}
		}



		public override string ValueString
		{
			get
			{
				return String.Format(NumUtil.FormatNum(Ripple, SigFigs:3, Unit:"mV"));
			}
		}


		private double directConvert(UInt16 val, CltPmbusCommand.DirectCoefficients coef)
		{
			// Hands the coefficient set's M, B, R and two's-complement flag to the shared
			// direct-mode converter.
			return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
		}
	}
}
