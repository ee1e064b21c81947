/*
 * Keeps one process-wide buffer of field values: copying replaces the buffer, and pasting writes
 * every buffered value, by field name, into each target property bag.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface
{
	class CltCopyPasteManager
	{
		static CltCopyPasteManager msInstance = new CltCopyPasteManager();
		public static CltCopyPasteManager Instance { get { return msInstance; } }

		List<FieldValuePair> mBuffer = new List<FieldValuePair>();

		/// <summary>
		/// The given values replace the buffer; a later paste copies them.
		/// </summary>
		public void CopySettingsIn(IEnumerable<FieldValuePair> fvp)
		{
			// Building a new list enumerates the input once now, so the buffer does not follow
			// later changes to the source sequence.
			mBuffer = new List<FieldValuePair>(fvp);
		}

		public void PasteSettingsToTargets(IEnumerable<PagePropertyBag> bags)
		{
			foreach ( PagePropertyBag bag in bags )
			{
				foreach ( FieldValuePair val in mBuffer )
				{
					bag.CopyValueFrom( val.FieldInformation.Name, val.CurrentValue );
				}
			}
		}
	}
}
