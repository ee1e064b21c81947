/*
 * Base for one-byte register models: it shows the value as two hex digits and routes text parsing
 * through ParseByteFrom.
 */
using System;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public class RegisterModelByteBase : RegisterModelBase
	{
		public RegisterModelByteBase(string regName, FieldValuePair fvp, FieldDef[] fieldDefs) :
										base(regName, fvp, fieldDefs)
		{
		}



		[Browsable(false)]
		public override string ValueString
		{
			get
			{
				return string.Format("0x{0:X2}", UShortVal);
			}
		}



		// --------------------
		// --- METHODS
		// --------------------

		public virtual byte? ParseByteFrom(string strVal)
		{
			// Yields null at this level, so ParseFrom gives null unless a subclass overrides one
			// of the two.
			byte? val = null;

			return val;
		}



		public override UInt16? ParseFrom(string strVal)
		{
			byte? val = ParseByteFrom(strVal);
			return (val.HasValue) ? (UInt16)val.Value : (UInt16?)null;
		}
	}
}
