/*
 * Attribute that keeps the category names given where it is applied, in their given order, exposed
 * through a getter-only list.
 */
using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain
{
	/// <exclude />
	public class SecondCategoryAttribute : Attribute 
	{
		private List<string>				_secondCategory;

		public SecondCategoryAttribute(params string[] categories)
		{
			_secondCategory = new List<string>();
			// Omitting arguments leaves the list empty rather than null.
			_secondCategory.AddRange(categories);
		}

		public List<string> SecondCategory { get { return _secondCategory; } }
	}
}
