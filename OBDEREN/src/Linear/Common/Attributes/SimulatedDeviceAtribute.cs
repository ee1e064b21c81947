/*
 * A class-level attribute that keeps the Type passed to its constructor and reports through
 * Simulated whether the marked device is simulated. Every instance reports true unless a subclass
 * overrides Simulated, because mSimulated is set only by its initializer. The class also declares
 * the ICustomTypeDescriptor members.
 */
namespace Linear.Common.Attributes
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Valid only on classes. AllowMultiple and Inherited are left at their defaults, so a class
    /// takes at most one instance and its subclasses inherit it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SimulatedDeviceAtribute : Attribute, ICustomTypeDescriptor
    {
        private bool mSimulated = true;
        private Type mTargetType;

        /// <summary>
        /// Stores t as given, with no null check.
        /// </summary>
        public SimulatedDeviceAtribute(Type t)
        {
            this.mTargetType = t;
            this.mUpdateChildren();
        }

        private void mUpdateChildren()
        {
        }

        public AttributeCollection GetAttributes()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetClassName()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetComponentName()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public TypeConverter GetConverter()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public EventDescriptor GetDefaultEvent()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public object GetEditor(Type editorBaseType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public EventDescriptorCollection GetEvents()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public PropertyDescriptorCollection GetProperties()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Read-only and virtual, so a derived attribute can override it to report a different
        /// value.
        /// </summary>
        public virtual bool Simulated
        {
            get
            {
                return this.mSimulated;
            }
        }
    }
}
