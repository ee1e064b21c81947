/*
 * Describes one bit field of a 16-bit register by a mask and a name. GetFieldValue cuts the field
 * out and shifts it down to bit 0, and AreDifferent compares two register values on that field
 * alone. The two masking methods merge two register values: one takes the field from the proposed
 * value, the other takes everything but the field.
 */
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public class BitFieldDefinition
	{
		private UInt16 _mask;
		private string _fieldName;

		// --------------------
		// --- CONSTRUCTORS
		// --------------------

		public BitFieldDefinition(UInt16 mask, string fieldName)
		{
			_mask = mask;
			_fieldName = fieldName;
		}



		// --------------------
		// --- PROPERTIES
		// --------------------
		public string FieldName
		{
			get { return _fieldName; }
		}

		public UInt16 Mask
		{
			get { return _mask; }
		}



		// --------------------
		// --- METHODS
		// --------------------

		public UInt16 GetFieldValue(UInt16 refValue)
		{
			// With mask 0x0030 and refValue 0x00F5, the AND gives 0x0030 and shiftDown moves it
			// down four bits, returning 3.
			UInt16 val = (UInt16)(refValue & _mask);
			return shiftDown(val);
		}



		public bool AreDifferent(UInt16 val1, UInt16 val2)
		{
			return GetFieldValue(val1) != GetFieldValue(val2);
		}



		public UInt16 MaskFieldValue(UInt16 initialValue, UInt16 proposedValue)
		{
			// proposedValue is taken at its register position, not shifted: initial 0x00F5,
			// proposed 0x0010 and mask 0x0030 give 0x00C5 | 0x0010 = 0x00D5.
			UInt16 clean = (UInt16)(initialValue & ~_mask);
			UInt16 dirty = (UInt16)(proposedValue & _mask);
			return (UInt16)(clean | dirty);
		}



		public static BitFieldDefinition Create(UInt16 mask, string fieldName)
		{
			return new BitFieldDefinition(mask, fieldName);
		}


		public UInt16 MaskAllButFieldField(UInt16 initialValue, UInt16 proposedValue)
		{
			UInt16 val = initialValue;
			UInt16 mskInv = (UInt16)~_mask;

			// ~mskInv equals the mask, so the field bits come from initialValue and all other bits
			// from proposedValue, the reverse of MaskFieldValue.
			UInt16 cleared = (UInt16)(val & ~mskInv);
			UInt16 msked = (UInt16)(proposedValue & mskInv);
			return (UInt16)(cleared | msked);
		}



		// --------------------
		// --- PRIVATE METHODS
		// --------------------

		protected UInt16 shiftDown(UInt16 value)
		{
			// Shifts right once for each zero bit below the mask's lowest set bit.
			UInt16 msk = _mask;
			UInt16 val = value;
			while ((msk & 1) != 1)
			{
				msk >>= 1;
				val >>= 1;
			}
			return val;
		}



		private UInt16 shiftUp(UInt16 value)
		{
			UInt16 msk = _mask;
			UInt16 val = value;
			while ((msk & 1) != 1)
			{
				msk >>= 1;
				val <<= 1;
			}
			return val;
		}
	}  // main class ends here.
}
