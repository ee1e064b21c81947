/*
 * Holds nested helper types and small members of the main application shell: license lookups, a
 * tree-view position snapshot, a recent-file menu item, sort comparers, a chip capability view and
 * a per-page action watcher. Most of these types keep a single reference (a chip, a field
 * description, a tree view, a path or a page) and read through it on every access instead of
 * caching results. Shared services are fetched from ObjectFactory when needed, so the application
 * controller and the page property registry must be registered before a menu item is clicked or a
 * watcher is constructed. The comparers sort by a fixed tab list or a sort attribute, give unknown
 * items 100, and break ties by name. The System* properties of ControlActionWatcher walk every
 * user-visible chip and page in the watched page's hierarchy to produce one flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static OBDEREN.PRINOMEX.Domain.ProjectConfigState;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;
using static OBDEREN.PRINOMEX.Domain.ProjectConfigState;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.Updater;
using VisualHint.SmartPropertyGrid;
using WeifenLuo.WinFormsUI.Docking;
using Microsoft.Win32;
using Newtonsoft.Json;

#pragma warning disable 1591

namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class ApplicationShell : AdjustableToolPanel, IApplicationShell, IMainAppControl, IListener<HierarchyChanged>, IListener<HierarchyNameChanged>,
        IListener<FocusedSubjectChanged>, ISystemObserver, IListener<LoadingNewProject>, IListener<LoadedNewProject>, IListener<FirstTimeChipSelect>,
        IListener<AnyStatusChanged>, IListener<SelectedRegisterChanged>, IListener<SystemOnlineChanged>, IListener<AnyChipLostEvent>
    {
        /// <summary>
        /// Reads and writes Application.UseWaitCursor, which WinForms applies to every open form of
        /// the application, not only to this shell.
        /// </summary>
        public bool DisplayWaitCursor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Application.UseWaitCursor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Application.UseWaitCursor = value; }
        }

        /// <summary>
        /// Explicit IApplicationShell implementation, so callers that hold only the interface still
        /// reach the form's own Close.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IApplicationShell.Close()
        {
            Close();
        }

        /// <summary>
        /// Thin wrapper that runs firstUpdate and adds no checks of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void runFirstUpdate()
        {
            firstUpdate();
        }

        /// <summary>
        /// local class with license info, etc for use with the IMainAppControl interface
        /// </summary>
		public class LocalLicenseInfo
        {
            #region Static methods
            /// <summary>
            /// Gets the hardware ID used for licensing
            /// </summary>
            public static String License_HardwareID
            {
                // Asks LicenseManager for the ID on every read; nothing is cached in this class.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return LicenseManager.GetHardwareID(); }
            }

            /// <summary>
            /// Gets the current license user's email
            /// </summary>
            public static string Email
            {
                // Like the name and company fields, this returns string.Empty rather than null
                // when the license has no such entry, because it goes through licenseField.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return licenseField(LicenseFields.EMAIL); }
            }

            /// <summary>
            /// Gets the current license user's first name
            /// </summary>
            public static string FirstName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return licenseField(LicenseFields.FIRSTNAME); }
            }

            /// <summary>
            /// Gets the current license user's last name
            /// </summary>
            public static string LastName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return licenseField(LicenseFields.LASTNAME); }
            }

            /// <summary>
            /// Gets the current license user's company
            /// </summary>
            public static string Company
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return licenseField(LicenseFields.COMPANY); }
            }

            /// <summary>
            /// loads the license data from the given license file
            /// </summary>
            /// <param name="licenseFile"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void LoadLicense(string licenseFile)
            {
                // A failed check is only written to the trace, never thrown or returned, so
                // callers must query LicenseManager or the fields to learn whether a license was
                // found.
                Trace.WriteLine(String.Format(
                                                "Verifying the License for File: '{0}'",
                                                        licenseFile));

                // The data must be loaded before VerifyLicenseExists runs, so that the check sees
                // this file's contents.
                LicenseManager.LoadDataFromFile(licenseFile);

                if (LicenseManager.VerifyLicenseExists())
                {
                    Trace.WriteLine("License Check Successful!");
                }
                else
                {
                    Trace.WriteLine("License Check Failed!");
                }
            }

            /// <summary>
            /// Determines if the current license user's email belongs to the company's domains
            /// </summary>
            /// <returns>true if the user's email ends with one of the company's domains</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool IsLinearEmployee()
            {
                // licenseField substitutes string.Empty for a missing entry, so an absent email
                // yields false here instead of failing.
                string userEmail = Email;
                // Lower-casing both sides makes the suffix match case-insensitive, so a mixed-case
                // address that ends in either fixed suffix still gives true. A string that
                // contains the domain anywhere other than at the end gives false.
                return userEmail.ToLower().EndsWith("@linear.com") ||
                       userEmail.ToLower().EndsWith("@obderen.com");
            }

            /// <summary>
            /// gets the requested property value on the license data provider
            /// </summary>
            /// <param name="fieldName">the friendly name of the field to return</param>
            /// <returns>empty string if the requested field wasn't found</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static string licenseField(string fieldName)
            {
                // Starts empty so that a field the license does not carry reads as an empty string
                // rather than null.
                string retStr = string.Empty;

                // The lookup runs twice, once for the null test and once for the value.
                if (LicenseManager.LicenseFieldsHash[fieldName] != null)
                {
                    retStr = LicenseManager.LicenseFieldsHash[fieldName].ToString();
                 }

                return retStr;
            }
            #endregion
        }

        /// <summary>
        /// The restorable state of a treeview's TopNode and SelectedNode,
        /// based only on their Tag member.
        /// </summary>
        public class TreeViewScrollMemento
        {
            /// <summary>
            /// The tree whose nodes Restore searches; it is held for the whole lifetime of the
            /// memento.
            /// </summary>
            private TreeView mTreeView;
            /// <summary>
            /// Tags are kept as object references and Restore matches them with ==, so only the
            /// identical tag objects are found again, not equal copies.
            /// </summary>
            private Object mTopNodeTag;
            private Object mSelectedNodeTag;

            /// <summary>
            /// Remembers the current TopNode and SelectedNode of the given TreeView.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private TreeViewScrollMemento(TreeView tv)
            {
                // The constructor is private so instances come only from Create; the snapshot is
                // taken at this moment.
                mTreeView = tv;

                // A tree with no top or selected node records null, and Restore will then match
                // the first node whose Tag is null, if there is one.
                if (tv.TopNode == null) mTopNodeTag = null;
                else mTopNodeTag = tv.TopNode.Tag;

                if (tv.SelectedNode == null) mSelectedNodeTag = null;
                else mSelectedNodeTag = tv.SelectedNode.Tag;
            }

            /// <summary>
            /// Restore the nearest TopNode and SelectedNode based on the projection
            /// from their canonical Tag members.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Restore()
            {
                TreeNode tn;

                // The search is depth-first from the roots in display order, so the first node met
                // wins when tags repeat. If no node matches, the current TopNode is left as it is.
                tn = mRecursiveFindNode(mTreeView.Nodes, mTopNodeTag);
                if (tn != null)
                    mTreeView.TopNode = tn;

                // The same search runs for the selected node; if no tag matches, the current
                // selection is left unchanged.
                tn = mRecursiveFindNode(mTreeView.Nodes, mSelectedNodeTag);
                if (tn != null)
                    mTreeView.SelectedNode = tn;
            }

            /// <summary>
            /// Factory method, instantiate a TreeViewScrollMemento from the given TreeView.
            /// The current TopNode and SelectedNode are remembered.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static TreeViewScrollMemento Create(TreeView tv)
            {
                // Create the memento before the tree's nodes are rebuilt and call Restore
                // afterwards, with the new nodes reusing the same tag objects.
                return new TreeViewScrollMemento(tv);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private TreeNode mRecursiveFindNode(TreeNodeCollection nodes, Object tag)
            {
                // Each node is checked before its children are searched (preorder), and the
                // recursion goes as deep as the tree does.
                foreach (TreeNode tn in nodes)
                {
                    if (tn.Tag == tag)
                        return tn;

                    TreeNode result = mRecursiveFindNode(tn.Nodes, tag);
                    if (result != null)
                        return result;
                }
                return null;
            }
        }

        /// <summary>
        /// ApplicationShell.ProjectMenuItem is a specialized ToolStripMenuItem,
        /// for use by the Main Menu 'File' 'Recently Opened' menu.
        /// OnClick it loads a project or a demo
        /// </summary>
        public class ProjectMenuItem : ToolStripMenuItem
        {
            /// <summary>
            /// The file opened on click; it starts as the menu text and can be replaced through
            /// FullFilename.
            /// </summary>
            private string _fullFilename;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ProjectMenuItem(string text)
                : base(text)
            {
                // The menu text doubles as the initial file path.
                _fullFilename = text;
            }

            public String FullFilename
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _fullFilename; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { _fullFilename = value; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnClick(EventArgs e)
            {
                // The base handler runs first, so Click subscribers fire before a project or demo
                // starts to load.
                base.OnClick(e);
                // Path.GetExtension keeps the leading dot, and the == comparison is
                // case-sensitive. A file whose extension matches neither constant does nothing on
                // click.
                string extension = Path.GetExtension(_fullFilename);
                if (extension == FileExtensions.Project)
                {
                    // The controller is resolved from ObjectFactory on each click rather than held
                    // by the item.
                    ObjectFactory.GetInstance<IApplicationController>().OpenProject(_fullFilename);
                }
                else if (extension == FileExtensions.Demo)
                {
                    ObjectFactory.GetInstance<IApplicationController>().LoadDemo(_fullFilename, true);
                }
            }
        }

        /// <summary>
        /// Read-only view over a CustomFieldInfo that exposes the values used to list and sort
        /// commands; every property reads through to the wrapped object.
        /// </summary>
        public class CommandInfo
        {
            private CustomFieldInfo _cmdInfo;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CommandInfo(CustomFieldInfo cmdInfo)
            {
                _cmdInfo = cmdInfo;
            }

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _cmdInfo.Cmd.Name; }
            }

            public int CmdCode
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _cmdInfo.Cmd.Command; }
            }

            public string Category
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _cmdInfo.Category; }
            }

            public List<string> SecondCategory
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _cmdInfo.SecondCategory; }
            }

            public List<string> FiltersIncludedIn
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _cmdInfo.FiltersIncludedIn; }
            }

            /// <summary>
            /// Derived from Category through TabNames on each read, so it follows the wrapped
            /// category.
            /// </summary>
            public string TabName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return TabNames.GetTabNameForCategory(Category); }
            }

            public int SortOrder
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Returns the SortedIndex of the first SortedPropertyAttribute among the
                    // field's attributes, or 100 when there is none. For example, a command with
                    // index 5 sorts before a command that has no attribute.
                    int returnVal = 100;

                    foreach (Attribute a in _cmdInfo.Attributes)
                    {
                        if (a is SortedPropertyAttribute)
                        {
                            return (a as SortedPropertyAttribute).SortedIndex;
                        }
                    }

                    return returnVal;
                }
            }
        }

        /// <summary>
        /// Orders tab names by their position in TabNames.TabOrder: a listed name gets its list
        /// index and an unlisted name gets 100.
        /// </summary>
        public class TabOrderComparer : IComparer<string>
        {
            /// <summary>
            /// Built lazily on the first Compare and then kept, so this instance does not see later
            /// changes to TabOrder.
            /// </summary>
            private Dictionary<string, int> _tabOrder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(string obj)
            {
                return obj.GetHashCode();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int Compare(string x, string y)
            {
                if (_tabOrder == null)
                {
                    // Dictionary.Add throws on a repeated key, so TabOrder must not list any name
                    // twice.
                    _tabOrder = new Dictionary<string, int>();
                    int index = 0;
                    foreach (string o in TabNames.TabOrder)
                    {
                        _tabOrder.Add(o, index);
                        index++;
                    }
                }

                // Example: with TabOrder [General, Fault], General gets 0, Fault gets 1 and an
                // unlisted Telemetry gets 100, giving the order General, Fault, Telemetry.
                int xSortIndex = 100;
                int ySortIndex = 100;
                if (_tabOrder.ContainsKey(x))
                {
                    xSortIndex = _tabOrder[x];
                }

                if (_tabOrder.ContainsKey(y))
                {
                    ySortIndex = _tabOrder[y];
                }

                // Equal indices, as with two unlisted names, fall back to the default string
                // comparison, so the order stays deterministic.
                if (xSortIndex == ySortIndex)
                    return Comparer<string>.Default.Compare(x, y);
                return Comparer<int>.Default.Compare(xSortIndex, ySortIndex);
            }
        }

        /// <summary>
        /// Orders commands by SortOrder, then by Name.
        /// </summary>
        public class CommandOrderComparer : IComparer<CommandInfo>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(string obj)
            {
                return obj.GetHashCode();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int Compare(CommandInfo x, CommandInfo y)
            {
                // SortOrder scans the attributes on each call, so every comparison walks the
                // attribute lists of both commands. Two commands that both have 100 are ordered by
                // name.
                if (x.SortOrder == y.SortOrder)
                    return Comparer<string>.Default.Compare(x.Name, y.Name);
                return Comparer<int>.Default.Compare(x.SortOrder, y.SortOrder);
            }
        }

        /// <summary>
        /// Reports which telemetry a chip provides by reading its chip info on each property
        /// access; only the chip reference is stored.
        /// </summary>
        public class ChannelCapability : IChannelCapability
        {
            private IChip _chip;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ChannelCapability(IChip chip)
            {
                _chip = chip;
            }

            public bool HasVOut
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _chip.GetChipInfo.HasVout; }
            }

            public bool HasRampControl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _chip.GetChipInfo.HasRampControl; }
            }

            public bool HasIOut
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _chip.GetChipInfo.HasReadIOut; }
            }

            public bool HasVIn
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _chip.GetChipInfo.HasVin; }
            }

            public bool HasIIn
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _chip.GetChipInfo.HasReadIIN; }
            }

            public bool HasExternalTemp
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _chip.GetChipInfo.HasExternalTemp; }
            }

            public bool HasChipTemp
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _chip.GetChipInfo.HasChipTemp; }
            }

            public bool HasAnyTelemetry
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // True when at least one of the six capabilities is present; false only when
                    // all six are false.
                    return HasChipTemp || HasExternalTemp || HasIIn || HasIOut || HasVIn || HasVOut;
                }
            }
        }

        public partial class ControlActionWatcher : IControlActionWatcher
        {
            /// <summary>
            /// The page this watcher acts on. Its Hierarchy feeds the System* properties, and it is
            /// the context passed to the selection calls.
            /// </summary>
            private IDevicePage _devicePage;
            /// <summary>
            /// Looked up once in the constructor, so these stay the bags that were registered at
            /// construction time.
            /// </summary>
            private PagePropertyBag _pageBag;
            private PagePropertyBag _chipBag;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ControlActionWatcher(IDevicePage page)
            {
                _devicePage = page;
                // IPagePropertyRegistry must be registered in ObjectFactory before a watcher is
                // constructed.
                _pageBag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(_devicePage.PageRef);
                _chipBag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(_devicePage.Chip);
            }

            public float VoutValue
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return _pageBag.VoutValue; }
            }

            public bool SystemAllFaultsRetry
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Starts true and is cleared by the first included page whose fault responses
                    // are not all retry; with no qualifying pages the result stays true.
                    bool returnFlag = true;
                    IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                    // Walks every user-visible chip in the page's hierarchy, not only the watched
                    // chip, and skips chips that are not standard PMBus devices entirely.
                    foreach (IChip deviceChip in _devicePage.Hierarchy.AllUserVisibleChips)
                    {
                        if (deviceChip.GetChipInfo.IsStandardPmbusDevice)
                        {
                            foreach (IDevicePage page in deviceChip.DevicePages)
                            {
                                PagePropertyBag pageBag = registry.GetPageBag(page.PageRef);
                                // Skip product where no faults exist other than "Disable and latch on fault"
                                if (pageBag.ChipInfo.MfrType != eMfrType.Obderen3815 &&
                                pageBag.ChipInfo.MfrType != eMfrType.Obderen7131 &&
                                pageBag.ChipInfo.MfrType != eMfrType.Obderen7131_1 &&
                                pageBag.ChipInfo.MfrType != eMfrType.Ltm4698 &&
                                pageBag.ChipInfo.MfrType != eMfrType.Obderen7841 &&
                                pageBag.ChipInfo.MfrType != eMfrType.Obderen7106 &&
                                pageBag.ChipInfo.MfrType != eMfrType.Ltm4710 &&
                                pageBag.ChipInfo.MfrType != eMfrType.Lt8665S &&
                                pageBag.ChipInfo.MfrType != eMfrType.Obderen7842 &&
                                !pageBag.AllFaultResponsesAreRetry)
                                {
                                    returnFlag = false;
                                    // The break leaves only the page loop. The chip loop keeps
                                    // running, but nothing sets the result back to true.
                                    break;
                                }
                            }
                        }
                    }
                    return returnFlag;
                }
            }

            public bool SystemAnyFaultsRetry
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Starts false and becomes true at the first included page that reports any
                    // retry response; with no qualifying pages the result stays false.
                    bool returnFlag = false;
                    IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                    foreach (IChip deviceChip in _devicePage.Hierarchy.AllUserVisibleChips)
                    {
                        if (deviceChip.GetChipInfo.IsStandardPmbusDevice)
                        {
                            foreach (IDevicePage page in deviceChip.DevicePages)
                            {
                                PagePropertyBag pageBag = registry.GetPageBag(page.PageRef);
                                // Skip product where no faults exist other than "Disable and latch on fault"
                                if (pageBag.ChipInfo.MfrType != eMfrType.Obderen3815 &&
                                pageBag.ChipInfo.MfrType != eMfrType.Ltm4698 &&
                                pageBag.ChipInfo.MfrType != eMfrType.Obderen7841 &&
                                pageBag.ChipInfo.MfrType != eMfrType.Obderen7106 &&
                                pageBag.ChipInfo.MfrType != eMfrType.Ltm4710 &&
                                pageBag.ChipInfo.MfrType != eMfrType.Lt8665S &&
                                pageBag.ChipInfo.MfrType != eMfrType.Obderen7842 &&
                                pageBag.AnyFaultResponsesAreRetry)
                                {
                                    returnFlag = true;
                                    // As above, only the page loop is left, and the result stays
                                    // true.
                                    break;
                                }
                            }
                        }
                    }
                    return returnFlag;
                }
            }

            public bool SystemAllSharedFaultsEnabled
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Unlike the two retry properties, this one visits all chips, including
                    // non-standard ones, and decides each page by chip type.
                    bool returnFlag = true;
                    IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                    foreach (IChip deviceChip in _devicePage.Hierarchy.AllUserVisibleChips)
                    {
                        foreach (IDevicePage page in deviceChip.DevicePages)
                        {
                            // The per-page result is reset for each page, so one page's value does
                            // not carry over to the next.
                            bool returnFlag2 = true;

                            PagePropertyBag pageBag = registry.GetPageBag(page.PageRef);
                            switch (deviceChip.GetChipInfo.MfrType)
                            {
                                // These types need both the FAULTB0 and FAULTB1 propagate fields
                                // to read exactly 1 as a byte; any other value, for example 0 or
                                // 2, makes the page false.
                                case eMfrType.Obderen2978:
                                case eMfrType.Obderen2974:
                                case eMfrType.Obderen2975:
                                case eMfrType.Ltm4673:
                                case eMfrType.Obderen2972:
                                case eMfrType.Obderen2971:
                                case eMfrType.Obderen2971_1:
                                case eMfrType.Obderen2971_2:
                                case eMfrType.Obderen2971_3:
                                case eMfrType.Obderen2977:
                                case eMfrType.Ltm2987:
                                case eMfrType.Obderen2980:
                                case eMfrType.Obderen2980_24:
                                case eMfrType.Obderen2979:
                                    FieldValuePair faultb0Propagate = pageBag.GetFieldValue(CltPmbusCommand.MFR_FAULTB0_PROPAGATE_OBDEREN2974.Command);
                                    returnFlag2 = returnFlag2 && faultb0Propagate.CurrentValue.ByteValue == 0x1;

                                    FieldValuePair faultb1Propagate = pageBag.GetFieldValue(CltPmbusCommand.MFR_FAULTB1_PROPAGATE_OBDEREN2974.Command);
                                    returnFlag2 = returnFlag2 && faultb1Propagate.CurrentValue.ByteValue == 0x1;
                                    break;

                                // These types pass when the GPIO/FAULT propagate word is non-zero,
                                // that is, when any bit is set.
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
                                    FieldValuePair faultPropagate = pageBag.GetFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X.Command);
                                    returnFlag2 = returnFlag2 && faultPropagate.CurrentValue.WordValue.EntireWord != 0;
                                    break;
                                // Uses the same field and test as the group above, kept as a
                                // separate case group.
                                case eMfrType.Lt7182S:
                                case eMfrType.Lt7184S:
                                case eMfrType.Ltm4714:
                                    FieldValuePair lt7182sPropagate = pageBag.GetFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X.Command);
                                    returnFlag2 = returnFlag2 && lt7182sPropagate.CurrentValue.WordValue.EntireWord != 0;
                                    break;
                                default:
                                    // For an unlisted standard PMBus type, continue moves to the
                                    // next page with no check. An unlisted non-standard type
                                    // leaves the switch with returnFlag2 still true, so neither
                                    // kind can make the result false.
                                    if (deviceChip.GetChipInfo.IsStandardPmbusDevice) continue;
                                    break;
                            }
                            // The first failing page sets the result to false and leaves the page
                            // loop; the remaining chips are still visited, but false is returned.
                            if (!returnFlag2)
                            {
                                returnFlag = false;
                                break;
                            }
                        }
                    }
                    return returnFlag;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetOutputOn(bool isOn)
            {
                // True maps to On and false maps to SoftOff before the value is passed to
                // SetOperation.
                eOperation set = isOn ? eOperation.On : eOperation.SoftOff;
                SetOperation(set);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetTelemetryFocus(eTelemtryFocus focus)
            {
                // Builds the field list for the focus first; the Ctrl state then decides whether
                // it extends or replaces the current selection context.
                List<FieldValuePair> commands = getTelemetryFocus(focus);
                // The Ctrl state is read from the controller's KeyWatcher at call time.
                if (ObjectFactory.GetInstance<IApplicationController>().KeyWatcher.ControlDown)
                {
                    ObjectFactory.GetInstance<IApplicationController>().AppendSelectionContext(commands, _devicePage);
                }
                else
                {
                    ObjectFactory.GetInstance<IApplicationController>().SetSelectionContext(commands, _devicePage);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AppendTelemetryFocus(eTelemtryFocus focus)
            {
                List<FieldValuePair> commands = getTelemetryFocus(focus);
                // Always appends, whatever the Ctrl state, unlike SetTelemetryFocus.
                ObjectFactory.GetInstance<IApplicationController>().AppendSelectionContext(commands, _devicePage);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetOperationNow(eOperation operation)
            {
                // Calls SetOperation with true as its second argument.
                SetOperation(operation, true);
            }
        }
    }
}
