// Stand-in for the SourceGrid grid control (SourceGrid.Grid, its cells, views, editors and the tool tip
// controller), which NuGet does not serve. Only the members the program calls. The grid is a scrollable Control
// that paints its cells itself and edits a cell by laying the editor's Windows Forms control over it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid
{
    /// <summary>
    /// What starts editing a cell.
    /// </summary>
    [Flags]
    public enum EditableMode
    {
        None = 0,
        DoubleClick = 1,
        F2Key = 2,
        SingleClick = 4,
        AnyKey = 8,
        Focus = 16,
        Default = DoubleClick | F2Key | AnyKey
    }

    public enum CellOptimizeMode
    {
        Both,
        ForRows,
        ForColumns
    }

    public enum GridSelectionMode
    {
        Cell,
        Row,
        Column
    }

    public class CellContextEventArgs : EventArgs
    {
    }

    public delegate void CellContextEventHandler(object sender, CellContextEventArgs e);

    /// <summary>
    /// A block of cells, from the start row and column to the end row and column (inclusive).
    /// </summary>
    public struct Range
    {
        internal int StartRow, StartCol, EndRow, EndCol;

        internal Range(int startRow, int startCol, int endRow, int endCol)
        {
            StartRow = startRow;
            StartCol = startCol;
            EndRow = endRow;
            EndCol = endCol;
        }
    }

    public class SelectionBase
    {
        public bool EnableMultiSelection { get; set; }
    }

    /// <summary>
    /// A grid of cells; grid[row, column] gets or sets a cell (null where there is none).
    /// </summary>
    public class Grid : UserControl
    {
        private Cells.Cell[,] _cells = new Cells.Cell[0, 0];
        private int[] _rowHeights = new int[0];
        private int[] _colWidths = new int[0];
        private readonly SelectionBase _selection = new SelectionBase();
        private readonly ToolTip _toolTip = new ToolTip();
        private Point _focus = new Point(-1, -1);
        private Cells.Cell _editing;
        private Point _editingAt;
        private Cells.Cell _tipCell;
        private const int DefaultRowHeight = 20;
        private const int DefaultColWidth = 80;

        public Grid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            AutoScroll = true;
            BackColor = SystemColors.Window;
            ToolTipText = string.Empty;
        }

        public int RowsCount
        {
            get { return _cells.GetLength(0); }
        }

        public int ColumnsCount
        {
            get { return _cells.GetLength(1); }
        }

        public SelectionBase Selection
        {
            get { return _selection; }
        }

        public CellOptimizeMode OptimizeMode { get; set; }

        public GridSelectionMode SelectionMode { get; set; }

        public string ToolTipText { get; set; }

        public Range CompleteRange
        {
            get { return new Range(0, 0, RowsCount - 1, ColumnsCount - 1); }
        }

        public Cells.Cell this[int row, int column]
        {
            get
            {
                if (row < 0 || column < 0 || row >= RowsCount || column >= ColumnsCount) return null;
                return _cells[row, column];
            }
            set
            {
                if (_editing != null && _cells[row, column] == _editing) EndEdit(false);
                _cells[row, column] = value;
                if (value != null) value.Grid = this;
                UpdateScrollSize();
                Invalidate();
            }
        }

        /// <summary>
        /// Sets the number of rows and columns, keeping the cells that still fit.
        /// </summary>
        public void Redim(int rows, int columns)
        {
            EndEdit(false);
            Cells.Cell[,] cells = new Cells.Cell[rows, columns];
            for (int r = 0; r < Math.Min(rows, RowsCount); r++)
                for (int c = 0; c < Math.Min(columns, ColumnsCount); c++)
                    cells[r, c] = _cells[r, c];
            _cells = cells;
            _rowHeights = Resize(_rowHeights, rows, DefaultRowHeight);
            _colWidths = Resize(_colWidths, columns, DefaultColWidth);
            UpdateScrollSize();
            Invalidate();
        }

        private static int[] Resize(int[] sizes, int count, int fill)
        {
            int[] result = new int[count];
            for (int i = 0; i < count; i++) result[i] = i < sizes.Length ? sizes[i] : fill;
            return result;
        }

        /// <summary>
        /// Makes every row and column just large enough for its cells' text.
        /// </summary>
        public void AutoSizeCells()
        {
            using (Graphics g = CreateGraphics())
            {
                for (int c = 0; c < ColumnsCount; c++) _colWidths[c] = 20;
                for (int r = 0; r < RowsCount; r++) _rowHeights[r] = Font.Height + 6;
                for (int r = 0; r < RowsCount; r++)
                {
                    for (int c = 0; c < ColumnsCount; c++)
                    {
                        Cells.Cell cell = _cells[r, c];
                        if (cell == null) continue;
                        Size text = TextRenderer.MeasureText(g, cell.DisplayText, Font);
                        int extra = cell.View is Cells.Views.ComboBox ? 20 : 0;
                        _colWidths[c] = Math.Max(_colWidths[c], text.Width + 10 + extra);
                        int span = Math.Max(1, cell.RowSpan);
                        if (span == 1) _rowHeights[r] = Math.Max(_rowHeights[r], text.Height + 6);
                    }
                }
            }
            UpdateScrollSize();
            Invalidate();
        }

        /// <summary>
        /// The size in pixels of the cells of the range.
        /// </summary>
        public Size RangeToSize(Range range)
        {
            int w = 0, h = 0;
            for (int c = Math.Max(0, range.StartCol); c <= range.EndCol && c < ColumnsCount; c++) w += _colWidths[c];
            for (int r = Math.Max(0, range.StartRow); r <= range.EndRow && r < RowsCount; r++) h += _rowHeights[r];
            return new Size(w, h);
        }

        public void InvalidateCell(Cells.Cell cell)
        {
            Point at = Find(cell);
            if (at.X < 0) return;
            Invalidate(CellBounds(at.X, at.Y));
        }

        private Point Find(Cells.Cell cell)
        {
            if (cell == null) return new Point(-1, -1);
            for (int r = 0; r < RowsCount; r++)
                for (int c = 0; c < ColumnsCount; c++)
                    if (_cells[r, c] == cell) return new Point(r, c);
            return new Point(-1, -1);
        }

        private void UpdateScrollSize()
        {
            AutoScrollMinSize = RangeToSize(CompleteRange);
        }

        /// <summary>
        /// The cell's rectangle on the control, spanning the rows of its RowSpan.
        /// </summary>
        private Rectangle CellBounds(int row, int col)
        {
            int x = AutoScrollPosition.X, y = AutoScrollPosition.Y;
            for (int c = 0; c < col; c++) x += _colWidths[c];
            for (int r = 0; r < row; r++) y += _rowHeights[r];
            Cells.Cell cell = _cells[row, col];
            int span = cell == null ? 1 : Math.Max(1, cell.RowSpan);
            int h = 0;
            for (int r = row; r < row + span && r < RowsCount; r++) h += _rowHeights[r];
            return new Rectangle(x, y, _colWidths[col], h);
        }

        /// <summary>
        /// The row and column of the cell drawn at the point, taking row spans into account.
        /// </summary>
        private Point HitTest(Point p)
        {
            int x = p.X - AutoScrollPosition.X, y = p.Y - AutoScrollPosition.Y;
            int col = -1, row = -1;
            for (int c = 0, acc = 0; c < ColumnsCount; acc += _colWidths[c], c++)
                if (x >= acc && x < acc + _colWidths[c]) { col = c; break; }
            for (int r = 0, acc = 0; r < RowsCount; acc += _rowHeights[r], r++)
                if (y >= acc && y < acc + _rowHeights[r]) { row = r; break; }
            if (row < 0 || col < 0) return new Point(-1, -1);
            for (int r = row; r >= 0; r--)
            {
                Cells.Cell cell = _cells[r, col];
                if (cell != null) return r + Math.Max(1, cell.RowSpan) > row ? new Point(r, col) : new Point(row, col);
            }
            return new Point(row, col);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool[,] covered = new bool[RowsCount, ColumnsCount];
            for (int r = 0; r < RowsCount; r++)
            {
                for (int c = 0; c < ColumnsCount; c++)
                {
                    if (covered[r, c]) continue;
                    Cells.Cell cell = _cells[r, c];
                    int span = cell == null ? 1 : Math.Max(1, cell.RowSpan);
                    for (int s = 1; s < span && r + s < RowsCount; s++) covered[r + s, c] = true;
                    Rectangle bounds = CellBounds(r, c);
                    if (!bounds.IntersectsWith(e.ClipRectangle)) continue;
                    DrawCell(e.Graphics, cell, bounds, _focus.X == r && _focus.Y == c && Focused);
                }
            }
        }

        private void DrawCell(Graphics g, Cells.Cell cell, Rectangle bounds, bool focused)
        {
            Cells.Views.Cell view = cell == null ? null : cell.View;
            bool header = view is Cells.Views.ColumnHeader || (view == null && cell is Cells.ColumnHeader);
            Color back = header ? SystemColors.Control : focused ? SystemColors.Highlight : SystemColors.Window;
            Color fore = header ? SystemColors.ControlText : focused ? SystemColors.HighlightText : SystemColors.WindowText;
            using (Brush b = new SolidBrush(back))
            {
                g.FillRectangle(b, bounds);
            }
            Rectangle edge = new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            if (header) ControlPaint.DrawBorder3D(g, bounds, Border3DStyle.RaisedInner);
            else g.DrawRectangle(SystemPens.ControlLight, edge);
            if (cell == null) return;
            Rectangle text = Rectangle.Inflate(bounds, -3, -1);
            if (view is Cells.Views.ComboBox)
            {
                Rectangle button = new Rectangle(bounds.Right - 18, bounds.Y + 1, 17, Math.Min(bounds.Height - 2, 20));
                ControlPaint.DrawComboButton(g, button, cell.Editor != null && cell.Editor.EnableEdit ? ButtonState.Normal : ButtonState.Inactive);
                text.Width -= 18;
            }
            DevAge.Drawing.ContentAlignment align = view != null ? view.TextAlignment : DevAge.Drawing.ContentAlignment.MiddleLeft;
            bool wrap = view != null && view.WordWrap;
            TextRenderer.DrawText(g, cell.DisplayText, Font, text, fore, Flags(align, wrap));
        }

        private static TextFormatFlags Flags(DevAge.Drawing.ContentAlignment align, bool wrap)
        {
            TextFormatFlags f = wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            switch (align)
            {
                case DevAge.Drawing.ContentAlignment.TopLeft: return f | TextFormatFlags.Top | TextFormatFlags.Left;
                case DevAge.Drawing.ContentAlignment.TopCenter: return f | TextFormatFlags.Top | TextFormatFlags.HorizontalCenter;
                case DevAge.Drawing.ContentAlignment.TopRight: return f | TextFormatFlags.Top | TextFormatFlags.Right;
                case DevAge.Drawing.ContentAlignment.MiddleCenter: return f | TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
                case DevAge.Drawing.ContentAlignment.MiddleRight: return f | TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
                case DevAge.Drawing.ContentAlignment.BottomLeft: return f | TextFormatFlags.Bottom | TextFormatFlags.Left;
                case DevAge.Drawing.ContentAlignment.BottomCenter: return f | TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                case DevAge.Drawing.ContentAlignment.BottomRight: return f | TextFormatFlags.Bottom | TextFormatFlags.Right;
                default: return f | TextFormatFlags.VerticalCenter | TextFormatFlags.Left;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            Point at = HitTest(e.Location);
            if (at.X < 0) return;
            bool changed = at != _focus;
            SetFocusCell(at);
            Cells.Cell cell = _cells[at.X, at.Y];
            if (cell == null || cell.Editor == null) return;
            EditableMode mode = cell.Editor.EditableMode;
            if ((mode & EditableMode.SingleClick) != 0 || (changed && (mode & EditableMode.Focus) != 0)) BeginEdit(at);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Point at = HitTest(e.Location);
            if (at.X < 0) return;
            Cells.Cell cell = _cells[at.X, at.Y];
            if (cell != null && cell.Editor != null && (cell.Editor.EditableMode & EditableMode.DoubleClick) != 0) BeginEdit(at);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point at = HitTest(e.Location);
            Cells.Cell cell = at.X < 0 ? null : _cells[at.X, at.Y];
            if (cell == _tipCell) return;
            _tipCell = cell;
            Cells.Controllers.ToolTipText tip = cell == null ? null : cell.ToolTipController;
            if (tip == null || string.IsNullOrEmpty(cell.ToolTipText))
            {
                _toolTip.SetToolTip(this, ToolTipText ?? string.Empty);
                return;
            }
            _toolTip.ToolTipTitle = tip.ToolTipTitle ?? string.Empty;
            _toolTip.ToolTipIcon = tip.ToolTipIcon;
            _toolTip.IsBalloon = tip.IsBalloon;
            _toolTip.SetToolTip(this, cell.ToolTipText);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (_focus.X < 0 || RowsCount == 0 || ColumnsCount == 0) return;
            Point at = _focus;
            switch (e.KeyCode)
            {
                case Keys.Up: at.X = Math.Max(0, at.X - 1); break;
                case Keys.Down: at.X = Math.Min(RowsCount - 1, at.X + 1); break;
                case Keys.Left: at.Y = Math.Max(0, at.Y - 1); break;
                case Keys.Right: at.Y = Math.Min(ColumnsCount - 1, at.Y + 1); break;
                case Keys.F2:
                    Cells.Cell cell = _cells[at.X, at.Y];
                    if (cell != null && cell.Editor != null && (cell.Editor.EditableMode & EditableMode.F2Key) != 0) BeginEdit(at);
                    return;
                default: return;
            }
            e.Handled = true;
            SetFocusCell(at);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (_focus.X < 0 || char.IsControl(e.KeyChar)) return;
            Cells.Cell cell = _cells[_focus.X, _focus.Y];
            if (cell != null && cell.Editor != null && (cell.Editor.EditableMode & EditableMode.AnyKey) != 0) BeginEdit(_focus);
        }

        private void SetFocusCell(Point at)
        {
            if (at == _focus) return;
            EndEdit(true);
            if (_focus.X >= 0 && _focus.X < RowsCount && _focus.Y < ColumnsCount) Invalidate(CellBounds(_focus.X, _focus.Y));
            _focus = at;
            Invalidate(CellBounds(at.X, at.Y));
        }

        private void BeginEdit(Point at)
        {
            Cells.Cell cell = _cells[at.X, at.Y];
            if (cell == null || cell.Editor == null || !cell.Editor.EnableEdit) return;
            if (_editing == cell) return;
            EndEdit(true);
            Control control = cell.Editor.EditControl;
            _editing = cell;
            _editingAt = at;
            cell.Editor.Loading = true;
            try
            {
                cell.Editor.SetEditValue(cell.Value);
            }
            finally
            {
                cell.Editor.Loading = false;
            }
            cell.Editor.Editing = cell;
            if (control.Parent != this) Controls.Add(control);
            control.Bounds = CellBounds(at.X, at.Y);
            control.Visible = true;
            control.Focus();
            control.Leave -= EditControl_Leave;
            control.Leave += EditControl_Leave;
            control.KeyDown -= EditControl_KeyDown;
            control.KeyDown += EditControl_KeyDown;
            System.Windows.Forms.ComboBox combo = control as System.Windows.Forms.ComboBox;
            if (combo != null && (cell.Editor.EditableMode & EditableMode.SingleClick) != 0) combo.DroppedDown = true;
        }

        private void EditControl_Leave(object sender, EventArgs e)
        {
            EndEdit(true);
        }

        private void EditControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                EndEdit(true);
                Focus();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                EndEdit(false);
                Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Closes the open editor; with apply its value goes into the cell and the editor's Validated event is raised.
        /// </summary>
        internal void EndEdit(bool apply)
        {
            Cells.Cell cell = _editing;
            if (cell == null) return;
            _editing = null;
            Cells.Editors.EditorBase editor = cell.Editor;
            if (editor == null) return;
            editor.Editing = null;
            Control control = editor.EditControl;
            control.Visible = false;
            if (apply && editor.Commit(cell)) editor.RaiseValidated(this);
            Point at = _editingAt;
            if (at.X < RowsCount && at.Y < ColumnsCount) Invalidate(CellBounds(at.X, at.Y));
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            EndEdit(true);
            base.OnScroll(se);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace SourceGrid.Cells
{
    /// <summary>
    /// A cell holding a value of a given type; the type picks its default editor (a text box, or a list for enums and
    /// booleans).
    /// </summary>
    public class Cell
    {
        private readonly List<Controllers.IController> _controllers = new List<Controllers.IController>();

        public Cell(object value)
        {
            Value = value;
            ToolTipText = string.Empty;
        }

        public Cell(object value, Type type)
            : this(value)
        {
            Editor = Editors.EditorBase.Create(type);
        }

        public object Value { get; set; }

        /// <summary>
        /// The value as the editor shows it.
        /// </summary>
        public string DisplayText
        {
            get { return Editor != null ? Editor.ToDisplayString(Value) : Value == null ? string.Empty : Convert.ToString(Value); }
        }

        public Views.Cell View { get; set; }

        public Editors.EditorBase Editor { get; set; }

        public int RowSpan { get; set; }

        public string ToolTipText { get; set; }

        public void AddController(Controllers.IController controller)
        {
            if (controller != null && !_controllers.Contains(controller)) _controllers.Add(controller);
        }

        internal Grid Grid { get; set; }

        internal Controllers.ToolTipText ToolTipController
        {
            get
            {
                foreach (Controllers.IController c in _controllers)
                {
                    Controllers.ToolTipText t = c as Controllers.ToolTipText;
                    if (t != null) return t;
                }
                return null;
            }
        }
    }

    /// <summary>
    /// A header cell: drawn raised, not editable.
    /// </summary>
    public class ColumnHeader : Cell
    {
        public ColumnHeader(object value)
            : base(value)
        {
            View = new Views.ColumnHeader();
            AutomaticSortEnabled = true;
        }

        public bool AutomaticSortEnabled { get; set; }
    }
}

namespace SourceGrid.Cells.Views
{
    /// <summary>
    /// How a cell is drawn.
    /// </summary>
    public class Cell
    {
        public Cell()
        {
            TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
        }

        public DevAge.Drawing.ContentAlignment TextAlignment { get; set; }

        public bool WordWrap { get; set; }
    }

    public class ColumnHeader : Cell
    {
    }

    /// <summary>
    /// A cell drawn with a drop-down button.
    /// </summary>
    public class ComboBox : Cell
    {
        public static readonly ComboBox Default = new ComboBox();
    }
}

namespace SourceGrid.Cells.Controllers
{
    /// <summary>
    /// Behaviour added to a cell.
    /// </summary>
    public interface IController
    {
    }

    /// <summary>
    /// Shows the cell's ToolTipText in a tool tip with this title and icon.
    /// </summary>
    public class ToolTipText : IController
    {
        public string ToolTipTitle { get; set; }

        public ToolTipIcon ToolTipIcon { get; set; }

        public bool IsBalloon { get; set; }
    }
}

namespace SourceGrid.Cells.Editors
{
    /// <summary>
    /// Edits a cell's value through a Windows Forms control laid over the cell.
    /// </summary>
    public abstract class EditorBase
    {
        protected EditorBase(Type valueType)
        {
            ValueType = valueType ?? typeof(string);
            EnableEdit = true;
            EditableMode = EditableMode.Default;
            TypeConverter = TypeDescriptor.GetConverter(ValueType);
        }

        /// <summary>
        /// Raised after an edit has put its value into the cell.
        /// </summary>
        public event CellContextEventHandler Validated;

        public bool EnableEdit { get; set; }

        public EditableMode EditableMode { get; set; }

        public TypeConverter TypeConverter { get; set; }

        internal Type ValueType { get; private set; }

        /// <summary>
        /// The cell being edited, or null.
        /// </summary>
        internal Cell Editing { get; set; }

        /// <summary>
        /// True while the editor is being filled from the cell.
        /// </summary>
        internal bool Loading { get; set; }

        internal abstract Control EditControl { get; }

        internal abstract void SetEditValue(object value);

        /// <summary>
        /// Reads the value from the control; false when it does not convert to the cell's type.
        /// </summary>
        internal abstract bool TryGetEditValue(out object value);

        internal bool Commit(Cell cell)
        {
            object value;
            if (!TryGetEditValue(out value)) return false;
            cell.Value = value;
            return true;
        }

        internal void RaiseValidated(object sender)
        {
            if (Validated != null) Validated(sender, new CellContextEventArgs());
        }

        internal string ToDisplayString(object value)
        {
            if (value == null) return string.Empty;
            if (TypeConverter != null)
            {
                try
                {
                    return TypeConverter.ConvertToString(value);
                }
                catch (Exception ex) when (ex is ArgumentException || ex is NotSupportedException || ex is FormatException || ex is InvalidCastException)
                {
                }
            }
            return Convert.ToString(value);
        }

        internal object FromString(string text, out bool ok)
        {
            ok = true;
            if (ValueType == typeof(string)) return text;
            try
            {
                return TypeConverter.ConvertFromString(text);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is NotSupportedException || ex is FormatException || ex.InnerException is FormatException || ex.InnerException is OverflowException)
            {
                ok = false;
                return null;
            }
        }

        /// <summary>
        /// The editor a cell of the type gets: a list of the values for enums and booleans, else a text box.
        /// </summary>
        internal static EditorBase Create(Type type)
        {
            if (type == null) return null;
            if (type.IsEnum) return new ComboBox(type, Enum.GetValues(type), true);
            if (type == typeof(bool)) return new ComboBox(type, new[] { false, true }, true);
            return new TextBoxEditor(type);
        }
    }

    /// <summary>
    /// Edits a cell with a drop-down list of the standard values; with restrict only those values can be chosen.
    /// </summary>
    public class ComboBox : EditorBase
    {
        private readonly System.Windows.Forms.ComboBox _control = new System.Windows.Forms.ComboBox();
        private readonly bool _restrict;

        public ComboBox(Type type, ICollection standardValues, bool restrict)
            : base(type)
        {
            _restrict = restrict;
            _control.Visible = false;
            _control.DropDownStyle = restrict ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            _control.Format += delegate(object sender, ListControlConvertEventArgs e) { e.Value = ToDisplayString(e.ListItem); };
            if (standardValues != null)
            {
                foreach (object v in standardValues) _control.Items.Add(v);
            }
            // The chosen value goes into the cell at once, before the program's own handlers read the cell.
            _control.SelectedIndexChanged += delegate
            {
                if (Loading || Editing == null || _control.SelectedIndex < 0) return;
                Editing.Value = _control.SelectedItem;
                if (Editing.Grid != null) Editing.Grid.InvalidateCell(Editing);
            };
        }

        public System.Windows.Forms.ComboBox Control
        {
            get { return _control; }
        }

        internal override Control EditControl
        {
            get { return _control; }
        }

        internal override void SetEditValue(object value)
        {
            string shown = ToDisplayString(value);
            for (int i = 0; i < _control.Items.Count; i++)
            {
                if (Equals(_control.Items[i], value) || ToDisplayString(_control.Items[i]) == shown)
                {
                    _control.SelectedIndex = i;
                    return;
                }
            }
            _control.SelectedIndex = -1;
            if (!_restrict) _control.Text = shown;
        }

        internal override bool TryGetEditValue(out object value)
        {
            if (_control.SelectedIndex >= 0)
            {
                value = _control.SelectedItem;
                return true;
            }
            bool ok = false;
            value = _restrict ? null : FromString(_control.Text, out ok);
            return ok;
        }
    }

    /// <summary>
    /// Edits a cell in a text box; the text is converted to the cell's type.
    /// </summary>
    internal class TextBoxEditor : EditorBase
    {
        private readonly System.Windows.Forms.TextBox _control = new System.Windows.Forms.TextBox();

        public TextBoxEditor(Type type)
            : base(type)
        {
            _control.Visible = false;
        }

        internal override Control EditControl
        {
            get { return _control; }
        }

        internal override void SetEditValue(object value)
        {
            _control.Text = ToDisplayString(value);
            _control.SelectAll();
        }

        internal override bool TryGetEditValue(out object value)
        {
            bool ok;
            value = FromString(_control.Text, out ok);
            return ok;
        }
    }
}
