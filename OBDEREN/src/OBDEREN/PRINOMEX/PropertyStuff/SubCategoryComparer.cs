/*
 * Orders category names by their position in Categories.SortedCategories, then by default string
 * comparison when two names share a position. The first Compare call builds a name-to-index map,
 * and the comparer keeps that map for later calls. A name missing from the list gets position 100.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class SubCategoryComparer : IComparer<String>
    {
        Dictionary<string, int> _categoryOrder;


        public int GetHashCode(string obj)
        {
            return obj.GetHashCode();
        }

        public int Compare(string x, string y)
        {
            if (_categoryOrder == null)
            {
                _categoryOrder = new Dictionary<string, int>();

                int index = 0;
                foreach (string cat in Categories.SortedCategories)
                {
                    _categoryOrder.Add(cat, index++);

                }


            }

            // Example: if SortedCategories is ["A","B"], then Compare("B","Z") compares 1 with
            // 100, so B sorts first. Compare("Y","Z") ties at 100 and falls back to string
            // comparison.
            int xOrder = 100;
            int yOrder = 100;

            if (_categoryOrder.ContainsKey(x))
                xOrder = _categoryOrder[x];
            if (_categoryOrder.ContainsKey(y))
                yOrder = _categoryOrder[y];

            if (xOrder == yOrder)
            {
                return Comparer<string>.Default.Compare(x, y);  // Sort alphabetically
            }
            else
            {
                var xx = Comparer<int>.Default.Compare(xOrder, yOrder);
                return xx;  // Sort by the order of the categories
            }
        }
    }
}
