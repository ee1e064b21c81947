using System.Collections;
using System.Drawing.Design;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    // This class is essentially a Hashtable with type descriptor
    // functionality. This allows the Hashtable's content to be
    // examined and modified through the member functions of
    // TypeDescriptor and ComponentDescriptor.

    public class PropertyTable : PropertyBag
    {
        /// <summary>
        /// Keyed by PropertySpec.Name. A name with no stored entry reads back as null, because
        /// Hashtable returns null for a missing key.
        /// </summary>
        Hashtable propValues;

        public PropertyTable()
        {
            propValues = new Hashtable();
        }

        // Indexer over the stored property values
        public object this[string key]
        {
            get { return propValues[key]; }
            set { propValues[key] = value; }
        }

        // Called by PropertyBag just before PropertyGrid is about to
        // query it for a property value.
        protected override void OnGetValue(PropertySpecEventArgs e)
        {
            // The Value will be fetched from the Hashtable
            e.Value = propValues[e.Property.Name];

            // The stored value is placed in e.Value before the base call, so GetValue handlers see
            // it and may replace it.
            base.OnGetValue(e);
        }

        // Called by PropertyBag when PropertyGrid side has changed the
        // the property's value
        protected override void OnSetValue(PropertySpecEventArgs e)
        {
            // The table is updated before the base call, so SetValue handlers already see the new
            // value stored.
            propValues[e.Property.Name] = e.Value;
            base.OnSetValue(e);
        }
    } // class PropertyTable
}
