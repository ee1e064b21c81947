using System;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    // One property shown by a PropertyBag: its name, type, category and the attributes the grid
    // reads. The value itself is not kept here; the bag fetches it through GetValue/SetValue.
    public class PropertySpec
    {
        private Attribute[] attributes;
        private string category;
        private object defaultValue;
        private string description;
        private string displayName;
        private string editor;
        private string name;
        private string type;
        private string typeConverter;

        public PropertySpec(string name, string type)
            : this(name, type, null, null, null)
        {
        }

        public PropertySpec(string name, Type type)
            : this(name, type.AssemblyQualifiedName, null, null, null)
        {
        }

        public PropertySpec(string name, string type, string category)
            : this(name, type, category, null, null)
        {
        }

        public PropertySpec(string name, Type type, string category)
            : this(name, type.AssemblyQualifiedName, category, null, null)
        {
        }

        public PropertySpec(string name, string type, string category, string description, object defaultValue)
        {
            this.name = name;
            this.type = type;
            this.category = category;
            this.description = description;
            this.defaultValue = defaultValue;
            this.attributes = null;
        }

        public PropertySpec(string name, string type, string category, string description, object defaultValue,
            string editor, string typeConverter)
            : this(name, type, category, description, defaultValue)
        {
            this.editor = editor;
            this.typeConverter = typeConverter;
        }

        // Extra attributes handed to the grid besides those made from the fields below.
        public Attribute[] Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        public string ConverterTypeName
        {
            get { return typeConverter; }
            set { typeConverter = value; }
        }

        public object DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        // The label the grid shows; the name when none is set.
        public string DisplayName
        {
            get { return displayName ?? name; }
            set { displayName = value; }
        }

        public string EditorTypeName
        {
            get { return editor; }
            set { editor = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string TypeName
        {
            get { return type; }
            set { type = value; }
        }

        // Set by GroupPropertyBag on its rows: the chip, page and property the row stands for.
        public GroupPropertyBag.PropertyIdentifier PropertyIdentifier { get; set; }
    }
}
