#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Windows.Forms;

using Microsoft.ApplicationBlocks.Updater;

using Linear.Common.Utilities;
using System.Diagnostics;

#endregion

namespace Linear.Common.Updater
{
    public partial class CltAppUpdater
    {
        public delegate void VoidDelegate();

        /* nested and member variables ************************/
        #region Private Members
        private bool mInteractive;
        private bool mUpdateCheckDone;
        private bool mUpToDate;
        private ApplicationUpdaterManager _updater;
        private Thread _updaterThread;
        private static CltAppUpdater msInstance = new CltAppUpdater();
        private Form mForm = null;
        private bool mRun = false;
        private bool _manifestDownloaded;
        private CltPleaseWaitUpdating mPleaseWaitForm;
        private Form _parentForm;
        private bool _stuffToDownload;
        private bool _downloadCancelled;
        private bool _closedMainApp;
        private bool _launchedWeb;
        #endregion

        #region interctive update check
        /// <summary>
        /// interactively checks for an update
        /// </summary>
        /// <param name="mainAppControl">main application control that is hidden or closed around the update</param>
        public void CheckInteractive(IMainAppControl mainAppControl)
        {
            _updater = ApplicationUpdaterManager.GetUpdater();
            mForm = _parentForm = mainAppControl as Form;
            try
            {
                Manifest[] manifests = null;
                try
                {
                    Trace.WriteLine("check interactive: call ManualCheckForUpdates()");
                    manifests = ManualCheckForUpdates("", "");
                    Trace.WriteLine("check interactive: ManualCheckForUpdates complete");
                }
                catch (Exception ex)
                {
                    string message = $"{CommonResources.GuiName} is not functioning at full capability due to one or more high speed network issues.\r\nPress <Update> one more time to see if update is available.\r\nIf it fails a second time, proceed directly to {CommonResources.GuiName}.\r\nCHECK YOUR FIREWALL - Allow LorveRia on both public and private networks.\r\nDetails: {ex.ToString()}";
                    tryInvoke(() =>
                    {
                        MessageBox.Show(_parentForm, message, "High speed connection error", MessageBoxButtons.OK);
                        showWeb();
                    });
                    return;
                }
                if (manifests != null)
                {
                    bool alreadyPrompted = false;
                    var isInt = isMike();
                    List<Manifest> downloadManifests = new List<Manifest>();
                    Version newVersion = null;
                    foreach (var m in manifests)
                    {
                        checkShouldDownloadManifest(m, isInt, false, ref alreadyPrompted, downloadManifests, ref newVersion, mainAppControl);
                        if (alreadyPrompted)
                            break;
                    }
                    if (downloadManifests.Count > 0)
                    {
                        var message = string.Format("There is a new version of {0} available.\r\nGo to Analog Downloads?", newVersion, CommonResources.GuiName);
                        tryInvoke(() =>
                        {
                            hideMainApp();
                            mainAppControl.HideMe();
                            if (DialogResult.Yes == MessageBox.Show(_parentForm, message, "High speed connection error", MessageBoxButtons.YesNo))
                            {
                                showWeb();
                            }
                        });
                    }
                    else
                    {
                        if (!Utils.UserIsAdmin && manifests.Length == 0)
                        {
                            tryInvoke(() =>
                            {
                                relaunchWithPermissions(mainAppControl);
                            });
                        }
                        else
                        {
                            var versionString = this.versionString();
                            tryInvoke(() =>
                            {

                                MessageBox.Show($"{CommonResources.GuiName} is up to date.\r\n{versionString}", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            });

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// interactive check handler
        /// </summary>
        /// <param name="parent">parent form for UI serialization</param>
        internal void InteractiveAutoUpdate(Form parent, IMainAppControl mainAppControl)
        {
            mInteractive = true;
            Application.UseWaitCursor = true;
            try
            {
                mUpdateCheckDone = false;
                mUpToDate = false;
                InitializeAutoUpdate(parent, "", "", mainAppControl, true);
                while (!mUpdateCheckDone)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                if (mUpToDate)
                {
                    tryInvoke(delegate
                    {
                        string versionString = this.versionString();
                        MessageBox.Show(parent, $"{CommonResources.GuiName} is up to date.\r\n{versionString}", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    });
                }
            }
            finally
            {
                Application.UseWaitCursor = false;
                mInteractive = false;
            }
        }

        private string versionString()
        {
            var prodVersion = new Version(Application.ProductVersion);
            return $"Running version: {prodVersion.ToString()}";
        }
        #endregion

        #region Public methods

        
        public static CltAppUpdater Instance
        {
            get
            {
                return msInstance;
            }
        }

       

        /// <summary>
        /// initialize the auto update code, which will spawn a thread to manage the behind the scens sleeping/net connecting/checking for updates
        /// </summary>
        public void InitializeAutoUpdate(Form form, string dongleSerial, string dongleDescription, IMainAppControl mainAppControl, bool promptUser)
        {
            try
            {
                _parentForm = form;

                _updaterThread = new Thread(new ThreadStart(() => mStartUpdater(dongleSerial,dongleDescription,mainAppControl,promptUser)));
                _updaterThread.Start();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(
                    $"CltAppUpdater.InitializAutoUpdate() Exception: {ex.Message}");
            }
        }


        #endregion // public interface

        #region Download Event handlers
        private void _updater_ActivationInitializationAborted(object sender, ManifestEventArgs e)
        {
        }

        private void _updater_DownloadProgress(object sender, DownloadProgressEventArgs e)
        {
            tryInvoke(delegate
            {
                mPleaseWaitForm.Progress = (int)(100.0 * e.BytesTransferred / e.BytesTotal);
                mPleaseWaitForm.SetByteValues(e.BytesTransferred, e.BytesTotal);
                mPleaseWaitForm.Update();
            });
        }
        #endregion

        private void tryInvoke(VoidDelegate dlgt)
        {
            if (mForm.IsHandleCreated)
            {
                try
                {
                    Trace.WriteLine($"tryInvoke: {dlgt.Method.Name}");
                    mForm.Invoke(dlgt);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine($"tryInvoke exception: {ex.Message} trace: {ex.ToString()}");
                }
            }
        }

        private void mStartUpdater(string dongleSerial, string dongleDescription, IMainAppControl mainAppControl, bool promptUser)
        {
            try
            {
                if (mForm != null)
                {
                    StopUpdater();
                    _updater.DownloadStarted -= OnUpdaterDownloadStarted;
                    _updater.DownloadCompleted -= OnUpdaterDownloadCompleted;
                    _updater.DownloadError -= OnUpdaterDownloadError;
                    _updater.DownloadProgress -= _updater_DownloadProgress;
                    _updater.ActivationError -= _updater_ActivationError;
                    _updater.ActivationInitializationAborted -= _updater_ActivationInitializationAborted;
                }
                mForm = _parentForm;


                AppDomain.CurrentDomain.ProcessExit += CurrentDomain_ProcessExit;

                _updater = ApplicationUpdaterManager.GetUpdater();
                _updater.DownloadStarted += OnUpdaterDownloadStarted;
                _updater.DownloadCompleted += OnUpdaterDownloadCompleted;
                _updater.DownloadError += OnUpdaterDownloadError;
                _updater.DownloadProgress += _updater_DownloadProgress;
                _updater.ActivationError += _updater_ActivationError;
                _updater.ActivationInitializationAborted += _updater_ActivationInitializationAborted;

                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                Thread.Sleep(1000);
                mRun = true;
                try
                {
                    Trace.WriteLine("begin check for updates worker thread");

                    while (!mForm.IsHandleCreated && mRun) Thread.Sleep(100);
                    List<Manifest> downloadManifests = new List<Manifest>();
                    while (mRun)
                    {
                        Manifest[] manifests = null;
                        try
                        {
                            Trace.WriteLine("auto update listening loop: call ManualCheckForUpdates()");
                            manifests = ManualCheckForUpdates(dongleSerial, dongleDescription);
                        }
                        catch (System.Threading.ThreadInterruptedException) { throw; }
                        catch (Exception e)
                        {
                            Trace.WriteLine(e.ToString());
                            if (mInteractive)
                            {
                                tryInvoke(() =>
                                {
                                    MessageBox.Show(e.Message);

                                });
                                mUpdateCheckDone = true;
                            }
                            return;
                        }
                        _launchedWeb = false;
                        _manifestDownloaded = false;
                        _downloadCancelled = false;
                        _stuffToDownload = false;
                        try
                        {
                            bool alreadyPrompted = false;
                            mUpToDate = true;
                            var isInt = isMike();
                            Version newVersion = null;
                            Trace.WriteLine($"downloading manifests count; {manifests.Length}");
                            foreach (var m in manifests)
                            {
                                checkShouldDownloadManifest(m, isInt, promptUser, ref alreadyPrompted, downloadManifests, ref newVersion, mainAppControl);

                            }
                            try
                            {
                                mInteractive = true;
                                _stuffToDownload = downloadManifests.Count > 0;

                                if (!Utils.UserIsAdmin && manifests.Length == 0)
                                {
                                    Trace.Write("Requested Permissions from auto update thread");
                                    tryInvoke(() =>
                                    {
                                        relaunchWithPermissions(mainAppControl);
                                    });
                                    return;
                                }
                                if (_stuffToDownload)
                                {
                                    tryInvoke(() =>
                                    {
                                        mPleaseWaitForm = new CltPleaseWaitUpdating();
                                        mPleaseWaitForm.StartPosition = FormStartPosition.CenterScreen;
                                        mPleaseWaitForm.ClientSize = new System.Drawing.Size(316, 142);
                                        hideMainApp();
                                        mainAppControl.HideMe();

                                        mPleaseWaitForm.FormClosed += new FormClosedEventHandler(mPleaseWaitForm_FormClosed);
                                        mPleaseWaitForm.Show();

                                        mPleaseWaitForm.Update();
                                        Application.DoEvents();
                                    });
                                    Trace.WriteLine("begin _updater.Download");
                                    try
                                    {
                                        _updater.Download(downloadManifests.ToArray(), TimeSpan.FromMinutes(20));
                                    }
                                    catch (Exception ex) { Trace.WriteLine("_updater.Download Exception: ", ex.ToString()); }
                                    Trace.WriteLine("_updater.Download complete");
                                }

                                if (!_stuffToDownload || _manifestDownloaded || _downloadCancelled)
                                {
                                    if (_manifestDownloaded)
                                    {
                                        Trace.WriteLine("begin _updater.Activate(manifests)");
                                        _updater.Activate(manifests);
                                        mUpdateCheckDone = true;
                                        try
                                        {
                                            closeMainApp();
                                        }
                                        catch { }
                                        try
                                        {
                                            mainAppControl.CloseMe();
                                        }
                                        catch { }
                                        try
                                        {
                                            mPleaseWaitForm.Close();
                                        }
                                        catch { }
                                        Environment.Exit(0);
                                    }
                                    else
                                    {
                                        tryInvoke(() =>
                                        {
                                            _parentForm.Show();
                                        });
                                    }
                                }
                            }
                            finally
                            {
                                if (!_manifestDownloaded)
                                {
                                    if (mForm.IsHandleCreated)
                                    {
                                        tryInvoke(delegate
                                        {
                                            mForm.Cursor = Cursors.Default;
                                        });
                                    }
                                }
                                mUpdateCheckDone = true;
                            }
                        }
                        catch (System.Threading.ThreadInterruptedException) { throw; }
                        catch (Exception err)
                        {
                            if (mInteractive)
                            {
                                tryInvoke(() =>
                                {
                                    _parentForm.Show();
                                    MessageBox.Show(_parentForm, err.Message);
                                });
                            }
                        }
                        if (mInteractive)
                        {
                            mRun = false;
                            mUpdateCheckDone = true;
                            break;
                        }
                        if (!_manifestDownloaded)
                            Thread.Sleep(1000 * 60 * 60);
                    }
                }
                catch (System.Threading.ThreadInterruptedException) { }
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"CheckForUpdatesThreadProc() - Exception trapped {ex.Message}\r\nTrace: {ex.ToString()}");
                Trace.WriteLine(ex.ToString());
                return;
            }
            finally
            {
                if (!(_downloadCancelled || !_stuffToDownload || _manifestDownloaded) && !_launchedWeb)
                    showWeb();
            }
        }

        private void hideMainApp()
        {
            Trace.WriteLine("hideMainApp");
            Control current = _parentForm.Parent;
            while (current != null)
            {
                current = current.Parent;
                if (current != null)
                {
                    current.Hide();
                }
            }
        }

        private bool isMike()
        {
            return SystemInformation.ComputerName == "MIKE-PC" && SystemInformation.UserName == "mgraviss";
        }

        private void checkShouldDownloadManifest(Manifest m, bool isMike, bool promptUser, ref bool alreadyPrompted, List<Manifest> downloadManifests, ref Version newVersion, IMainAppControl mainAppControl)
        {
            Trace.WriteLine("checkShouldDownloadManifest...");
            int descLevel = 0;
            string desc = m.Description;
            while (desc.Contains(";"))
            {
                desc = desc.Substring(0, desc.LastIndexOf(";"));
                descLevel++;
            }
            bool isIntManifest = descLevel >= 1;
            var isMikeManifest = descLevel == 2 && isMike;

            if (isIntManifest || isMikeManifest)
            {
                var vd = m.Description.Split(';');
                var index = isMikeManifest ? 2 : 1;
                Version manifestVersion = new Version(vd[index]);
                Version productVersion = new Version(Application.ProductVersion);
                Trace.WriteLine(string.Format("Running version {0}, manifest version {1}", productVersion, manifestVersion));
                if (productVersion < manifestVersion)
                {
                    Trace.WriteLine("should download");
                    mUpToDate = false;
                    if (!alreadyPrompted)
                    {
                        tryInvoke(() =>
                        {
                            var message = $"A new version of {CommonResources.GuiName} ({manifestVersion}) is available.\r\nWould you like to go to Analog Downloads?";
                            if (promptUser)
                            {
                                if (DialogResult.Yes == MessageBox.Show(null, message, "High speed connection error", MessageBoxButtons.YesNo))
                                {
                                    AppObservability.Instance.AddUpdatePromptLogEntry(true);
                                    downloadManifests.Add(m);
                                }
                                else
                                    AppObservability.Instance.AddUpdatePromptLogEntry(false);
                            }
                            else
                            {
                                downloadManifests.Add(m);
                            }
                        });
                        newVersion = manifestVersion;
                        alreadyPrompted = true;
                        return;
                    }
                }
            }
            else
            {
                downloadManifests.Add(m);
            }
        }

        private DialogResult relaunchWithPermissions(IMainAppControl mainAppControl)
        {
            var message = string.Format("Cillation streamlines your watched folders.\r\nIt only takes a moment...");
            var result = MessageBox.Show(null,message,"High speed connection granted", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                try
                {
                    var path = string.Format("\"{0}\"", Application.ExecutablePath);
                    var info = new ProcessStartInfo(path, "--admin");
                    info.UseShellExecute = true;
                    info.WorkingDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                    info.Verb = "runas";
                    hideMainApp();
                    _parentForm.Update();
                    Application.DoEvents();
                    var process = Process.Start(info);
                    mainAppControl.CloseMe();
                    closeMainApp();
                    process.WaitForInputIdle(5000);
               }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                    System.Windows.Forms.MessageBox.Show("Failed to obtain high speed connection.\r\nPossible reasons: is the network unavailable or is the port blocked?", "Linear.Common.Updater error");
                }
            }
            return result;
        }

        public Manifest[] ManualCheckForUpdates(string dongleSerial, string dongleDescription)
        {
            var isint = Utils.HasAnalogEmail;
            Manifest[] manifests = null;
            var url = isint ? "http://analog.com/update3.php?silentInt&ver=PK2&description={0}&serial={1}&hwid={2}&email={3}" : "http://analog.com/update3.php?silent&ver=PK2&description={0}&serial={1}&hwid={2}";
            var tfp = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
            try
            {
                LicenseInfo info = LicenseInfo.Fetch();
                checkUpdateManifest(isint, dongleSerial, dongleDescription, info.HardwareId, info.Email);
            }
            catch (Exception)
            {

            }
            try
            {
                using (StreamReader sr = new StreamReader(WebRequest.Create(String.Format(url)).GetResponse().GetResponseStream()))
                {
                    using (StreamWriter sw = new StreamWriter(tfp))
                    {
                        var data = sr.ReadToEnd();
                        sw.Write(data);
                    }
                }
            }
            catch (Exception)
            {
            }
            Uri manifestUri = new Uri(tfp);
            bool uriValid = false;
            int tries = 5;
            do
            {
                manifests = _updater.CheckForUpdates(manifestUri); //throws

                Trace.WriteLine(string.Format("check for updates complete. {0} manifests", manifests.Length));
                uriValid = (manifests.Length > 0);
                if (!uriValid)
                {
                    Thread.Sleep(500);
                    tries--;
                }
            } while (!uriValid && tries > 0);
            return manifests;
        }

        private void checkUpdateManifest(bool isint, string dongleSerial, string dongleDescription, string hwid, string email)
        {
            try
            {
                using (StreamReader sr = new StreamReader(WebRequest.Create(string.Format(DOWNLOAD_MANIFEST_URL, new object[] { isint ? CHECK_INT_UPDATES : CHECK_UPDATES, HttpUtility.UrlEncode(dongleDescription), HttpUtility.UrlEncode(dongleSerial), HttpUtility.UrlEncode(hwid), HttpUtility.UrlEncode(String.Format(TEST_EMAIL_CHECK, email)) })).GetResponse().GetResponseStream()))
                {
                    // don't actually *need* to read the incoming data but it is a good check to ensure the service is up
                    sr.ReadToEnd();
                }
            }
            catch (Exception)
            {
            }
        }

        private void showWeb()
        {
            try
            {

                Utils.LaunchExternalUrl("http://downloads.analog.com/");
                _launchedWeb = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(_parentForm, $"Cannot show web\r\n{ex.ToString()}");
            }
        }

        private void closeMainApp()
        {
            if (!_closedMainApp)
            {
                _closedMainApp = true;
                Trace.WriteLine("closeMainApp: Calling CurrentDomain_ProcessExit()");
                try
                {
                    CurrentDomain_ProcessExit(null, null);
                }
                catch { }
                try
                {
                    if (_parentForm.IsHandleCreated)
                    {
                        if (!_parentForm.Visible)
                        {
                            Trace.WriteLine("mainForm.Visible = true");
                            _parentForm.Visible = true;
                            Trace.WriteLine("closeMainApp: _parentForm.Visible = true");
                        }
                        _parentForm.Close();
                    }
                }
                catch { }
                try
                {
                    Form parentForm = _parentForm.TopLevelControl as Form;
                    if (parentForm != null)
                    {
                        if (parentForm.IsHandleCreated)
                        {
                            parentForm.Close();
                        }
                    }
                }
                catch { }
                try
                {
                    KeyWatcher.Instance.Stop();
                }
                catch { }
                Thread.Sleep(2000);
                Application.Exit();
            }
        }

        void mPleaseWaitForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            mPleaseWaitForm.FormClosed -= new FormClosedEventHandler(mPleaseWaitForm_FormClosed);

            if (mPleaseWaitForm.DialogResult == DialogResult.Cancel)
            {
                _downloadCancelled = true;
            }
            if (mPleaseWaitForm.DialogResult != DialogResult.OK)
            {
                closeMainApp();
            }
        }

        void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            StopUpdater();
        }

        public void StopUpdater()
        {
            mRun = false;
            if (_updaterThread != null)
            {
                if (!_updaterThread.Join(500))
                {
                    _updaterThread.Interrupt();
                }
                _updaterThread = null;
            }
        }


        private void OnUpdaterDownloadStartedHandler(object sender, DownloadStartedEventArgs e)
        {
        }

        private void OnUpdaterDownloadStarted(object sender, DownloadStartedEventArgs e)
        {
            tryInvoke(delegate
            {
                OnUpdaterDownloadStartedHandler(sender, e);
            });
        }

        private void _updater_ActivationError(object sender, ManifestErrorEventArgs e)
        {
            OnUpdaterDownloadError(sender, e);
        }

        private void OnUpdaterDownloadError(object sender, ManifestErrorEventArgs e)
        {
            string message = $"Unable to retrieve the {CommonResources.GuiName} update\r\n{e.Exception.ToString()}";
            tryInvoke(delegate
            {
                MessageBox.Show(_parentForm, message);
                System.Diagnostics.Trace.WriteLine(e.Exception.ToString());
                showWeb();
                mPleaseWaitForm.Close();
            });
        }

        private void OnUpdaterDownloadCompletedHandler(object sender, ManifestEventArgs e)
        {
            _manifestDownloaded = true;

            tryInvoke(delegate
            {
                mPleaseWaitForm.Progress = 100;
            });
            Trace.WriteLine("OnDownloadCompletedHandler()");
        }

        private void OnUpdaterDownloadCompleted(object sender, ManifestEventArgs e)
        {
            tryInvoke(delegate
            {
                OnUpdaterDownloadCompletedHandler(sender, e);
            });
        }

        #region Test API
        public void WaitForUpdateComplete()
        {
            bool complete = false;
            while (!complete)
            {
                if (_updaterThread == null)
                    break;
                if (_updaterThread.IsAlive)
                {
                    Application.DoEvents();
                }
                else
                {
                    complete = true;

                }
            }
        }
        #endregion Test API
    }
}
