using System;
using System.Collections.Generic;
using System.Reflection;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// an abstract class that provides a foundation for building commands up from xml datasheets
    /// This subclass doesn't have to implement <see cref="GetCommandInfo"/>, since that will build the dictionary from the 
    /// CustomAttributeType stuff that we need.
    /// </summary>
    public abstract class CustomAttributesDatasheetInfoCommandsBase : DatasheetInfoCommandsBase
    {
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes;

        /// <summary>
        /// the type that has the custom fields for these xml-backed attributes
        /// </summary>
        protected abstract Type CustomAttributeType { get; }

        /// <summary>
        /// plain old ctor
        /// </summary>
        protected CustomAttributesDatasheetInfoCommandsBase()
        {
            // The dictionary must exist before building it, since the build below writes into it.
            _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
            // This runs from the base constructor, before any subclass constructor body, so
            // CustomAttributeType and getCustomFields overrides must not rely on subclass fields
            // set there.
            buildCustomCommandAttributes();
        }

        /// <summary>
        /// the replaced dictionary that is constructed by reflecting the fields of the <see cref="CustomAttributeType"/>
        /// </summary>
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes { get { return _attributes; } }

        /// <summary>
        /// populate the custom dictionary of attributes
        /// </summary>
        protected void buildCustomCommandAttributes()
        {
            // GetFields returns only public fields, so non-public fields never get attributes
            // here.
            foreach (FieldInfo field in getCustomFields())
            {
                // Each field name must match a command name known to GetCommand.
                CltPmbusCommand command = CltPmbusCommand.GetCommand(field.Name);
                Attribute[] attrs = Attribute.GetCustomAttributes(field);
                // If two fields map to the same command, the later one's attributes replace the
                // earlier ones rather than throwing on a duplicate key.
                if (_attributes.ContainsKey(command))
                    _attributes[command] = attrs;
                else
                    _attributes.Add(command, attrs);
            }
        }

        /// <summary>
        /// opportunity for subclasses to provide different access to the fields than through the 
        /// <see cref="CustomAttributeType"/> attribute
        /// </summary>
        /// <returns></returns>
        protected virtual List<FieldInfo> getCustomFields()
        {
            return new List<FieldInfo>(CustomAttributeType.GetFields());
        }
    }
}
