/*
 * Base for objects built from repeated XML elements, which are ordered and matched by hash code.
 * EnumerableXmlNodeList creates each instance with the parameterless constructor and then calls
 * ReassignXmlNode. That call stores the element, reads its name attribute and calls MyNodeAssigned
 * so the derived class can load its own fields. Equality, Compare and CompareTo all work on
 * GetHashCode, which each derived class supplies, so that value serves as both the sort key and
 * the lookup key.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Linear.common.mh.LabInterfaces.xml
{
    public abstract class EnumerableXmlNode : IComparer, IEqualityComparer, IComparable
    {
        #region variables
        private XmlNode myNode;
        /// <summary>
        /// Read by Compare and CompareTo; it stays false unless set, so by default sorting puts
        /// smaller hash codes first.
        /// </summary>
        private bool sortLargestToSmallest;
        private string name;
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected EnumerableXmlNode()
        {
        }

        public abstract override int GetHashCode();

        public abstract int GetHashCode(object obj);

        internal void ReassignXmlNode(XmlNode newNode)
        {
            this.myNode = newNode;
            // The name stays null when the element has no name attribute.
            XmlAttribute xmlAttr = myNode.Attributes["name"];
            if (xmlAttr != null)
            {
                this.name = xmlAttr.Value;
            }
            MyNodeAssigned();
        }

        protected abstract void MyNodeAssigned();

        #region public methods
        public override bool Equals(object o)
        {
            return o.GetHashCode() == GetHashCode();
        }
        #endregion

        #region properties
        protected XmlNode MyNode
        {
            get { return myNode; }
        }

        public bool SortLargestToSmallest
        {
            get { return sortLargestToSmallest; }
            set { sortLargestToSmallest = value; }
        }

        public string Name
        {
            get { return name; }
        }
        #endregion

        #region IComparer Members
        /// <summary>
        /// With the flag set, a hash of 5 for x and 3 for y gives 2, so x orders after y; with the
        /// flag clear the result is -2.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (sortLargestToSmallest)
            {
                return x.GetHashCode() - y.GetHashCode();
            }
            else
            {
                return y.GetHashCode() - x.GetHashCode();
            }

        }

        bool IEqualityComparer.Equals(object x, object y)
        {
            return Compare(x, y) == 0;
        }
        #endregion

        /// <summary>
        /// With the flag clear, this returns this hash minus the other's, so Array.Sort places
        /// smaller hash codes first.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (sortLargestToSmallest)
            {
                return obj.GetHashCode() - this.GetHashCode();
            }
            else
            {
                return this.GetHashCode() - obj.GetHashCode();
            }
        }
    }
}
