/*
 * Chooses the decimal count for each value from the field's flags: 1 when it is shown as a percent
 * of VOUT, 3 for high-resolution voltage, 4 otherwise. Positive values shown in either of the
 * first two modes get a leading space.
 */
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public class VoutConverter : MySingleConverter
	{
		public VoutConverter()
			: base (4)
		{

		}

		protected override string convertFloat(FieldValuePair fvp, float value)
		{
			var showTheExtraDigit = fvp != null && fvp.DisplayVoltageHiRes;
			var showPercentage = fvp != null && fvp.PmbusCommand.ShowValueAsPercentOfVout;
			if (showPercentage)
			{
				// Changes the converter's own NumDecimalPlaces on every call. The percentage flag
				// is checked first, so it wins over high resolution.
				NumDecimalPlaces = 1;
			}
			else if (showTheExtraDigit)
			{
				NumDecimalPlaces = 3;
			}
			else
			{
				NumDecimalPlaces = 4;
			}
			string s = base.convertFloat(fvp, value);
			if (showTheExtraDigit || showPercentage)
			{
				// Zero and negative values get no space, so positive values end up the same width
				// as negatives with their minus sign.
				if (value > 0)
				{
					s = " " + s;
				}
			}

			return s;
		}
	}
}
