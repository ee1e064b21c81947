/*
 * Shorthand attribute that always takes both of its colors from the BooleanColorsInertBit color
 * definition.
 */
using OBDEREN.PRINOMEX;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class BooleanColorsInertBit : BooleanColorsAttribute
    {
        public BooleanColorsInertBit()
            : base(PmbusConstants.ColorDefs.eColorDef.BooleanColorsInertBit)
        {
        }
    }
}
