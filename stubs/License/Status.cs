// Stand-in for the outside licence-file library (License.dll, class License.Status) that the
// program loads .lic files through. It accepts no licence file at all: LoadLicense reads nothing,
// Licensed stays false and no licence field is ever filled. Nothing here makes or accepts a key.
using System.Collections;

namespace License
{
    public static class Status
    {
        private static readonly Hashtable _fields = new Hashtable();

        /// <summary>Always refuses: no file is read and the state stays unlicensed.</summary>
        public static void LoadLicense(string licenseFile)
        {
        }

        /// <summary>Never true in this stand-in.</summary>
        public static bool Licensed
        {
            get { return false; }
        }

        /// <summary>Licence fields by name; always empty here.</summary>
        public static Hashtable KeyValueList
        {
            get { return _fields; }
        }

        /// <summary>No hardware id is computed here.</summary>
        public static string HardwareID
        {
            get { return string.Empty; }
        }
    }
}
