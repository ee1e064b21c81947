using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace Linear.Common.Utilities
{
    /// <summary>
    /// Program-wide helpers: logs, process launching, OS and user checks, zip entries.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Registry base of the program under HKEY_CURRENT_USER. It starts with a separator, so
        /// callers either cut the first character or append it after their own key.
        /// </summary>
        public const string AppRegistryBaseKey = @"\LorveRia";

        private static readonly object _dongleLogLock = new object();
        private static StreamWriter _dongleLog;
        private static TextWriterTraceListener _traceListener;
        private static readonly Stopwatch _startupWatch = Stopwatch.StartNew();

        /// <summary>
        /// The licence currently loaded (see LicenseInfo.Fetch).
        /// </summary>
        public static LicenseInfo LicenseInfo
        {
            get { return LicenseInfo.Fetch(); }
        }

        /// <summary>
        /// True when the licence e-mail is a company (analog.com) address.
        /// </summary>
        public static bool HasAnalogEmail
        {
            get
            {
                string email = LicenseInfo.Email;
                return !string.IsNullOrEmpty(email) &&
                       email.Trim().EndsWith("@analog.com", StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// True for an internal (company) user.
        /// </summary>
        public static bool IsInt()
        {
            return HasAnalogEmail;
        }

        public static bool UserIsAdmin
        {
            get
            {
                try
                {
                    using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
                    {
                        return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Windows Vista (6.0) or Windows 7 (6.1).
        /// </summary>
        public static bool IsOsWin7OrVista
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                return os.Platform == PlatformID.Win32NT && os.Version.Major == 6 && os.Version.Minor <= 1;
            }
        }

        /// <summary>
        /// Windows 8 (6.2) or any later Windows. Mono stands in for Windows here: it reports its own
        /// system, so it answers as a current Windows reports itself (6.2 and later).
        /// </summary>
        public static bool IsOsAtLeastWindows8
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                return os.Platform == PlatformID.Win32NT ? os.Version >= new Version(6, 2) : Type.GetType("Mono.Runtime") != null;
            }
        }

        public static string stringIntern(string s)
        {
            return s == null ? null : string.Intern(s);
        }

        /// <summary>
        /// Writes a start-up step with the time since the program started.
        /// </summary>
        public static void StartupLog(string message)
        {
            Trace.WriteLine(string.Format("[Startup {0,8} ms] {1}", _startupWatch.ElapsedMilliseconds, message));
        }

        /// <summary>
        /// Sends Trace output to the file as well.
        /// </summary>
        public static void SetupTraceLog(string path)
        {
            CloseTraceLog();
            if (string.IsNullOrEmpty(path))
                return;
            _traceListener = new TextWriterTraceListener(new StreamWriter(path, true) { AutoFlush = true });
            Trace.Listeners.Add(_traceListener);
        }

        public static void CloseTraceLog()
        {
            if (_traceListener == null)
                return;
            Trace.Listeners.Remove(_traceListener);
            _traceListener.Flush();
            _traceListener.Close();
            _traceListener = null;
        }

        /// <summary>
        /// Starts logging dongle traffic to the file; null stops it.
        /// </summary>
        public static void SetupDongleLog(string path)
        {
            lock (_dongleLogLock)
            {
                if (_dongleLog != null)
                {
                    _dongleLog.Dispose();
                    _dongleLog = null;
                }
                if (!string.IsNullOrEmpty(path))
                    _dongleLog = new StreamWriter(path, true) { AutoFlush = true };
            }
        }

        public static void LogDongle(string text)
        {
            lock (_dongleLogLock)
            {
                if (_dongleLog != null)
                    _dongleLog.WriteLine("{0:HH:mm:ss.fff} {1}", DateTime.Now, text);
            }
        }

        public static void Launch(string fileName, string arguments, bool waitForExit, bool useShellExecute)
        {
            ProcessStartInfo psi = new ProcessStartInfo(fileName, arguments ?? string.Empty);
            psi.UseShellExecute = useShellExecute;
            using (Process process = Process.Start(psi))
            {
                if (waitForExit && process != null)
                    process.WaitForExit();
            }
        }

        /// <summary>
        /// Opens the address in the default browser; an address without a scheme gets http://.
        /// </summary>
        public static void LaunchExternalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return;
            if (!Regex.IsMatch(url, @"^[a-zA-Z][a-zA-Z0-9+.-]*:"))
                url = "http://" + url;
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }

        /// <summary>
        /// First running process whose name matches the pattern, or null.
        /// </summary>
        public static Process FindProcessByName(string pattern, bool ignoreCase)
        {
            return FindProcessByName(new Regex(pattern, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None), ignoreCase);
        }

        public static Process FindProcessByName(Regex pattern, bool ignoreCase)
        {
            foreach (Process p in Process.GetProcesses())
            {
                string name;
                try
                {
                    name = p.ProcessName;
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                if (pattern.IsMatch(name) || (ignoreCase && pattern.IsMatch(name.ToLowerInvariant())))
                    return p;
            }
            return null;
        }

        /// <summary>
        /// Closes the installer's last window ("... Setup") if it is still open when the program
        /// starts from it.
        /// </summary>
        public static void CloseSetupCloseDialogIfPresent()
        {
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    string title = p.MainWindowTitle;
                    if (!string.IsNullOrEmpty(title) &&
                        title.IndexOf(CommonResources.GuiName, StringComparison.OrdinalIgnoreCase) >= 0 &&
                        title.EndsWith("Setup", StringComparison.OrdinalIgnoreCase))
                    {
                        p.CloseMainWindow();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);

        private const int SW_SHOWNOACTIVATE = 4;
        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOACTIVATE = 0x0010;

        /// <summary>
        /// Shows the form on top of the others without taking the focus.
        /// </summary>
        public static void ShowInactiveTop(Form form)
        {
            ShowWindow(form.Handle, SW_SHOWNOACTIVATE);
            SetWindowPos(form.Handle, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOACTIVATE);
        }

        private static readonly Regex _chipSuffix =
            new Regex(@"_(?:OBDEREN|LTC|LTM|LTP|LT|ADM|MAX)[0-9][0-9A-Z]*$", RegexOptions.Compiled);

        /// <summary>
        /// Register names carry the chip they belong to when the same command exists in another
        /// form for other chips (STATUS_MFR_SPECIFIC_LT717X); the grid shows the data-sheet name.
        /// </summary>
        public static string RenameRegisterDisplayName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            return _chipSuffix.Replace(name, string.Empty);
        }

        /// <summary>
        /// Sets a value and gives it back when the result is disposed.
        /// </summary>
        public static IDisposable TemporarilySet<T>(Func<T> get, Action<T> set, T value)
        {
            T old = get();
            set(value);
            return new Restorer(() => set(old));
        }

        private sealed class Restorer : IDisposable
        {
            private Action _restore;

            public Restorer(Action restore)
            {
                _restore = restore;
            }

            public void Dispose()
            {
                Action restore = _restore;
                _restore = null;
                if (restore != null)
                    restore();
            }
        }

        /// <summary>
        /// Adds one file entry holding the rest of the stream (from its start when seekable).
        /// </summary>
        public static void PutZipFileEntry(ZipOutputStream zos, string entryName, Stream data)
        {
            ZipEntry entry = new ZipEntry(ZipEntry.CleanName(entryName));
            entry.DateTime = DateTime.Now;
            zos.PutNextEntry(entry);
            if (data.CanSeek)
                data.Position = 0;
            data.CopyTo(zos);
            zos.CloseEntry();
        }

        public static void UnzipFileToFolder(string zipFile, string folder)
        {
            Directory.CreateDirectory(folder);
            new FastZip().ExtractZip(zipFile, folder, null);
        }
    }
}
