/*
 * Presents a chip model to TypeDescriptor-based consumers such as property grids by implementing
 * ICustomTypeDescriptor and forwarding most queries to TypeDescriptor for the model's runtime
 * type, or for the model instance in the case of the component name. The runtime type is looked up
 * once through a lazily filled cache and then reused by every forwarding method. The property
 * descriptor set is built on the first property request and kept for the lifetime of this object,
 * so later changes to what TypeDescriptor reports for the type are not picked up. GetPropertyOwner
 * answers with the chip model for every descriptor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain
{
    /// <summary>
    /// This class contains methods for returning TypeDescriptor information
    /// about ChipModels for projects where the pages are not represented by an IList of channels.
    /// </summary>
	public class ChipModelTypeDescriptor : ICustomTypeDescriptor
	{
		#region ICustomTypeDescriptor Members

		/// <summary>
		/// Stores both objects without checking them. A null chip model only fails later, with an
		/// exception on the first call that needs its type or its properties.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ChipModelTypeDescriptor(ChipModel chipModel, OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag bag)
		{
			_chipModel = chipModel;
			_bag = bag;
		}

        ChipModel _chipModel;

        System.Type _chipModelType = null;
        /// <summary>
        /// Holds the cached runtime type of the chip model. The null check means GetType runs once
        /// per descriptor. The result is the concrete subclass, so attributes and properties
        /// declared on that subclass are seen, not just those of ChipModel.
        /// </summary>
        protected System.Type chipModelType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (_chipModelType == null)
                {
                    _chipModelType = _chipModel.GetType();
                }

                return _chipModelType;
            }
        }

		OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag _bag;

        System.Type _bagType = null;
        protected System.Type bagType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (_bagType == null)
                {
                    _bagType = _bag.GetType();
                }

                return _bagType;
            }
        }

        PropertyDescriptorCollection _modelPropertyDescriptors;
        PropertyDescriptorCollection _bagPropertyDescriptors;

        /// <summary>
        /// Stays null until the first property request. After that it is the single collection
        /// returned to every caller, so a caller that adds to it or removes from it changes what
        /// later calls see.
        /// </summary>
        PropertyDescriptorCollection _combinedDescriptors = null;

		Dictionary<PropertyDescriptor, object> _owners;

        //----------------------------------------
        // ICustomTypeDescriptor Members
        //----------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AttributeCollection GetAttributes()
		{
            return TypeDescriptor.GetAttributes(chipModelType, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetClassName()
		{
            return TypeDescriptor.GetClassName(chipModelType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetComponentName()
		{
            // Queried on the instance rather than the type, because a component name belongs to an
            // object and not to its class.
            return TypeDescriptor.GetComponentName(_chipModel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypeConverter GetConverter()
		{
            return TypeDescriptor.GetConverter(chipModelType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EventDescriptor GetDefaultEvent()
		{
            return TypeDescriptor.GetDefaultEvent(chipModelType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PropertyDescriptor GetDefaultProperty() 
        { 
            return TypeDescriptor.GetDefaultProperty(chipModelType);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetEditor(Type editorBaseType)
		{
            return TypeDescriptor.GetEditor(chipModelType, editorBaseType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EventDescriptorCollection GetEvents()
		{
            return TypeDescriptor.GetEvents(chipModelType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
            return TypeDescriptor.GetEvents(chipModelType, attributes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PropertyDescriptorCollection GetProperties() 
		{
            return getProperties;
		}

        protected PropertyDescriptorCollection getProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_combinedDescriptors == null)
                {
                    _modelPropertyDescriptors = TypeDescriptor.GetProperties(chipModelType);
                    _bagPropertyDescriptors = ((ICustomTypeDescriptor)_bag).GetProperties(new Attribute[] { });


                    // Built as a new collection from an array so that Add can be used. The model
                    // type's descriptors are then copied into it in the order TypeDescriptor
                    // returned them.
                    _combinedDescriptors = new PropertyDescriptorCollection(new PropertyDescriptor[] { });
                    List<string> propNames = new List<string>();

                    foreach (PropertyDescriptor p in _modelPropertyDescriptors)
                    {
                        _combinedDescriptors.Add(p);
                        propNames.Add(p.Name);
                    }
                }

                return _combinedDescriptors;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
            // The filter is an OR over the requested attributes: a descriptor is kept if it
            // contains any one of them. Example: with ReadOnly(true) and Browsable(false)
            // requested, a property that has only ReadOnly(true) is kept. An empty array keeps
            // nothing and returns an empty collection. A null array throws when the loop starts.
            PropertyDescriptorCollection allProperties = getProperties;

            List<PropertyDescriptor> filteredProperties = new List<PropertyDescriptor>();

            foreach (PropertyDescriptor pd in allProperties)
            {
                bool hasAttribute = false;
                foreach (Attribute a in attributes)
                {
                    if (pd.Attributes.Contains(a))
                    {
                        hasAttribute = true;
                        break;
                    }
                }

                if (hasAttribute)
                {
                    filteredProperties.Add(pd);
                }

            }

            // A fresh collection is built on each call, so, unlike the unfiltered set, it is never
            // shared between callers.
            return new PropertyDescriptorCollection(filteredProperties.ToArray());
        }

		/// <summary>
		/// Answers with the chip model for any descriptor passed in, including one that did not
		/// come from this object's collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetPropertyOwner(PropertyDescriptor pd) { return _chipModel; }

		#endregion
	}
}
