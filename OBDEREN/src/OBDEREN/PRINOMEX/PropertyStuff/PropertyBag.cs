using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    // A set of properties that are not members of a class: each PropertySpec becomes a property
    // descriptor for the grid, and its value is fetched and stored through the GetValue and
    // SetValue events (or the OnGetValue/OnSetValue overrides of a subclass).
    public class PropertyBag : ICustomTypeDescriptor
    {
        public class PropertySpecCollection : Collection<PropertySpec>
        {
            public PropertySpec this[string name]
            {
                get
                {
                    foreach (PropertySpec spec in this)
                    {
                        if (spec.Name == name)
                        {
                            return spec;
                        }
                    }
                    return null;
                }
            }
        }

        // The grid's view of one PropertySpec; values go through the owning bag.
        public class PropertySpecDescriptor : PropertyDescriptor
        {
            private PropertyBag bag;
            private PropertySpec item;
            private string displayName;

            public PropertySpecDescriptor(PropertySpec item, PropertyBag bag, string name, string displayName, Attribute[] attrs)
                : base(name, attrs)
            {
                this.bag = bag;
                this.item = item;
                this.displayName = displayName;
            }

            public PropertyBag Bag
            {
                get { return bag; }
            }

            public PropertySpec Item
            {
                get { return item; }
            }

            public override string DisplayName
            {
                get { return displayName ?? base.DisplayName; }
            }

            public override Type ComponentType
            {
                get { return bag.GetType(); }
            }

            public override bool IsReadOnly
            {
                get { return Attributes.Matches(ReadOnlyAttribute.Yes); }
            }

            public override Type PropertyType
            {
                get
                {
                    Type type = string.IsNullOrEmpty(item.TypeName) ? null : Type.GetType(item.TypeName);
                    return type ?? typeof(object);
                }
            }

            public override bool CanResetValue(object component)
            {
                if (item.DefaultValue == null)
                {
                    return false;
                }
                return !item.DefaultValue.Equals(GetValue(component));
            }

            public override object GetValue(object component)
            {
                var e = new PropertySpecEventArgs(item, null);
                bag.OnGetValue(e);
                return e.Value;
            }

            public override void ResetValue(object component)
            {
                SetValue(component, item.DefaultValue);
            }

            public override void SetValue(object component, object value)
            {
                var e = new PropertySpecEventArgs(item, value);
                bag.OnSetValue(e);
            }

            public override bool ShouldSerializeValue(object component)
            {
                object val = GetValue(component);
                if (item.DefaultValue == null)
                {
                    return val != null;
                }
                return !item.DefaultValue.Equals(val);
            }
        }

        private string defaultProperty;
        private PropertySpecCollection properties;

        public PropertyBag()
        {
            defaultProperty = null;
            properties = new PropertySpecCollection();
        }

        public PropertySpecCollection Properties
        {
            get { return properties; }
        }

        // Raised when the grid reads a property value.
        public event PropertySpecEventHandler GetValue;

        // Raised when the grid writes a property value.
        public event PropertySpecEventHandler SetValue;

        protected virtual void OnGetValue(PropertySpecEventArgs e)
        {
            if (GetValue != null)
            {
                GetValue(this, e);
            }
        }

        protected virtual void OnSetValue(PropertySpecEventArgs e)
        {
            if (SetValue != null)
            {
                SetValue(this, e);
            }
        }

        // The value the grid would show for the named property; null if there is no such property.
        public virtual object GetCurrentValue(string name)
        {
            PropertySpec spec = properties[name];
            if (spec == null)
            {
                return null;
            }
            var e = new PropertySpecEventArgs(spec, null);
            OnGetValue(e);
            return e.Value;
        }

        // Bags that hold register fields return the field behind a property; this one holds none.
        public virtual FieldValuePair GetFieldValue(string name)
        {
            return null;
        }

        public virtual FieldValuePair GetFieldValue(int commandId)
        {
            return null;
        }

        public virtual FieldValuePair GetFieldValueOrNull(string name)
        {
            return GetFieldValue(name);
        }

        public virtual FieldValuePair GetFieldValueOrNull(int commandId)
        {
            return GetFieldValue(commandId);
        }

        #region ICustomTypeDescriptor explicit interface definitions

        AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        string ICustomTypeDescriptor.GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        string ICustomTypeDescriptor.GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            PropertySpec spec = defaultProperty == null ? null : properties[defaultProperty];
            if (spec == null)
            {
                return null;
            }
            return ((ICustomTypeDescriptor)this).GetProperties()[spec.Name];
        }

        object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            return ((ICustomTypeDescriptor)this).GetProperties(new Attribute[0]);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            var props = new List<PropertyDescriptor>();
            foreach (PropertySpec spec in properties)
            {
                var attrs = new List<Attribute>();
                if (spec.Category != null)
                {
                    attrs.Add(new CategoryAttribute(spec.Category));
                }
                if (spec.Description != null)
                {
                    attrs.Add(new DescriptionAttribute(spec.Description));
                }
                if (spec.EditorTypeName != null)
                {
                    attrs.Add(new EditorAttribute(spec.EditorTypeName, typeof(UITypeEditor)));
                }
                if (spec.ConverterTypeName != null)
                {
                    attrs.Add(new TypeConverterAttribute(spec.ConverterTypeName));
                }
                // The spec's own attributes come last so they win over the ones made above.
                if (spec.Attributes != null)
                {
                    attrs.AddRange(spec.Attributes);
                }
                var pd = new PropertySpecDescriptor(spec, this, spec.Name, spec.DisplayName, attrs.ToArray());
                if (attributes == null || attributes.Length == 0 || pd.Attributes.Contains(attributes))
                {
                    props.Add(pd);
                }
            }
            return new PropertyDescriptorCollection(props.ToArray());
        }

        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion
    }
}
