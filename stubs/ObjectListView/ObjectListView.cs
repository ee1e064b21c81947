// Stand-in for BrightIdeasSoftware ObjectListView (ObjectListView, FastObjectListView, TypedObjectListView<T>,
// OLVColumn, OLVListItem, the format events, HotItemStyle and RowBorderDecoration), which NuGet does not serve.
// Only the members the program calls. It is a plain ListView in details view: each row holds one model object,
// and each OLVColumn reads its cell from that object through its AspectGetter or, failing that, the property or
// field named by its AspectName.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object AspectGetterDelegate(object rowObject);

    public delegate object ImageGetterDelegate(object rowObject);

    /// <summary>
    /// A column that reads its value from the row's model object.
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }

        public AspectGetterDelegate AspectGetter { get; set; }

        /// <summary>
        /// Returns an image index (int), an image key (string) or an Image for the row.
        /// </summary>
        public ImageGetterDelegate ImageGetter { get; set; }

        internal object GetValue(object rowObject)
        {
            if (rowObject == null) return null;
            if (AspectGetter != null) return AspectGetter(rowObject);
            if (string.IsNullOrEmpty(AspectName)) return null;
            object value = rowObject;
            foreach (string part in AspectName.Split('.'))
            {
                if (value == null) return null;
                value = ReadMember(value, part);
            }
            return value;
        }

        internal string GetStringValue(object rowObject)
        {
            object value = GetValue(rowObject);
            return value == null ? string.Empty : Convert.ToString(value);
        }

        internal static object ReadMember(object target, string name)
        {
            Type t = target.GetType();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            PropertyInfo pi = t.GetProperty(name, flags);
            if (pi != null && pi.GetIndexParameters().Length == 0) return pi.GetValue(target, null);
            FieldInfo fi = t.GetField(name, flags);
            if (fi != null) return fi.GetValue(target);
            MethodInfo mi = t.GetMethod(name, flags, null, Type.EmptyTypes, null);
            if (mi != null) return mi.Invoke(target, null);
            return null;
        }
    }

    /// <summary>
    /// A row of an ObjectListView; RowObject is the model it shows.
    /// </summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; set; }
    }

    public class FormatRowEventArgs : EventArgs
    {
        public ObjectListView ListView { get; internal set; }

        public OLVListItem Item { get; internal set; }

        public object Model { get { return Item == null ? null : Item.RowObject; } }

        public int RowIndex { get; internal set; }

        /// <summary>
        /// Set true to have FormatCell raised for each cell of this row.
        /// </summary>
        public bool UseCellFormatEvents { get; set; }
    }

    public class FormatCellEventArgs : FormatRowEventArgs
    {
        public OLVColumn Column { get; internal set; }

        public ListViewItem.ListViewSubItem SubItem { get; internal set; }
    }

    /// <summary>
    /// A rounded border (and optional fill) drawn around a row.
    /// </summary>
    public class RowBorderDecoration
    {
        public Pen BorderPen { get; set; }

        public Brush FillBrush { get; set; }

        public float CornerRounding { get; set; }

        internal void Draw(Graphics g, Rectangle r)
        {
            r.Inflate(-1, -1);
            if (r.Width <= 0 || r.Height <= 0) return;
            using (GraphicsPath path = RoundedRect(r, CornerRounding))
            {
                if (FillBrush != null) g.FillPath(FillBrush, path);
                if (BorderPen != null) g.DrawPath(BorderPen, path);
            }
        }

        private static GraphicsPath RoundedRect(Rectangle r, float radius)
        {
            GraphicsPath path = new GraphicsPath();
            float d = Math.Min(radius * 2, Math.Min(r.Width, r.Height));
            if (d <= 0)
            {
                path.AddRectangle(r);
                return path;
            }
            path.AddArc(r.X, r.Y, d, d, 180, 90);
            path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }

    /// <summary>
    /// How the row under the mouse is shown.
    /// </summary>
    public class HotItemStyle
    {
        public RowBorderDecoration Decoration { get; set; }
    }

    /// <summary>
    /// A ListView whose rows are model objects.
    /// </summary>
    public class ObjectListView : ListView
    {
        public enum CellEditActivateMode
        {
            None,
            SingleClick,
            DoubleClick,
            F2Only
        }

        private readonly List<object> _objects = new List<object>();
        // Models checked with CheckObject; a rebuilt row keeps that check.
        private readonly HashSet<object> _checked = new HashSet<object>();
        private HotItemStyle _hotItemStyle;
        private int _hotIndex = -1;

        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
        }

        public event EventHandler<FormatRowEventArgs> FormatRow;

        public event EventHandler<FormatCellEventArgs> FormatCell;

        public bool TriStateCheckBoxes { get; set; }

        public bool CellEditUseWholeCell { get; set; }

        public CellEditActivateMode CellEditActivation { get; set; }

        public HotItemStyle HotItemStyle
        {
            get { return _hotItemStyle; }
            set { _hotItemStyle = value; Invalidate(); }
        }

        /// <summary>
        /// The models of the selected rows.
        /// </summary>
        public IList SelectedObjects
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (ListViewItem item in Items)
                {
                    OLVListItem olvItem = item as OLVListItem;
                    if (olvItem != null && olvItem.Selected) list.Add(olvItem.RowObject);
                }
                return list;
            }
        }

        /// <summary>
        /// The model of the selected row when exactly one row is selected, else null.
        /// </summary>
        public object SelectedObject
        {
            get
            {
                IList selected = SelectedObjects;
                return selected.Count == 1 ? selected[0] : null;
            }
        }

        public void SetObjects(IEnumerable collection)
        {
            _objects.Clear();
            if (collection != null)
            {
                foreach (object o in collection) _objects.Add(o);
            }
            BuildList();
        }

        public void AddObject(object modelObject)
        {
            _objects.Add(modelObject);
            OLVListItem item = new OLVListItem(modelObject);
            FillItem(item);
            Items.Add(item);
            FormatItem(item);
        }

        /// <summary>
        /// Checks the row of the model.
        /// </summary>
        public void CheckObject(object modelObject)
        {
            _checked.Add(modelObject);
            OLVListItem item = ItemFor(modelObject);
            if (item != null) item.Checked = true;
        }

        /// <summary>
        /// Rereads the given models into their rows; models not shown yet are added.
        /// </summary>
        public void UpdateObjects(ICollection modelObjects)
        {
            if (modelObjects == null) return;
            BeginUpdate();
            try
            {
                foreach (object model in modelObjects)
                {
                    OLVListItem item = ItemFor(model);
                    if (item == null)
                    {
                        AddObject(model);
                        continue;
                    }
                    FillItem(item);
                    FormatItem(item);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Rebuilds every row from its model, after the columns changed.
        /// </summary>
        public void RebuildColumns()
        {
            BuildList();
        }

        public object GetModelObject(int index)
        {
            if (index < 0 || index >= Items.Count) return null;
            OLVListItem item = Items[index] as OLVListItem;
            return item == null ? null : item.RowObject;
        }

        /// <summary>
        /// Selects the row of the model and deselects all others.
        /// </summary>
        public void SelectObject(object modelObject)
        {
            OLVListItem item = ItemFor(modelObject);
            foreach (ListViewItem other in Items)
            {
                if (other != item && other.Selected) other.Selected = false;
            }
            if (item != null)
            {
                item.Selected = true;
                item.Focused = true;
            }
        }

        public void EnsureModelVisible(object modelObject)
        {
            OLVListItem item = ItemFor(modelObject);
            if (item != null) item.EnsureVisible();
        }

        private OLVListItem ItemFor(object model)
        {
            foreach (ListViewItem item in Items)
            {
                OLVListItem olvItem = item as OLVListItem;
                if (olvItem != null && Equals(olvItem.RowObject, model)) return olvItem;
            }
            return null;
        }

        private void BuildList()
        {
            BeginUpdate();
            try
            {
                Items.Clear();
                List<OLVListItem> items = new List<OLVListItem>();
                foreach (object model in _objects)
                {
                    OLVListItem item = new OLVListItem(model);
                    FillItem(item);
                    items.Add(item);
                }
                Items.AddRange(items.ToArray());
                foreach (OLVListItem item in items) FormatItem(item);
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Fills the item's cells from its model: one cell per column, images from the ImageGetters.
        /// </summary>
        private void FillItem(OLVListItem item)
        {
            item.UseItemStyleForSubItems = false;
            item.Checked = item.RowObject != null && _checked.Contains(item.RowObject);
            while (item.SubItems.Count > 1) item.SubItems.RemoveAt(item.SubItems.Count - 1);
            item.Text = string.Empty;
            for (int i = 0; i < Columns.Count; i++)
            {
                OLVColumn column = Columns[i] as OLVColumn;
                string text = column == null ? string.Empty : column.GetStringValue(item.RowObject);
                ListViewItem.ListViewSubItem sub;
                if (i == 0)
                {
                    item.Text = text;
                    sub = item.SubItems[0];
                }
                else
                {
                    sub = item.SubItems.Add(text);
                }
                sub.Tag = column != null && column.ImageGetter != null ? column.ImageGetter(item.RowObject) : null;
                if (i == 0)
                {
                    if (sub.Tag is int) item.ImageIndex = (int)sub.Tag;
                    else if (sub.Tag is string) item.ImageKey = (string)sub.Tag;
                }
            }
        }

        private void FormatItem(OLVListItem item)
        {
            if (FormatRow == null && FormatCell == null) return;
            FormatRowEventArgs rowArgs = new FormatRowEventArgs { ListView = this, Item = item, RowIndex = item.Index };
            if (FormatRow != null) FormatRow(this, rowArgs);
            // What the row handler set on the row holds for all its cells; the cell handlers may then change single cells.
            for (int i = 1; i < item.SubItems.Count; i++)
            {
                item.SubItems[i].Font = item.Font;
                item.SubItems[i].ForeColor = item.ForeColor;
                item.SubItems[i].BackColor = item.BackColor;
            }
            if (!rowArgs.UseCellFormatEvents || FormatCell == null) return;
            for (int i = 0; i < item.SubItems.Count && i < Columns.Count; i++)
            {
                FormatCellEventArgs cellArgs = new FormatCellEventArgs
                {
                    ListView = this,
                    Item = item,
                    RowIndex = item.Index,
                    UseCellFormatEvents = true,
                    Column = Columns[i] as OLVColumn,
                    SubItem = item.SubItems[i]
                };
                FormatCell(this, cellArgs);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_hotItemStyle == null) return;
            ListViewItem hot = GetItemAt(e.X, e.Y);
            int index = hot == null ? -1 : hot.Index;
            if (index == _hotIndex) return;
            InvalidateRow(_hotIndex);
            _hotIndex = index;
            InvalidateRow(_hotIndex);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            InvalidateRow(_hotIndex);
            _hotIndex = -1;
        }

        private void InvalidateRow(int index)
        {
            if (index >= 0 && index < Items.Count) Invalidate(Items[index].Bounds);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            if (View != View.Details) e.DrawDefault = true;
            base.OnDrawItem(e);
        }

        /// <summary>
        /// Owner drawing: each cell draws its back colour (or the selection), its image and its text, and the hot
        /// row gets its decoration once its last cell is drawn.
        /// </summary>
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            Rectangle r = e.Bounds;
            bool selected = e.Item.Selected;
            Color back = selected ? SystemColors.Highlight : e.SubItem.BackColor;
            Color fore = selected ? SystemColors.HighlightText : e.SubItem.ForeColor;
            using (Brush b = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(b, r);
            }
            if (e.ColumnIndex == 0 && CheckBoxes)
            {
                Rectangle box = new Rectangle(r.X + 2, r.Y + (r.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(e.Graphics, box, e.Item.Checked ? ButtonState.Checked : ButtonState.Normal);
                r = new Rectangle(r.X + 17, r.Y, Math.Max(0, r.Width - 17), r.Height);
            }
            Image image = CellImage(e.SubItem.Tag);
            if (image != null)
            {
                e.Graphics.DrawImage(image, r.X + 1, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height);
                r = new Rectangle(r.X + image.Width + 2, r.Y, Math.Max(0, r.Width - image.Width - 2), r.Height);
            }
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font, r, fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            if (e.ColumnIndex == Columns.Count - 1 && e.ItemIndex == _hotIndex
                && _hotItemStyle != null && _hotItemStyle.Decoration != null)
            {
                _hotItemStyle.Decoration.Draw(e.Graphics, e.Item.Bounds);
            }
        }

        private Image CellImage(object key)
        {
            ImageList images = SmallImageList;
            if (key is Image) return (Image)key;
            if (images == null) return null;
            if (key is int && (int)key >= 0 && (int)key < images.Images.Count) return images.Images[(int)key];
            if (key is string && images.Images.ContainsKey((string)key)) return images.Images[(string)key];
            return null;
        }
    }

    /// <summary>
    /// The same list; the real one builds its rows lazily for speed.
    /// </summary>
    public class FastObjectListView : ObjectListView
    {
    }

    /// <summary>
    /// A typed view of an ObjectListView whose models are all of type T.
    /// </summary>
    public class TypedObjectListView<T> where T : class
    {
        private readonly ObjectListView _olv;

        public TypedObjectListView(ObjectListView olv)
        {
            _olv = olv;
        }

        /// <summary>
        /// Gives every column that has an AspectName but no AspectGetter a getter bound to T's member of that name.
        /// </summary>
        public void GenerateAspectGetters()
        {
            foreach (ColumnHeader header in _olv.Columns)
            {
                OLVColumn column = header as OLVColumn;
                if (column == null || column.AspectGetter != null || string.IsNullOrEmpty(column.AspectName)) continue;
                string[] path = column.AspectName.Split('.');
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                PropertyInfo first = typeof(T).GetProperty(path[0], flags);
                if (path.Length == 1 && first != null && first.GetIndexParameters().Length == 0)
                {
                    column.AspectGetter = row => first.GetValue(row, null);
                }
                else
                {
                    string name = column.AspectName;
                    column.AspectGetter = row =>
                    {
                        object value = row;
                        foreach (string part in name.Split('.'))
                        {
                            if (value == null) return null;
                            value = OLVColumn.ReadMember(value, part);
                        }
                        return value;
                    };
                }
            }
        }
    }
}
