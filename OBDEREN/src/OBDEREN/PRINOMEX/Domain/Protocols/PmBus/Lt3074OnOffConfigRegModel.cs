/*
 * Narrows an on/off configuration register model so that only one of its properties stays editable
 * in the property grid.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.Runtime.CompilerServices;

    public class Lt3074OnOffConfigRegModel : OnOffConfigRegModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Lt3074OnOffConfigRegModel(FieldValuePair fvp) : base(fvp)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EnableProperty(string propertyName)
        {
            // Uses a case-sensitive ordinal comparison, so only the exact name
            // "Error_Management_Delay" is enabled and every other name is disabled. A null name
            // throws a NullReferenceException.
            return propertyName.Equals("Error_Management_Delay");
        }
    }
}
