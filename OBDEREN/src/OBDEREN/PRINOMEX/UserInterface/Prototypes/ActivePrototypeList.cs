/*
 * Keeps one process-wide list of PrototypeInfo entries, reached through the static Instance. The
 * list sits in a static field that the constructor fills with a new empty list, and callers read
 * and change it through ActivePrototypes.
 */
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes
{
    /// <summary>
    /// Singleton<br/>
    /// Contains all active tasks.
    /// </summary>
    class ActivePrototypeList
    {        
        static ActivePrototypeList mActivePrototypeList = new ActivePrototypeList();
        /// <summary>
        /// Static, so every instance shares it. Constructing another ActivePrototypeList puts a
        /// fresh empty list here, and entries added earlier through Instance are then no longer
        /// returned.
        /// </summary>
        static List<PrototypeInfo> mActivePrototypes;
        public ActivePrototypeList()
        {
            this.mInitializePrototypeList();
        }

        /// <summary>
        /// Singleton instance accessor
        /// </summary>
        public static ActivePrototypeList Instance
        {
            get { return mActivePrototypeList; }
        }

        /// <summary>
        /// List of all active tasks
        /// </summary>
        public List<PrototypeInfo> ActivePrototypes
        {
            get { return mActivePrototypes; }
        }

        #region Private Functions
        private void mInitializePrototypeList()
        {
            mActivePrototypes = new List<PrototypeInfo>();
            mActivePrototypes.Clear();
        }
        #endregion
    }
}
