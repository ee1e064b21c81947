// Stand-in for VisualHint.SmartPropertyGrid (SmartPropertyGrid.Net, commercial, not to be had here):
// the property grid control, written from its callers. It holds a tree of rows (categories and
// properties appended by the code or read from SelectedObject through its type descriptor), paints
// them plainly and edits the selected value with standard Windows Forms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    public class PropertyGrid : UserControl, ISupportInitialize
    {
        public enum HitTests
        {
            None,
            Label,
            Value,
            PlusMinusSign,
            Comments,
        }

        public enum DisableModes
        {
            NoValueSelection,
            GrayedOut,
        }

        public enum NavigationKeyModes
        {
            ArrowKeys,
            TabKey,
        }

        [Flags]
        public enum TabKeyNavigationModes
        {
            None = 0,
            TabKeyInChildProperties = 1,
            TabKeySkipReadonlyProperties = 2,
        }

        public enum ToolTipModes
        {
            None,
            ToolTipsOnValuesAndLabels,
        }

        public enum ValueNotValidBehaviorModes
        {
            IgnoreAndRestore,
            KeepFocus,
        }

        public enum DrawManagers
        {
            DefaultDrawManager,
            CustomDrawManager,
        }

        [Flags]
        public enum EllipsisModes
        {
            None = 0,
            EllipsisOnLabels = 1,
            EllipsisOnValues = 2,
        }

        public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

        public delegate void PropertyCreatedEventHandler(object sender, PropertyCreatedEventArgs e);

        public delegate void PropertySelectedEventHandler(object sender, PropertySelectedEventArgs e);

        public delegate void ValueValidationEventHandler(object sender, ValueValidationEventArgs e);

        internal const int IndentWidth = 12;

        private readonly Property _root;
        private readonly VScrollBar _scrollBar;
        private readonly Dictionary<string, PropertyFeel> _feels = new Dictionary<string, PropertyFeel>(StringComparer.OrdinalIgnoreCase);
        private readonly CultureInfo _cultureInfo = (CultureInfo)CultureInfo.CurrentCulture.Clone();
        private object[] _selectedObjects = new object[0];
        private Property _selected;
        private PropertyEnumerator _selectedEnum;
        private PropertyFeel _shownFeel;
        private int _updateCount;
        private int _freezeCount;
        private int _autoId = 1000000;
        private CustomDrawManager _drawManager;
        private DrawManagers _drawingManager = DrawManagers.DefaultDrawManager;
        private List<Property> _rows = new List<Property>();

        public PropertyGrid()
        {
            _root = new Property(null, -1, string.Empty);
            _scrollBar = new VScrollBar { Dock = DockStyle.Right, Visible = false };
            _scrollBar.ValueChanged += (s, e) =>
            {
                HideInPlaceControl();
                Invalidate();
                ShowInPlaceControl();
            };
            Controls.Add(_scrollBar);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Control;
            GridBackColor = SystemColors.Window;
            GridColor = SystemColors.Control;
            HighlightedTextColor = SystemColors.HighlightText;
            SelectedBackColor = SystemColors.Highlight;
            SelectedNotFocusedBackColor = SystemColors.Control;
            CommentsBackColor = SystemColors.Control;
            CommentsForeColor = SystemColors.ControlText;
            CommentsHeight = 60;
            GlobalTextMargin = 2;
            LabelColumnRatio = 0.5;
            TabKeyNavigationMode = TabKeyNavigationModes.None;
            ValueNotValidBehaviorMode = ValueNotValidBehaviorModes.IgnoreAndRestore;
            DisableModeGrayedOut = true;

            Func<Control> textbox = () => new PropInPlaceTextbox();
            Func<Control> list = () => new PropInPlaceList();
            Func<Control> trackbar = () => new PropInPlaceTrackbar();
            Func<Control> multiline = () => new PropInPlaceTextbox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true };
            RegisterFeel("edit", new PropertyFeel(this, textbox));
            RegisterFeel("updown", new PropertyFeel(this, textbox));
            RegisterFeel("list", new PropertyFeel(this, list));
            RegisterFeel("editlist", new PropertyFeel(this, list));
            RegisterFeel("checkbox", new PropertyFeel(this, () => new PropInPlaceCheckbox()));
            RegisterFeel("radiobutton", new PropertyFeel(this, () => new PropInPlaceRadioButtons()));
            RegisterFeel("trackbar", new PropertyFeel(this, trackbar));
            RegisterFeel("trackbaredit", new PropertyFeel(this, trackbar));
            RegisterFeel("multilineedit", new PropertyFeel(this, multiline));
            RegisterFeel("button", new PropertyFeel(this, () => new PropInPlaceButton(true)));
            ResetSelectedEnum();
        }

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyCreatedEventHandler PropertyCreated;

        public event PropertySelectedEventHandler PropertySelected;

        public event ValueValidationEventHandler ValueValidation;

        #endregion

        #region Appearance and modes

        public NavigationKeyModes NavigationKeyMode { get; set; }

        public TabKeyNavigationModes TabKeyNavigationMode { get; set; }

        public ToolTipModes ToolTipMode { get; set; }

        public ValueNotValidBehaviorModes ValueNotValidBehaviorMode { get; set; }

        public bool ReturnKeyTabsToNext { get; set; }

        public bool DisableModeGrayedOut { get; set; }

        public DisableModes DisableMode { get; set; }

        public EllipsisModes EllipsisMode { get; set; }

        public bool ShowTabs { get; set; }

        public bool ToolbarVisibility { get; set; }

        public bool CommentsVisibility { get; set; }

        public int CommentsHeight { get; set; }

        public Color CommentsBackColor { get; set; }

        public Color CommentsForeColor { get; set; }

        public Color SelectedBackColor { get; set; }

        public Color SelectedNotFocusedBackColor { get; set; }

        public Color GridBackColor { get; set; }

        public Color GridColor { get; set; }

        public Color HighlightedTextColor { get; set; }

        public int GlobalTextMargin { get; set; }

        public ImageList ImageList { get; set; }

        /// <summary>Orders the property descriptors of sibling rows; when null, rows follow SortedProperty, then their display names.</summary>
        public IComparer PropertyComparer { get; set; }

        /// <summary>Share of the width taken by the label column.</summary>
        internal double LabelColumnRatio { get; set; }

        internal int LabelColumnWidth
        {
            get { return (int)(RowsArea.Width * LabelColumnRatio); }
        }

        public bool GridContainsFocus
        {
            get { return ContainsFocus; }
        }

        public DrawManagers DrawingManager
        {
            get { return _drawingManager; }
            set
            {
                _drawingManager = value;
                if (value == DrawManagers.CustomDrawManager && _drawManager == null)
                {
                    _drawManager = new CustomDrawManager { Grid = this };
                }
                OnDrawingManagerChanged(EventArgs.Empty);
                Invalidate();
            }
        }

        public CustomDrawManager DrawManager
        {
            get
            {
                if (_drawManager == null)
                {
                    _drawManager = new CustomDrawManager { Grid = this };
                }
                return _drawManager;
            }
            set
            {
                _drawManager = value;
                if (value != null)
                {
                    value.Grid = this;
                    _drawingManager = DrawManagers.CustomDrawManager;
                }
                OnDrawingManagerChanged(EventArgs.Empty);
                Invalidate();
            }
        }

        #endregion

        #region Tree

        internal Property Root
        {
            get { return _root; }
        }

        internal Property SelectedProperty
        {
            get { return _selected; }
        }

        /// <summary>The enumerator of the selected row; the same object until the selection changes.</summary>
        public PropertyEnumerator SelectedPropertyEnumerator
        {
            get { return _selectedEnum; }
        }

        public PropertyEnumerator FirstProperty
        {
            get
            {
                var e = new PropertyDeepEnumerator(this, null);
                e.MoveToLeftBound();
                return e.MoveNext();
            }
        }

        public PropertyEnumerator LastProperty
        {
            get
            {
                Property last = null;
                for (Property p = PropertyEnumerator.NextPreOrder(_root, false); p != null; p = PropertyEnumerator.NextPreOrder(p, false))
                {
                    last = p;
                }
                return new PropertyDeepEnumerator(this, last);
            }
        }

        /// <summary>The first row shown at the top of the grid.</summary>
        public PropertyEnumerator FirstDisplayedProperty
        {
            get
            {
                List<Property> rows = VisibleRows();
                int first = _scrollBar.Visible ? _scrollBar.Value : 0;
                return new PropertyVisibleDeepEnumerator(this, first < rows.Count ? rows[first] : null);
            }
        }

        public Control InPlaceControl
        {
            get { return _shownFeel == null ? null : _shownFeel.InPlaceCtrl; }
        }

        public object SelectedObject
        {
            get { return _selectedObjects.Length == 0 ? null : _selectedObjects[0]; }
            set { SelectedObjects = value == null ? new object[0] : new[] { value }; }
        }

        public object[] SelectedObjects
        {
            get { return (object[])_selectedObjects.Clone(); }
            set
            {
                OnSelectedObjectChanging(EventArgs.Empty);
                _selectedObjects = value == null ? new object[0] : value.Where(o => o != null).ToArray();
                BeginUpdate();
                try
                {
                    Clear();
                    if (_selectedObjects.Length > 0)
                    {
                        BuildFromSelectedObjects();
                    }
                }
                finally
                {
                    EndUpdate();
                }
                OnSelectedObjectChanged(new SelectedObjectChangedEventArgs(SelectedObjects));
            }
        }

        internal PropertyEnumerator EnumeratorFor(Property p)
        {
            return new PropertyDeepEnumerator(this, p);
        }

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0)
            {
                _updateCount--;
            }
            if (_updateCount == 0)
            {
                RowsChanged();
            }
        }

        void ISupportInitialize.BeginInit()
        {
            BeginUpdate();
        }

        void ISupportInitialize.EndInit()
        {
            EndUpdate();
        }

        public void BeginVerticalFreeze()
        {
            _freezeCount++;
        }

        public void EndVerticalFreeze()
        {
            if (_freezeCount > 0)
            {
                _freezeCount--;
            }
        }

        /// <summary>Removes every row.</summary>
        public void Clear()
        {
            HideInPlaceControl();
            _root.Children.Clear();
            _selected = null;
            ResetSelectedEnum();
            RowsChanged();
        }

        public PropertyEnumerator AppendRootCategory(int id, string categoryName)
        {
            var category = new RootCategory(this, id, categoryName);
            Attach(_root, category, -1);
            PropertyEnumerator e = EnumeratorFor(category);
            OnPropertyCreated(new PropertyCreatedEventArgs(e));
            return e;
        }


        /// <summary>Inserts a subcategory before the row of <paramref name="beforeEnum"/>, at its level.</summary>
        public PropertyEnumerator InsertSubCategory(PropertyEnumerator beforeEnum, int id, string categoryName)
        {
            var category = new SubCategory(this, id, categoryName);
            Property before = beforeEnum.Node;
            Property parent = before == null ? _root : before.Parent ?? _root;
            Attach(parent, category, before == null ? -1 : parent.Children.IndexOf(before));
            PropertyEnumerator e = EnumeratorFor(category);
            OnPropertyCreated(new PropertyCreatedEventArgs(e));
            return e;
        }

        /// <summary>Appends under <paramref name="parentEnum"/> a row for the property <paramref name="propertyName"/> of <paramref name="targetInstance"/>.</summary>
        public PropertyEnumerator AppendProperty(PropertyEnumerator parentEnum, int id, string propertyLabel, object targetInstance, string propertyName, string comment, params Attribute[] attributes)
        {
            PropertyDescriptor pd = FindDescriptor(targetInstance, propertyName);
            return AddPropertyRow(ParentNode(parentEnum), -1, id, propertyLabel, new[] { targetInstance }, pd, comment, attributes);
        }

        /// <summary>Inserts before the row of <paramref name="beforeEnum"/> a row for the property <paramref name="propertyName"/> of <paramref name="targetInstance"/>.</summary>
        public PropertyEnumerator InsertProperty(PropertyEnumerator beforeEnum, int id, string propertyLabel, object targetInstance, string propertyName, string comment, params Attribute[] attributes)
        {
            PropertyDescriptor pd = FindDescriptor(targetInstance, propertyName);
            Property before = beforeEnum.Node;
            Property parent = before == null ? _root : before.Parent ?? _root;
            return AddPropertyRow(parent, before == null ? -1 : parent.Children.IndexOf(before), id, propertyLabel, new[] { targetInstance }, pd, comment, attributes);
        }

        /// <summary>Appends a row whose value is held by the grid itself.</summary>
        public PropertyEnumerator AppendManagedProperty(PropertyEnumerator parentEnum, int id, string propertyLabel, Type valueType, object value, string comment, params Attribute[] attributes)
        {
            var pd = new ManagedPropertyDescriptor(propertyLabel, valueType, value, attributes);
            return AddPropertyRow(ParentNode(parentEnum), -1, id, propertyLabel, new object[] { pd.Holder }, pd, comment, null);
        }

        /// <summary>Adds another object whose property <paramref name="propertyName"/> the row edits.</summary>
        public void AddTargetInstance(PropertyEnumerator propEnum, object targetInstance, string propertyName)
        {
            Property p = propEnum.Property;
            if (p != null && p.Value != null)
            {
                p.Value.AddTargetInstance(targetInstance);
            }
        }

        public void DeleteProperty(PropertyEnumerator propEnum)
        {
            Property p = propEnum.Node;
            if (p == null || p == _root || p.Parent == null)
            {
                return;
            }
            if (_selected != null && IsInSubtree(_selected, p))
            {
                HideInPlaceControl();
                _selected.Selected = false;
                _selected = null;
                ResetSelectedEnum();
            }
            p.Parent.Children.Remove(p);
            p.Parent = null;
            RowsChanged();
        }

        public void EnableProperty(PropertyEnumerator propEnum, bool enable)
        {
            Property p = propEnum.Property;
            if (p != null)
            {
                p.Enabled = enable;
                if (p == _selected)
                {
                    RefreshInPlaceCtrl();
                }
            }
        }

        public void ShowProperty(PropertyEnumerator propEnum, bool show)
        {
            Property p = propEnum.Property;
            if (p != null)
            {
                p.Visible = show;
            }
        }

        public void ExpandProperty(PropertyEnumerator propEnum, bool expand)
        {
            Property p = propEnum.Property;
            if (p != null)
            {
                p.Expanded = expand;
            }
        }

        public void ExpandAllProperties(bool expand)
        {
            BeginUpdate();
            for (Property p = PropertyEnumerator.NextPreOrder(_root, false); p != null; p = PropertyEnumerator.NextPreOrder(p, false))
            {
                if (p.Children.Count > 0)
                {
                    p.Expanded = expand;
                }
            }
            EndUpdate();
        }

        public void SelectProperty(PropertyEnumerator propEnum)
        {
            Select(propEnum == null ? null : propEnum.Property);
        }

        public void SelectAndFocusProperty(PropertyEnumerator propEnum, bool selectAllText)
        {
            SelectProperty(propEnum);
            Control c = InPlaceControl;
            if (c != null && c.Visible)
            {
                c.Focus();
                TextBox tb = (c as IInPlaceControl)?.TextBox;
                if (tb != null && selectAllText)
                {
                    tb.SelectAll();
                }
            }
            else
            {
                Focus();
            }
        }

        public void EnsureVisible(PropertyEnumerator propEnum)
        {
            Property p = propEnum.Property;
            if (p == null)
            {
                return;
            }
            BeginUpdate();
            for (Property parent = p.Parent; parent != null && parent != _root; parent = parent.Parent)
            {
                parent.Expanded = true;
            }
            EndUpdate();
            int index = VisibleRows().IndexOf(p);
            if (index >= 0 && _scrollBar.Visible)
            {
                int shown = Math.Max(1, RowsArea.Height / RowHeight);
                if (index < _scrollBar.Value)
                {
                    _scrollBar.Value = index;
                }
                else if (index >= _scrollBar.Value + shown)
                {
                    _scrollBar.Value = Math.Min(_scrollBar.Maximum, index - shown + 1);
                }
            }
        }

        /// <summary>True when the row is inside the part of the grid currently shown.</summary>
        public bool IsPropertyDisplayed(PropertyEnumerator propEnum)
        {
            Property p = propEnum.Property;
            return p != null && !GetRowRect(p).IsEmpty;
        }

        /// <summary>The row under a point of the client area, and the rectangle of its value.</summary>
        public PropertyEnumerator PropertyItemFromPoint(Point point, out Rectangle valueRect)
        {
            Property p = RowAt(point);
            if (p == null)
            {
                valueRect = Rectangle.Empty;
                return new PropertyVisibleDeepEnumerator(this, null);
            }
            valueRect = GetValueRect(p);
            return new PropertyVisibleDeepEnumerator(this, p);
        }

        public HitTests HitTest(Point point)
        {
            if (CommentsVisibility && CommentsRect.Contains(point))
            {
                return HitTests.Comments;
            }
            Property p = RowAt(point);
            if (p == null)
            {
                return HitTests.None;
            }
            Rectangle row = GetRowRect(p);
            if (p.Children.Count > 0 && p.GetSignRect(row, EnumeratorFor(p)).Contains(point))
            {
                return HitTests.PlusMinusSign;
            }
            return point.X < row.Left + LabelColumnWidth ? HitTests.Label : HitTests.Value;
        }

        /// <summary>Keeps the expanded and selected state of the rows, keyed by their names.</summary>
        public object SavePropertiesStates(bool withVisuals)
        {
            var state = new PropertiesState { ScrollPosition = _scrollBar.Value, SelectedPath = _selected == null ? null : PathOf(_selected) };
            for (Property p = PropertyEnumerator.NextPreOrder(_root, false); p != null; p = PropertyEnumerator.NextPreOrder(p, false))
            {
                state.Expanded[PathOf(p)] = p.Expanded;
            }
            state.WithVisuals = withVisuals;
            return state;
        }

        public void RestorePropertiesStates(object states)
        {
            PropertiesState state = states as PropertiesState;
            if (state == null)
            {
                return;
            }
            BeginUpdate();
            Property toSelect = null;
            for (Property p = PropertyEnumerator.NextPreOrder(_root, false); p != null; p = PropertyEnumerator.NextPreOrder(p, false))
            {
                string path = PathOf(p);
                bool expanded;
                if (state.Expanded.TryGetValue(path, out expanded))
                {
                    p.Expanded = expanded;
                }
                if (path == state.SelectedPath)
                {
                    toSelect = p;
                }
            }
            EndUpdate();
            if (toSelect != null)
            {
                Select(toSelect);
            }
            if (state.WithVisuals && _scrollBar.Visible)
            {
                _scrollBar.Value = Math.Min(_scrollBar.Maximum, Math.Max(_scrollBar.Minimum, state.ScrollPosition));
            }
        }

        /// <summary>Reads the rows of SelectedObject again, through the grid's filter as it now stands (a register grid's tab, say).</summary>
        public void RefreshProperties()
        {
            if (_selectedObjects.Length > 0)
            {
                BeginUpdate();
                try { Clear(); BuildFromSelectedObjects(); }
                finally { EndUpdate(); }
            }
            RefreshInPlaceCtrl();
            Invalidate();
        }

        public void RefreshInPlaceCtrl()
        {
            HideInPlaceControl();
            ShowInPlaceControl();
        }

        public void UpdateInPlaceControlFromValue()
        {
            IInPlaceControl ipc = InPlaceControl as IInPlaceControl;
            if (ipc != null && ipc.OwnerPropertyEnumerator != null)
            {
                ipc.OwnerPropertyEnumerator = ipc.OwnerPropertyEnumerator;
            }
            Invalidate();
        }

        public PropertyFeel GetRegisteredFeel(string feelName)
        {
            PropertyFeel feel;
            return feelName != null && _feels.TryGetValue(feelName, out feel) ? feel : null;
        }

        private void RegisterFeel(string feelName, PropertyFeel feel)
        {
            _feels[feelName] = feel;
        }

        /// <summary>Raises PropertyChanged for a value the code changed itself.</summary>
        public void NotifyPropertyChanged(PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e);
            Invalidate();
        }

        /// <summary>Called when an in-place control has finished its edit: the control goes back to showing the value.</summary>
        public void OnInPlaceCtrlFinishedEdition()
        {
            UpdateInPlaceControlFromValue();
        }

        #endregion

        #region Virtual notifications

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        protected virtual void OnPropertyChanging(PropertyChangingEventArgs e)
        {
        }

        protected virtual void OnPropertyCreated(PropertyCreatedEventArgs e)
        {
            PropertyCreated?.Invoke(this, e);
        }

        protected virtual void OnPropertySelected(PropertySelectedEventArgs e)
        {
            PropertySelected?.Invoke(this, e);
        }

        protected virtual void OnPropertyButtonClicked(PropertyButtonClickedEventArgs e)
        {
        }

        protected virtual void OnPropertyPreFilterOut(PropertyPreFilterOutEventArgs e)
        {
        }

        protected virtual void OnPropertyPostFilterOut(PropertyPostFilterOutEventArgs e)
        {
        }

        protected virtual void OnPropertyValueAttributesNeeded(PropertyValueAttributesNeededEventArgs e)
        {
        }

        protected virtual void OnDisplayedValuesNeeded(DisplayedValuesNeededEventArgs e)
        {
        }

        protected virtual void OnValueValidation(ValueValidationEventArgs e)
        {
            ValueValidation?.Invoke(this, e);
        }

        /// <summary>Whether <paramref name="selectEnum"/> may join a multiple selection led by <paramref name="mainSelectedEnum"/>.</summary>
        protected virtual bool OnValidateMultiSelection(PropertyVisibleDeepEnumerator mainSelectedEnum, PropertyVisibleDeepEnumerator selectEnum)
        {
            return true;
        }

        protected virtual void OnInPlaceCtrlCreated(InPlaceCtrlCreatedEventArgs e)
        {
        }

        protected virtual void OnInPlaceCtrlVisible(InPlaceCtrlVisibleEventArgs e)
        {
        }

        protected virtual void OnInPlaceCtrlHidden(InPlaceCtrlVisibleEventArgs e)
        {
        }

        protected virtual void OnSelectedObjectChanging(EventArgs e)
        {
        }

        protected virtual void OnSelectedObjectChanged(SelectedObjectChangedEventArgs e)
        {
        }

        protected virtual void OnDrawingManagerChanged(EventArgs e)
        {
        }

        internal void RaiseDisplayedValuesNeeded(DisplayedValuesNeededEventArgs e)
        {
            OnDisplayedValuesNeeded(e);
        }

        internal void RaiseInPlaceCtrlCreated(PropertyEnumerator propEnum, Control ctrl)
        {
            OnInPlaceCtrlCreated(new InPlaceCtrlCreatedEventArgs(propEnum, ctrl));
        }

        internal void RaisePropertyButtonClicked(PropertyEnumerator propEnum)
        {
            OnPropertyButtonClicked(new PropertyButtonClickedEventArgs(propEnum));
        }

        #endregion

        #region Changing a value

        /// <summary>Stores the text typed or chosen for a row: parse, validate, then changing / set / changed.</summary>
        internal PropertyValue.ValueValidationResult CommitText(PropertyEnumerator propEnum, string text)
        {
            PropertyValue pv = propEnum.Property.Value;
            if (text == null || text == pv.DisplayString)
            {
                return PropertyValue.ValueValidationResult.Validated;
            }
            object value;
            try
            {
                value = pv.ParseDisplayString(text);
            }
            catch (Exception ex)
            {
                return Refuse(propEnum, text, ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
            return CommitValue(propEnum, value);
        }

        /// <summary>Stores a value for a row as if the user had entered it.</summary>
        internal PropertyValue.ValueValidationResult CommitValue(PropertyEnumerator propEnum, object value)
        {
            Property p = propEnum.Property;
            PropertyValue pv = p.Value;
            if (pv.ReadOnly || !p.Enabled)
            {
                return Refuse(propEnum, value, "The value is read-only");
            }
            PropertyValidatorBase validator = pv.Validator;
            if (validator != null && !validator.Check(value))
            {
                return Refuse(propEnum, value, validator.Message);
            }
            OnValueValidation(new ValueValidationEventArgs(propEnum, propEnum, value, PropertyValue.ValueValidationResult.Validated, string.Empty));
            OnPropertyChanging(new PropertyChangingEventArgs(propEnum));
            pv.PreviousValue = pv.SafeGetValue();
            try
            {
                pv.SetValue(value);
            }
            catch (Exception ex)
            {
                return Refuse(propEnum, value, ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
            OnPropertyChanged(new PropertyChangedEventArgs(propEnum));
            UpdateInPlaceControlFromValue();
            return PropertyValue.ValueValidationResult.Validated;
        }

        private PropertyValue.ValueValidationResult Refuse(PropertyEnumerator propEnum, object value, string message)
        {
            PropertyValue.ValueValidationResult result = PropertyValue.ValueValidationResult.ErrorCode;
            if (ValueNotValidBehaviorMode != ValueNotValidBehaviorModes.KeepFocus)
            {
                result |= PropertyValue.ValueValidationResult.PreviousValueRestored;
            }
            OnValueValidation(new ValueValidationEventArgs(propEnum, propEnum, value, result, message));
            if ((result & PropertyValue.ValueValidationResult.PreviousValueRestored) != 0)
            {
                UpdateInPlaceControlFromValue();
            }
            return result;
        }

        internal void ValueStored(Property p)
        {
            Invalidate();
        }

        #endregion

        #region Building rows

        private sealed class PropertiesState
        {
            public readonly Dictionary<string, bool> Expanded = new Dictionary<string, bool>();
            public string SelectedPath;
            public int ScrollPosition;
            public bool WithVisuals;
        }

        private static string PathOf(Property p)
        {
            var parts = new List<string>();
            for (Property q = p; q != null && q.Parent != null; q = q.Parent)
            {
                parts.Add(q.Name);
            }
            parts.Reverse();
            return string.Join("\u0001", parts);
        }

        private Property ParentNode(PropertyEnumerator parentEnum)
        {
            Property parent = parentEnum == null ? null : parentEnum.Node;
            return parent ?? _root;
        }

        private static bool IsInSubtree(Property p, Property top)
        {
            for (Property q = p; q != null; q = q.Parent)
            {
                if (q == top)
                {
                    return true;
                }
            }
            return false;
        }

        private void Attach(Property parent, Property child, int index)
        {
            child.Parent = parent;
            if (index < 0 || index > parent.Children.Count)
            {
                parent.Children.Add(child);
            }
            else
            {
                parent.Children.Insert(index, child);
            }
            RowsChanged();
        }

        private static PropertyDescriptor FindDescriptor(object target, string propertyName)
        {
            PropertyDescriptor pd = TypeDescriptor.GetProperties(target)[propertyName];
            if (pd == null)
            {
                throw new ArgumentException("No property " + propertyName + " on " + target.GetType().Name, nameof(propertyName));
            }
            return pd;
        }

        private PropertyEnumerator AddPropertyRow(Property parent, int index, int id, string label, object[] targets, PropertyDescriptor pd, string comment, Attribute[] attributes)
        {
            var p = new Property(this, id, label);
            p.Comment = comment;
            var value = new PropertyValue(p, targets.Length > 0 ? targets[0] : null, pd);
            for (int i = 1; i < targets.Length; i++)
            {
                value.AddTargetInstance(targets[i]);
            }
            value.CultureInfo = _cultureInfo;
            p.Value = value;
            return FinishRow(parent, index, p, attributes);
        }

        private PropertyEnumerator FinishRow(Property parent, int index, Property p, Attribute[] attributes)
        {
            PropertyValue value = p.Value;
            if (attributes != null && attributes.Length > 0)
            {
                value.SetExtraAttributes(attributes);
            }
            Attach(parent, p, index);
            PropertyEnumerator e = EnumeratorFor(p);
            var attrArgs = new PropertyValueAttributesNeededEventArgs(e);
            OnPropertyValueAttributesNeeded(attrArgs);
            if (attrArgs.Attributes.Length > 0)
            {
                value.SetExtraAttributes((attributes ?? new Attribute[0]).Concat(attrArgs.Attributes).ToArray());
            }
            ApplyAttributes(p);
            OnPropertyCreated(new PropertyCreatedEventArgs(e));
            // The code may have deleted or replaced the row while it was being created.
            if (p.Parent != null && p.Value != null)
            {
                AddChildRows(p);
            }
            RowsChanged();
            return e;
        }

        private void ApplyAttributes(Property p)
        {
            AttributeCollection attrs = p.Value.Attributes;
            DisplayNameAttribute dn = (DisplayNameAttribute)attrs[typeof(DisplayNameAttribute)];
            if (dn != null && !string.IsNullOrEmpty(dn.DisplayName) && !dn.IsDefaultAttribute() && p.DisplayName == p.Value.PropertyDescriptor.Name)
            {
                p.DisplayName = dn.DisplayName;
            }
            if (string.IsNullOrEmpty(p.Comment))
            {
                p.Comment = p.Value.PropertyDescriptor.Description;
            }
            PropertyLookAttribute look = (PropertyLookAttribute)attrs[typeof(PropertyLookAttribute)];
            if (look != null)
            {
                p.Look = look.CreateLook();
            }
            PropertyFeelAttribute feel = (PropertyFeelAttribute)attrs[typeof(PropertyFeelAttribute)];
            if (feel != null)
            {
                p.Feel = GetRegisteredFeel(feel.FeelName);
            }
            if (attrs[typeof(PropertyDisableAttribute)] != null)
            {
                p.Enabled = false;
            }
            PropertyHeightMultiplierAttribute height = (PropertyHeightMultiplierAttribute)attrs[typeof(PropertyHeightMultiplierAttribute)];
            if (height != null)
            {
                p.HeightMultiplier = Math.Max(1, height.HeightMultiplier);
            }
            ReadOnlyAttribute ro = (ReadOnlyAttribute)attrs[typeof(ReadOnlyAttribute)];
            if (ro != null && ro.IsReadOnly)
            {
                p.Value.ReadOnly = true;
            }
        }

        /// <summary>Rows for the sub-properties that the value's type converter exposes.</summary>
        private void AddChildRows(Property p)
        {
            PropertyValue pv = p.Value;
            object value = pv.SafeGetValue();
            if (value == null)
            {
                return;
            }
            TypeConverter converter = pv.TypeConverter;
            ITypeDescriptorContext context = pv.GetTypeDescriptorContext();
            PropertyDescriptorCollection props;
            try
            {
                if (!converter.GetPropertiesSupported(context))
                {
                    return;
                }
                props = converter.GetProperties(context, value, new Attribute[] { BrowsableAttribute.Yes });
            }
            catch (Exception)
            {
                return;
            }
            if (props == null)
            {
                return;
            }
            foreach (PropertyDescriptor child in SortDescriptors(FilterDescriptors(props.Cast<PropertyDescriptor>(), value)))
            {
                var row = new Property(this, NextId(), child.Name);
                row.DisplayName = child.DisplayName;
                row.Comment = child.Description;
                var childValue = new PropertyValueIndirect(row, pv, child);
                childValue.CultureInfo = _cultureInfo;
                row.Value = childValue;
                FinishRow(p, -1, row, null);
            }
        }

        private int NextId()
        {
            return _autoId++;
        }

        private IEnumerable<PropertyDescriptor> FilterDescriptors(IEnumerable<PropertyDescriptor> props, object target)
        {
            foreach (PropertyDescriptor pd in props)
            {
                if (!pd.IsBrowsable || pd.Attributes[typeof(PropertyHideAttribute)] != null)
                {
                    continue;
                }
                var args = new PropertyPreFilterOutEventArgs(pd, target);
                OnPropertyPreFilterOut(args);
                if (args.FilterOut == PropertyPreFilterOutEventArgs.FilterModes.FilterOut)
                {
                    continue;
                }
                yield return pd;
            }
        }

        private IEnumerable<PropertyDescriptor> SortDescriptors(IEnumerable<PropertyDescriptor> props)
        {
            // A stable sort: descriptors found equal keep their order.
            var indexed = props.Select((pd, i) => new KeyValuePair<int, PropertyDescriptor>(i, pd)).ToList();
            IComparer comparer = PropertyComparer;
            indexed.Sort((a, b) =>
            {
                int c;
                if (comparer != null)
                {
                    c = comparer.Compare(a.Value, b.Value);
                }
                else
                {
                    c = SortIndex(a.Value).CompareTo(SortIndex(b.Value));
                    if (c == 0)
                    {
                        c = string.Compare(a.Value.DisplayName, b.Value.DisplayName, StringComparison.CurrentCulture);
                    }
                }
                return c != 0 ? c : a.Key.CompareTo(b.Key);
            });
            return indexed.Select(kv => kv.Value).ToList();
        }

        private static int SortIndex(PropertyDescriptor pd)
        {
            SortedPropertyAttribute attr = (SortedPropertyAttribute)pd.Attributes[typeof(SortedPropertyAttribute)];
            return attr == null ? int.MaxValue : attr.SortedIndex;
        }

        /// <summary>Fills the grid from the selected objects: one root category per category, sorted rows under it.</summary>
        private void BuildFromSelectedObjects()
        {
            object first = _selectedObjects[0];
            IEnumerable<PropertyDescriptor> props = TypeDescriptor.GetProperties(first, new Attribute[] { BrowsableAttribute.Yes }).Cast<PropertyDescriptor>();
            if (_selectedObjects.Length > 1)
            {
                // Only the properties every selected object has are shown.
                props = props.Where(pd => _selectedObjects.Skip(1).All(o =>
                {
                    PropertyDescriptor other = TypeDescriptor.GetProperties(o)[pd.Name];
                    return other != null && other.PropertyType == pd.PropertyType;
                })).ToList();
            }
            var categories = new List<KeyValuePair<string, int>>();
            var byCategory = new Dictionary<string, List<PropertyDescriptor>>();
            foreach (PropertyDescriptor pd in FilterDescriptors(props, first))
            {
                string category = string.IsNullOrEmpty(pd.Category) ? CategoryAttribute.Default.Category : pd.Category;
                List<PropertyDescriptor> list;
                if (!byCategory.TryGetValue(category, out list))
                {
                    list = new List<PropertyDescriptor>();
                    byCategory[category] = list;
                    SortedCategoryAttribute sc = (SortedCategoryAttribute)pd.Attributes[typeof(SortedCategoryAttribute)];
                    categories.Add(new KeyValuePair<string, int>(category, sc == null ? int.MaxValue : sc.SortedIndex));
                }
                else
                {
                    SortedCategoryAttribute sc = (SortedCategoryAttribute)pd.Attributes[typeof(SortedCategoryAttribute)];
                    if (sc != null)
                    {
                        int i = categories.FindIndex(c => c.Key == category);
                        if (sc.SortedIndex < categories[i].Value)
                        {
                            categories[i] = new KeyValuePair<string, int>(category, sc.SortedIndex);
                        }
                    }
                }
                list.Add(pd);
            }
            categories.Sort((a, b) => a.Value != b.Value ? a.Value.CompareTo(b.Value) : string.Compare(a.Key, b.Key, StringComparison.CurrentCulture));
            foreach (var category in categories)
            {
                PropertyEnumerator catEnum = AppendRootCategory(NextId(), category.Key);
                Property catNode = catEnum.Node;
                foreach (PropertyDescriptor pd in SortDescriptors(byCategory[category.Key]))
                {
                    var p = new Property(this, NextId(), pd.Name);
                    p.DisplayName = pd.DisplayName;
                    p.Comment = pd.Description;
                    var value = new PropertyValue(p, first, pd);
                    for (int i = 1; i < _selectedObjects.Length; i++)
                    {
                        value.AddTargetInstance(_selectedObjects[i]);
                    }
                    value.CultureInfo = _cultureInfo;
                    p.Value = value;
                    FinishRow(catNode, -1, p, null);
                }
            }
            for (Property p = PropertyEnumerator.NextPreOrder(_root, false); p != null; p = PropertyEnumerator.NextPreOrder(p, false))
            {
                OnPropertyPostFilterOut(new PropertyPostFilterOutEventArgs(EnumeratorFor(p)));
            }
        }

        #endregion

        #region Selection

        private void ResetSelectedEnum()
        {
            _selectedEnum = new PropertyDeepEnumerator(this, _selected);
        }

        private void Select(Property p)
        {
            if (p == _selected)
            {
                return;
            }
            if (_selected != null && InPlaceControl != null && InPlaceControl.Visible)
            {
                (InPlaceControl as IInPlaceControl)?.CommitChanges(true);
            }
            HideInPlaceControl();
            PropertyEnumerator previous = new PropertyDeepEnumerator(this, _selected);
            if (_selected != null)
            {
                _selected.Selected = false;
            }
            _selected = p;
            if (p != null)
            {
                p.Selected = true;
            }
            ResetSelectedEnum();
            OnPropertySelected(new PropertySelectedEventArgs(new PropertyDeepEnumerator(this, p), previous));
            Invalidate();
            ShowInPlaceControl();
        }

        private PropertyFeel FeelFor(Property p)
        {
            if (p == null || p.Value == null || p is RootCategory || p is SubCategory)
            {
                return null;
            }
            PropertyFeelAttribute attr = (PropertyFeelAttribute)p.Value.Attributes[typeof(PropertyFeelAttribute)];
            if (p.Feel == null && attr != null && attr.FeelName != null && attr.FeelName.IndexOf("noedit", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return null;
            }
            PropertyFeel checkbox = GetRegisteredFeel("checkbox");
            PropertyFeel radio = GetRegisteredFeel("radiobutton");
            PropertyFeel feel = p.Feel;
            if (feel == null && p.Look is PropertyCheckboxLook)
            {
                feel = checkbox;
            }
            if (feel == null && p.Look is PropertyRadioButtonLook)
            {
                feel = radio;
            }
            // A check box edits only a bool; radio buttons need a list of choices.
            if (feel == checkbox && !ShowsCheckbox(p))
            {
                feel = null;
            }
            if (feel == radio && !ShowsRadioButtons(p))
            {
                feel = null;
            }
            if (feel != null)
            {
                return feel;
            }
            if (p.Value.GetDisplayedValues() != null)
            {
                return GetRegisteredFeel("list");
            }
            if (p.Children.Count > 0 && !p.Value.TypeConverter.CanConvertFrom(p.Value.GetTypeDescriptorContext(), typeof(string)))
            {
                return null;
            }
            return GetRegisteredFeel("edit");
        }

        private static bool IsBool(Property p)
        {
            Type t = p.Value.PropertyDescriptor.PropertyType;
            return t == typeof(bool) || t == typeof(bool?);
        }

        /// <summary>True when the row shows its bool value as a check box.</summary>
        internal bool ShowsCheckbox(Property p)
        {
            if (p.Value == null || !IsBool(p))
            {
                return false;
            }
            if (p.Look is PropertyCheckboxLook || p.Feel == GetRegisteredFeel("checkbox"))
            {
                return true;
            }
            return false;
        }

        /// <summary>True when the row shows its choices as radio buttons, one line each.</summary>
        internal bool ShowsRadioButtons(Property p)
        {
            if (p.Value == null || !(p.Look is PropertyRadioButtonLook || p.Feel == GetRegisteredFeel("radiobutton")))
            {
                return false;
            }
            return p.Value.GetDisplayedValues() != null;
        }

        /// <summary>Height of the row in normal rows: its multiplier, or one line per radio button.</summary>
        internal int RowUnits(Property p)
        {
            int units = Math.Max(1, p.HeightMultiplier);
            if (ShowsRadioButtons(p))
            {
                units = Math.Max(units, p.Value.GetDisplayedValues().Count(pair => pair.Value != null));
            }
            return units;
        }

        private void ShowInPlaceControl()
        {
            if (_selected == null || _updateCount > 0)
            {
                return;
            }
            Rectangle row = GetRowRect(_selected);
            if (row.IsEmpty)
            {
                return;
            }
            PropertyFeel feel = FeelFor(_selected);
            if (feel == null)
            {
                return;
            }
            Rectangle valueRect = GetValueRect(_selected);
            valueRect.Inflate(-1, -1);
            PropertyEnumerator e = new PropertyDeepEnumerator(this, _selected);
            Control c = feel.ShowControl(valueRect, e);
            if (c != null)
            {
                _shownFeel = feel;
                OnInPlaceCtrlVisible(new InPlaceCtrlVisibleEventArgs(e, c));
            }
        }

        private void HideInPlaceControl()
        {
            if (_shownFeel == null)
            {
                return;
            }
            PropertyFeel feel = _shownFeel;
            Control c = feel.InPlaceCtrl;
            _shownFeel = null;
            feel.HideControl();
            if (c != null)
            {
                OnInPlaceCtrlHidden(new InPlaceCtrlVisibleEventArgs(new PropertyDeepEnumerator(this, _selected), c));
            }
        }

        #endregion

        #region Layout and painting

        internal int RowHeight
        {
            get { return Font.Height + 4; }
        }

        private Rectangle CommentsRect
        {
            get
            {
                if (!CommentsVisibility)
                {
                    return Rectangle.Empty;
                }
                int width = ClientSize.Width - (_scrollBar.Visible ? _scrollBar.Width : 0);
                return new Rectangle(0, ClientSize.Height - CommentsHeight, Math.Max(0, width), CommentsHeight);
            }
        }

        private Rectangle RowsArea
        {
            get
            {
                int width = ClientSize.Width - (_scrollBar.Visible ? _scrollBar.Width : 0);
                int height = ClientSize.Height - (CommentsVisibility ? CommentsHeight + 3 : 0);
                return new Rectangle(0, 0, Math.Max(0, width), Math.Max(0, height));
            }
        }

        private List<Property> VisibleRows()
        {
            var rows = new List<Property>();
            for (Property p = PropertyEnumerator.NextPreOrder(_root, true); p != null; p = PropertyEnumerator.NextPreOrder(p, true))
            {
                rows.Add(p);
            }
            return rows;
        }

        /// <summary>Called when rows were added, removed, shown, hidden, expanded or collapsed.</summary>
        internal void RowsChanged()
        {
            if (_updateCount > 0 || _root == null || _scrollBar == null)
            {
                return;
            }
            _rows = VisibleRows();
            for (int i = 0; i < _rows.Count; i++)
            {
                _rows[i].DisplayedAtPosition = i;
            }
            int shown = Math.Max(1, RowsArea.Height / Math.Max(1, RowHeight));
            int units = _rows.Sum(r => RowUnits(r));
            if (units > shown && _freezeCount == 0)
            {
                _scrollBar.Visible = true;
                _scrollBar.Minimum = 0;
                _scrollBar.LargeChange = shown;
                _scrollBar.Maximum = Math.Max(0, _rows.Count - 1 + shown - 1);
            }
            else if (units <= shown)
            {
                _scrollBar.Value = 0;
                _scrollBar.Visible = false;
            }
            HideInPlaceControl();
            Invalidate();
            ShowInPlaceControl();
        }

        private Rectangle GetRowRect(Property p)
        {
            int first = _scrollBar.Visible ? _scrollBar.Value : 0;
            Rectangle area = RowsArea;
            int y = area.Top;
            for (int i = first; i < _rows.Count && y < area.Bottom; i++)
            {
                int h = RowHeight * RowUnits(_rows[i]);
                if (_rows[i] == p)
                {
                    return new Rectangle(area.Left, y, area.Width, h);
                }
                y += h;
            }
            return Rectangle.Empty;
        }

        private Rectangle GetValueRect(Property p)
        {
            Rectangle row = GetRowRect(p);
            if (row.IsEmpty)
            {
                return row;
            }
            int x = row.Left + LabelColumnWidth + 1;
            return new Rectangle(x, row.Top, Math.Max(0, row.Right - x), row.Height);
        }

        private Property RowAt(Point point)
        {
            Rectangle area = RowsArea;
            if (!area.Contains(point))
            {
                return null;
            }
            int first = _scrollBar.Visible ? _scrollBar.Value : 0;
            int y = area.Top;
            for (int i = first; i < _rows.Count && y < area.Bottom; i++)
            {
                int h = RowHeight * RowUnits(_rows[i]);
                if (point.Y >= y && point.Y < y + h)
                {
                    return _rows[i];
                }
                y += h;
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            CustomDrawManager dm = DrawManager;
            Rectangle area = RowsArea;
            dm.DrawGridBackground(g, area);
            int first = _scrollBar.Visible ? _scrollBar.Value : 0;
            int y = area.Top;
            for (int i = first; i < _rows.Count && y < area.Bottom; i++)
            {
                Property p = _rows[i];
                int h = RowHeight * RowUnits(p);
                var row = new Rectangle(area.Left, y, area.Width, h);
                PaintRow(g, dm, p, row);
                y += h;
            }
            if (CommentsVisibility)
            {
                Rectangle comments = CommentsRect;
                dm.DrawCommentsGap(g, new Rectangle(comments.Left, comments.Top - 3, comments.Width, 3));
                dm.DrawCommentsBackground(g, comments);
                if (_selected != null)
                {
                    Rectangle title = new Rectangle(comments.Left + 4, comments.Top + 2, comments.Width - 8, Font.Height);
                    using (Font bold = new Font(Font, FontStyle.Bold))
                    {
                        TextRenderer.DrawText(g, _selected.DisplayName, bold, title, CommentsForeColor, TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
                    }
                    Rectangle text = new Rectangle(comments.Left + 4, title.Bottom + 2, comments.Width - 8, comments.Bottom - title.Bottom - 4);
                    TextRenderer.DrawText(g, _selected.Comment ?? string.Empty, Font, text, CommentsForeColor, TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak);
                }
            }
        }

        private void PaintRow(Graphics g, CustomDrawManager dm, Property p, Rectangle row)
        {
            PropertyEnumerator e = new PropertyVisibleDeepEnumerator(this, p);
            bool category = p is RootCategory;
            Color textColor = p.ForeColor.IsEmpty ? ForeColor : p.ForeColor;
            if (!p.Enabled && DisableModeGrayedOut)
            {
                textColor = p.DisabledForeColor.IsEmpty ? SystemColors.GrayText : p.DisabledForeColor;
            }
            else if (p.Value != null && p.Value.ReadOnly && !p.ReadOnlyForeColor.IsEmpty)
            {
                textColor = p.ReadOnlyForeColor;
            }
            Rectangle labelColumn = p.GetLabelColumnRect(row, e);
            Rectangle labelText = p.GetLabelTextRect(row, e);
            Rectangle valueRect = new Rectangle(labelColumn.Right + 1, row.Top, Math.Max(0, row.Right - labelColumn.Right - 1), row.Height);
            if (category)
            {
                dm.DrawCategoryLabelBackground(g, row, e);
                dm.DrawCategoryLabelText(g, labelText, textColor, e);
                dm.DrawCategoryValue(g, valueRect, textColor, e);
            }
            else if (p is SubCategory)
            {
                dm.DrawSubCategoryLabelBackground(g, labelText.Left, row, e);
                dm.DrawSubCategoryLabelText(g, labelText, textColor, e);
            }
            else
            {
                dm.DrawLeftColumnBackground(g, new Rectangle(row.Left, row.Top, labelText.Left - row.Left, row.Height), e);
                Color back = !p.BackColor.IsEmpty ? p.BackColor : GridBackColor;
                if (p.Selected)
                {
                    back = ContainsFocus ? SelectedBackColor : SelectedNotFocusedBackColor;
                }
                using (Brush brush = new SolidBrush(back))
                {
                    g.FillRectangle(brush, new Rectangle(labelText.Left, row.Top, labelColumn.Right - labelText.Left, row.Height));
                }
                using (Brush brush = new SolidBrush(p.BackColor.IsEmpty ? GridBackColor : p.BackColor))
                {
                    g.FillRectangle(brush, valueRect);
                }
                Color labelColor = p.Selected && ContainsFocus ? HighlightedTextColor : textColor;
                TextRenderer.DrawText(g, p.DisplayName, Font, labelText, labelColor, TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                if (p.Value != null)
                {
                    PaintValue(g, p, valueRect, textColor);
                }
                using (Pen pen = new Pen(GridColor))
                {
                    g.DrawLine(pen, row.Left, row.Bottom - 1, row.Right, row.Bottom - 1);
                    g.DrawLine(pen, labelColumn.Right, row.Top, labelColumn.Right, row.Bottom);
                }
            }
            if (p.ImageIndex >= 0 && ImageList != null && p.ImageIndex < ImageList.Images.Count)
            {
                Rectangle image = p.GetImageRect(row, e);
                if (!image.IsEmpty)
                {
                    ImageList.Draw(g, image.Location, p.ImageIndex);
                }
            }
            if (p.Children.Count > 0 && p.Children.Any(c => c.Visible))
            {
                dm.DrawPlusMinusSign(g, this, row, e);
            }
        }

        private void PaintValue(Graphics g, Property p, Rectangle valueRect, Color textColor)
        {
            Font font = p.Value.Font;
            Rectangle text = valueRect;
            text.Inflate(-GlobalTextMargin, 0);
            TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            bool enabled = p.Enabled && !p.Value.ReadOnly;
            if (ShowsCheckbox(p))
            {
                object v = p.Value.SafeGetValue();
                bool isChecked = v is bool && (bool)v;
                Rectangle line = new Rectangle(text.Left, text.Top, text.Width, RowHeight);
                Size glyph = CheckBoxRenderer.GetGlyphSize(g, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                Point at = new Point(line.Left, line.Top + (line.Height - glyph.Height) / 2);
                CheckBoxRenderer.DrawCheckBox(g, at, isChecked
                    ? (enabled ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled)
                    : (enabled ? System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled));
                line = new Rectangle(line.Left + glyph.Width + 3, line.Top, Math.Max(0, line.Width - glyph.Width - 3), line.Height);
                TextRenderer.DrawText(g, p.Value.DisplayString, font, line, textColor, flags);
                return;
            }
            if (ShowsRadioButtons(p))
            {
                object v = p.Value.SafeGetValue();
                int y = text.Top;
                foreach (var pair in p.Value.GetDisplayedValues())
                {
                    if (pair.Value == null)
                    {
                        continue;
                    }
                    Rectangle line = new Rectangle(text.Left, y, text.Width, RowHeight);
                    bool isChecked = Equals(pair.Key, v);
                    Size glyph = RadioButtonRenderer.GetGlyphSize(g, System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal);
                    Point at = new Point(line.Left, line.Top + (line.Height - glyph.Height) / 2);
                    RadioButtonRenderer.DrawRadioButton(g, at, isChecked
                        ? (enabled ? System.Windows.Forms.VisualStyles.RadioButtonState.CheckedNormal : System.Windows.Forms.VisualStyles.RadioButtonState.CheckedDisabled)
                        : (enabled ? System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal : System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedDisabled));
                    line = new Rectangle(line.Left + glyph.Width + 3, line.Top, Math.Max(0, line.Width - glyph.Width - 3), line.Height);
                    TextRenderer.DrawText(g, pair.Value, font, line, textColor, flags);
                    y += RowHeight;
                }
                return;
            }
            TextRenderer.DrawText(g, p.Value.DisplayString, font, text, textColor, flags);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RowsChanged();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            RowsChanged();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused && !ContainsFocus)
            {
                Focus();
            }
            Property p = RowAt(e.Location);
            if (p == null)
            {
                return;
            }
            if (HitTest(e.Location) == HitTests.PlusMinusSign)
            {
                p.Expanded = !p.Expanded;
                return;
            }
            Select(p);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Property p = RowAt(e.Location);
            if (p != null && p.Children.Count > 0)
            {
                p.Expanded = !p.Expanded;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (_scrollBar.Visible)
            {
                int max = Math.Max(0, _scrollBar.Maximum - _scrollBar.LargeChange + 1);
                _scrollBar.Value = Math.Min(max, Math.Max(0, _scrollBar.Value - Math.Sign(e.Delta) * 3));
            }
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
            if (e.Handled)
            {
                return;
            }
            int index = _selected == null ? -1 : _rows.IndexOf(_selected);
            switch (e.KeyCode)
            {
                case Keys.Down:
                    if (index + 1 < _rows.Count)
                    {
                        Select(_rows[index + 1]);
                        EnsureVisible(EnumeratorFor(_selected));
                    }
                    e.Handled = true;
                    break;
                case Keys.Up:
                    if (index > 0)
                    {
                        Select(_rows[index - 1]);
                        EnsureVisible(EnumeratorFor(_selected));
                    }
                    e.Handled = true;
                    break;
                case Keys.Right:
                    if (_selected != null && _selected.Children.Count > 0)
                    {
                        _selected.Expanded = true;
                    }
                    e.Handled = true;
                    break;
                case Keys.Left:
                    if (_selected != null && _selected.Children.Count > 0)
                    {
                        _selected.Expanded = false;
                    }
                    e.Handled = true;
                    break;
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Tab && (keyData & (Keys.Control | Keys.Alt)) == 0
                && NavigationKeyMode == NavigationKeyModes.TabKey)
            {
                if (TabToNext((keyData & Keys.Shift) == 0))
                {
                    return true;
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>With the Tab key mode: selects the next (or previous) shown row that can be edited and focuses its editor.</summary>
        internal bool TabToNext(bool forward)
        {
            List<Property> rows = VisibleRows();
            int index = _selected == null ? (forward ? -1 : rows.Count) : rows.IndexOf(_selected);
            for (int i = forward ? index + 1 : index - 1; i >= 0 && i < rows.Count; i += forward ? 1 : -1)
            {
                Property p = rows[i];
                if (p.Value == null || !p.Enabled || FeelFor(p) == null)
                {
                    continue;
                }
                if ((TabKeyNavigationMode & TabKeyNavigationModes.TabKeySkipReadonlyProperties) != 0 && p.Value.ReadOnly)
                {
                    continue;
                }
                if ((TabKeyNavigationMode & TabKeyNavigationModes.TabKeyInChildProperties) == 0 && p.Parent != null && p.Parent.Value != null)
                {
                    continue;
                }
                EnsureVisible(EnumeratorFor(p));
                SelectAndFocusProperty(EnumeratorFor(p), true);
                return true;
            }
            return false;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        #endregion
    }
}
