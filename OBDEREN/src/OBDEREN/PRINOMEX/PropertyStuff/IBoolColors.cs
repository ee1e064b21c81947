/*
 * Maps any component, passed as a plain object, to an eStatusColor from ColorDefs.
 */
using static OBDEREN.PRINOMEX.PmbusConstants.ColorDefs;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public interface IBoolColors
    {
        eStatusColor GetColor(object component);
    }

}
