using System;

using System.Runtime.InteropServices;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;

namespace Linear.Common.Utilities
{
    /// <summary>
    /// Circular buffer of value/time pairs with a running min and max. head is the next slot to
    /// write. _numPoints is the count of valid slots and never exceeds the buffer length.
    /// </summary>
    public class CltParameterData
    {
        private int mMaxSize;
        private double mMinValue;
        private double mMaxValue;
        private bool mActive;

        private double[] mData;
        private double[] mTimes;

        private RollingAverager _rollingAverager = new RollingAverager();

        private int head;
        private int _numPoints;
        private bool mIsAveraged = true;

        /// <summary>
        /// CltParameterData encapsulates the management of parameter data collected over the course of a test. CltParameterData holds the min and max values of a data set, and if so configured will list only the
        /// most recent "maxSize" items in its data queue. In addition, if "rollingAverageWindowSize" is configured with a value > 1, it will perform a rolling average calculation on its queue of data.
        /// In general, CltParamterDataManagers hold instances of CltParameterData. 
        /// </summary>
        /// <param name="maxSize">Specifies the maximum number of data points the CltParameterData's queue will store before dropping old data.</param>
        /// <param name="rollingAverageWindowSize">Specifies the sample size for the rolling average function. If value is 1, does not perform rolling average.</param>
        /// <param name="isAveraged">Specifies whether the data should be run through a rolling average.</param>
        public CltParameterData(int maxSize, int rollingAverageWindowSize, bool isAveraged)
        {
            // initializations...
            mMinValue = float.MaxValue;
            // Min and max start at the float extremes, so the first added value replaces both.
            mMaxValue = float.MinValue;
            mActive = true;
            mIsAveraged = isAveraged;

            // store the maximum size of the buffer
            mMaxSize = maxSize;

            _rollingAverager.ClearData();

            // allocate space for data...
            mData = new double[mMaxSize];

            // allocate space for times...
            mTimes = new double[mMaxSize];

            // set the rolling average window size...
            if (rollingAverageWindowSize != -1)
            {
                // -1 leaves the averager at its default window of 1 sample, so the stored value
                // equals the raw value.
                _rollingAverager.RollingAverageWindowSize = rollingAverageWindowSize;
            }

            _rollingAverager.ClearData();
        }

        /// <summary>
        /// CltParameterData encapsulates the management of parameter data collected over the course of a test. CltParameterData holds the min and max values of a data set, and if so configured will list only the
        /// most recent "maxSize" items in its data queue. In addition, if "rollingAverageWindowSize" is configured with a value > 1, it will perform a rolling average calculation on its queue of data.
        /// In general, CltParamterDataManagers hold instances of CltParameterData. 
        /// </summary>
        public CltParameterData(int maxSize) : this(maxSize, -1, true)
        {
        }

        /// <summary>
        /// Returns whether the parameter is active (active means that it can be charted live and recorded)
        /// </summary>
        public bool Active
        {
            get
            {
                return mActive;
            }
            set
            {
                mActive = value;
            }
        }

        public int RollingAverageWindowSize
        {
            get
            {
                return _rollingAverager.RollingAverageWindowSize;
            }
            set
            {
                _rollingAverager.RollingAverageWindowSize = value;

                // Changing the window discards every stored point, not only the averager's
                // history, so averaged values from two window sizes never share one buffer.
                ClearData();
            }
        }

        public double Max
        {
            get
            {
                return mMaxValue;
            }
        }

        public double Min
        {
            get
            {
                return mMinValue;
            }
        }

        public int MaxSize
        {
            get
            {
                return mMaxSize;
            }
            set
            {
                // Resizing reallocates both arrays and discards every stored point. Assigning the
                // current size keeps the data.
                if (mMaxSize != value)
                {
                    // set the maximum size of the buffer
                    mMaxSize = value;

                    // allocate space for data...
                    mData = new double[mMaxSize];

                    // allocate space for times...
                    mTimes = new double[mMaxSize];

                    // clear the data
                    ClearData();
                    _rollingAverager.ClearData();
                }
            }
        }

