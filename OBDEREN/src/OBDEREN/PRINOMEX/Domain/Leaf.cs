/*
 * Abstract base for tree nodes that can be visited. Subclasses supply the child sequence and
 * visitor dispatch, and this class builds child-key lookup and an array copy on top of that
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace OBDEREN.PRINOMEX.Domain
{
    public abstract class Leaf:MarshalByRefObject,ILeaf
    {
        #region private members
        #endregion

        #region protected members
        #endregion

        #region public members
        #endregion

        #region public interface members
        public abstract IEnumerable<ILeaf> ChildLeaves { get; }
        public abstract void AcceptVisitor(IVisitor visitor);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool HasChildWithKey(string key)
        {
            foreach (ILeaf leaf in ChildLeaves)
            {
                // Only direct children that are TaggedLeaf can match, compared by ordinal,
                // case-sensitive Name equality. The scan stops at the first match, and no children
                // means false.
                if ((leaf is TaggedLeaf) && (((TaggedLeaf)leaf).Name == key)) return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Kept out of XML serialization because the value is derived from ChildLeaves.
        /// </summary>
        [XmlIgnore]
        public ILeaf[] Children
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Re-enumerates ChildLeaves on every access and returns a fresh array, so changes
                // to it don't reach the leaf.
                return new List<ILeaf>(ChildLeaves).ToArray();
            }
        }

        #region Constructors
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected Leaf()
        {
        }
        #endregion

    }
}
