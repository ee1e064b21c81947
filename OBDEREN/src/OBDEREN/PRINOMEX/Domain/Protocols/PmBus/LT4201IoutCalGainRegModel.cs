/*
 * Models a register with one field, showing that field in a property grid as a percentage string
 * and the whole register as a hex string.
 */
using System;
using System.ComponentModel;

using VisualHint.SmartPropertyGrid;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class LT4201IoutCalGainRegModel : RegisterModelLongFieldsBase
	{
		public LT4201IoutCalGainRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		#region -------- (1) ---- fields ---------------

		private static FieldDefLong[] _FieldDefLongs;



		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static FieldDefLong[] calcFields()
		{
			// Static initializers run before the first instance is built, so _ioutCalGain is
			// already set here even though it is declared further down.
			_FieldDefLongs = new FieldDefLong[] { _ioutCalGain };
			return _FieldDefLongs;
		}


		private static readonly FieldDefLong _ioutCalGain = new FieldDefLong(14, 15);

		#endregion




		#region -------- (2) ---- properties ----------------

		[SortedProperty(1)]
		public string IOUT_CAL_GAIN
		{
			// The raw field value is shown as a percentage, e.g. 100 becomes "100%".
			get => ((double)_ioutCalGain.GetValue(dataValue)).ToString() + "%";
			set
			{
				// Text that does not parse is ignored, so the register keeps its previous value.
				if( Double.TryParse(getNumericSubstring(value), out double result) )
				{
					ulong validValue = _ioutCalGain.GetValidBitValue(result);
					_ioutCalGain.SetValue(dataValue, validValue);
				}
			}
		}


		/// <summary>
		/// X8 sets a minimum of eight digits, so 255 shows as 0x000000FF, while values wider than
		/// 32 bits print more digits.
		/// </summary>
		public override string ValueString => $"0x{ULongVal.ToString("X8")}";

		#endregion


	}
}
