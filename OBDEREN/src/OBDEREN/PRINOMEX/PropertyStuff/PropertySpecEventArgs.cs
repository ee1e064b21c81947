using System;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    // Event argument for the PropertyBag GetValue and SetValue event.
    public class PropertySpecEventArgs : EventArgs
    {
        private PropertySpec property;
        private object val;

        /// <summary>
        /// Value is only the starting value; a GetValue handler may overwrite it, and the grid
        /// receives whatever it holds afterwards.
        /// </summary>
        public PropertySpecEventArgs(PropertySpec property, object val)
        {
            this.property = property;
            this.val = val;
        }

        // The getter-only Property property.
        public PropertySpec Property
        {
            get { return property; }
        }

        // The Value property. It can be set in the GetValue event if the value needs
        // to be fetched on demand. This can save resources if the property's value is
        // rarely used.
        public object Value
        {
            get { return val; }
            set { val = value; }
        }
    }

}
