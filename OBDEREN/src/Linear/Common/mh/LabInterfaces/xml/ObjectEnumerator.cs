/*
 * Steps through an object array for the IEnumerable classes here, which hand it their backing
 * arrays directly. The position starts at -1 and MoveNext advances it. Current is valid only after
 * MoveNext has returned true and before the position passes the end.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces.xml
{
    public class ObjectEnumerator : IEnumerator
    {
        #region variables
        private readonly object[] nodes;
        private int currentData;
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectEnumerator(object[] nodes)
        {
            currentData = -1;
            this.nodes = nodes;
        }

        public object Current
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (nodes == null)
                {
                    throw new InvalidOperationException("There are no elements to enumerate");
                }
                // Before the first MoveNext, or after Reset, the position is -1.
                if (currentData < 0)
                {
                    throw new InvalidOperationException();
                }
                if (currentData >= nodes.Length)
                {
                    throw new InvalidOperationException();
                }
                return nodes[currentData];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MoveNext()
        {
            if (nodes == null)
            {
                return false;
            }
            // With three nodes, the calls return true at positions 0, 1 and 2 and false at 3; a
            // null array always gives false.
            currentData++;
            return currentData < nodes.Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            currentData = -1;
        }
    }
}
