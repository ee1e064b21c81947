/*
 * Builds a string-to-string lookup from child elements, taking the key and the value from two
 * named attributes of each element. The constructor gathers one XmlStringDictionaryElement per
 * selected child. The indexer sorts them on its first call and then binary-searches by key.
 * Ordering and matching both rest on the key's string hash code: XmlStringDictionaryElement
 * compares and equates by indexValue.GetHashCode(), and a key string passed to the search is
 * compared by its own GetHashCode, so equal strings meet. Enumeration hands out the elements
 * through ObjectEnumerator.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Linear.common.mh.LabInterfaces.xml
{
    public class XmlStringDictionary : IEnumerable
    {
        #region variables
        private readonly XmlStringDictionaryElement[] entries;
        /// <summary>
        /// Set on the first indexer read so the array is sorted only once; the constructor leaves
        /// the entries in document order.
        /// </summary>
        private bool sorted;
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XmlStringDictionary(XmlNode parentNode, string childElementName, string indexName, string valueName)
        {
            if (parentNode == null)
            {
                throw new ArgumentNullException("parentNode", "The xml node that houses this dictionary"
                                               + " cannot be null");
            }
            if (String.IsNullOrEmpty(childElementName))
            {
                throw new ArgumentNullException("childElementName", "The xml name of the element containing the data  " +
                                               "cannot be null");
            }
            if (String.IsNullOrEmpty(indexName))
            {
                throw new ArgumentNullException("indexName", "The name assigned to the index value cannot be empty");
            }
            if (String.IsNullOrEmpty(valueName))
            {
                throw new ArgumentNullException("valueName", "The name assigned to the index value cannot be empty");
            }
            // When no child matches, entries stays null, Count is 0, lookups return an empty
            // string and enumeration yields nothing.
            XmlNodeList xmlnl = parentNode.SelectNodes(childElementName);
            if (xmlnl != null && xmlnl.Count > 0)
            {
                entries = new XmlStringDictionaryElement[xmlnl.Count];
                int i = 0;
                foreach (XmlNode xn in xmlnl)
                {
                    // Each child must carry both attributes; the first child that lacks either one
                    // stops construction with an XmlException naming the attribute, the child
                    // element name and the parent's name.
                    XmlNode idx = xn.Attributes.GetNamedItem(indexName);
                    XmlNode val = xn.Attributes.GetNamedItem(valueName);
                    if (idx == null)
                    {
                        throw new XmlException(String.Format("XmlElement {0} in node {1} within node {2} does not exist",
                           indexName, childElementName, parentNode.Name));
                    }
                    if (val == null)
                    {
                        throw new XmlException(String.Format("XmlElement {0} in node {1} within node {2} does not exist",
                           valueName, childElementName, parentNode.Name));
                    }
                    entries[i++] = new XmlStringDictionaryElement(xn, idx.Value, val.Value);
                }
            }
        }

        #region properties
        public string this[string indexValue]
        {
            /// <summary>
            /// If the value is part of the dictionary, this will return the value
            /// associated with the dictionary.  If Not, an empty string is returned
            /// </summary> 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string value = "";
                if (entries != null)
                {
                    // The flag is set before sorting, so later reads go straight to the search.
                    if (!sorted)
                    {
                        sorted = true;
                        Array.Sort(entries);
                    }
                    // Each element's CompareTo compares its key's hash with
                    // indexValue.GetHashCode(); with keys "a" and "b" stored, looking up "b" finds
                    // the element whose key hash equals that of "b". When two children share a
                    // key, either one may be returned.
                    int idx = Array.BinarySearch(entries, indexValue);
                    if (idx >= 0 && idx < entries.Length)
                    {
                        // A miss gives a negative index, which leaves the empty string as the
                        // result.
                        value = entries[idx].ElementValue;
                    }
                }
                return value;
            }
        }

        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (entries == null)
                {
                    return 0;
                }
                return entries.Length;
            }
        }
        #endregion

        #region IEnumerable Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator GetEnumerator()
        {
            return new ObjectEnumerator(entries);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
        }

        #endregion
    }


    /// <summary>
    /// One dictionary entry: the source element plus its key and value strings, identified by the
    /// key's hash code.
    /// </summary>
    public class XmlStringDictionaryElement : IComparable
    {
        #region variables
        private readonly XmlNode myNode;
        private string indexValue;
        private string elementValue;
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XmlStringDictionaryElement(XmlNode myNode, string indexValue, string elementValue)
        {
            this.myNode = myNode;
            this.indexValue = indexValue;
            this.elementValue = elementValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return indexValue.GetHashCode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return String.Format("Index: {0}, Value: {1}", indexValue, elementValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            // Equal when the other object's hash code matches this key's hash code, so an element
            // also equals its own key string.
            return obj.GetHashCode() - GetHashCode() == 0;
        }

        #region properties
        public string IndexValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return indexValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { indexValue = value; }
        }

        public string ElementValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return elementValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { elementValue = value; }
        }

        public XmlNode MyNode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return myNode; }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CompareTo(object obj)
        {
            // Orders by key hash code rather than by string text, so the sorted order need not be
            // alphabetical.
            return GetHashCode().CompareTo(obj.GetHashCode());
        }
    }
}
