/*
 * Serializable holder for the path or URL where a project is stored, defaulting to a new temporary
 * file.
 */
using System;
using System.Security.Permissions;
using System.IO;

namespace OBDEREN.PRINOMEX.Domain
{
    [Serializable]
    public class ProjectFileLocation : IProjectLocation
    {
        private string mURL;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ProjectFileLocation()
        {
            // Path.GetTempFileName creates an empty, uniquely named file on disk and returns its
            // full path. It throws IOException when no such file can be created.
            mURL = Path.GetTempFileName();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ProjectFileLocation(string location)
        {
            this.URL = location;
        }

        #region IProjectLocation Members

        public string URL
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return mURL; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this.mURL = value; }
        }

        #endregion
    }
}
