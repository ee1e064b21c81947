/*
 * Manages user consent for usage telemetry and sends JSON log entries to a remote HTTP endpoint,
 * with an optional local error log. Setup stores the app identity, builds a per-app folder under
 * local application data, rotates the previous error log and configures snake_case JSON. The
 * startup privacy check loads settings.ini and global.ini, asks the consent requester when needed,
 * saves the choice and queues an opt-in entry. AddLogEntry serializes an entry and hands it to a
 * background LogAsync post; LogStatusAsync then records the outcome and lowers the pending count
 * that SendShutdownLogEntry polls. ObservabilityFunctionsSetup has to run first, because the other
 * paths read the fields it sets.
 */
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace ObservabilityLib
{
    using Newtonsoft.Json;

    /// <summary>
    /// A single shared object reached through Instance; the private constructor keeps callers from
    /// making others, so all apps in the process share one consent state, one HttpClient and one
    /// pending-send counter.
    /// </summary>
    public class ObservabilityFunctions
    {
        #region Variables

        /// <summary>
        /// Starts at -1 so the first CheckPrivacySettings call loads settings from disk; while it
        /// stays below zero, SaveSettings writes nothing.
        /// </summary>
        private int _observabilityOptedIn = -1;

        private string _appName;
        private string _appID;
        private string _currentProgramVersion;
        /// <summary>
        /// Compared as text with the current version, and parsed as a Version only when the user
        /// had opted out.
        /// </summary>
        private string _userAcceptedProgramVersion = string.Empty;
        /// <summary>
        /// Stays zero until loaded or accepted; it is compared with the consent requester's
        /// CurrentPrivacyVersion to decide whether to prompt again.
        /// </summary>
        private int _userAcceptedPrivacyVersion;
        /// <summary>
        /// Empty means no id yet; SaveSettings creates a GUID on the first save and LoadSettings
        /// fills it from the settings files.
        /// </summary>
        private string _userGUID = string.Empty;
        private bool _enableErrorLog;
        private string _errorLogPath;
        private string _ipAddress = string.Empty;
        private string _primaryDnsSuffix = string.Empty;

        /// <summary>
        /// Per-app folder; its parent folder holds global.ini, which is shared by every app that
        /// uses this class.
        /// </summary>
        private string _saveDir;
        private string _settingsFile;
        /// <summary>
        /// Makes the "logging not setup" note appear at most once per process, however many entries
        /// are dropped.
        /// </summary>
        private bool _loggedMissingSetup;

        // this is accessed from the client to ask for opt in/out interactively
        private ClientImplement.IConsentRequester _consentRequester;

        private JsonSerializerSettings _jsonSerializerSettings;
        private readonly HttpClient _httpClient;

        /// <summary>
        /// Created eagerly, but every field stays unset until ObservabilityFunctionsSetup runs.
        /// </summary>
        public static ObservabilityFunctions Instance { get; } = new ObservabilityFunctions();

        // for shutdown log entry
        private DateTime _whenStarted = DateTime.MinValue;
        /// <summary>
        /// Taken from the last write time of the previous run's error log during setup; it stays
        /// MinValue when there was no earlier log, and DaysSinceLastRun is then reported as zero.
        /// </summary>
        private DateTime _whenLastUsed = DateTime.MinValue;

        // used for display about tab and timeout in SendShutdownLogEntry
        private int _numLogsInProcess = 0;

        #endregion Variables

        #region Setup

        /// <summary>
        /// Only the HttpClient is created here; it is reused for every post.
        /// </summary>
        private ObservabilityFunctions()
        {
            // Private constructor to prevent external instantiation
            _httpClient = new HttpClient();
        }


        public void ObservabilityFunctionsSetup(ClientImplement.IConsentRequester consentRequester, string appName, string currentVersion, string appID, bool enableErrorLogfile)
        {
            _consentRequester = consentRequester;

            _appName = appName;
            _appID = appID;
            _currentProgramVersion = currentVersion;

            // Two fixed folder levels sit below local application data, followed by the app name,
            // so each app gets its own settings and logs.
            _saveDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Dalvolia", "Rallezo", _appName);

            _settingsFile = Path.Combine(_saveDir, "settings.ini");

            _enableErrorLog = enableErrorLogfile;

            _errorLogPath = Path.Combine(_saveDir, "logerrors.txt");

            try
            {
                // Creates the shared parent first; that folder is where global.ini is read and
                // written.
                Directory.CreateDirectory(Path.GetDirectoryName(_saveDir));
                Directory.CreateDirectory(_saveDir);

                // save last error log file before opening new one

                var errorLogFilePrev = Path.Combine(_saveDir, "logerrors-prev.txt");
                // The old backup is deleted first because File.Move throws when the destination
                // already exists, so only one previous log is kept.
                if (File.Exists(errorLogFilePrev))
                {
                    File.Delete(errorLogFilePrev);
                }

                if (File.Exists(_errorLogPath))
                {
                    // Read before the move, so it reflects when the app last wrote its log, which
                    // is the time the shutdown entry measures days from.
                    _whenLastUsed = File.GetLastWriteTime(_errorLogPath);
                    File.Move(_errorLogPath, errorLogFilePrev);
                }
            }
            catch
            {
            }


            // Snake case turns property names such as AppVersion into app_version and MinutesRun
            // into minutes_run, both on the entry and in nested metadata objects.
            _jsonSerializerSettings = new JsonSerializerSettings
            {
                ContractResolver = new DefaultContractResolver
                {
                    NamingStrategy = new SnakeCaseNamingStrategy()
                },
                Formatting = Formatting.None
            };

            // One time grab of dns & ip
            try
            {
                // Read once and reused in every entry; if the lookup throws, a fixed marker text
                // is sent in its place.
                _primaryDnsSuffix = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName;
            }
            catch
            {
                _primaryDnsSuffix = "noDNSfound";
            }


            // nothing to log about this call
            // just want something in the log file so it gets sent
            LogError($"====================^= ObservabilityFunctions Setup Done (just bootstrapping log files) =^====================");
        }

        /// <summary>
        /// Reads settings.ini and then global.ini, so a UserGUID found in global.ini overrides the
        /// app's own value. Each line is split at its first '=', so a value may itself contain '='.
        /// Lines with no '=' or a leading '=' are skipped, and unknown keys are ignored.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                if (File.Exists(_settingsFile))
                {
                    var fileLines = File.ReadAllLines(_settingsFile);
                    foreach (var line in fileLines)
                    {
                        var delimiterIndex = line.IndexOf("=", StringComparison.Ordinal);
                        if (delimiterIndex > 0)
                        {
                            var key = line.Substring(0, delimiterIndex).Trim();
                            var value = line.Substring(delimiterIndex + 1).Trim();

                            switch (key)
                            {
                                case "OptIn":
                                    // With "OptIn = 1", the key is "OptIn" and the value "1" after
                                    // trimming; a non-numeric value throws into the catch, which
                                    // stops reading the remaining lines but keeps the values
                                    // already set.
                                    _observabilityOptedIn = int.Parse(value);
                                    break;

                                case "UserGUID":
                                    _userGUID = value;
                                    break;

                                case "AcceptedVersion":
                                    _userAcceptedProgramVersion = value;
                                    break;

                                case "AcceptedPrivVersion":
                                    _userAcceptedPrivacyVersion = int.Parse(value);
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }

                // global user guid
                var globalSettings = Path.Combine(Path.GetDirectoryName(_saveDir), "global.ini");
                if (File.Exists(globalSettings))
                {
                    var fileLines = File.ReadAllLines(globalSettings);
                    foreach (var line in fileLines)
                    {
                        var delimiterIndex = line.IndexOf("=", StringComparison.Ordinal);
                        if (delimiterIndex > 0)
                        {
                            var key = line.Substring(0, delimiterIndex).Trim();
                            var value = line.Substring(delimiterIndex + 1).Trim();

                            switch (key)
                            {
                                case "UserGUID":
                                    _userGUID = value;
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                ErrorLogPassThrough("ERROR: could not load settings - " + ex.Message);
            }
        }

        /// <summary>
        /// Writes "key = value" lines that LoadSettings reads back by trimming around the '='.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                // if optIn not set, don't save file
                if (_observabilityOptedIn >= 0)
                {
                    // Generated once and written to both files, so other apps under the same
                    // parent folder pick up the same user id.
                    if (_userGUID.Length == 0)
                        _userGUID = Guid.NewGuid().ToString();

                    // app specific settings file
                    var settingLines = new List<string>();
                    settingLines.Add("OptIn = " + _observabilityOptedIn.ToString());
                    settingLines.Add("UserGUID = " + _userGUID);
                    settingLines.Add("AcceptedVersion = " + _userAcceptedProgramVersion);
                    settingLines.Add("AcceptedPrivVersion = " + _userAcceptedPrivacyVersion.ToString());
                    File.WriteAllLines(_settingsFile, settingLines.ToArray());

                    // global guid
                    var globalSettings = Path.Combine(Path.GetDirectoryName(_saveDir), "global.ini");
                    settingLines.Clear();

                    settingLines.Add("UserGUID = " + _userGUID);
                    // Replaces the whole of global.ini with the single UserGUID line.
                    File.WriteAllLines(globalSettings, settingLines.ToArray());
                }
            }
            catch (Exception ex)
            {
                ErrorLogPassThrough("ERROR: could not load settings - " + ex.Message);
            }

        }

        #endregion Setup

        #region User Privacy Settings

        /// <summary>
        /// User Opt In setting
        /// -1 = not set - no Log file
        /// 0 = opted out
        /// 1 = opted in
        /// </summary>
        public int UserOptIn => _observabilityOptedIn;

        /// <summary>
        /// Called from the client - invokes the privacy settings dialog (does not force the user to do anything)
        /// </summary>
        public void DisplayPrivacySettings()
        {
            CheckPrivacySettings(false);
        }

        /// <summary>
        /// Called from the client on startup
        /// </summary>
        public void CheckPrivacySettingsAtStartup()
        {
            CheckPrivacySettings(true);
        }

        /// <summary>
        /// The actual privacy settings dialog checker
        /// </summary>
        /// <param name="fromStartup"></param>
        private void CheckPrivacySettings(bool fromStartup)
        {
            // Only the first check sets the start time used for MinutesRun; without any check,
            // SendShutdownLogEntry sends nothing.
            if(_whenStarted == DateTime.MinValue)
            {
                _whenStarted = DateTime.Now;
            }

            // make sure have settings loaded
            // don't bother to try to parse _observabilityOptedIn, if blank then will be -1
            if (_observabilityOptedIn < 0)
            {
                // Loads only while the value is unset, so later calls reuse the in-memory choice
                // rather than rereading the files.
                LoadSettings();
            }

            var askingUser = false;
            // When the dialog is called from the client rather than at startup, the user is always
            // asked; at startup the branches below choose the case.
            if (!fromStartup) // always ask
            {
                askingUser = true;
            }
            else
            {
                // determine if should ask user
                if (_observabilityOptedIn < 0) // never asked before
                {
                    askingUser = true;
                }
                else if (_userAcceptedPrivacyVersion < _consentRequester.CurrentPrivacyVersion) // privacy policy changed since last accepted
                {
                    askingUser = true;
                }
                else if (_observabilityOptedIn == 0 && _userAcceptedProgramVersion != _currentProgramVersion)// user did not opt in last program version and it's not same as current program version
                {
                    // see if current version is higher than accepted version (otherwise if downgraded the program, it would re-prompt)
                    var verUserAccepted = new Version(_userAcceptedProgramVersion);
                    // Both strings must parse as Version; for example, with accepted "1.2.0" and
                    // current "1.3.0" the user is asked, but with current "1.1.0" after a
                    // downgrade no prompt appears.
                    var verCurrent = new Version(_currentProgramVersion);
                    if (verCurrent > verUserAccepted)
                    {
                        // opted out at previous program version - prompt again for the new version
                        askingUser = true;
                    }
                }
            }

            if (askingUser)
            {
                var newOptInResult = _consentRequester.ShowOptInOut();  // Splash screen
                // A negative result leaves every setting unchanged and saves nothing.
                if (newOptInResult >= 0)
                {
                    _observabilityOptedIn = newOptInResult;
                    _userAcceptedProgramVersion = _currentProgramVersion;
                    _userAcceptedPrivacyVersion = _consentRequester.CurrentPrivacyVersion;

                    SaveSettings();
                }
            }

            // add user opt-in/out log entry
            if (fromStartup)
            {
                // Sent on every startup check whatever the choice; OptedIn is false for both 0
                // (opted out) and -1 (unset).
                var metaOptIn = new UsageAnalyticsMetadata
                {
                    OptedIn = _observabilityOptedIn > 0
                };
                var didOptIn = _observabilityOptedIn;

                // only log if opted in, this would then override _observabilityOptedIn so set temporarily then set back
                _observabilityOptedIn = 1;

                AddLogEntry(LogLevel.Info, LogEventType.usage_analytics, metaOptIn, out _);

                _observabilityOptedIn = didOptIn;
            }
        }

        #endregion User Privacy Settings

        #region Logging

        /// <summary>
        /// Adds Log Entry.  Returns true if sent to server, otherwise false.
        /// Note true does not mean log entry was accepted - it means the event was sent to the server
        /// </summary>
        public bool AddLogEntry<TE>(LogLevel level, TE eventType, object metadata, out string json)
            where TE : Enum
        {
            // Entries are only built and sent when the value is 1 or above.
            if (UserOptIn > 0)
            {
                // All text fields are lowercased; _appName and the other strings must already be
                // set by setup, since ToLower is called on each of them.
                var data = new LogEntryData
                {
                    Type = _appName.ToLower(),
                    AppVersion = _currentProgramVersion.ToLower(),
                    DnsSuffix = _primaryDnsSuffix.ToLower(),
                    User = _userGUID.ToLower(),
                    Action = eventType.ToString().ToLower(),
                    Metadata = metadata
                };

                var logEntry = new LogEntry
                {
                    Timestamp = DateTimeOffset.Now.ToUnixTimeMilliseconds(),
                    Level = level.ToString().ToLower(),
                    Data = data
                };

                // Produces JSON like
                // {"timestamp":…,"level":"info","data":{"type":…,"app_version":…,"dns_suffix":…,"user":…,"action":"usage_analytics","metadata":{"opted_in":true}}}.
                json = JsonConvert.SerializeObject(logEntry, _jsonSerializerSettings);

                var toSend = json;
                // Counted before the background task starts, so a shutdown wait that begins right
                // after this call already sees the send as pending; LogStatusAsync lowers the
                // count.
                _numLogsInProcess++;
                // Fire-and-forget: the method returns true as soon as the send is queued, whatever
                // the server later answers.
                Task.Run(() => LogAsync(toSend));

                return true;
            }
            else
            {
                // Only an unset choice (-1) writes the note; an opted-out user is skipped
                // silently.
                if (UserOptIn < 0 && !_loggedMissingSetup)
                {
                    _loggedMissingSetup = true;
                    ErrorLogPassThrough($"==========^= Logging not setup, so no log events will be sent =^==========");
                }
            }

            // Callers receive an empty string whenever nothing was queued.
            json = string.Empty;
            return false;
        }

        /// <summary>
        /// After snake case these properties become type, app_version, dns_suffix, user, action and
        /// metadata inside the data object.
        /// </summary>
        private class LogEntryData
        {
            public string Type { get; set; }
            public string AppVersion { get; set; }

            public string DnsSuffix { get; set; }
            public string User { get; set; }
            public string Action { get; set; }
            public object Metadata { get; set; }
        }

        private class LogEntry
        {
            /// <summary>
            /// Unix time in milliseconds, taken when the entry is built rather than when it is
            /// sent.
            /// </summary>
            public long Timestamp { get; set; }
            public string Level { get; set; }
            public LogEntryData Data { get; set; }
        }



        // to be used as metadata in AddLogEntry
        private class UsageAnalyticsMetadata
        {
            public bool OptedIn { get; set; }
        }

        // to be used as metadata in AddLogEntry
        private class AppShutdownMetadata
        {
            public int MinutesRun { get; set; }
            public int DaysSinceLastRun { get; set; }
        }

        // Enumeration of log event names
        private enum LogEventType
        {
            /// <summary>
            /// Each member name is sent, lowercased, as the action text, so renaming a member
            /// changes the value sent; the numeric values are not used.
            /// </summary>
            usage_analytics = 0,
            app_shutdown = 1
        }

        // Enum for log levels
        public enum LogLevel
        {
            /// <summary>
            /// Sent lowercased as the level text, for example "info".
            /// </summary>
            Debug,
            Info,
            Warn,
            Error
        }

        /// <summary>
        /// Lets client code write into the same local error log, with a prefix; nothing is written
        /// when the error log is disabled.
        /// </summary>
        public void ErrorLogPassThrough(string message)
        {
            LogError($"PassThrough: {message}");
        }

        /// <summary>
        /// Puts the app id and the whole serialized entry into a stream payload, using the entry
        /// text as the "level" value, and posts it; the continuation runs when the post finishes,
        /// whether it succeeded, failed or threw.
        /// </summary>
        private void LogAsync(string message)
        {
            var json = "{\"streams\": [{\"stream\":{\"app\":\"" + _appID + "\", \"level\":\"" + message + "\"},\"values\":[[\"000000\",\"\"]]}]}";

            _httpClient.PostAsync("https://push.privirex.io", new StringContent(
                json, Encoding.UTF8, "application/json")).ContinueWith(r => LogStatusAsync(r, json));
        }

        /// <summary>
        /// Writes one line per send to the local error log when enabled, then always lowers the
        /// pending count. IsFaulted is checked first so Result is only read on a completed task; a
        /// failed body read leaves receivedError empty, and any other exception skips the log line
        /// but not the decrement.
        /// </summary>
        async Task LogStatusAsync(Task<HttpResponseMessage> response, string jsonRequest)
        {
            if (_enableErrorLog)
            {
                try
                {
                    string receivedError = string.Empty;

                    try
                    {
                        receivedError = await response.Result.Content.ReadAsStringAsync();
                    }
                    catch
                    {
                    }

                    string rcvd = string.Empty;
                    if (response.IsFaulted)
                    {
                        rcvd = string.Format("Service Response (Exception):  {0}", response.Exception.GetBaseException());
                    }
                    else if (response.Result.IsSuccessStatusCode)
                    {
                        rcvd = string.Format("Service Response (Success):  {0}", response.Result.StatusCode);
                    }
                    else
                    {
                        rcvd = string.Format("Service Response (Fail):  {0}", response.Result.StatusCode);
                    }

                    LogError(string.Concat("Data: Put Message into Radio Tower:  [", jsonRequest, "]    ", rcvd, "     received error:  [", receivedError, "]"));
                    receivedError = null;
                }
                catch (Exception)
                {
                }
            }

            // The guard keeps the count from going below zero.
            if (_numLogsInProcess > 0)
            {
                _numLogsInProcess--;
            }
        }


        /// <summary>
        /// Attempts to send a Shutdown App log entry and waits for number of seconds given in timeoutSeconds param for it to get sent
        /// </summary>
        /// <param name="timeoutSeconds">number of seconds to wait for process to complete before returning anyway</param>
        /// <returns>true when all pending send tasks completed, false if timeout happened</returns>
        public bool SendShutdownLogEntry(int timeoutSeconds = 5)
        {
            // Sends only for an opted-in user after a privacy check has recorded a start time;
            // otherwise it returns false at once.
            if(UserOptIn > 0 && _whenStarted > DateTime.MinValue)
            {
                var daysSinceLastRun = 0;
                if (_whenLastUsed > DateTime.MinValue)
                {
                    // Counts calendar days: a last write at 23:50 yesterday and a shutdown at
                    // 00:10 today give 1.
                    daysSinceLastRun = (DateTime.Now.Date - _whenLastUsed.Date).Days;
                }

                var metaShutdown = new AppShutdownMetadata
                {
                    MinutesRun = (int)Math.Round((DateTime.Now - _whenStarted).TotalSeconds / 60.0),
                    DaysSinceLastRun = daysSinceLastRun
                };

                AddLogEntry(LogLevel.Info, LogEventType.app_shutdown, metaShutdown, out _);

                // Checks the pending count every 250 ms until it reaches zero or the deadline
                // passes, blocking the calling thread meanwhile.
                var waitUntilUtc = DateTime.Now.AddSeconds(timeoutSeconds);
                while (_numLogsInProcess > 0)
                {
                    // exceeded timeout - can't risk holding up client shutdown
                    if (DateTime.Now > waitUntilUtc)
                    {
                        return false;
                    }

                    System.Threading.Thread.Sleep(250);
                }

                // Reached once every queued send's status handler has run, including the ones
                // started before this call.
                return true;
            }

            return false;
        }


        /// <summary>
        /// Returns true when logging is disabled or the message is null, because there is nothing
        /// to write. Otherwise it opens the file in append mode, writes one line with the local
        /// time, and closes it again for each message.
        /// </summary>
        private bool LogError(string message)
        {
            if (!_enableErrorLog || message == null)
            {
                return true;
            }

            try
            {
                using (var sw =
                    new StreamWriter(_errorLogPath, true))
                {
                    sw.WriteLine(string.Format("{0} -- {1}", DateTime.Now, message));
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion Logging

        private async Task GetMaskedIp()
        {
            try
            {
                var response = await _httpClient.GetAsync("https://dashboard.privirex.io/loki/api/v1/query_range");
                var responseBody = await response.Content.ReadAsStringAsync();

                // use this so don't need additional import for the char set
                var delimiters = new []{'.', ':'};
                var lastDelimiter = responseBody.LastIndexOfAny(delimiters);
                if (lastDelimiter > 0)
                {
                    _ipAddress = responseBody.Substring(0,lastDelimiter+1) + "xxx.xxx.xxx";
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
