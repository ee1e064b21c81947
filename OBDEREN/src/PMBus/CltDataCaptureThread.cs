/*
 * Runs a background loop that, once the main form's window handle exists, calls a status poll and
 * then the callback's NewDataReady, sleeping about one millisecond between passes. Start launches
 * the thread and Stop clears the run flag, then blocks until the loop exits.
 */
using System;
using System.Linq;
using System.Threading;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PMBus
{
    /// <summary>
    /// Background thread that repeatedly polls and notifies the callback that new data is ready.
    /// </summary>
    public class CltDataCaptureThread
    {
        private delegate void VoidDelegate();
        private IPmbusChip mChip = null;
        private bool mKeepRunning;
        INewDataCallback mNewDataCallback;
        Thread mCaptureThread;

        public CltDataCaptureThread(IPmbusChip chip, INewDataCallback newDataCallback)
        {
            this.mKeepRunning = true;
            this.mNewDataCallback = newDataCallback;
            mChip = chip;
            mCaptureThread = new Thread(mCaptureTelemetryThreadRoutine);
        }

        internal IPmbusChip CurrentChip
        {
            get { return mChip; }
            set { mChip = value; }
        }

        public void Start()
        {
            // A Thread object can only be started once, so calling Start again after Stop throws a
            // ThreadStateException.
            mKeepRunning = true;
            mCaptureThread.Priority = ThreadPriority.Normal;
            mCaptureThread.Start();
        }

        public void Stop()
        {
            mKeepRunning = false;
            // Blocks the caller until the loop sees the cleared flag and returns, which can take
            // up to one full pass, including the callback.
            mCaptureThread.Join();
        }
        private void mPollStatus()
        {
        }
        private void mCaptureTelemetryThreadRoutine()
        {
            // Sets the worker thread to the invariant culture, so any number or date formatting
            // done during a pass does not depend on the user's locale.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            DateTime startTime = DateTime.Now;
            while (mKeepRunning)
            {
                // Until the main form's handle has been created, a pass only sleeps, so no data
                // notifications go out before the window exists.
                if (CltApp.MainForm.IsHandleCreated)
                {
                    DateTime currTime = DateTime.Now;
                    TimeSpan span = currTime - startTime;
                    mPollStatus();
                    if (mNewDataCallback != null)
                    {
                        mNewDataCallback.NewDataReady();
                    }
                }
                Thread.Sleep(1);
            }
        }
    }
}
