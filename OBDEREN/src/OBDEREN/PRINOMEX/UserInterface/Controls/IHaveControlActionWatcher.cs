/*
 * Implementers expose their IControlActionWatcher through a read-only Watcher property.
 */
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public interface IHaveControlActionWatcher
    {
        IControlActionWatcher Watcher { get; }
    }
}
