// Stand-in for VisualHint.SmartPropertyGrid (SmartPropertyGrid.Net, commercial, not to be had here):
// feels (the in-place editors of a row), handed on to standard Windows Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>An in-place editor shown over the value of the selected row.</summary>
    public interface IInPlaceControl
    {
        /// <summary>The text box of the editor, or null when it has none.</summary>
        TextBox TextBox { get; }

        PropertyEnumerator OwnerPropertyEnumerator { get; set; }

        /// <summary>Stores the edited value in the property.</summary>
        PropertyValue.ValueValidationResult CommitChanges(bool final);
    }

    internal static class InPlaceCommit
    {
        internal static PropertyValue.ValueValidationResult Commit(PropertyEnumerator owner, string text, bool final)
        {
            if (owner == null || owner.Property == null || owner.Property.Value == null)
            {
                return PropertyValue.ValueValidationResult.Validated;
            }
            return owner.Property.ParentGrid.CommitText(owner, text);
        }
    }

    /// <summary>Text box editor.</summary>
    [ToolboxItem(false)]
    public class PropInPlaceTextbox : TextBox, IInPlaceControl
    {
        private PropertyEnumerator _owner;

        public PropInPlaceTextbox()
        {
            BorderStyle = BorderStyle.None;
        }

        public TextBox TextBox
        {
            get { return this; }
        }

        public PropertyEnumerator OwnerPropertyEnumerator
        {
            get { return _owner; }
            set
            {
                _owner = value;
                Text = value?.Property?.Value?.DisplayString ?? string.Empty;
            }
        }

        public PropertyValue.ValueValidationResult CommitChanges(bool final)
        {
            return InPlaceCommit.Commit(_owner, Text, final);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Return && !Multiline)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (Visible)
            {
                CommitChanges(true);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !Multiline)
            {
                CommitChanges(true);
                SelectAll();
                e.Handled = true;
                PropertyGrid grid = _owner?.Property?.ParentGrid;
                if (grid != null && grid.ReturnKeyTabsToNext)
                {
                    grid.TabToNext(true);
                }
            }
            else if (e.KeyCode == Keys.Escape && _owner != null)
            {
                Text = _owner.Property?.Value?.DisplayString ?? string.Empty;
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
    }

    /// <summary>Drop-down list editor for values with a fixed set of strings (enums, bools, displayed values).</summary>
    [ToolboxItem(false)]
    public class PropInPlaceList : ComboBox, IInPlaceControl
    {
        private PropertyEnumerator _owner;
        private bool _filling;

        public PropInPlaceList()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            FlatStyle = FlatStyle.Flat;
        }

        public TextBox TextBox
        {
            get { return null; }
        }

        public PropertyEnumerator OwnerPropertyEnumerator
        {
            get { return _owner; }
            set
            {
                _owner = value;
                _filling = true;
                try
                {
                    Items.Clear();
                    PropertyValue pv = value?.Property?.Value;
                    List<KeyValuePair<object, string>> pairs = pv?.GetDisplayedValues();
                    if (pairs != null)
                    {
                        foreach (var pair in pairs)
                        {
                            if (pair.Value != null)
                            {
                                Items.Add(pair.Value);
                            }
                        }
                    }
                    string current = pv?.DisplayString;
                    if (current != null && !Items.Contains(current))
                    {
                        Items.Add(current);
                    }
                    SelectedItem = current;
                }
                finally
                {
                    _filling = false;
                }
            }
        }

        public PropertyValue.ValueValidationResult CommitChanges(bool final)
        {
            return InPlaceCommit.Commit(_owner, SelectedItem as string, final);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            if (!_filling)
            {
                CommitChanges(true);
            }
        }
    }

    /// <summary>Track bar editor for numbers with a minimum and a maximum.</summary>
    [ToolboxItem(false)]
    public class PropInPlaceTrackbar : TrackBar, IInPlaceControl
    {
        private PropertyEnumerator _owner;
        private bool _filling;
        private double _scale = 1.0;

        public PropInPlaceTrackbar()
        {
            TickStyle = TickStyle.None;
            AutoSize = false;
        }

        /// <summary>When true the value is stored while the thumb moves, else when the mouse is released.</summary>
        public bool RealtimeChange { get; set; }

        public TextBox TextBox
        {
            get { return null; }
        }

        public PropertyEnumerator OwnerPropertyEnumerator
        {
            get { return _owner; }
            set
            {
                _owner = value;
                _filling = true;
                try
                {
                    PropertyValue pv = value?.Property?.Value;
                    PropertyValidatorMinMax mm = pv?.Validator as PropertyValidatorMinMax;
                    TrackBarSettingsAttribute settings = pv == null ? null : (TrackBarSettingsAttribute)pv.Attributes[typeof(TrackBarSettingsAttribute)];
                    double small = settings == null ? 1.0 : Convert.ToDouble(settings.SmallChangeValue, CultureInfo.InvariantCulture);
                    _scale = small <= 0 ? 1.0 : small;
                    double min = mm == null ? 0 : Convert.ToDouble(mm.Min, CultureInfo.InvariantCulture);
                    double max = mm == null ? 100 : Convert.ToDouble(mm.Max, CultureInfo.InvariantCulture);
                    Minimum = (int)Math.Round(min / _scale);
                    Maximum = Math.Max(Minimum, (int)Math.Round(max / _scale));
                    SmallChange = 1;
                    LargeChange = settings == null ? 1 : Math.Max(1, (int)Math.Round(Convert.ToDouble(settings.LargeChangeValue, CultureInfo.InvariantCulture) / _scale));
                    object v = pv?.SafeGetValue();
                    if (v != null)
                    {
                        int pos = (int)Math.Round(Convert.ToDouble(v, CultureInfo.InvariantCulture) / _scale);
                        Value = Math.Min(Maximum, Math.Max(Minimum, pos));
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    _filling = false;
                }
            }
        }

        public PropertyValue.ValueValidationResult CommitChanges(bool final)
        {
            if (_owner == null || _owner.Property == null)
            {
                return PropertyValue.ValueValidationResult.Validated;
            }
            Type t = _owner.Property.Value.PropertyDescriptor.PropertyType;
            object v;
            try
            {
                v = Convert.ChangeType(Value * _scale, Nullable.GetUnderlyingType(t) ?? t, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return PropertyValue.ValueValidationResult.ErrorCode;
            }
            return _owner.Property.ParentGrid.CommitValue(_owner, v);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (!_filling && RealtimeChange)
            {
                CommitChanges(false);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!RealtimeChange)
            {
                CommitChanges(true);
            }
        }
    }

    /// <summary>Editor made of a text box and a button that runs some action (a dialog).</summary>
    [ToolboxItem(false)]
    public class PropInPlaceButton : UserControl, IInPlaceControl
    {
        protected PropertyEnumerator mOwnerPropertyEnum;
        protected TextBox mEdit;
        private readonly Button _button;

        public PropInPlaceButton(bool editable)
        {
            _button = new Button { Dock = DockStyle.Right, Width = 20, Text = "...", FlatStyle = FlatStyle.System };
            _button.Click += (s, e) => RunButton();
            Controls.Add(_button);
            if (editable)
            {
                mEdit = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
                mEdit.Leave += (s, e) =>
                {
                    if (Visible)
                    {
                        CommitChanges(true);
                    }
                };
                mEdit.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        CommitChanges(true);
                        e.Handled = true;
                    }
                };
                Controls.Add(mEdit);
                mEdit.BringToFront();
            }
        }

        public override string Text
        {
            get { return _button == null ? base.Text : _button.Text; }
            set
            {
                base.Text = value;
                if (_button != null)
                {
                    _button.Text = value;
                }
            }
        }

        public TextBox TextBox
        {
            get { return mEdit; }
        }

        public PropertyEnumerator OwnerPropertyEnumerator
        {
            get { return mOwnerPropertyEnum; }
            set
            {
                mOwnerPropertyEnum = value;
                if (mEdit != null)
                {
                    mEdit.Text = value?.Property?.Value?.DisplayString ?? string.Empty;
                }
            }
        }

        public PropertyValue.ValueValidationResult CommitChanges(bool final)
        {
            if (mEdit == null)
            {
                return PropertyValue.ValueValidationResult.Validated;
            }
            return InPlaceCommit.Commit(mOwnerPropertyEnum, mEdit.Text, final);
        }

        /// <summary>The action of the button.</summary>
        protected virtual void RunButton()
        {
            if (mOwnerPropertyEnum != null && mOwnerPropertyEnum.Property != null)
            {
                mOwnerPropertyEnum.Property.ParentGrid.RaisePropertyButtonClicked(mOwnerPropertyEnum);
            }
        }
    }

    /// <summary>
    /// The feel of a row: which in-place control edits its value. One feel object serves every row that
    /// uses it, reusing its control.
    /// </summary>
    public class PropertyFeel
    {
        protected Control mInPlaceCtrl;
        protected Control mParentWnd;
        private readonly Func<Control> _factory;
        private bool _createdNotified;

        public PropertyFeel(PropertyGrid grid)
        {
            mParentWnd = grid;
        }

        internal PropertyFeel(PropertyGrid grid, Func<Control> factory)
            : this(grid)
        {
            _factory = factory;
        }

        internal Control InPlaceCtrl
        {
            get { return mInPlaceCtrl; }
        }

        /// <summary>Shows the in-place control over <paramref name="valueRect"/> for the row and returns it.</summary>
        public virtual Control ShowControl(Rectangle valueRect, PropertyEnumerator propEnum)
        {
            if (mInPlaceCtrl == null && _factory != null)
            {
                Control c = _factory();
                c.Visible = false;
                c.Parent = mParentWnd;
                mInPlaceCtrl = c;
                NotifyInPlaceControlCreated(propEnum);
            }
            if (mInPlaceCtrl == null)
            {
                return null;
            }
            IInPlaceControl ipc = mInPlaceCtrl as IInPlaceControl;
            if (ipc != null && ipc.OwnerPropertyEnumerator != propEnum)
            {
                ipc.OwnerPropertyEnumerator = propEnum;
            }
            if (propEnum.Property != null && propEnum.Property.Value != null)
            {
                mInPlaceCtrl.Font = propEnum.Property.Value.Font;
                mInPlaceCtrl.Enabled = propEnum.Property.Enabled && !propEnum.Property.Value.ReadOnly;
            }
            MoveControl(valueRect, propEnum);
            mInPlaceCtrl.Visible = true;
            mInPlaceCtrl.BringToFront();
            return mInPlaceCtrl;
        }

        /// <summary>Tells the grid, the first time, that the in-place control was made.</summary>
        protected void NotifyInPlaceControlCreated(PropertyEnumerator propEnum)
        {
            if (_createdNotified || mInPlaceCtrl == null)
            {
                return;
            }
            _createdNotified = true;
            (mParentWnd as PropertyGrid)?.RaiseInPlaceCtrlCreated(propEnum, mInPlaceCtrl);
        }

        /// <summary>Places the in-place control over the value rectangle.</summary>
        protected void MoveControl(Rectangle valueRect, PropertyEnumerator propEnum)
        {
            if (mInPlaceCtrl == null)
            {
                return;
            }
            Rectangle r = valueRect;
            if (mInPlaceCtrl is ComboBox)
            {
                r.Height = Math.Max(r.Height, mInPlaceCtrl.PreferredSize.Height);
            }
            mInPlaceCtrl.Bounds = r;
        }

        internal void HideControl()
        {
            if (mInPlaceCtrl != null)
            {
                mInPlaceCtrl.Visible = false;
            }
        }
    }
}

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>Check box editor for a bool shown with <see cref="PropertyCheckboxLook"/>.</summary>
    [ToolboxItem(false)]
    internal class PropInPlaceCheckbox : CheckBox, IInPlaceControl
    {
        private PropertyEnumerator _owner;
        private bool _filling;

        public PropInPlaceCheckbox()
        {
            AutoEllipsis = true;
        }

        public TextBox TextBox
        {
            get { return null; }
        }

        public PropertyEnumerator OwnerPropertyEnumerator
        {
            get { return _owner; }
            set
            {
                _owner = value;
                _filling = true;
                try
                {
                    PropertyValue pv = value?.Property?.Value;
                    object v = pv?.SafeGetValue();
                    Checked = v is bool && (bool)v;
                    Text = pv?.DisplayString ?? string.Empty;
                }
                finally
                {
                    _filling = false;
                }
            }
        }

        public PropertyValue.ValueValidationResult CommitChanges(bool final)
        {
            if (_owner == null || _owner.Property == null || _owner.Property.Value == null)
            {
                return PropertyValue.ValueValidationResult.Validated;
            }
            object v = _owner.Property.Value.SafeGetValue();
            if (v is bool && (bool)v == Checked)
            {
                return PropertyValue.ValueValidationResult.Validated;
            }
            return _owner.Property.ParentGrid.CommitValue(_owner, Checked);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (!_filling)
            {
                CommitChanges(true);
            }
        }
    }

    /// <summary>One radio button per choice, for a value shown with <see cref="PropertyRadioButtonLook"/>.</summary>
    [ToolboxItem(false)]
    internal class PropInPlaceRadioButtons : Panel, IInPlaceControl
    {
        private PropertyEnumerator _owner;
        private bool _filling;

        public TextBox TextBox
        {
            get { return null; }
        }

        public PropertyEnumerator OwnerPropertyEnumerator
        {
            get { return _owner; }
            set
            {
                _owner = value;
                _filling = true;
                try
                {
                    Controls.Clear();
                    PropertyValue pv = value?.Property?.Value;
                    List<KeyValuePair<object, string>> pairs = pv?.GetDisplayedValues();
                    if (pairs == null)
                    {
                        return;
                    }
                    object current = pv.SafeGetValue();
                    int rowHeight = value.Property.ParentGrid.RowHeight;
                    int y = 0;
                    foreach (var pair in pairs)
                    {
                        if (pair.Value == null)
                        {
                            continue;
                        }
                        var button = new RadioButton
                        {
                            Text = pair.Value,
                            Tag = pair.Key,
                            AutoEllipsis = true,
                            Bounds = new Rectangle(0, y, Math.Max(0, Width), rowHeight),
                            Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top,
                            Checked = Equals(pair.Key, current),
                        };
                        button.CheckedChanged += (s, e) =>
                        {
                            if (!_filling && ((RadioButton)s).Checked)
                            {
                                CommitChanges(true);
                            }
                        };
                        Controls.Add(button);
                        y += rowHeight;
                    }
                }
                finally
                {
                    _filling = false;
                }
            }
        }

        public PropertyValue.ValueValidationResult CommitChanges(bool final)
        {
            if (_owner == null || _owner.Property == null || _owner.Property.Value == null)
            {
                return PropertyValue.ValueValidationResult.Validated;
            }
            foreach (Control c in Controls)
            {
                RadioButton button = c as RadioButton;
                if (button != null && button.Checked)
                {
                    if (Equals(button.Tag, _owner.Property.Value.SafeGetValue()))
                    {
                        return PropertyValue.ValueValidationResult.Validated;
                    }
                    return _owner.Property.ParentGrid.CommitValue(_owner, button.Tag);
                }
            }
            return PropertyValue.ValueValidationResult.Validated;
        }
    }
}
