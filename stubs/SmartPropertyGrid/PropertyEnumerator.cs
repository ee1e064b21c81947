// Stand-in for VisualHint.SmartPropertyGrid (SmartPropertyGrid.Net, commercial, not to be had here):
// enumerators that walk the rows of the grid, written from their callers.
using System;
using System.Collections.Generic;

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>
    /// A position in the tree of rows. The walk runs over a range: every row (deep), the visible rows
    /// (visible deep) or the rows of one level (sibling). The left bound is the position before the range
    /// and the right bound the position after it; with <see cref="RestrictedToThisLevelAndUnder"/> the range
    /// is cut down to the rows below the row above the current one (sibling) or below the current row (deep),
    /// and that row is then the left bound.
    /// </summary>
    public abstract class PropertyEnumerator
    {
        private readonly PropertyGrid _grid;
        private Property _node;
        private bool _atEnd;
        private Property _anchor;
        private bool _restricted;

        internal PropertyEnumerator(PropertyGrid grid, Property node)
        {
            _grid = grid;
            _node = node;
            _atEnd = node == null;
            _anchor = grid.Root;
        }

        internal PropertyGrid Grid
        {
            get { return _grid; }
        }

        internal Property Node
        {
            get { return _atEnd ? null : _node; }
        }

        internal Property Anchor
        {
            get { return _anchor; }
        }

        internal void SetAnchor(Property anchor)
        {
            _anchor = anchor;
        }

        /// <summary>The row at this position; null on a bound.</summary>
        public Property Property
        {
            get
            {
                if (_atEnd || _node == null || _node == _grid.Root)
                {
                    return null;
                }
                return _node;
            }
        }

        public int Depth
        {
            get { return _atEnd || _node == null ? -1 : _node.Depth; }
        }

        public bool HasParent
        {
            get { return !_atEnd && _node != null && _node.Parent != null && _node.Parent != _grid.Root; }
        }

        public PropertyEnumerator Parent
        {
            get
            {
                Property parent = _atEnd || _node == null ? null : _node.Parent;
                if (parent == null || parent == _grid.Root)
                {
                    return RightBound;
                }
                return Make(parent);
            }
        }

        /// <summary>An enumerator over the children of this row, placed on the first child.</summary>
        public PropertyEnumerator Children
        {
            get
            {
                Property node = Node;
                var e = new PropertySiblingEnumerator(_grid, node != null && node.Children.Count > 0 ? node.Children[0] : null);
                e._anchor = node ?? _grid.Root;
                e._restricted = true;
                return e;
            }
        }

        public bool RestrictedToThisLevelAndUnder
        {
            get { return _restricted; }
            set
            {
                _restricted = value;
                if (!value)
                {
                    _anchor = _grid.Root;
                }
                else if (this is PropertySiblingEnumerator)
                {
                    _anchor = Node == null ? _anchor : (Node.Parent ?? _grid.Root);
                }
                else
                {
                    _anchor = Node ?? _anchor;
                }
            }
        }

        /// <summary>The position after the last row of the range.</summary>
        public PropertyEnumerator RightBound
        {
            get
            {
                PropertyEnumerator e = Make(null);
                e._anchor = _anchor;
                e._restricted = _restricted;
                return e;
            }
        }


        public void MoveToLeftBound()
        {
            _node = _anchor;
            _atEnd = false;
        }


        public PropertyEnumerator MoveNext()
        {
            if (!_atEnd)
            {
                _node = Next(_node);
                _atEnd = _node == null;
            }
            return this;
        }


        public PropertyEnumerator GetDeepEnumerator()
        {
            return Copy(new PropertyDeepEnumerator(_grid, Node));
        }

        public PropertyEnumerator GetVisibleDeepEnumerator()
        {
            return Copy(new PropertyVisibleDeepEnumerator(_grid, Node));
        }

        public PropertyEnumerator GetSiblingEnumerator()
        {
            return Copy(new PropertySiblingEnumerator(_grid, Node));
        }

        internal PropertyEnumerator Clone()
        {
            PropertyEnumerator e = Make(Node);
            e._anchor = _anchor;
            e._restricted = _restricted;
            if (!_atEnd && _node == _grid.Root)
            {
                e._node = _node;
                e._atEnd = false;
            }
            return e;
        }

        private PropertyEnumerator Copy(PropertyEnumerator e)
        {
            if (!_atEnd && _node != null && _node == _grid.Root)
            {
                e._node = _node;
                e._atEnd = false;
            }
            return e;
        }

        /// <summary>The row after <paramref name="node"/> in this walk and range, or null.</summary>
        internal abstract Property Next(Property node);

        internal abstract PropertyEnumerator Make(Property node);

        /// <summary>True when <paramref name="node"/> lies inside the subtree of the anchor.</summary>
        internal bool InRange(Property node)
        {
            for (Property p = node; p != null; p = p.Parent)
            {
                if (p == _anchor)
                {
                    return node != _anchor;
                }
            }
            return false;
        }

        internal static Property NextPreOrder(Property node, bool visibleOnly)
        {
            if (node.Children.Count > 0 && (!visibleOnly || node.Parent == null || node.Expanded))
            {
                foreach (Property child in node.Children)
                {
                    if (!visibleOnly || child.Visible)
                    {
                        return child;
                    }
                }
            }
            for (Property p = node; p != null && p.Parent != null; p = p.Parent)
            {
                List<Property> siblings = p.Parent.Children;
                for (int i = siblings.IndexOf(p) + 1; i < siblings.Count; i++)
                {
                    if (!visibleOnly || siblings[i].Visible)
                    {
                        return siblings[i];
                    }
                }
            }
            return null;
        }

        public static PropertyEnumerator operator ++(PropertyEnumerator e)
        {
            return e.Clone().MoveNext();
        }


        public static bool operator ==(PropertyEnumerator a, PropertyEnumerator b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return false;
            }
            return a._atEnd == b._atEnd && (a._atEnd || a._node == b._node);
        }

        public static bool operator !=(PropertyEnumerator a, PropertyEnumerator b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj as PropertyEnumerator;
        }

        public override int GetHashCode()
        {
            return _atEnd || _node == null ? 0 : _node.GetHashCode();
        }
    }

    /// <summary>Walks every row, children after their parent.</summary>
    public class PropertyDeepEnumerator : PropertyEnumerator
    {
        internal PropertyDeepEnumerator(PropertyGrid grid, Property node)
            : base(grid, node)
        {
        }

        internal override Property Next(Property node)
        {
            Property next = NextPreOrder(node, false);
            return next != null && InRange(next) ? next : null;
        }

        internal override PropertyEnumerator Make(Property node)
        {
            return new PropertyDeepEnumerator(Grid, node);
        }
    }

    /// <summary>Walks the rows that are shown: visible rows whose parents are expanded.</summary>
    public class PropertyVisibleDeepEnumerator : PropertyEnumerator
    {
        internal PropertyVisibleDeepEnumerator(PropertyGrid grid, Property node)
            : base(grid, node)
        {
        }

        internal override Property Next(Property node)
        {
            Property next = NextPreOrder(node, true);
            return next != null && InRange(next) ? next : null;
        }

        internal override PropertyEnumerator Make(Property node)
        {
            return new PropertyVisibleDeepEnumerator(Grid, node);
        }
    }

    /// <summary>Walks the rows of one level.</summary>
    public class PropertySiblingEnumerator : PropertyEnumerator
    {
        internal PropertySiblingEnumerator(PropertyGrid grid, Property node)
            : base(grid, node)
        {
            if (node != null && node.Parent != null)
            {
                SetAnchor(node.Parent);
            }
        }

        internal override Property Next(Property node)
        {
            if (node == Anchor)
            {
                return node.Children.Count > 0 ? node.Children[0] : null;
            }
            if (node.Parent == null)
            {
                return null;
            }
            List<Property> siblings = node.Parent.Children;
            int i = siblings.IndexOf(node) + 1;
            return i < siblings.Count ? siblings[i] : null;
        }

        internal override PropertyEnumerator Make(Property node)
        {
            return new PropertySiblingEnumerator(Grid, node);
        }
    }
}
