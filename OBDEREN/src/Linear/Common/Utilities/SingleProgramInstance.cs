using System.Threading;

namespace Linear.Common.Utilities
{
    /// <summary>
    /// Holds a session-wide named mutex for as long as the program runs, so a second copy of the
    /// program can tell it is not the first.
    /// </summary>
    public class SingleProgramInstance : System.IDisposable
    {
        private const string MutexName = @"Local\LorveRia.SingleProgramInstance";

        private readonly Mutex _mutex;
        private readonly bool _isSingleInstance;

        public SingleProgramInstance()
        {
            _mutex = new Mutex(true, MutexName, out _isSingleInstance);
        }

        public bool IsSingleInstance
        {
            get { return _isSingleInstance; }
        }

        /// <summary>
        /// Lets the mutex go, so the next start counts as the first instance.
        /// </summary>
        public void Dispose()
        {
            if (_isSingleInstance)
            {
                _mutex.ReleaseMutex();
            }
            _mutex.Close();
        }
    }
}
