using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Keeps an operation from running again while it runs: a presenter that updates its view
    /// from the model and the model from its view would otherwise call itself back without end.
    /// </summary>
    public class MyLatch
    {
        private bool _latched;

        public void RunLatchedOperation(Action operation)
        {
            if (_latched)
                return;
            _latched = true;
            try
            {
                operation();
            }
            finally
            {
                _latched = false;
            }
        }
    }
}
