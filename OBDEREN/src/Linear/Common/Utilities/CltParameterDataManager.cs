using System;
using System.Collections;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;

namespace Linear.Common.Utilities
{
    /// <summary>
    /// Class to store a parameter's name and GUID id.
    /// </summary>
    public class ParamId
    {
        private string _name;
        private Guid _id;

        public ParamId(string name, Guid id)
        {
            _name = name;
            _id = id;
        }

        public string Name
        {
            get { return _name; }
        }

        public Guid Id
        {
            get { return _id; }
        }
    }

    /// <summary>
    /// Keeps one CltParameterData per parameter key of type T. Dictionary access is guarded by
    /// locking mData.
    /// </summary>
    public class CltParameterDataManager<T>
    {
        /// <summary>
        /// mSingletons is a Hashtable holding all singletons, indexed by type
        /// </summary>
        private static Hashtable mSingletons = new Hashtable();

        /// <summary>
        /// Default capacity is 400 points per parameter.
        /// </summary>
        private int mMaxSize = 400;
        private Dictionary<T, CltParameterData> mData = new Dictionary<T, CltParameterData>();
        private HashSet<T> mPlaceholders = new HashSet<T>();
        private int _rollingAverageWindowSize = 1;

        public int RollingAverageWindowSize
        {
            get { return _rollingAverageWindowSize; }

            set
            {
                // Existing parameters take the new window and lose their data. Parameters created
                // later by AddOne are built with this value.
                lock (mData)
                {
                    _rollingAverageWindowSize = value;

                    foreach (CltParameterData data in mData.Values)
                    {
                        data.RollingAverageWindowSize = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the singleton held by this class for the type T
        /// </summary>
        public static CltParameterDataManager<T> Instance
        {
            // The manager is created on first access and stored in mSingletons keyed by typeof(T).
            get
            {
                // if we don't have a manager....
                if (mSingletons.ContainsKey(typeof(T)) == false)
                {
                    // create one...
                    CltParameterDataManager<T> singleton = new CltParameterDataManager<T>();

                    // and add it to our singletons...
                    mSingletons.Add(typeof(T), singleton);
                }

                return (CltParameterDataManager<T>)mSingletons[typeof(T)];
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
                // ClearAll removes every parameter, so parameters created afterwards take the new
                // size from mMaxSize.
                if (mMaxSize != value)
                {
                    // clear our data...
                    ClearAll();

                    foreach (CltParameterData data in mData.Values)
                    {
                        data.MaxSize = value;
                    }

                    mMaxSize = value;
                }
            }
        }

        /// <summary>
        /// clears all data for all specified instruments of the given type
        /// </summary>
        public void ClearAll()
        {
            lock (mData)
            {
                foreach (CltParameterData data in mData.Values)
                {
                    data.ClearData();
                }

                // Parameters are removed, not just emptied, and the shared timer is reset together
                // with them.
                mData.Clear();
                mPlaceholders.Clear();
                // reset the timer
                Timer.Instance.Reset();
            }
        }

        /// <summary>
        /// sets whether a parameter is active for the given Type
        /// </summary>
        /// <param name="parameter">the parameter to check</param>
        /// <param name="active">true if you want the parameter to be active, false if you don't</param>
        public void SetActive(T parameter, bool active)
        {
            lock (mData)
            {
                if (mData.ContainsKey(parameter) == false)
                {
                    // An unknown parameter is registered here with the default window of 1 sample
                    // and averaging on.
                    mData.Add(parameter, new CltParameterData(mMaxSize));
                    mPlaceholders.Add(parameter);
                }
                mData[parameter].Active = active;
            }
        }

        /// <summary>
        /// returns whether a parameter is active for the given Type and instrument
        /// </summary>
        /// <param name="parameter">the parameter to check</param>
        /// <returns>true if the parameter is active; false if the parameter is not active</returns>
        public bool IsActive(T parameter)
        {
            lock (mData)
            {
                if (mData.ContainsKey(parameter) == false)
                {
                    // Querying an unknown parameter also registers it.
                    mData.Add(parameter, new CltParameterData(mMaxSize));
                    mPlaceholders.Add(parameter);
                }
                return mData[parameter].Active;
            }
        }

        public float AddOne(T parameter, float value, bool isAveragable)
        {
            return AddOne(parameter, Timer.Instance.TimeInSeconds, value, isAveragable);
        }

        public float AddOne(T parameter, double time, float value, bool isAveragable)
        {
            lock (mData)
            {
                CltParameterData parameterData = null;
                bool found = mData.TryGetValue(parameter, out parameterData);
                if (!found || mPlaceholders.Remove(parameter))
                {
                    // The averaging flag and the window apply only when the parameter is first
                    // added. Later calls with a different flag do not change an existing entry.
                    CltParameterData placeholder = parameterData;
                    parameterData = new CltParameterData(mMaxSize, _rollingAverageWindowSize, isAveragable);
                    if (placeholder != null)
                    {
                        parameterData.Active = placeholder.Active;
                    }
                    mData[parameter] = parameterData;
                }

                // Values are held as double internally and narrowed to float on return.
                return (float)parameterData.AddOne(time, value);
            }
        }

        public double GetMax(T parameter)
        {
            // Reads without the lock and throws KeyNotFoundException for an unknown parameter.
            return mData[parameter].Max;
        }

        public double GetMin(T parameter)
        {
            return mData[parameter].Min;
        }

        public void GetData(double timeInSeconds, T selectedParameter, ref double[] data, ref double[] times, double secondsBack, double secondsForward)
        {
            // Both outputs stay null when the parameter has never been added.
            data = null;
            times = null;

            lock (mData)
            {

                if (mData.ContainsKey(selectedParameter))
                {
                    // get the number of values that I should return
                    int numPosition = 0;
                    int numForward = 0;
                    // numPosition counts the points within secondsBack of timeInSeconds. Data and
                    // times are copied under the same lock, so they line up entry for entry,
                    // oldest first.
                    mData[selectedParameter].GetDataSizeForSecondsBackAndForward(timeInSeconds, secondsBack, secondsForward, ref numPosition, ref numForward);

                    data = mData[selectedParameter].GetData(numPosition, numForward);
                    times = mData[selectedParameter].GetTimes(numPosition, numForward);
                }
            }
        }

        public double GetLast(T parameter)
        {
            lock (mData)
            {
                // Throws KeyNotFoundException for an unknown parameter.
                return mData[parameter].GetLastValue();
            }
        }

        public void SetupForNewProject()
        {
            // clear our data...
            ClearAll();

            // clear our parameter data...
            mData.Clear();
        }
    }
}
