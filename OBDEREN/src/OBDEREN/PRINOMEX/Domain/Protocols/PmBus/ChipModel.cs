using OBDEREN.PRINOMEX.PropertyStuff;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Contains the abstract properties of every ChipModel.
    /// </summary>
    public abstract class ChipModel : ICustomTypeDescriptor
    {
        /// <summary>
        /// Set only by setChipBag; until then every ICustomTypeDescriptor method below dereferences
        /// null.
        /// </summary>
        private ICustomTypeDescriptor _typeDescriptor;

        private PagePropertyBag _bag;

        /// <summary>
        /// Returns register models in this chip model.
        /// </summary>
        /// <value>
        /// The registers.
        /// </value>
        public abstract RegisterModelBase[] Registers
        {
            get;
        }

        /// <summary>
        /// Gets the register category.
        /// </summary>
        /// <param name="model">The model.</param>
        public abstract string GetRegCategory(RegisterModelBase model);

        /// <summary>
        /// Connects to property bag.
        /// </summary>
        /// <param name="propertyBag">The property bag.</param>
        public abstract void ConnectToPropBag(PagePropertyBag propertyBag);

        /// <summary>
        /// Returns null until setChipBag has been called.
        /// </summary>
        public PagePropertyBag GetChipBag
        {
            get { return _bag; }
        }

        /// <summary>
        /// Sets the chip bag.
        /// </summary>
        /// <param name="bag">The bag.</param>
        protected void setChipBag(PagePropertyBag bag)
        {
            // The bag and the descriptor are replaced together, so the descriptor always describes
            // the current bag.
            _bag = bag;
            _typeDescriptor = new ChipModelTypeDescriptor(this, _bag);
        }

        /// <summary>
        /// Gets the sub categories available for a register
        /// </summary>
        /// <param name="model">Register model</param>
        public virtual IEnumerable<string> GetRegCategories(RegisterModelBase model)
        {
            // By default a register has one category; subclasses can yield more to place it under
            // sub categories.
            yield return GetRegCategory(model);
        }

        /// <summary>
        /// Gets the filters.
        /// </summary>
        public virtual IEnumerable<string> GetFilters()
        {
            yield break;
        }

        /// <summary>
        /// Gets the register model given the specified field value pair.
        /// </summary>
        /// <param name="fvp">The FVP.</param>
        public RegisterModelBase GetRegModel(FieldValuePair fvp)
        {
            // Linear search comparing by Equals; the first match in Registers order wins, and null
            // means no register owns the pair.
            foreach (var regModel in Registers)
            {
                if (regModel.Fvp.Equals(fvp))
                {
                    return regModel;
                }
            }
            return null;
        }

        /// <summary>
        /// Helper method to set the color of a smartpropertgrids' property control. Unfortunately the
        /// smart property grid does not listen for this event on propertyBag's UpdateProperty so we have to set it in
        /// the ChipModel.
        /// </summary>
        /// <param name="propEnum">The property enumerator.</param>
        public void SetPropertyColor(PropertyEnumerator propEnum)
        {
            // The grid property name must match a public property on the concrete chip type, or no
            // colour is applied.
            PropertyInfo info = this.GetType().GetProperty(propEnum.Property.Name);
            if (info != null)
            {
                object m = info.GetValue(this, null);
                if (m is RegisterModelBase)
                {
                    var registerModel = m as RegisterModelBase;
                    Color clr = registerModel.GetRegisterColor();
                    // An empty colour leaves the grid's current colours unchanged.
                    if (!clr.IsEmpty)
                    {
                        // The disabled colour is set too, so read-only registers show the same
                        // colour.
                        propEnum.Property.ForeColor = propEnum.Property.DisabledForeColor = clr;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the attributes.
        /// </summary>
        public object[] GetCustomAttributesForProperty(string propertyName)
        {
            // Only the first member with the name is used; an unknown name gives an empty array
            // instead of null.
            MemberInfo[] members = this.GetType().GetMember(propertyName);
            if (members.Length == 0)
            {
                return new object[0];
            }

            return members[0].GetCustomAttributes(false);
        }

        /// <summary>
        /// Gets the units for property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public eUnitType GetUnitsForProperty(string propertyName)
        {
            var unitType = eUnitType.None;
            foreach (object o in GetCustomAttributesForProperty(propertyName))
            {
                // An exact type match is used, so an attribute derived from PmBusUnitTypeAttribute
                // is ignored.
                if (o.GetType() == typeof(PmBusUnitTypeAttribute))
                {
                    unitType = (o as PmBusUnitTypeAttribute).UnitType;
                    break;
                }
            }
            return unitType;
        }

        /// <summary>
        /// Gets the register field value pair for a chip model register.
        /// </summary>
        /// <param name="cmd">The command type.</param>
        protected FieldValuePair getPmbusFieldValuePair(CltPmbusCommand cmd)
        {
            // The bag is keyed by the command name; this throws if no bag has been set.
            return _bag.GetFieldValue(cmd.Name);
        }

        /// <summary>
        /// Gets the register field value pair for a chip model register.
        /// </summary>
        /// <param name="cmd">The command type.</param>
        protected FieldValuePair pmbusFVP(CltPmbusCommand cmd)
        {
            return _bag.GetFieldValue(cmd.Name);
        }

        /// <summary>
        /// Gets the categories.
        /// </summary>
        /// <param name="reg">The reg.</param>
        /// <param name="categoryOverride">The category.</param>
        /// <param name="secondCategoryOverride">The second category.</param>
        protected List<string> GetCategories(RegisterModelBase reg, string categoryOverride = "",
            string secondCategoryOverride = "")
        {
            List<string> categories = new List<string>();
            // An override replaces attribute lookup entirely; the second override is used only
            // when the first is non-empty.
            if (categoryOverride.Length > 0)
            {
                categories.Add(categoryOverride);

                if (secondCategoryOverride.Length > 0)
                {
                    categories.Add(secondCategoryOverride);
                }
            }
            else
            {
                // With no override the categories come from attributes on the CltPmbusCommand
                // member named after the register.
                MemberInfo[] members = typeof(CltPmbusCommand).GetMember(reg.RegName);

                if ((members != null) && (members.Length > 0))
                {
                    object[] attributes = members[0].GetCustomAttributes(false);

                    if ((attributes != null) && (attributes.Length > 0))
                    {
                        foreach (object attr in attributes)
                        {
                            CategoryAttribute catAttr = attr as CategoryAttribute;
                            SecondCategoryAttribute secondCatAttr = attr as SecondCategoryAttribute;

                            if (catAttr != null)
                            {
                                if (categories.Count > 0)
                                {
                                    Trace.WriteLine(string.Format("{0} overriden with category {1} was {2}", reg.RegName,
                                        catAttr.Category, string.Join(",", categories)));
                                }
                                // A CategoryAttribute always goes first, ahead of any second
                                // categories already added, so attribute order does not matter for
                                // the main category.
                                categories.Insert(0, catAttr.Category);
                            }
                            else if (secondCatAttr != null)
                            {
                                // Second categories are appended in attribute order after the main
                                // category.
                                categories.AddRange(secondCatAttr.SecondCategory);
                            }
                        }
                    }
                }
            }
            return categories;
        }

        /// <summary>
        /// Gets the sort order.
        /// </summary>
        /// <param name="regModel">The register model.</param>
        /// <param name="sortOrderOverride">The sort order override.</param>
        protected int GetSortOrder(RegisterModelBase regModel, int sortOrderOverride = int.MaxValue)
        {
            int iSort;

            // int.MaxValue is used as the "no override" marker, so it cannot itself be passed as
            // an explicit order.
            if (sortOrderOverride != int.MaxValue)
            {
                iSort = sortOrderOverride;
            }
            else
            {
                // An attribute on the chip type's own member takes priority over one on the
                // command; the command is checked only when the chip member has none.
                iSort = getSortOrder(GetType().GetMember(regModel.RegName));

                if (iSort == int.MaxValue)
                {
                    iSort = getSortOrder(typeof(CltPmbusCommand).GetMember(regModel.RegName));
                }
            }

            return iSort;
        }

        /// <summary>
        /// Gets the sort order.
        /// </summary>
        /// <param name="members">The members.</param>
        private int getSortOrder(MemberInfo[] members)
        {
            // int.MaxValue means no sort attribute was found, so such registers sort after all
            // others.
            int sortOrder = Int32.MaxValue;

            if ((members != null) && (members.Length > 0))
            {
                object[] attributes = members[0].GetCustomAttributes(false);
                if (attributes.Length > 0)
                {
                    foreach (object attr in attributes)
                    {
                        var sortAttr = attr as SortedPropertyAttribute;
                        if (sortAttr != null)
                        {
                            // Only the first SortedPropertyAttribute on the member is used.
                            sortOrder = sortAttr.SortedIndex;
                            break;
                        }
                    }
                }
            }

            return sortOrder;
        }

        /// <summary>
        /// Gets a collection of type AttributeCollection containing the attributes for this object.
        /// </summary>
        public System.ComponentModel.AttributeCollection GetAttributes()
        {
            // The ICustomTypeDescriptor members below all forward to the descriptor built from the
            // current bag, which is what lets the grid show bag-driven properties.
            return _typeDescriptor.GetAttributes();
        }

        /// <summary>
        /// Returns the name of this object's class.
        /// </summary>
        public string GetClassName()
        {
            return _typeDescriptor.GetClassName();
        }

        /// <summary>
        /// Returns the name of this instance of a component.
        /// </summary>
        public string GetComponentName()
        {
            return _typeDescriptor.GetComponentName();
        }

        /// <summary>
        /// Returns a type converter for this object.
        /// </summary>
        public TypeConverter GetConverter()
        {
            return _typeDescriptor.GetConverter();
        }

        /// <summary>
        /// Returns the default event for this object.
        /// </summary>
        public EventDescriptor GetDefaultEvent()
        {
            return _typeDescriptor.GetDefaultEvent();
        }

        /// <summary>
        /// Returns the default property for this object.
        /// </summary>
        public PropertyDescriptor GetDefaultProperty()
        {
            return _typeDescriptor.GetDefaultProperty();
        }

        /// <summary>
        /// Returns an editor of the specified type for this object.
        /// </summary>
        public object GetEditor(Type editorBaseType)
        {
            return _typeDescriptor.GetEditor(editorBaseType);
        }

        /// <summary>
        /// Returns the events for this instance of a component.
        /// </summary>
        public EventDescriptorCollection GetEvents()
        {
            return _typeDescriptor.GetEvents();
        }

        /// <summary>
        /// Returns the events for this instance of a component using the specified attribute array as a filter.
        /// </summary>
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return _typeDescriptor.GetEvents(attributes);
        }

        /// <summary>
        /// Returns the properties for this instance of a component.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return _typeDescriptor.GetProperties();
        }

        /// <summary>
        /// Returns the properties for this instance of a component using the attribute array as a filter.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return _typeDescriptor.GetProperties(attributes);
        }

        /// <summary>
        /// Returns an object that contains the property described by the specified property descriptor.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return _typeDescriptor.GetPropertyOwner(pd);
        }
    }
}
