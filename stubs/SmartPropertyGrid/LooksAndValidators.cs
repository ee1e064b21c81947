// Stand-in for VisualHint.SmartPropertyGrid (SmartPropertyGrid.Net, commercial, not to be had here):
// looks (how a value is shown) and validators (what a value may be), written from their callers.
using System;
using System.Globalization;

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>How a value is shown in its row.</summary>
    public abstract class PropertyLook
    {
    }

    /// <summary>Shows a bool, or each bit of a flags enum, as a check box.</summary>
    public class PropertyCheckboxLook : PropertyLook
    {
    }

    /// <summary>Shows the choices of an enum or bool as radio buttons.</summary>
    public class PropertyRadioButtonLook : PropertyLook
    {
    }

    /// <summary>Shows a text on several lines.</summary>
    public class PropertyMultilineEditLook : PropertyLook
    {
    }

    /// <summary>Shows a value followed by its unit.</summary>
    public class PropertyUnitLook : PropertyLook
    {
    }

    /// <summary>Decides whether a value may be stored.</summary>
    public abstract class PropertyValidatorBase
    {
        /// <summary>True when the value is allowed.</summary>
        public abstract bool Check(object value);

        /// <summary>The text shown when <see cref="Check"/> refuses a value.</summary>
        public virtual string Message
        {
            get { return "Value not valid"; }
        }
    }

    /// <summary>Allows the values from <see cref="Min"/> to <see cref="Max"/>, both included.</summary>
    public class PropertyValidatorMinMax : PropertyValidatorBase
    {
        public PropertyValidatorMinMax(object min, object max)
        {
            Min = min;
            Max = max;
        }

        public object Min { get; set; }

        public object Max { get; set; }

        public override bool Check(object value)
        {
            if (value == null)
            {
                return false;
            }
            try
            {
                double v = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                double min = Convert.ToDouble(Min, CultureInfo.InvariantCulture);
                double max = Convert.ToDouble(Max, CultureInfo.InvariantCulture);
                return v >= min && v <= max;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }

        public override string Message
        {
            get { return string.Format(CultureInfo.CurrentCulture, "The value must be between {0} and {1}", Min, Max); }
        }
    }
}
