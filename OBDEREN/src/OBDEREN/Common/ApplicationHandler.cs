using System.IO;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.Common
{
    /// <summary>
    /// The folder CSV telemetry logs go to: the folder of the telemetry log file in the
    /// application preferences.
    /// </summary>
    public static class ApplicationHandler
    {
        public static string getCsvFolder()
        {
            string file = AppPreferences.Instance.TelemetryLogFile;
            return string.IsNullOrEmpty(file) ? string.Empty : Path.GetDirectoryName(file);
        }

        /// <summary>
        /// Moves the log file into the given folder, keeping its name, and returns the folder now in
        /// use; a blank folder changes nothing.
        /// </summary>
        public static string setCsvFolder(string folder)
        {
            if (!string.IsNullOrEmpty(folder))
            {
                string file = AppPreferences.Instance.TelemetryLogFile;
                string name = string.IsNullOrEmpty(file) ? "telemetry.csv" : Path.GetFileName(file);
                AppPreferences.Instance.TelemetryLogFile = Path.Combine(folder, name);
            }
            return getCsvFolder();
        }
    }
}
