/*
 * Gives an item's start and end times, both in milliseconds.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    public interface ITimedItem
    {
        double TimeMs { get; }
        double EndTimeMs { get; }
    }
}
