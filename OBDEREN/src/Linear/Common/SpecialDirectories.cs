using System;
using System.IO;

namespace Linear.Common
{
    /// <summary>
    /// The program's own folders under the user's application data.
    /// </summary>
    public static class SpecialDirectories
    {
        /// <summary>
        /// %APPDATA%\Linear Technology\OBDEREN: settings, layouts, licences and logs.
        /// </summary>
        public static string OBDERENAppDataFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "Linear Technology", "OBDEREN");
            }
        }

        /// <summary>
        /// Full path of a file under the app-data folder, making its folder if needed.
        /// </summary>
        public static string CreateAndGetAppDataFile(string relativePath)
        {
            bool folderReady = false;
            return CreateAndGetAppDataFile(relativePath, true, ref folderReady);
        }

        /// <summary>
        /// Full path of a file under the app-data folder. With createFolder its folder is made
        /// when missing; folderReady tells whether the folder exists afterwards.
        /// </summary>
        public static string CreateAndGetAppDataFile(string relativePath, bool createFolder, ref bool folderReady)
        {
            string path = Path.Combine(OBDERENAppDataFolder, relativePath);
            string folder = Path.GetDirectoryName(path);
            try
            {
                if (createFolder && !Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
            }
            catch (Exception)
            {
            }
            folderReady = Directory.Exists(folder);
            return path;
        }
    }
}
