/*
 * Attribute that keeps the filter names given where it is applied, in their given order, exposed
 * through a getter-only list.
 */
using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain
{
	/// <exclude />
	public class FiltersIncludedInAttribute : Attribute
	{
		private List<string>				_filtersIncludedIn;

		public FiltersIncludedInAttribute(params string[] filters)
		{
			_filtersIncludedIn = new List<string>();
			// With no arguments, params passes an empty array, so the list stays empty.
			_filtersIncludedIn.AddRange(filters);
		}

		public List<string> FiltersIncludedIn { get { return _filtersIncludedIn; } }
	}
}
