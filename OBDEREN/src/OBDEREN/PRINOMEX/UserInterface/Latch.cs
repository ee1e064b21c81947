using System;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Guards against re-entry: an action run inside the latch is skipped when another one is
    /// already running inside the same latch, as when a change event fires during a rebuild that
    /// itself raises change events.
    /// </summary>
    public class Latch
    {
        private bool _latched;

        public void RunInsideLatch(Action action)
        {
            if (_latched)
            {
                return;
            }

            _latched = true;
            try
            {
                action();
            }
            finally
            {
                _latched = false;
            }
        }
    }
}
