// Stand-in for VisualHint.SmartPropertyGrid (SmartPropertyGrid.Net, commercial, not to be had here):
// the value of a row, read from and written to its target instances through a PropertyDescriptor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>The value of a property row.</summary>
    public class PropertyValue
    {
        /// <summary>Outcome of storing a value typed or chosen in the grid.</summary>
        [Flags]
        public enum ValueValidationResult
        {
            Validated = 1,
            PreviousValueRestored = 2,
            ErrorCode = 4,
        }

        private readonly List<object> _targets = new List<object>();
        private List<KeyValuePair<object, string>> _displayedValues;
        private bool _displayedValuesReset;
        private bool? _readOnly;
        private PropertyValidatorBase _validator;
        private bool _validatorMade;
        private Attribute[] _extraAttributes = new Attribute[0];

        internal PropertyValue(Property owner, object targetInstance, PropertyDescriptor descriptor)
        {
            OwnerProperty = owner;
            PropertyDescriptor = descriptor;
            if (targetInstance != null)
            {
                _targets.Add(targetInstance);
            }
        }

        internal PropertyValue(Property owner, ManagedPropertyDescriptor descriptor)
            : this(owner, descriptor.Holder, descriptor)
        {
        }

        internal Property OwnerProperty { get; }

        public PropertyDescriptor PropertyDescriptor { get; private set; }

        /// <summary>Type of the value: the type of the current value, else the declared type.</summary>
        public Type UnderlyingType
        {
            get
            {
                object v = SafeGetValue();
                return v != null ? v.GetType() : PropertyDescriptor.PropertyType;
            }
        }

        public virtual object TargetInstance
        {
            get
            {
                object[] targets = TargetInstances;
                return targets.Length == 0 ? null : targets[0];
            }
        }

        public virtual object[] TargetInstances
        {
            get { return _targets.ToArray(); }
        }

        /// <summary>Value shown before the last change.</summary>
        public object PreviousValue { get; set; }

        private Font _font;

        public Font Font
        {
            get { return _font ?? OwnerProperty?.ParentGrid?.Font ?? Control.DefaultFont; }
            set
            {
                _font = value;
                OwnerProperty?.ParentGrid?.Invalidate();
            }
        }

        private CultureInfo _cultureInfo;

        public CultureInfo CultureInfo
        {
            get { return _cultureInfo ?? CultureInfo.CurrentCulture; }
            set { _cultureInfo = value; }
        }

        public TypeConverter TypeConverter
        {
            get { return PropertyDescriptor.Converter; }
        }

        internal AttributeCollection Attributes
        {
            get
            {
                if (_extraAttributes.Length == 0)
                {
                    return PropertyDescriptor.Attributes;
                }
                return AttributeCollection.FromExisting(PropertyDescriptor.Attributes, _extraAttributes);
            }
        }

        public bool ReadOnly
        {
            get
            {
                if (_readOnly.HasValue)
                {
                    return _readOnly.Value;
                }
                return PropertyDescriptor.IsReadOnly;
            }
            set
            {
                _readOnly = value;
            }
        }

        public PropertyValidatorBase Validator
        {
            get
            {
                if (!_validatorMade)
                {
                    _validatorMade = true;
                    PropertyValidatorAttribute attr = (PropertyValidatorAttribute)Attributes[typeof(PropertyValidatorAttribute)];
                    if (attr != null)
                    {
                        _validator = attr.CreateValidator();
                    }
                }
                return _validator;
            }
            set
            {
                _validatorMade = true;
                _validator = value;
            }
        }

        /// <summary>The text the row shows for the current value.</summary>
        public string DisplayString
        {
            get { return GetDisplayString(SafeGetValue()); }
        }

        public virtual object GetValue()
        {
            object target = TargetInstance;
            return PropertyDescriptor.GetValue(target);
        }

        public virtual void SetValue(object value)
        {
            object[] targets = TargetInstances;
            if (targets.Length == 0)
            {
                PropertyDescriptor.SetValue(null, value);
            }
            foreach (object target in targets)
            {
                PropertyDescriptor.SetValue(target, value);
            }
            OnValueStored();
        }

        internal virtual void OnValueStored()
        {
            OwnerProperty?.ParentGrid?.ValueStored(OwnerProperty);
        }

        public void AddTargetInstance(object targetInstance)
        {
            if (targetInstance != null && !_targets.Contains(targetInstance))
            {
                _targets.Add(targetInstance);
            }
        }

        /// <summary>Replaces the strings shown for the values (see PropertyValueDisplayedAsAttribute for the forms).</summary>
        public void ResetDisplayedValues(bool valuesGiven, params object[] displayedValues)
        {
            object[] args = new object[(displayedValues == null ? 0 : displayedValues.Length) + 1];
            args[0] = valuesGiven;
            if (displayedValues != null)
            {
                displayedValues.CopyTo(args, 1);
            }
            _displayedValues = DisplayedValuesParser.Parse(args, PropertyDescriptor.PropertyType);
            _displayedValuesReset = true;
            OwnerProperty?.ParentGrid?.Invalidate();
        }

        /// <summary>Drops the displayed strings so they are asked for again, and drops the cached validator.</summary>
        public void Recreate(bool keepDisplayedValues)
        {
            if (!keepDisplayedValues)
            {
                _displayedValues = null;
                _displayedValuesReset = false;
            }
            _validatorMade = false;
            OwnerProperty?.ParentGrid?.Invalidate();
        }

        public ITypeDescriptorContext GetTypeDescriptorContext()
        {
            return new TypeDescriptorContext(this);
        }

        /// <summary>The context of the value as seen from the row of <paramref name="propEnum"/>.</summary>
        public ITypeDescriptorContext GetTypeDescriptorContext(PropertyEnumerator propEnum)
        {
            return new TypeDescriptorContext(this);
        }

        internal void SetExtraAttributes(Attribute[] attributes)
        {
            _extraAttributes = attributes ?? new Attribute[0];
            _validatorMade = false;
        }

        internal object SafeGetValue()
        {
            try
            {
                return GetValue();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>The value / string pairs offered for this value; null when it is free text.</summary>
        internal List<KeyValuePair<object, string>> GetDisplayedValues()
        {
            if (!_displayedValuesReset)
            {
                _displayedValuesReset = true;
                PropertyValueDisplayedAsAttribute attr = (PropertyValueDisplayedAsAttribute)Attributes[typeof(PropertyValueDisplayedAsAttribute)];
                Type t = PropertyDescriptor.PropertyType;
                if (attr != null)
                {
                    _displayedValues = attr.GetPairs(t);
                }
                else if (t == typeof(bool) || t == typeof(bool?))
                {
                    _displayedValues = new List<KeyValuePair<object, string>>
                    {
                        new KeyValuePair<object, string>(true, bool.TrueString),
                        new KeyValuePair<object, string>(false, bool.FalseString),
                    };
                }
                else if (t.IsEnum && !t.IsDefined(typeof(FlagsAttribute), false))
                {
                    _displayedValues = new List<KeyValuePair<object, string>>();
                    foreach (object v in DisplayedValuesParser.SortedEnumValues(t))
                    {
                        // Another name for a listed value, or a value whose every field has PropertyHide, is no choice.
                        if (_displayedValues.Exists(p => Equals(p.Key, v)) || Array.TrueForAll(t.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static), f => !Equals(f.GetValue(null), v) || Attribute.IsDefined(f, typeof(PropertyHideAttribute)))) continue;
                        PropertyValueDisplayedAsAttribute fieldAttr = GetFieldAttribute(t, v);
                        string text = fieldAttr != null && fieldAttr.DisplayedValues.Length > 0 && fieldAttr.DisplayedValues[0] is string
                            ? (string)fieldAttr.DisplayedValues[0]
                            : TypeConverter.ConvertToString(GetTypeDescriptorContext(), CultureInfo, v);
                        _displayedValues.Add(new KeyValuePair<object, string>(v, text));
                    }
                }
                else if (TypeConverter.GetStandardValuesSupported(GetTypeDescriptorContext()))
                {
                    ICollection values = TypeConverter.GetStandardValues(GetTypeDescriptorContext());
                    if (values != null)
                    {
                        _displayedValues = new List<KeyValuePair<object, string>>();
                        foreach (object v in values)
                        {
                            _displayedValues.Add(new KeyValuePair<object, string>(v, TypeConverter.ConvertToString(GetTypeDescriptorContext(), CultureInfo, v)));
                        }
                    }
                }
                PropertyGrid grid = OwnerProperty?.ParentGrid;
                if (grid != null && OwnerProperty != null && PropertyDescriptor == OwnerProperty.Value?.PropertyDescriptor)
                {
                    var args = new DisplayedValuesNeededEventArgs(grid.EnumeratorFor(OwnerProperty));
                    grid.RaiseDisplayedValuesNeeded(args);
                    if (args.DisplayedValuePairs != null)
                    {
                        _displayedValues = DisplayedValuesParser.Parse(args.DisplayedValuePairs, PropertyDescriptor.PropertyType);
                    }
                }
            }
            return _displayedValues;
        }

        private static PropertyValueDisplayedAsAttribute GetFieldAttribute(Type enumType, object value)
        {
            string name = Enum.GetName(enumType, value);
            if (name == null)
            {
                return null;
            }
            var field = enumType.GetField(name);
            return field == null ? null : (PropertyValueDisplayedAsAttribute)Attribute.GetCustomAttribute(field, typeof(PropertyValueDisplayedAsAttribute));
        }

        internal string GetDisplayString(object value)
        {
            List<KeyValuePair<object, string>> pairs = GetDisplayedValues();
            if (pairs != null)
            {
                foreach (var pair in pairs)
                {
                    if (pair.Value != null && Equals(pair.Key, value))
                    {
                        return pair.Value;
                    }
                }
            }
            if (value == null)
            {
                return string.Empty;
            }
            try
            {
                string s = TypeConverter.ConvertToString(GetTypeDescriptorContext(), CultureInfo, value);
                PropertyValue unit = OwnerProperty?.GetManagedValue("Unit");
                if (unit != null && OwnerProperty.Look is PropertyUnitLook && unit.GetValue() != null)
                {
                    s += " " + unit.GetValue();
                }
                return s;
            }
            catch (Exception)
            {
                return value.ToString();
            }
        }

        /// <summary>Turns the text typed or chosen in the grid into a value of the property's type.</summary>
        internal object ParseDisplayString(string text)
        {
            List<KeyValuePair<object, string>> pairs = GetDisplayedValues();
            if (pairs != null)
            {
                foreach (var pair in pairs)
                {
                    if (pair.Value != null && pair.Value == text)
                    {
                        return pair.Key;
                    }
                }
            }
            return TypeConverter.ConvertFromString(GetTypeDescriptorContext(), CultureInfo, text);
        }

        private sealed class TypeDescriptorContext : ITypeDescriptorContext
        {
            private readonly PropertyValue _value;

            public TypeDescriptorContext(PropertyValue value)
            {
                _value = value;
            }

            public IContainer Container
            {
                get { return null; }
            }

            public object Instance
            {
                get { return _value.TargetInstance; }
            }

            public PropertyDescriptor PropertyDescriptor
            {
                get { return _value.PropertyDescriptor; }
            }

            public object GetService(Type serviceType)
            {
                return null;
            }

            public void OnComponentChanged()
            {
            }

            public bool OnComponentChanging()
            {
                return true;
            }
        }
    }

    /// <summary>The value of a child row: a property of the value of its parent row.</summary>
    public class PropertyValueIndirect : PropertyValue
    {
        private readonly PropertyValue _parentValue;
        private readonly List<object> _extraTargets = new List<object>();

        internal PropertyValueIndirect(Property owner, PropertyValue parentValue, PropertyDescriptor descriptor)
            : base(owner, null, descriptor)
        {
            _parentValue = parentValue;
        }

        public override object[] TargetInstances
        {
            get
            {
                var targets = new List<object>();
                foreach (object parentTarget in _parentValue.TargetInstances)
                {
                    object v;
                    try
                    {
                        v = _parentValue.PropertyDescriptor.GetValue(parentTarget);
                    }
                    catch (Exception)
                    {
                        v = null;
                    }
                    if (v != null && !targets.Contains(v))
                    {
                        targets.Add(v);
                    }
                }
                foreach (object extra in _extraTargets)
                {
                    if (!targets.Contains(extra))
                    {
                        targets.Add(extra);
                    }
                }
                return targets.ToArray();
            }
        }

        public override void SetValue(object value)
        {
            Type parentType = _parentValue.PropertyDescriptor.PropertyType;
            if (parentType.IsValueType)
            {
                // A child of a struct is set on a boxed copy that is then stored back in the parent.
                object box = _parentValue.GetValue();
                PropertyDescriptor.SetValue(box, value);
                _parentValue.SetValue(box);
                OnValueStored();
                return;
            }
            base.SetValue(value);
        }

        /// <summary>Adds the target for this row, found as the property <paramref name="propertyName"/> of another parent target.</summary>
        public void AddTargetInstance(object targetInstance, string propertyName)
        {
            if (targetInstance != null && !_extraTargets.Contains(targetInstance))
            {
                _extraTargets.Add(targetInstance);
            }
        }
    }

    /// <summary>Describes a value held by the grid itself rather than by an object.</summary>
    internal sealed class ManagedPropertyDescriptor : PropertyDescriptor
    {
        private readonly Type _type;

        internal ManagedPropertyDescriptor(string name, Type type, object value, Attribute[] attributes)
            : base(name, attributes ?? new Attribute[0])
        {
            _type = type;
            Holder = new ValueHolder { Value = value };
        }

        internal ValueHolder Holder { get; }

        public override Type ComponentType
        {
            get { return typeof(ValueHolder); }
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override Type PropertyType
        {
            get { return _type; }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override object GetValue(object component)
        {
            return Holder.Value;
        }

        public override void ResetValue(object component)
        {
        }

        public override void SetValue(object component, object value)
        {
            Holder.Value = value;
            OnValueChanged(component, EventArgs.Empty);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

        internal sealed class ValueHolder
        {
            public object Value;
        }
    }
}
