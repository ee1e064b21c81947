// Stand-in for VisualHint.SmartPropertyGrid (SmartPropertyGrid.Net, commercial, not to be had here):
// the arguments of the grid's events, written from their callers.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    public class PropertyEventArgs : EventArgs
    {
        public PropertyEventArgs(PropertyEnumerator propEnum)
        {
            PropertyEnum = propEnum;
        }

        public PropertyEnumerator PropertyEnum { get; }
    }

    public class PropertyChangedEventArgs : PropertyEventArgs
    {
        public PropertyChangedEventArgs(PropertyEnumerator propEnum)
            : base(propEnum)
        {
        }
    }

    public class PropertyChangingEventArgs : PropertyEventArgs
    {
        public PropertyChangingEventArgs(PropertyEnumerator propEnum)
            : base(propEnum)
        {
        }
    }

    public class PropertyCreatedEventArgs : PropertyEventArgs
    {
        public PropertyCreatedEventArgs(PropertyEnumerator propEnum)
            : base(propEnum)
        {
        }
    }

    public class PropertySelectedEventArgs : PropertyEventArgs
    {
        public PropertySelectedEventArgs(PropertyEnumerator propEnum, PropertyEnumerator previousSelectedPropEnum)
            : base(propEnum)
        {
            PreviousSelectedPropertyEnum = previousSelectedPropEnum;
        }

        public PropertyEnumerator PreviousSelectedPropertyEnum { get; }
    }

    public class PropertyButtonClickedEventArgs : PropertyEventArgs
    {
        public PropertyButtonClickedEventArgs(PropertyEnumerator propEnum)
            : base(propEnum)
        {
        }
    }

    public class PropertyPostFilterOutEventArgs : PropertyEventArgs
    {
        public PropertyPostFilterOutEventArgs(PropertyEnumerator propEnum)
            : base(propEnum)
        {
        }
    }

    /// <summary>Asked before a property of the selected object becomes a row; FilterOut keeps it out.</summary>
    public class PropertyPreFilterOutEventArgs : EventArgs
    {
        public enum FilterModes
        {
            FilterDefault,
            FilterOut,
            DontFilter,
        }

        public PropertyPreFilterOutEventArgs(PropertyDescriptor propertyDescriptor, object targetInstance)
        {
            PropertyDescriptor = propertyDescriptor;
            TargetInstance = targetInstance;
            FilterOut = FilterModes.FilterDefault;
        }

        public PropertyDescriptor PropertyDescriptor { get; }

        public object TargetInstance { get; }

        public FilterModes FilterOut { get; set; }
    }

    public class InPlaceCtrlCreatedEventArgs : PropertyEventArgs
    {
        public InPlaceCtrlCreatedEventArgs(PropertyEnumerator propEnum, Control inPlaceCtrl)
            : base(propEnum)
        {
            InPlaceCtrl = inPlaceCtrl;
        }

        public Control InPlaceCtrl { get; }
    }

    public class InPlaceCtrlVisibleEventArgs : PropertyEventArgs
    {
        public InPlaceCtrlVisibleEventArgs(PropertyEnumerator propEnum, Control inPlaceCtrl)
            : base(propEnum)
        {
            InPlaceCtrl = inPlaceCtrl;
        }

        public Control InPlaceCtrl { get; }
    }

    public class ValueValidationEventArgs : PropertyEventArgs
    {
        public ValueValidationEventArgs(PropertyEnumerator propEnum, PropertyEnumerator invalidPropEnum, object valueToValidate,
            PropertyValue.ValueValidationResult result, string message)
            : base(propEnum)
        {
            InvalidPropEnum = invalidPropEnum;
            ValueToValidate = valueToValidate;
            ValueValidationResult = result;
            Message = message;
        }

        public PropertyEnumerator InvalidPropEnum { get; }

        public object ValueToValidate { get; }

        public PropertyValue.ValueValidationResult ValueValidationResult { get; }

        public string Message { get; set; }
    }

    /// <summary>Lets the code give the value / string pairs of a row (same forms as PropertyValueDisplayedAs after its leading flag).</summary>
    public class DisplayedValuesNeededEventArgs : PropertyEventArgs
    {
        public DisplayedValuesNeededEventArgs(PropertyEnumerator propEnum)
            : base(propEnum)
        {
        }

        public object[] DisplayedValuePairs { get; set; }
    }

    /// <summary>Lets the code add attributes to the value of a row when it is made.</summary>
    public class PropertyValueAttributesNeededEventArgs : PropertyEventArgs
    {
        private readonly System.Collections.Generic.List<Attribute> _attributes = new System.Collections.Generic.List<Attribute>();

        public PropertyValueAttributesNeededEventArgs(PropertyEnumerator propEnum)
            : base(propEnum)
        {
        }

        internal Attribute[] Attributes
        {
            get { return _attributes.ToArray(); }
        }
    }

    public class SelectedObjectChangedEventArgs : EventArgs
    {
        public SelectedObjectChangedEventArgs(object[] selectedObjects)
        {
            SelectedObjects = selectedObjects;
        }

        public object[] SelectedObjects { get; }
    }
}
