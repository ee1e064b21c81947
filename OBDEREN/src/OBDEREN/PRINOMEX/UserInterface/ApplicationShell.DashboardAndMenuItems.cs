/*
 * Supplies the shell's nested helpers: a per-channel telemetry provider, a focus forwarder,
 * file-launching menu items, an on-demand HTTP downloader and a removable-drive query. The
 * telemetry provider answers status questions by decoding cached register words held in its chip
 * and page bags, and picks a dashboard picture class from the chip's manufacturer type. The view
 * selector defers each focus change to the shell's AsyncInvoke, where it calls the application
 * controller and then notifies an optional watcher, guarded by a flag against re-entry. The menu
 * items keep a full file name that starts out equal to their caption and act on it after normal
 * click handling.
 */
using System;
using WeifenLuo.WinFormsUI.Docking;
using Linear.Common;
using System.IO;
using System.Windows.Forms;
using PRINOMEX;
using Castle.Windsor;
using Castle.Windsor.Installer;
using System.Threading;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.UserInterface.Properties;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;
using OBDEREN.PRINOMEX.UserInterface.Properties;
using Linear.Common.Interfaces;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using System.Drawing.Drawing2D;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

using System.Reflection.Emit;
using System.Collections;
using Prodige.Drawing;
using Linear.Common.Updater;
using Microsoft.ApplicationBlocks.Updater;
using OBDEREN.PRINOMEX.UserInterface.Controls;


namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class ApplicationShell : AdjustableToolPanel, IApplicationShell, IListener<HierarchyChanged>,
        IListener<HierarchyNameChanged>, IListener<FocusedSubjectChanged>, ISystemObserver,
        IListener<LoadingNewProject>, IListener<LoadedNewProject>, IListener<FirstTimeChipSelect>,
        IListener<AnyStatusChanged>, IListener<SelectedRegisterChanged>, IListener<SystemOnlineChanged>, IListener<AnyChipLostEvent>,
        IMainAppControl
    {
        public partial class TelemProvider : IChannelTelemetryProvider
        {
            public bool Control0Enabled
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Stays false for any chip that is neither 388x nor 297x, so callers get
                    // "disabled" rather than an error for other families.
                    var iSenseLowEnabled = false;
                    // The 388x family decodes the MFR_PADS_FENVANIX word and the 297x family
                    // decodes the MFR_PADS_OBDEREN2978 word; both read the bag's current cached
                    // value, not a fresh bus read.
                    if (_chipBag.ChipInfo.Is388x)
                    {
                        // Control0Enabled reports the RUN1 bit of the decoded pad word for this
                        // family, and the 297x branch below reports CONTROL1_PR.
                        iSenseLowEnabled = MfrPadsFenvanix_Rev2_0.Create(_chipBag.GetFieldValue(CltPmbusCommand.MFR_PADS_FENVANIX.Command).CurrentValue.WordValue.EntireWord).RUN1;
                    }
                    else if (_chipBag.Is297x)
                    {
                        iSenseLowEnabled = Obderen2978MfrStatusPads.Create(_chipBag.GetFieldValue(CltPmbusCommand.MFR_PADS_OBDEREN2978.Command).CurrentValue.WordValue.EntireWord).CONTROL1_PR;
                    }
                    return iSenseLowEnabled;
                }
            }

            public bool Control1Enabled
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Same structure as Control0Enabled: false unless the chip is 388x or 297x,
                    // with the bit taken from the cached pad word.
                    var iSenseHighEnabled = false;
                    if (_chipBag.ChipInfo.Is388x)
                    {
                        // Control1Enabled reports RUN0 here and CONTROL0_PR for the 297x branch.
                        iSenseHighEnabled = MfrPadsFenvanix_Rev2_0.Create(_chipBag.GetFieldValue(CltPmbusCommand.MFR_PADS_FENVANIX.Command).CurrentValue.WordValue.EntireWord).RUN0;
                    }
                    else if (_chipBag.Is297x)
                    {
                        iSenseHighEnabled = Obderen2978MfrStatusPads.Create(_chipBag.GetFieldValue(CltPmbusCommand.MFR_PADS_OBDEREN2978.Command).CurrentValue.WordValue.EntireWord).CONTROL0_PR;
                    }
                    return iSenseHighEnabled;
                }
            }
            public bool IsDrivingAlert
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // True means the chip is currently pulling its alert line; defaults to false
                    // for families not handled below.
                    var isDrivingAlert = false;
                    if (_chipBag.ChipInfo.Is388x)
                    {
                        isDrivingAlert = MfrPadsFenvanix_Rev2_0.Create(_chipBag.GetFieldValue(CltPmbusCommand.MFR_PADS_FENVANIX.Command).CurrentValue.WordValue.EntireWord).ALERTB_NG;
                    }
                    else if (_chipBag.Is297x)
                    {
                        // The 297x pad field has the opposite sense, so it is negated: a decoded
                        // ALERT_DG of false yields true here, while the 388x branch uses ALERTB_NG
                        // as read.
                        isDrivingAlert = !Obderen2978MfrStatusPads.Create(_chipBag.GetFieldValue(CltPmbusCommand.MFR_PADS_OBDEREN2978.Command).CurrentValue.WordValue.EntireWord).ALERT_DG;
                    }
                    return isDrivingAlert;
                }
            }

            public bool Offline
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // A chip counts as offline when polling is switched off even if it is still
                    // online, so cached telemetry is not treated as live in either case.
                    return !_devicePage.Chip.EnablePolling || !_devicePage.Chip.Online;
                }
            }

            public bool Found
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _devicePage.Chip.Found;
                }
            }

            public eOperation OperationValue
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Reads the OPERATION command from the page bag rather than the chip bag,
                    // because OPERATION is per page while the pad registers above are read per
                    // chip.
                    return _pageBag.GetFieldValue(CltPmbusCommand.OPERATION.Command).CurrentValue.OperationValue;
                }
            }

            public IChip GetChip
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _devicePage.Chip;
                }
            }
            public IChannelCapability Capability
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _channelCapability;
                }
            }
            public IPageRef PageRef
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _pageBag.PageRef;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Picture CreateDashboardPicture()
            {
                // Chips without a dashboard return null before any type check, so the switch below
                // never throws for them.
                if (!_chipBag.ChipInfo.HasDashboard)
                {
                    return null;
                }
                // ADM127x types are recognised by a helper before the switch and all share one
                // picture, so they need no case of their own.
                if (global::PRINOMEX.ChipInfo.MfrIsADM127x(_chipBag.ChipInfo.MfrType))
                {
                    return new Adm127XChipDashboardPicture();
                }
                // Each manufacturer type maps to one picture class; several related parts share a
                // class, for example Obderen2497 and Obderen2499 both get
                // ChipDashboardObderen2499.
                switch (_chipBag.ChipInfo.MfrType)
                {
                    // Types listed here have no picture even if they reach this point, and callers
                    // get null as in the no-dashboard case.
                    case eMfrType.None:
                    case eMfrType.Obderen3885CyberShuttle:
                    case eMfrType.XmlDefinedDevice:
                    case eMfrType.Lt8665S:
                    case eMfrType.Lt7182S:
                    case eMfrType.Lt7184S:
                    case eMfrType.Ltm4714:
                    case eMfrType.Lt7171:
                    case eMfrType.Lt7171_1:
                    case eMfrType.Lt7173:
                    case eMfrType.Lt7170:
                    case eMfrType.Lt7170_1:
                    case eMfrType.Lt7172:
                    case eMfrType.Obderen4151:
                    case eMfrType.UberLinTMon:
                    case eMfrType.Obderen4305:
                    case eMfrType.Obderen4306:
                    case eMfrType.TCA9545:
                    case eMfrType.TCA9548:
                    case eMfrType.Lucky:
                        return null;
                    case eMfrType.Obderen2978:
                    case eMfrType.Obderen2977:
                    case eMfrType.Ltm2987:
                    case eMfrType.Obderen2980:
                    case eMfrType.Obderen2980_24:
                    case eMfrType.Obderen2979:
                        return new ChipDashboardPicture();
                    case eMfrType.Obderen2974:
                        return new ChipDashboardPictureObderen2974();
                    case eMfrType.Obderen2975:
                    case eMfrType.Ltm4673:
                        return new ChipDashboardPictureObderen2975();
                    case eMfrType.Obderen2972:
                    case eMfrType.Obderen2971:
                    case eMfrType.Obderen2971_1:
                    case eMfrType.Obderen2971_2:
                    case eMfrType.Obderen2971_3:
                        return new ChipDashboardPictureObderen2972();
                    case eMfrType.Obderen2970:
                        return new ChipDashboardPictureObderen2970();
                    case eMfrType.Ltm4708:
                        return new ChipDashboardPictureLtm4708();
                    case eMfrType.Fenvanix:
                    case eMfrType.Obderen3883:
                    case eMfrType.Ltm4675:
                    case eMfrType.Ltm4676:
                    case eMfrType.Ltm4686:
                    case eMfrType.Ltm4686B:
                    case eMfrType.Ltm4685:
                    case eMfrType.Ltm4676A:
                    case eMfrType.Ltm4677:
                    case eMfrType.Ltm4678:
                    case eMfrType.Ltm4678A:
                    case eMfrType.Ltm4681:
                    case eMfrType.Ltm4682:
                    case eMfrType.Ltm4683:
                    case eMfrType.Ltm4680:
                    case eMfrType.Ltm4700:
                    case eMfrType.Ltm4706:
                    case eMfrType.Ltm4664:
                    case eMfrType.Obderen3882Pre:
                    case eMfrType.Obderen3882:
                    case eMfrType.Obderen3882_1:
                    case eMfrType.Obderen3882_2:
                    case eMfrType.Obderen7883:
                    case eMfrType.Obderen3886:
                    case eMfrType.Obderen3886_1:
                    case eMfrType.Ltm4766:
                    case eMfrType.Obderen3884:
                    case eMfrType.Ltm4699:
                    case eMfrType.Obderen7132:
                    case eMfrType.Obderen3887:
                    case eMfrType.Obderen3889:
                    case eMfrType.Obderen3888:
                    case eMfrType.Obderen3888_1:
                    case eMfrType.Obderen3888_9:
                    case eMfrType.Obderen7880:
                        return new ChipDashboardPictureFenvanix();
                    case eMfrType.Obderen2933:
                        return new Obderen2933DashboardPicture();
                    case eMfrType.Obderen2936:
                        return new Obderen2936DashboardPicture();
                    case eMfrType.Obderen2937:
                        return new Obderen2937DashboardPicture();
                    case eMfrType.Ltm4698:
                    case eMfrType.Obderen3815:
                    case eMfrType.Obderen7131:
                    case eMfrType.Obderen7131_1:
                        return new ChipDashboardPictureObderen3815();
                    case eMfrType.Obderen7841:
                        return new ChipDashboardPictureObderen7841();
                    case eMfrType.Obderen7106:
                    case eMfrType.Ltm4710:
                    case eMfrType.Obderen7842:
                        return new ChipDashboardPictureObderen7106();
                    case eMfrType.Obderen2499:
                        return new ChipDashboardObderen2499();
                    case eMfrType.Obderen2497:
                        return new ChipDashboardObderen2499();
                    case eMfrType.Obderen2637:
                        return new ChipDashboardObderen2637();
                    case eMfrType.Obderen4215:
                    case eMfrType.Obderen4260:
                    case eMfrType.Obderen4261:
                    case eMfrType.Obderen4280:
                        return new Obderen4215ChipDashboardPicture(); 
                    case eMfrType.Obderen9899:
                        return new Obderen9899ChipDashboardPicture();
                    case eMfrType.Obderen4282:
                    case eMfrType.Obderen4281:
                        return new Obderen4282ChipDashboardPicture();
                    case eMfrType.Obderen4284:
                    case eMfrType.Obderen4283:
                        return new Obderen4284ChipDashboardPicture();
                    case eMfrType.Ltp8800:
                    case eMfrType.Ltp8800_1A:
                    case eMfrType.Ltp8800_2:
                    case eMfrType.Ltp8800_3:
                    case eMfrType.Ltp8800_4A:
                    case eMfrType.Ltp8801:
                    case eMfrType.Ltp8802:
                    case eMfrType.Ltp8802A:
                    case eMfrType.Ltp8802A_1B:
                    case eMfrType.Ltp8803:
                    case eMfrType.Ltp8803_1A:
                        return new ChipDashboardPictureLtp8800();
                    // Any type that has a dashboard but is not listed throws, so a new eMfrType
                    // with HasDashboard set must be added to one of the groups above.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Tracks the focus chosen in a view and turns each change into a system, chip or page
        /// selection on the application controller.
        /// </summary>
        public class ViewSelectorHandler : IViewSelector
        {
            /// <summary>
            /// Starts at system altitude with no page and is only replaced inside the queued
            /// delegate, so the getter keeps returning the old focus until that delegate has run.
            /// </summary>
            private GUIFocusInfo _focused;
            private IViewSelectorWatcher _watcher;
            /// <summary>
            /// Set while a focus change is being applied; selections made by the controller can
            /// call back into this setter, and the flag makes those nested calls return without
            /// queuing another change.
            /// </summary>
            private bool _iOriginatedFocusChange = false;

            public GUIFocusInfo FocusInfo
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _focused;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // Equal values are ignored, and a change arriving while one is being applied
                    // is dropped rather than queued.
                    if (!object.Equals(_focused, value))
                    {
                        if (_iOriginatedFocusChange)
                        {
                            return;
                        }
                        // Because _focused is not updated until this delegate runs, setting a new
                        // value twice before it runs queues two delegates; they run in queue
                        // order, so the last one queued sets the final focus.
                        VoidDelegate del = delegate
                        {
                            // Checked again because the flag may have been set between queuing and
                            // running.
                            if (_iOriginatedFocusChange)
                            {
                                return;
                            }
                            _iOriginatedFocusChange = true;
                            try
                            {
                                _focused = value;
                                var ac = ObjectFactory.GetInstance<IApplicationController>();
                                // Null focus, a null page or system altitude all select the
                                // system; for example a GUIFocusInfo of (System, null) calls
                                // SelectSystem(false).
                                if ((_focused == null) || (_focused.FocusedPage == null) || (_focused.Altitude == GUIFocusInfo.eAltitude.System))
                                {
                                    ac.SelectSystem(false);
                                }
                                else if ((_focused == null) || _focused.Altitude == GUIFocusInfo.eAltitude.Chip)
                                {
                                    // Chip altitude with a page selects the whole chip by the
                                    // page's ChipId rather than the page itself.
                                    ac.SelectChip(_focused.FocusedPage.ChipId);
                                }
                                else if (_focused != null)
                                {
                                    // Any other altitude with a page selects that specific page.
                                    ac.SelectPage(_focused.FocusedPage, false, true);
                                }
                                if (_watcher != null)
                                {
                                    // The watcher is told after the controller has been updated
                                    // and receives the requested value, including null.
                                    _watcher.OnFocusChanged(value);
                                }
                            }
                            finally
                            {
                                // Cleared in finally so an exception from the controller or
                                // watcher does not leave later focus changes permanently ignored.
                                _iOriginatedFocusChange = false;
                            }
                        };
                        // Marshalled through the shell so the controller and watcher run on the UI
                        // thread whatever thread the setter was called from.
                        ObjectFactory.GetInstance<IApplicationShell>().AsyncInvoke(del);
                    }
                }
            }

            public IViewSelectorWatcher ViewSelectorWatcher
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _watcher;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _watcher = value;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ViewSelectorHandler(IViewSelectorWatcher watcher)
            {
                // Same starting focus as the parameterless constructor; a null watcher is allowed,
                // and the setter then skips notification.
                _focused = new GUIFocusInfo(GUIFocusInfo.eAltitude.System, null);
                _watcher = watcher;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ViewSelectorHandler()
            {
                _focused = new GUIFocusInfo(GUIFocusInfo.eAltitude.System, null);
            }
        }

        #region AutoOpen Stuff

        /// <summary>
        /// Opens the file it names with the operating system's default handler when clicked.
        /// </summary>
        public class ShellExecuteMenuItem : ToolStripMenuItem
        {
            private string _fullFilename;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ShellExecuteMenuItem(string text) : base(text)
            {
                // The caption doubles as the file name; assign FullFilename afterwards to show a
                // shorter caption while keeping the full path.
                _fullFilename = text;
            }

            public string FullFilename
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _fullFilename; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _fullFilename = value; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnClick(EventArgs e)
            {
                // Base click handling runs first so any attached Click handlers run before the
                // file is launched.
                base.OnClick(e);
                Linear.Common.Utilities.Utils.Launch(_fullFilename, null, false, true);
            }
        }

        /// <summary>
        /// Loads a project file without prompting and writes it, through the application
        /// controller, when clicked.
        /// </summary>
        public class LoadProjectSilentMenuItem : ToolStripMenuItem
        {
            private string _fullFilename;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public LoadProjectSilentMenuItem(string text) : base(text)
            {
                // As with the other menu items, the caption is the initial file name until
                // FullFilename is set.
                _fullFilename = text;
            }

            public string FullFilename
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _fullFilename; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _fullFilename = value; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                // The controller instance is resolved on every click, not held by the item.
                ObjectFactory.GetInstance<IApplicationController>().LoadAndWriteProjectFileSilent(_fullFilename);
            }
        }

        /// <summary>
        /// Runs an I2C script file through the application controller when clicked.
        /// </summary>
        public class ScriptFileMenuItem : ToolStripMenuItem
        {
            private string _fullFilename;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ScriptFileMenuItem(string text) : base(text)
            {
                _fullFilename = text;
            }

            public string FullFilename
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _fullFilename; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _fullFilename = value; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                // Base click handling has already run before the script starts, so Click handlers
                // see the item before any script output.
                ObjectFactory.GetInstance<IApplicationController>().RunI2CScriptFile(_fullFilename);
            }
        }
        /// <summary>
        /// This is the class that manages a specific file download.
        /// </summary>
        public class OnDemandFileDownload
        {
            /// <summary>
            /// Address the file is fetched from.
            /// </summary>
            private string _url;
            /// <summary>
            /// Path written by the download; it is created or truncated each time a download runs.
            /// </summary>
            private string _localPath;
            /// <summary>
            /// Path whose existence decides whether a download is needed; it can differ from
            /// _localPath, for example a file that the downloaded content provides.
            /// </summary>
            private string _localFileTest;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public OnDemandFileDownload(string url, string localPath, string localFileTest)
            {
                _url = url;
                _localPath = localPath;
                _localFileTest = localFileTest;
            }

            /// <summary>
            /// Just an accelerator to tell you if you need a download yet.
            /// </summary>
            public bool AlreadyHasFile
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Only checks existence, not content or size, so any file at the test path
                    // suppresses the download.
                    return File.Exists(_localFileTest);
                }
            }

            /// <summary>
            /// Returns true if the file is already present or was downloaded successfully.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool DownloadFileAsNecessary()
            {
                // Starts true so an existing file returns true without any network access.
                var ret = true;
                if (!AlreadyHasFile)
                {
                    ret = false;
                    try
                    {
                        // Any failure is reported in a message box and leaves the result false, so
                        // callers only need the return value; this runs on the calling thread, so
                        // a UI caller blocks until the download finishes.
                        ret = downloadUrlToFile(_url, _localPath);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                return ret;
            }
            /// <summary>
            /// Downloads the url into the local file. This method blocks.
            /// </summary>
            /// <param name="url"></param>
            /// <param name="localFile"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool downloadUrlToFile(string url, string localFile)
            {
                // Only reaches true after the full body has been copied; otherwise the method
                // throws rather than returning false.
                var ret = false;
                System.Net.HttpWebResponse httpRes = null;
                try
                {
                    var httpReq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                    // Timeout is in milliseconds, so 10000 gives the request and response ten
                    // seconds before a WebException.
                    httpReq.Timeout = (10000);
                    httpReq.AllowWriteStreamBuffering = false;
                    httpRes = (System.Net.HttpWebResponse)httpReq.GetResponse();
                    using (System.IO.Stream resStream = httpRes.GetResponseStream())
                    using (System.IO.FileStream fs = new System.IO.FileStream(localFile, System.IO.FileMode.Create))
                    {
                        // The body is copied in 256-byte chunks until Read returns 0; for example
                        // a 1000-byte body takes four reads of data (256, 256, 256, 232) and a
                        // fifth read returning 0.
                        byte[] buffer = new byte[256];
                        int read = resStream.Read(buffer, 0, buffer.Length);
                        while (read > 0)
                        {
                            fs.Write(buffer, 0, read);
                            read = resStream.Read(buffer, 0, buffer.Length);
                        }
                        // The explicit closes are also covered by the using blocks; disposing an
                        // already closed stream does nothing further.
                        fs.Close();
                        resStream.Close();
                    }
                    httpRes.Close();
                    ret = true;
                }
                catch (Exception)
                {
                    // must close before propogate up so that the user can try again
                    // on a subsequent attempt without restarting the application
                    if (httpRes != null)
                        httpRes.Close();

                    // Rethrowing keeps the original exception and stack for
                    // DownloadFileAsNecessary, which shows its message.
                    throw;
                }
                return ret;
            }
        }

        /// <summary>
        /// Lazy iterator: the drive list is fetched when enumeration starts, and each new
        /// enumeration queries the system again.
        /// </summary>
        public static IEnumerable<DriveInfo> RemovableDrives
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                DriveInfo[] allDrives = DriveInfo.GetDrives();
                foreach (DriveInfo d in allDrives)
                {
                    // Only drives reported as Removable are yielded; fixed, network and optical
                    // drives are skipped, and an empty sequence results when none are present.
                    if (d.DriveType == DriveType.Removable)
                    {
                        yield return d;
                    }
                }
            }
        }

        #endregion AutoOpen Stuff
    }
}
