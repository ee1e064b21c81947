// This contains tools for asynchronous operation

using System;
using System.Runtime.CompilerServices;
using System.Threading;


namespace Linear.common.mh.LabInterfaces.lap
{
    public class LoopTimer:IDisposable
    {
        /// <summary>
        /// Set to null by Dispose, after which Change returns false.
        /// </summary>
        private Timer timer;
        private bool due;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoopTimer(int dueTime, int period)
        {
            // The timer first fires after dueTime milliseconds and then every period milliseconds.
            // Passing this as the state lets the static callback reach the instance.
            this.timer = new Timer(MyCallback, this, dueTime, period);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MyCallback(object state)
        {
            ((LoopTimer) state).due = true;
        }

        public bool IsDue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads and clears the flag in one call, so several firings between two reads
                // count as one.
                bool result = due;
                due = false;
                return result;
            }
        }

        public bool Due
        {
            // Unlike IsDue, this reads the flag without clearing it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {  return due; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Change(int dueTime, int period)
        {
            if (timer == null) return false;
            return timer.Change(dueTime, period);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }
    }
}
