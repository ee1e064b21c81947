/*
 * Serializable holder for a project's name and the user's free-text description, both readable and
 * writable through IProjectDescription. The parameterless constructor leaves both unset, and the
 * two-argument constructor fills them in one step.
 */
using System;

namespace OBDEREN.PRINOMEX.Domain
{
    [Serializable]
    public class ProjectDescription : IProjectDescription
    {
        /// <summary>
        /// Both stay null when the parameterless constructor is used, until the setters assign
        /// them.
        /// </summary>
        private string mName, mUserDescription;

        /// <summary>
        /// A description with no name or text yet.
        /// </summary>
        public ProjectDescription()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ProjectDescription(string name, string userDescription)
        {
            mName = name;
            mUserDescription = userDescription;
        }
        #region IProjectDescription Members
        public string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return mName; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { mName = value; }
        }

        public string UserDescription
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return mUserDescription; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { mUserDescription = value; }
        }
        #endregion
    }
}
