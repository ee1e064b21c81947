/*
 * Decides which fields of the Lt7184s fault propagate register ShowProperty reports as visible,
 * fixing the answer for two names and leaving every other name to Lt71xxMfrFaultPropagateRegModel.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Lt7184sMfrFaultPropagateRegModel : Lt71xxMfrFaultPropagateRegModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Lt7184sMfrFaultPropagateRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ShowProperty(string propertyName)
        {
            bool retval = false;

            // The two fixed names win regardless of what the base would return:
            // "MFR_STATUS_PROPAGATE_MASK" gives false and "LT718x_CHAN_MASK(7:0)" gives true.
            if (propertyName == "MFR_STATUS_PROPAGATE_MASK")
            {
                retval = false;
            }
            else if (propertyName == "LT718x_CHAN_MASK(7:0)")
            {
                retval = true;
            }
            else
            {
                // Any other name reaches this branch, including null, because string ==
                // comparisons do not throw on null.
                retval = base.ShowProperty(propertyName);
            }
            return retval;
        }
    }
}
