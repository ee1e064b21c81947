using System;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Marks a property whose change must not make the grid refresh the other rows.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class PreventRefreshPropertiesAttribute : Attribute
    {
    }
}
