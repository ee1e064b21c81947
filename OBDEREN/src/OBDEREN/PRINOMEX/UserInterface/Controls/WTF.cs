/*
 * Shows the faults and warnings of a selected rail page as a list and renders HTML help for the
 * chosen fault in an embedded browser. SetSelectedPage runs the analysis at once, while
 * RefreshTelemetryStatusInfo and list selection changes only set a pending flag. A 500 ms UI timer
 * clears that flag and refreshes when the application controller reports idle, fully online and
 * not loading a project. Refresh and closing both take _locker, pumping messages while they wait,
 * and once _closing is set no further analysis runs. The nested WTFAnalysisBase builds the help
 * content: an offline message, an inactive-output or no-faults message, or the path of an .html
 * file found under the Help folder beside the executable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Threading;
using System.Drawing;
using System.Diagnostics;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.IO;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using Linear.Common;
using OBDEREN.PRINOMEX.PropertyStuff;



namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class WTF : AdjustableToolPanel
    {
        /// <summary>
        /// Rail page whose faults are shown; null means no rail is selected, so only placeholder
        /// text is displayed.
        /// </summary>
        private IDevicePage _selectedPage;
        /// <summary>
        /// Windows Forms timer, so ticks run on the UI thread; it is enabled in OnLoad.
        /// </summary>
        private System.Windows.Forms.Timer _updateTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Fetched again from the registry on each analysis of a selected page; supplies
        /// AllFaultsAndWarnings.
        /// </summary>
        protected PagePropertyBag _pageBag;
        private bool _updatingAnalysis;
        /// <summary>
        /// Fault list last written to lstStatusItems, compared element by element so the list is
        /// rebuilt only when it changed.
        /// </summary>
        private List<eChannelFaults> _allChannelFaults = new List<eChannelFaults>();
        /// <summary>
        /// Last HTML text or file path sent to the browser; the browser is updated only when this
        /// changes, so repeated refreshes do not reload the page.
        /// </summary>
        private string _lastHelpString = String.Empty;
        /// <summary>
        /// Reentrancy guard, needed because Application.DoEvents inside a refresh can pump another
        /// timer tick.
        /// </summary>
        private bool _inRefreshTelem;
        /// <summary>
        /// Set under _locker by OnClosing; once true, updateAnalysis returns immediately.
        /// </summary>
        private bool _closing;
        private object _locker = new object();
        /// <summary>
        /// Several requests between two ticks collapse into a single refresh.
        /// </summary>
        private bool _pendingUpdate;
        /// <summary>
        /// Fault whose help is shown; None when nothing is selected or the chip is not found.
        /// </summary>
        private eChannelFaults _selectedFaultType = eChannelFaults.None;

        private IContainer components = null;
        private Panel panelLeft;
        private Panel panelSelectRail;
        private Label label3;
        private LTWebBrowser webBrowser1;
        private Panel panelTop;
        private Panel panelAnalysis;
        private ListView lstStatusItems;
        private Label lblFaultListHeader;
        private Splitter splitter1;
        private ColumnHeader columnHeader1;

        public WTF()
        {
            InitializeComponent();
            _updateTimer.Interval = 500;
            _updateTimer.Tick += new EventHandler(_updateTimer_Tick);
        }

        private string tabText
        {
            get
            {
                return "Fault Analysis";
            }
        }

        /// <summary>
        /// Takes effect immediately rather than through the timer: the caption is set and the
        /// analysis runs synchronously.
        /// </summary>
        public void SetSelectedPage(IDevicePage page)
        {
            _selectedPage = page;
            updateGUI();
            updateAnalysis();
        }

        /// <summary>
        /// Only marks a refresh as wanted, so frequent calls cost nothing until the next eligible
        /// timer tick.
        /// </summary>
        public void RefreshTelemetryStatusInfo()
        {
            _pendingUpdate = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The timer starts only after load, so no refresh runs before the controls exist.
            _updateTimer.Enabled = true;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // Tries the lock in 100 ms attempts and pumps messages between them instead of
            // blocking the UI.
            while (!Monitor.TryEnter(_locker, 100))
            {
                Application.DoEvents();
            }

            while (_updatingAnalysis)
            {
                Application.DoEvents();
            }

            // Set while the lock is held, so any analysis that starts afterwards sees it and
            // stops.
            _closing = true;
            Monitor.Exit(_locker);
        }

        private void _updateTimer_Tick(object sender, EventArgs e)
        {
            // If any condition fails, the pending flag stays set and the request is retried on the
            // next tick.
            if (ObjectFactory.GetInstance<IApplicationController>().GUIIdle
                && _pendingUpdate
                && ObjectFactory.GetInstance<IApplicationController>().IsFullyOnline
                && !ObjectFactory.GetInstance<IApplicationController>().LoadingNewProject)
            {
                // Cleared before the refresh, so a request made during the refresh survives for a
                // later tick.
                _pendingUpdate = false;
                DoRefreshTelemetryStatusDisplay();
            }
        }

        private void DoRefreshTelemetryStatusDisplay()
        {
            try
            {
                if (_inRefreshTelem)
                {
                    return;
                }

                try
                {
                    _inRefreshTelem = true;

                    // Uses the same wait-and-pump pattern as OnClosing before running the analysis
                    // under the lock.
                    while (!Monitor.TryEnter(_locker, 100))
                    {
                        Application.DoEvents();
                    }

                    updateAnalysis();
                }
                catch (Exception ex)
                {
                    // Analysis errors are traced and swallowed so one failed refresh does not stop
                    // later ticks.
                    Trace.WriteLine(ex.Message);
                }
                finally
                {
                    Monitor.Exit(_locker);
                    _inRefreshTelem = false;
                }
            }
            catch (Exception ex)
            {
                // The outer catch also covers errors raised by the finally block itself.
                Console.WriteLine(ex.Message);
            }
        }

        private void updateGUI()
        {
            this.Text = TabText = tabText;
        }

        private void refreshPropBag()
        {
            global::PRINOMEX.PropertyStuff.IPagePropertyRegistry registry = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();

            // Needs a non-null _selectedPage; updateAnalysis calls this only when a page is
            // present.
            _pageBag = registry.GetPageBag(_selectedPage.PageRef);
        }

        private void updateAnalysis()
        {
            bool hasPage = _selectedPage != null;

            // With a page selected but the panel hidden, the work is skipped; with no page it
            // still runs so the placeholder appears.
            if (hasPage && !this.Visible)
            {
                return;
            }

            if (_closing)
            {
                return;
            }

            string header = "No rail selected";

            if (hasPage)
            {
                header = String.Format("Faults and warnings for {0}", _selectedPage.Name);
            }

            if (header != lblFaultListHeader.Text)
            {
                lblFaultListHeader.Text = header;
            }

            string helpString = String.Empty;
            bool isFilePath = false;

            if (!hasPage)
            {
                helpString = "<p>Select a rail to see its fault analysis.</p>";
            }
            else
            {
                refreshPropBag();

                // The combined fault value from the bag is turned into a list of separate entries
                // by FaultUtils.splitFaults.
                List<eChannelFaults> faults = new List<eChannelFaults>(FaultUtils.splitFaults(_pageBag.AllFaultsAndWarnings));

                // When the chip is not found the list is emptied and the selection reset, so the
                // help falls through to the offline message.
                if (!_selectedPage.Chip.Found)
                {
                    faults = new List<eChannelFaults>();
                    _selectedFaultType = eChannelFaults.None;
                }

                // The comparison depends on order: [A, B] against [B, A] counts as a change and
                // rebuilds the list.
                bool same = true;

                if (faults.Count != _allChannelFaults.Count)
                {
                    same = false;
                }
                else
                {
                    for (int i = 0; i < _allChannelFaults.Count; i++)
                    {
                        if (_allChannelFaults[i] != faults[i])
                        {
                            same = false;
                            break;
                        }
                    }
                }

                if (!same)
                {
                    _allChannelFaults = faults;
                    lstStatusItems.Items.Clear();

                    bool selectionFound = false;

                    foreach (eChannelFaults fault in faults)
                    {
                        ListViewItem item = new ListViewItem(fault.ToString());

                        // The Tag carries the enum value that the selection handler reads back.
                        item.Tag = fault;
                        lstStatusItems.Items.Add(item);

                        if (fault == _selectedFaultType)
                        {
                            item.Selected = true;
                            selectionFound = true;
                        }
                    }

                    // If the remembered fault is gone, the first entry is selected and remembered:
                    // faults [X, Y] with Z remembered selects X. An empty list resets to None.
                    if (!selectionFound)
                    {
                        if (lstStatusItems.Items.Count > 0)
                        {
                            lstStatusItems.SelectedIndices.Add(0);
                            _selectedFaultType = (eChannelFaults)lstStatusItems.Items[0].Tag;
                        }
                        else
                        {
                            _selectedFaultType = eChannelFaults.None;
                        }
                    }
                }

                // Items exist but none is selected, so a prompt is shown instead of help. An empty
                // list still reaches the analysis, which reports offline or no faults.
                if (lstStatusItems.Items.Count > 0 && lstStatusItems.SelectedIndices.Count == 0)
                {
                    helpString = "<p>Select a fault in the list to see its help.</p>";
                }
                else
                {
                    // A fresh analysis for the current page and bag; it sets isFilePath only when
                    // a help file was found.
                    WTFAnalysisBase analysis = WTFAnalysisBase.Create(_selectedPage, _pageBag);

                    helpString = analysis.HtmlHelp(_selectedFaultType, ref isFilePath);
                }
            }

            if (_lastHelpString != helpString)
            {
                _lastHelpString = helpString;

                if (isFilePath)
                {
                    webBrowser1.CSSText = "body { font-family: Arial; }";
                    webBrowser1.SetUrl(new Uri(new Uri(helpString).AbsoluteUri));
                    return;
                }

                // Inline HTML clears the file-view CSS before setting the document text.
                webBrowser1.CSSText = null;
                webBrowser1.NiceDocumentText = helpString;
            }
        }

        /// <summary>
        /// Records the fault from the first selected item's Tag, or None, then defers the refresh
        /// to the timer.
        /// </summary>
        private void lstStatusItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstStatusItems.SelectedIndices.Count == 0)
            {
                _selectedFaultType = eChannelFaults.None;
            }
            else
            {
                _selectedFaultType = (eChannelFaults)lstStatusItems.SelectedItems[0].Tag;
            }

            RefreshTelemetryStatusInfo();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: a top panel 148 px high with the caption, header and fault list, then a
        /// splitter, with the browser filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WTF));
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelSelectRail = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lstStatusItems = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lblFaultListHeader = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.webBrowser1 = new LTWebBrowser();
            this.panelAnalysis = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelLeft.SuspendLayout();
            this.panelSelectRail.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelAnalysis.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.panelSelectRail);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(753, 148);
            this.panelLeft.TabIndex = 2;
            // 
            // panelSelectRail
            // 
            this.panelSelectRail.Controls.Add(this.panelTop);
            this.panelSelectRail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSelectRail.Location = new System.Drawing.Point(0, 0);
            this.panelSelectRail.Name = "panelSelectRail";
            this.panelSelectRail.Size = new System.Drawing.Size(753, 148);
            this.panelSelectRail.TabIndex = 3;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lstStatusItems);
            this.panelTop.Controls.Add(this.lblFaultListHeader);
            this.panelTop.Controls.Add(this.label3);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(753, 148);
            this.panelTop.TabIndex = 7;
            // 
            // lstStatusItems
            // 
            this.lstStatusItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstStatusItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStatusItems.FullRowSelect = true;
            this.lstStatusItems.HideSelection = false;
            this.lstStatusItems.Location = new System.Drawing.Point(0, 43);
            this.lstStatusItems.Name = "lstStatusItems";
            this.lstStatusItems.Size = new System.Drawing.Size(753, 105);
            this.lstStatusItems.TabIndex = 6;
            this.lstStatusItems.UseCompatibleStateImageBehavior = false;
            this.lstStatusItems.View = System.Windows.Forms.View.Details;
            this.lstStatusItems.SelectedIndexChanged += new System.EventHandler(this.lstStatusItems_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Fault";
            this.columnHeader1.Width = 609;
            // 
            // lblFaultListHeader
            // 
            this.lblFaultListHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFaultListHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaultListHeader.Location = new System.Drawing.Point(0, 17);
            this.lblFaultListHeader.Name = "lblFaultListHeader";
            this.lblFaultListHeader.Size = new System.Drawing.Size(753, 26);
            this.lblFaultListHeader.TabIndex = 5;
            this.lblFaultListHeader.Text = "Faults and warnings";
            this.lblFaultListHeader.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "Active Faults";
            // 
            // webBrowser1
            // 
            this.webBrowser1.CSSText = "";
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.NiceDocumentText = "<html><head></head><body></body></html>";
            this.webBrowser1.Size = new System.Drawing.Size(753, 355);
            this.webBrowser1.TabIndex = 5;
            // 
            // panelAnalysis
            // 
            this.panelAnalysis.Controls.Add(this.webBrowser1);
            this.panelAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAnalysis.Location = new System.Drawing.Point(0, 160);
            this.panelAnalysis.Name = "panelAnalysis";
            this.panelAnalysis.Size = new System.Drawing.Size(753, 355);
            this.panelAnalysis.TabIndex = 7;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 148);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(753, 12);
            this.splitter1.TabIndex = 6;
            this.splitter1.TabStop = false;
            // 
            // WTF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(753, 515);
            this.Controls.Add(this.panelAnalysis);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelLeft);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WTF";
            this.TabText = "Fault Analysis";
            this.Text = "Fault Analysis";
            this.TitleText = "Fault Analysis";
            this.panelLeft.ResumeLayout(false);
            this.panelSelectRail.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelAnalysis.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds help content for one page; instances come only from Create because the
        /// constructor is private.
        /// </summary>
        public class WTFAnalysisBase
        {
            private IDevicePage _page = null;
            private PagePropertyBag _pageBag = null;


            private WTFAnalysisBase()
            {
            }

            /// <summary>
            /// help string showing when COM not enabled
            /// </summary>
            private string comsHelpString
            {
                get
                {
                    // Reads _page.Chip, so it needs a page; HtmlHelp uses it only when the chip is
                    // not found.
                    string s = "<p>The {0} (SA {1}) is not online.</p>";

                    s = String.Format(s, _page.Chip.NameWithoutAddress, _page.Chip.Address.SevenBitAddress);
                    s = buildHtmlHelpString(s);
                    return s;
                }
            }

            public static WTFAnalysisBase Create(IDevicePage page, PagePropertyBag bag)
            {
                WTFAnalysisBase b = new WTFAnalysisBase();

                b._page = page;
                b._pageBag = bag;

                return b;
            }

            /// <summary>
            /// default
            /// </summary>
            /// <param name="fault"></param>
            /// <returns></returns>
            public virtual string HtmlHelp(eChannelFaults fault, ref bool isFilePath)
            {
                StringBuilder sb = new StringBuilder();

                // Check order: offline first, then no faults at all, then help for the given
                // fault. A chip that is not found therefore shows the offline text whatever fault
                // is passed.
                if (!_page.Chip.Found)
                {
                    return comsHelpString;
                }

                // This test uses the whole combined value, not the fault argument; with no faults,
                // the message depends on whether the output is enabled.
                eChannelFaults faults = _pageBag.AllFaultsAndWarnings;

                if (faults == eChannelFaults.None)
                {
                    if (!_page.IsOutputEnabled())
                    {
                        string active = "<p><font color=\"blue\">Output {0} is not Active</font></p>";

                        active = String.Format(active, _page.Name);
                        return buildHtmlHelpString(active);

                    }
                    string noFaults = "<p><b><font color=\"blue\">No Faults</font></b> are detected for the output named <font color=\"blue\">{0}</font></p>";

                    noFaults = String.Format(noFaults, _page.Name);
                    return buildHtmlHelpString(noFaults);
                }
                // Returns a file path when one is found and isFilePath is set; an empty result
                // gives an orange message naming the fault.
                string faultHelpString = getHelpDoc(fault, ref isFilePath);

                if (String.IsNullOrEmpty(faultHelpString))
                {
                    string warn = "<p><font color=\"orange\">No Help for fault {0}</font></p>";

                    warn = String.Format(warn, fault.ToString());
                    return buildHtmlHelpString(warn);
                }

                return faultHelpString;
            }

            private string buildHtmlHelpString(string s)
            {
                // Wraps a fragment in a minimal HTML document.
                string template = "<html><head></head><body>{0}</body></html>";

                return String.Format(template, s);
            }

            /// <summary>
            /// attempts to find the file that is internal that matches fault named
            /// </summary>
            /// <param name="fault"></param>
            /// <returns></returns>
            private string getHelpDoc(eChannelFaults fault, ref bool isFilePath)
            {
                // Searches the Help folder beside the executable; when nothing matches, it returns
                // an empty string and leaves isFilePath unchanged.
                string path = String.Empty;
                string executablePath = Path.GetDirectoryName(Application.ExecutablePath);
                string helpFilePath = Path.Combine(executablePath, "Help");

                helpFilePath = recursiveFindFaultHelpFile(helpFilePath, fault.ToString());
                if (!String.IsNullOrEmpty(helpFilePath))
                {
                    isFilePath = true;
                    path = helpFilePath;
                }

                return path;
            }

            /// <summary>
            /// searches the folder and its subfolders for an html file whose name starts with the fault name
            /// </summary>
            /// <param name="baseFolder"></param>
            /// <param name="faultToFind"></param>
            /// <returns></returns>
            private string recursiveFindFaultHelpFile(string baseFolder, string faultToFind)
            {
                // A missing folder returns null, ending the search of that branch.
                if (!Directory.Exists(baseFolder))
                {
                    return null;
                }

                // This folder's files are checked before its subfolders. A file matches when its
                // name starts with the fault name, case-sensitively, so "OverVoltage" matches
                // "OverVoltageFault.html", and the first match GetFiles returns wins.
                string[] htmlFiles = Directory.GetFiles(baseFolder, "*.html");

                foreach (var f in htmlFiles)
                {
                    FileInfo fi = new FileInfo(f);
                    string name = fi.Name;

                    if (name.StartsWith(faultToFind))
                    {
                        return f;
                    }
                }

                string[] subFolders = Directory.GetDirectories(baseFolder);

                // Descends depth-first through the subfolders and returns the first non-empty
                // result.
                foreach (var folder in subFolders)
                {
                    string faultHelpString = recursiveFindFaultHelpFile(folder, faultToFind);

                    if (!String.IsNullOrEmpty(faultHelpString))
                    {
                        return faultHelpString;
                    }
                }

                return null;
            }
        }
    }
}
