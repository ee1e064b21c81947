// Stand-in for VisualHint.SmartPropertyGrid (SmartPropertyGrid.Net, commercial, not to be had here):
// a row of the grid (category, subcategory or property), written from its callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>A row of the grid: a category, a subcategory or a property with its value.</summary>
    public class Property
    {
        private readonly List<Property> _children = new List<Property>();
        private readonly Dictionary<string, PropertyValue> _managedValues = new Dictionary<string, PropertyValue>();
        private string _displayName;
        private bool _expanded;
        private bool _visible = true;
        private bool _enabled = true;

        internal Property(PropertyGrid grid, int id, string name)
        {
            ParentGrid = grid;
            Id = id;
            Name = name;
            _displayName = name;
            ImageIndex = -1;
            HeightMultiplier = 1;
            DisplayedAtPosition = -1;
            ForeColor = Color.Empty;
            BackColor = Color.Empty;
            DisabledForeColor = Color.Empty;
            ReadOnlyForeColor = Color.Empty;
        }

        public int Id { get; }

        public string Name { get; set; }

        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                ParentGrid?.Invalidate();
            }
        }

        public string Comment { get; set; }

        public PropertyValue Value { get; internal set; }

        public PropertyGrid ParentGrid { get; }

        public bool Selected { get; set; }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                _expanded = value;
                ParentGrid?.RowsChanged();
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                ParentGrid?.RowsChanged();
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                ParentGrid?.Invalidate();
            }
        }

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        public Color DisabledForeColor { get; set; }

        public Color ReadOnlyForeColor { get; set; }

        public int ImageIndex { get; set; }

        public int HeightMultiplier { get; set; }

        /// <summary>Row index at which the property was last shown; -1 when it was not shown.</summary>
        public int DisplayedAtPosition { get; set; }

        public PropertyLook Look { get; set; }

        public PropertyFeel Feel { get; set; }

        /// <summary>The in-place control while the value is being edited, else null.</summary>
        public Control InPlaceCtrlInAction
        {
            get
            {
                PropertyGrid grid = ParentGrid;
                if (grid == null || grid.InPlaceControl == null || !grid.InPlaceControl.Visible)
                {
                    return null;
                }
                return grid.SelectedProperty == this ? grid.InPlaceControl : null;
            }
        }

        internal Property Parent { get; set; }

        internal List<Property> Children
        {
            get { return _children; }
        }

        internal int Depth
        {
            get
            {
                int depth = -1;
                for (Property p = Parent; p != null; p = p.Parent)
                {
                    depth++;
                }
                return depth;
            }
        }

        /// <summary>Adds a second value held by the grid itself (such as the unit shown after the main value).</summary>
        public PropertyValue AddManagedValue(string key, Type valueType, object value, params Attribute[] attributes)
        {
            PropertyValue pv = new PropertyValue(this, new ManagedPropertyDescriptor(key, valueType, value, attributes));
            _managedValues[key] = pv;
            ParentGrid?.Invalidate();
            return pv;
        }

        internal PropertyValue GetManagedValue(string key)
        {
            PropertyValue pv;
            return _managedValues.TryGetValue(key, out pv) ? pv : null;
        }

        /// <summary>The +/- sign of the row, inside the given row rectangle.</summary>
        public Rectangle GetSignRect(Rectangle itemRect, PropertyEnumerator propEnum)
        {
            int size = 9;
            int x = itemRect.Left + 2 + Math.Max(0, Depth) * PropertyGrid.IndentWidth;
            return new Rectangle(x, itemRect.Top + (itemRect.Height - size) / 2, size, size);
        }

        /// <summary>The image of the row, right of its +/- sign.</summary>
        public Rectangle GetImageRect(Rectangle itemRect, PropertyEnumerator propEnum)
        {
            Rectangle sign = GetSignRect(itemRect, propEnum);
            if (ImageIndex < 0 || ParentGrid == null || ParentGrid.ImageList == null)
            {
                return Rectangle.Empty;
            }
            Size size = ParentGrid.ImageList.ImageSize;
            return new Rectangle(sign.Right + 2, itemRect.Top + (itemRect.Height - size.Height) / 2, size.Width, size.Height);
        }

        /// <summary>The label column of the row.</summary>
        public Rectangle GetLabelColumnRect(Rectangle itemRect, PropertyEnumerator propEnum)
        {
            int width = ParentGrid == null ? itemRect.Width / 2 : ParentGrid.LabelColumnWidth;
            return new Rectangle(itemRect.Left, itemRect.Top, Math.Min(width, itemRect.Width), itemRect.Height);
        }

        /// <summary>Where the label text is drawn.</summary>
        public Rectangle GetLabelTextRect(Rectangle itemRect, PropertyEnumerator propEnum)
        {
            Rectangle column = GetLabelColumnRect(itemRect, propEnum);
            Rectangle image = GetImageRect(itemRect, propEnum);
            int left = image.IsEmpty ? GetSignRect(itemRect, propEnum).Right + 4 : image.Right + 2;
            int margin = ParentGrid == null ? 0 : ParentGrid.GlobalTextMargin;
            return new Rectangle(left + margin, column.Top, Math.Max(0, column.Right - left - margin), column.Height);
        }
    }

    /// <summary>A top-level category row.</summary>
    public class RootCategory : Property
    {
        internal RootCategory(PropertyGrid grid, int id, string name)
            : base(grid, id, name)
        {
            Expanded = true;
        }

        /// <summary>Text shown in the value column of the category row.</summary>
        public string ValueText { get; set; }
    }

    /// <summary>A category row below a property or another category.</summary>
    public class SubCategory : Property
    {
        internal SubCategory(PropertyGrid grid, int id, string name)
            : base(grid, id, name)
        {
            Expanded = true;
        }
    }
}
