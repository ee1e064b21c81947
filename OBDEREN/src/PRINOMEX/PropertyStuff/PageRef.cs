/*
 * A key that names one page of one chip by its chip Guid and page number. Equality and hashing use
 * both fields. So two separately created PageRef objects with the same chip and page are equal and
 * hash alike, which lets dictionaries find entries with newly built references.
 */
using System;
using Linear.Common.Interfaces;
using System.Runtime.CompilerServices;

namespace PRINOMEX.PropertyStuff {
	/// <summary>
	/// Immutable Page Reference
	/// </summary>
	[Serializable]
	public class PageRef:IPageRef, IEquatable<PageRef> {
		#region Construction
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PageRef(Guid chipGuid, int pageNum) {
			// The two fields are set only here and exposed only through getters, which keeps
			// equality and the hash stable while an instance sits in a dictionary.
			_ChipId = chipGuid;
			_pageNum = pageNum;
		}
		#endregion
	
		#region properties



		public Guid ChipId {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _ChipId; }
		}

		public int PageNum {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _pageNum; }
		}
		#endregion
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Equals(PageRef pageRef) {
			if (pageRef == null) {
				return false;
			}

			// Guids compare by value, so a PageRef holding chip G and page 1 equals any other
			// PageRef holding G and 1.
			return Object.Equals(_ChipId, pageRef._ChipId) && _pageNum == pageRef._pageNum;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Equals(object obj) {
			// The same reference is equal at once. Any other object that is not a PageRef becomes
			// null in the cast below and so compares unequal.
			if (this == obj) {
				return true;
			}
			return Equals(obj as PageRef);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetHashCode() {
			// Equal refs give equal hashes because both inputs are part of equality. For example,
			// page 2 adds 58 to the Guid's hash, and page 0 adds nothing.
			return _ChipId.GetHashCode() + 29*_pageNum;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString() {
			// Produces the chip id, a colon and the page number, so page 3 ends in ":3". The trace
			// lines in PhysicalPageRegistry print keys in this form.
			return string.Format("{0}:{1}", _ChipId, _pageNum);
		}

		#region Member Vars
		private Guid _ChipId;
		private int _pageNum;
		#endregion
	}
}
