/*
 * Wraps the child elements selected under a parent node as an array of TEnumerableClass objects,
 * sorted once at construction and searched by key. Each element gets a fresh instance through the
 * new() constraint, and ReassignXmlNode binds it to its XmlNode. Lookups and enumeration read that
 * array. When the selection is empty the array stays null, Count reports 0 and the indexer returns
 * null.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Linear.common.mh.LabInterfaces.xml
{
    public class EnumerableXmlNodeList<TEnumerableClass> : IEnumerable
        where TEnumerableClass : EnumerableXmlNode, new()
    {
        #region variables
        private readonly TEnumerableClass[] data;
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EnumerableXmlNodeList(XmlNode xmlParentNode, string enumerableNodeName)
        {
            if (xmlParentNode == null)
            {
                throw new ArgumentNullException("xmlParentNode", "The parent node does not exist");
            }
            XmlNodeList xmlnl = xmlParentNode.SelectNodes(enumerableNodeName);
            if (xmlnl != null && xmlnl.Count > 0)
            {
                data = new TEnumerableClass[xmlnl.Count];
                int i = 0;
                foreach (XmlNode xn in xmlnl)
                {
                    data[i] = new TEnumerableClass();
                    data[i].ReassignXmlNode(xn);
                    i++;
                }
                // Sorts with each item's CompareTo, that is by hash code, and the binary search in
                // the indexer relies on that order.
                Array.Sort(data);
            }
        }

        public TEnumerableClass this[object index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TEnumerableClass entry = null;
                if (data != null)
                {
                    // The search compares each item's hash code with index.GetHashCode(), so the
                    // key matches the item whose GetHashCode equals it; a miss gives a negative
                    // result and the indexer returns null.
                    int indexval = Array.BinarySearch(data, index);
                    if (indexval >= 0 && indexval < data.Length)
                    {
                        entry = data[indexval];
                    }
                }
                return entry;
            }
        }

        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (data == null)
                {
                    return 0;
                }
                return data.Length;
            }
        }

        #region IEnumerable Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator GetEnumerator()
        {
            // The TEnumerableClass array passes as object[] through array covariance; a null array
            // yields an empty enumeration.
            return new ObjectEnumerator(data);
        }

        #endregion
    }
}