        /// <summary>
        /// Resets the parameter data to its initial state
        /// </summary>
        public void ClearData()
        {
            // initializations...
            mMinValue = float.MaxValue;
            mMaxValue = float.MinValue;

            // Times are cleared over mData.Length because both arrays are always allocated with
            // the same length.
            System.Array.Clear(mData, 0, mData.Length);
            System.Array.Clear(mTimes, 0, mData.Length);

            // clear the data...
            System.Array.Clear(mData, 0, mData.Length);

            // reset our locations
            head = 0;
            // With _numPoints at zero, the size query reports no points and the getters return
            // empty arrays.
            _numPoints = 0;

            // clear averager data...
            _rollingAverager.ClearData();
        }

        /// <summary>
        /// Adds a value to the data of the object using Timer.Instance as the time source. Returns the added value.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public double AddOne(double value)
        {
            // The timestamp comes from the shared Timer, the same clock the manager resets in
            // ClearAll.
            return AddOne(Timer.Instance.TimeInSeconds, value);
        }

        /// <summary>
        /// Adds a value and a specified timestamp to the data of the object. Returns the value that was added. 
        /// </summary>
        /// <param name="time">Timestamp in seconds since the start of the test.</param>
        /// <param name="value">Value to be added.</param>
        /// <returns></returns>
        public double AddOne(double time, double value)
        {
            // Min and max track the raw input, while the buffer and the return value hold the
            // averaged sample. Example: window 2, inputs 10 then 20 store 10 then 15, and Max is
            // 20.
            double returnValue = enQueue(time, value);

            if (value > mMaxValue)
            {
                mMaxValue = value;
            }

            if (value < mMinValue)
            {
                mMinValue = value;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns an array of the times of the most recent "numBack" points
        /// </summary>
        /// <param name="numBack"></param>
        /// <param name="numForward"></param>
        /// <returns></returns>
        public double[] GetTimes(int numBack, int numForward)
        {
            // Returns points oldest first, starting numBack slots behind head and walking forward.
            // Expects numBack no larger than _numPoints, as produced by
            // GetDataSizeForSecondsBackAndForward.
            double[] temp = new double[Math.Min(_numPoints, numBack)];

            int index = 0;
            // A single wrap brings the start index into range only while numBack is at most the
            // buffer length.
            int offset = previous(head, numBack);
            while (index < numBack)
            {
                temp[index] = mTimes[offset];
                ++index;
                offset = next(offset);
            }

            return temp;
        }

        /// <summary>
        /// Determines the number of values in the data array with times between timeInSeconds - secondsBack and timeInSeconds, and, if secondsForward is positive, the number of values up to timeInSeconds + secondsForward
        /// </summary>
        /// <param name="timeInSeconds"></param>
        /// <param name="secondsBack"></param>
        /// <param name="secondsForward"></param>
        /// <param name="numBack"></param>
        /// <param name="numForward"></param>
        public void GetDataSizeForSecondsBackAndForward(double timeInSeconds, double secondsBack, double secondsForward, ref int numBack, ref int numForward)
        {
            numBack = 0;
            numForward = 0;

            // Before the buffer wraps, only the first _numPoints slots hold data.
            int actualMaxSize = Math.Min(mData.Length, _numPoints);
            int actualForwardSize = Math.Min(mData.Length, _numPoints);

            // Walks back from the newest point and stops at the first one older than timeInSeconds
            // - secondsBack, which relies on times being added in ascending order. Example: times
            // 1 to 5 s, timeInSeconds 5, secondsBack 2 counts 5, 4 and 3, so numBack is 3.
            int index = previous(head);
            while (numBack < actualMaxSize)
            {
                if (mTimes[index] < timeInSeconds - secondsBack)
                {
                    break;
                }
                ++numBack;
                index = previous(index);
            }

            if (secondsForward > 0)
            {
                index = head;

                while (numForward < actualForwardSize)
                {
                    if (mTimes[index] > timeInSeconds + secondsForward)
                    {
                        break;
                    }
                    ++numForward;
                    index = next(index);
                }
            }
        }

        /// <summary>
        /// Returns an array of the most recent "numBack" data points
        /// </summary>
        /// <param name="numBack"></param>
        /// <param name="numForward"></param>
        /// <returns></returns>
        public double[] GetData(int numBack, int numForward)
        {
            double[] temp = new double[Math.Min(_numPoints, numBack)];

            int index = 0;
            int offset = previous(head, numBack);
            while (index < numBack)
            {
                temp[index] = mData[offset];
                ++index;
                offset = next(offset);
            }

            return temp;
        }

        /// <summary>
        /// The newest point is the slot just behind head. On a cleared buffer this reads a zeroed
        /// slot and returns 0.
        /// </summary>
        internal double GetLastValue()
        {
            return mData[previous(head)];
        }

        private double enQueue(double time, double value)
        {
            double returnValue = value;

            // Averaging happens before storing, so the buffer holds smoothed values.
            if (mIsAveraged == true)
            {
                _rollingAverager.AddOne(value);

                returnValue = _rollingAverager.AveragedSample;
            }

            // _numPoints grows until the buffer is full and then stays at its length while head
            // overwrites the oldest slot.
            if (_numPoints < mData.Length)
            {
                _numPoints++;
            }

            if ((head >= 0) && (head < mData.Length) &&
                (head < mTimes.Length))
            {
                mData[head] = returnValue;
                mTimes[head] = time;
            }

            // Example: with size 400, head returns to 0 after the 400th add, and the next add
            // overwrites the first point.
            ++head;
            if (head >= mData.Length)
            {
                head = 0;
            }

            return returnValue;
        }

        private int previous(int val)
        {
            int ret = val - 1;
            // One wrap is enough for val in the range 0 to length - 1.
            return ret >= 0 ? ret : ret + mData.Length;
        }

        private int previous(int val, int numBack)
        {
            int ret = val - numBack;
            return ret >= 0 ? ret : ret + mData.Length;
        }

        private int next(int val)
        {
            int ret = val + 1;
            return ret <= mData.Length - 1 ? ret : 0;
        }

        /// <summary>
        /// Keeps a running sum over a fixed window. mRollingAverageSampleCount is the next slot to
        /// write and, once the window is full, also the slot of the oldest sample.
        /// </summary>
        private class RollingAverager
        {
            private double[] mRollingWindowData;
            private int mRollingAverageWindowSize = 1;
            private int mRollingAverageSampleCount;
            private bool _windowFull;
            private double _sumData;

            public int RollingAverageWindowSize
            {
                get
                {
                    return mRollingAverageWindowSize;
                }
                set
                {
                    mRollingAverageWindowSize = value;

                    ClearData();
                }
            }

            public double AveragedSample
            {
                get
                {
                    if (_windowFull)
                    {
                        // Example: with window 4, inputs 2 and 4 give 3. After 2, 4, 6, 8, 10 the
                        // result is (4+6+8+10)/4 = 7.
                        return _sumData / mRollingAverageWindowSize;
                    }

                    // Before the window fills, this divides by the number of samples seen so far.
                    // With no samples it is 0/0, which gives NaN.
                    return _sumData / mRollingAverageSampleCount;
                }
            }

            public void ClearData()
            {
                // The array is reallocated only when the window size changed. Otherwise only the
                // counters and the sum reset.
                if ((mRollingWindowData == null) ||
                    (mRollingAverageWindowSize != mRollingWindowData.Length))
                {
                    setupRollingAverageWindow();
                }

                mRollingAverageSampleCount = 0;
                _windowFull = false;
                _sumData = 0;
            }

            public void AddOne(double val)
            {
                if (_windowFull)
                {
                    // The oldest sample is subtracted before its slot is overwritten.
                    _sumData -= mRollingWindowData[mRollingAverageSampleCount];
                }

                if (mRollingAverageWindowSize == 1)
                {
                    // With a window of 1, the sum restarts so the average is exactly the newest
                    // value.
                    _sumData = 0;
                }

                mRollingWindowData[mRollingAverageSampleCount] = val;
                _sumData += val;
                mRollingAverageSampleCount++;

                if (mRollingAverageSampleCount == mRollingAverageWindowSize)
                {
                    _windowFull = true;
                    mRollingAverageSampleCount = 0;
                }
            }

            private void setupRollingAverageWindow()
            {
                mRollingWindowData = new double[mRollingAverageWindowSize];
            }
        }
    }
}
