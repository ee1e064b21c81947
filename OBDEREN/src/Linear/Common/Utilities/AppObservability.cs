using System;
using System.Collections.Generic;
using System.Reflection;
using ObservabilityLib;

namespace Linear.Common.Utilities
{
    public class AppObservability
    {
        /// <summary>
        /// Created once when the class is first used, so library setup runs exactly once.
        /// </summary>
        private static readonly AppObservability oa = new AppObservability();

        private AppObservability()
        {
            //existing logic has been encapsulted within shared library code
            ObservabilityFunctions.Instance.ObservabilityFunctionsSetup(new ObservabilityWinFormsDialog.PrivacyDialog(), Properties.Resources.htmlPopupText, Assembly.GetExecutingAssembly().GetName().Version.ToString(), Properties.Resources.htmlPopupText2, true);
        }

        public static AppObservability Instance
        {
            get
            {
                return oa;
            }
        }

        //If a user is going to get prompted, it will be at startup, typically once per execution.
        public void CheckPrivacySettingsAtStartup()
        {
            //existing logic has been encapsulted within shared library code
            ObservabilityFunctions.Instance.CheckPrivacySettingsAtStartup();
        }

        public void DisplayPrivacySettings()
        {
            //existing logic has been encapsulted within shared library code
            ObservabilityFunctions.Instance.DisplayPrivacySettings();
        }

        /// <summary>
        /// Asks the library to send the shutdown entry; the 5 is passed as is.
        /// </summary>
        public bool SendShutdownLogEntry()
        {
            return ObservabilityFunctions.Instance.SendShutdownLogEntry(5);
        }

        public bool UserHasOptedIn
        {
            get
            {
                // Any positive opt-in value counts as opted in; zero or negative does not.
                return ObservabilityFunctions.Instance.UserOptIn > 0;
            }
        }

        public void ErrorLogPassThrough(string message)
        {
            ObservabilityFunctions.Instance.ErrorLogPassThrough(message);
        }

        /// <summary>
        /// Each method below wraps its data in a private metadata type whose property names form
        /// the logged fields, so renaming a property changes the logged format.
        /// </summary>
        public bool AddLogEntry(LogEventType eventType, IEnumerable<string> chips)
        {
            var metadata = new ChipsMetadata
            {
                Chips = chips
            };

            // The library reports a web error here; it is discarded and only the returned bool
            // reaches the caller.
            string webException;

            return ObservabilityFunctions.Instance.AddLogEntry(ObservabilityFunctions.LogLevel.Info, eventType, metadata, out webException);
        }

        public bool AddExportLogEntry(ExportType exportType, IEnumerable<string> chips)
        {
            var metadata = new ExportMetadata
            {
                Chips = chips,
                ExportType = exportType.ToString()
            };

			string webException;

            return ObservabilityFunctions.Instance.AddLogEntry(ObservabilityFunctions.LogLevel.Info, LogEventType.export, metadata, out webException);
		}

        public bool AddUpdatePromptLogEntry(bool userSaidYes)
        {
            var metadata = new UpgradePromptMetadata
            {
                Upgrade = userSaidYes
            };

            string webException;

            return ObservabilityFunctions.Instance.AddLogEntry(ObservabilityFunctions.LogLevel.Info, LogEventType.upgrade_prompt, metadata, out webException);
        }

        public bool AddCrashLogEntry(List<string> exceptionMessages, List<string> stackTraces, IEnumerable<string> chips)
        {
            var metadata = new CrashMetadata
            {
                Chips = chips,
                ExceptionMessages = exceptionMessages,
                StackTraces = stackTraces
            };

            string webException;

            return ObservabilityFunctions.Instance.AddLogEntry(ObservabilityFunctions.LogLevel.Info, LogEventType.crash, metadata, out webException);
        }

        public bool AddStartupLogEntry(string startupSelection, bool hasValidLicense)
        {
            var metadata = new StartupMetadata
            {
                startup_dialog = startupSelection,
                valid_license = hasValidLicense
            };

            string webException;

            return ObservabilityFunctions.Instance.AddLogEntry(ObservabilityFunctions.LogLevel.Info, LogEventType.startup, metadata, out webException);
        }

        public bool AddEnumerationLogEntry(string deviceId, bool isSupported)
        {
            var metadata = new EnumeratedMetadata
            {
                device_found = deviceId,
                supported = isSupported
            };

            string webException;

            return ObservabilityFunctions.Instance.AddLogEntry(ObservabilityFunctions.LogLevel.Info, LogEventType.enumerated, metadata, out webException);
        }

        public bool AddDemoboardLogEntry(string demoboardId)
        {
            var metadata = new DemoboardMetadata
            {
                demoboard_id = demoboardId
            };

            string webException;

            return ObservabilityFunctions.Instance.AddLogEntry(ObservabilityFunctions.LogLevel.Info, LogEventType.demoboard, metadata, out webException);
        }

        /// <summary>
        /// Member names are lower case because they are passed as the event type and may appear in
        /// the log as written.
        /// </summary>
        public enum LogEventType
        {
            select, //someone is viewing an output from a given chip, so this is a hint as to what chips are used
            save,   //user is exiting or saving, so this represents their closure of the app but each time it starts is a new session
            export, //user has clicked export, and these are the values included in the exported content
            load,    //the application has been loaded
            upgrade_prompt, //we want to know how many users are saying yes/no to our upgrade path
            crash,  //the application has entered into an unhandled exception state
            startup, //we want to know what command line options were provided at startup time, if any
            enumerated, //we know what devices connected at application start or through user demand via toolbar click
            demoboard // we know what demoboards have been loaded
        }

        public enum ExportType
        {
            None,
            AllFormats,
            Text,
            Excel,
            SVF,
            PRG,
            BMP,
            ISP,
            NVM
        }

        //the structures below are to match our existing logging format
        private class ChipsMetadata
        {
            public IEnumerable<string> Chips { get; set; }
        }

        private class ExportMetadata
        {
            public IEnumerable<string> Chips { get; set; }
            public string ExportType { get; set; }
        }

        private class UpgradePromptMetadata
        {
            public bool Upgrade { get; set; }
        }

        private class CrashMetadata
        {
            public IEnumerable<string> Chips { get; set; }
            public IEnumerable<string> ExceptionMessages { get; set; }
            public IEnumerable<string> StackTraces { get; set; }
        }

        private class StartupMetadata
        {
            /// <summary>
            /// Snake case names match the fields of the existing log format, as noted above, and
            /// must not be renamed.
            /// </summary>
            public string startup_dialog { get; set; }
            public bool valid_license { get; set; }
        }

        private class EnumeratedMetadata
        {
            public string device_found { get; set; }
            public bool supported { get; set; }
        }

        private class DemoboardMetadata
        {
            public string demoboard_id { get; set; }
        }
    }
}
