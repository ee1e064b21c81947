/*
 * Provides helper types nested in the application controller: a scope object that switches display
 * animation off and restores it, a small text-table holder, a DDE wrapper that drives a running
 * Acrobat viewer, and a family of selection contexts that copy register values between parts of a
 * project. Each selection context exposes its values through CurrentSettings as one list of
 * FieldValuePair per device page, and accepts values through CopyValuesFrom. For chip, rail and
 * project targets, CopyValuesFrom walks the destination pages and passes each page's property bag
 * to copyValuesToBag. The base constructor resolves the page property registry that every subclass
 * uses to fetch those bags. AcrobatHelper's document commands throw unless Connect has succeeded
 * first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using System.Xml.XPath;
using System.Xml.Serialization;

using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;

using LorveRia.Plugin;

using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;

using WeifenLuo.WinFormsUI.Docking;
using ICSharpCode.SharpZipLib.Zip;
using Castle.Core;
using System.Diagnostics.CodeAnalysis;
using Castle.Windsor;

using PRINOMEX.PropertyStuff;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using Linear.Common.Utilities;
using NDde.Client;
using System.Numerics;
using System.Reflection.Emit;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class ApplicationController
        : IApplicationController
        , IStartable
        , ISystemObserver
        , IProjectOpener
        , IProjectSaver
        , IProjectExporter
        , IListener<HierarchyChanged>
    {
        private partial class DisposableDisableAnimationForBlock : IDisposable
        {
            /// <summary>
            /// Wrapping work in a using block keeps animation off for the block and puts back the
            /// earlier setting when the block ends, even if it throws; properly nested instances
            /// unwind in reverse, so the outermost one restores the original value.
            /// </summary>
            public DisposableDisableAnimationForBlock()
            {
                // Saved before it is overwritten so Dispose restores the caller's setting rather
                // than forcing animation on.
                _oldAnimation = Prodige.Drawing.Display.Animated;
                Prodige.Drawing.Display.Animated = false;
            }

            public void Dispose()
            {
                // Restores the saved value, so a block entered with animation already off leaves
                // it off.
                Prodige.Drawing.Display.Animated = _oldAnimation;
            }
        }

        /// <summary>
        /// Holds a jagged string table and a list of value rows; IsValid depends only on whether
        /// the table has been set.
        /// </summary>
        public class TextTable
        {
            #region Fields

            String[][] _table;
            List<List<FieldValuePair>> _values;

            #endregion

            #region Constructor

            public TextTable(String text)
            {
                // Created here so GetValues never returns null, even when no rows were added.
                _values = new List<List<FieldValuePair>>();
            }
            #endregion


            #region Private functions

            /// <summary>
            /// Immutable triple of variable name, index and value, all fixed by the constructor and
            /// exposed read-only.
            /// </summary>
            private class CellValue
            {
                private String _varName;
                public String VarName
                {
                    get { return _varName; }
                }

                private String _index;
                public String Index
                {
                    get { return _index; }
                }

                private String _value;
                public String Value
                {
                    get { return _value; }
                }

                public CellValue(String varName, String index, String value)
                {
                    _varName = varName;
                    _index = index;
                    _value = value;
                }
            }
            #endregion

            #region Public Fields and Properties

            public bool IsValid
            {
                get { return _table != null; }
            }

            /// <summary>
            /// Returns the live list itself, so changes made by the caller show up in this table.
            /// </summary>
            public List<List<FieldValuePair>> GetValues()
            {
                return _values;
            }
            #endregion
        }

        /// <summary>
        /// Sends commands to a running Acrobat viewer over DDE on the "control" topic; ErrorString
        /// is set only when Connect finds no viewer process.
        /// </summary>
        public class AcrobatHelper
        {
            private DdeClient _ddeClient;
            private bool _connected;

            private string _error;
            public string ErrorString
            {
                get { return _error; }
            }

            /// <summary>
            /// Closes the conversation only if Connect had succeeded, disposes any client that was
            /// created, and reports true in every case.
            /// </summary>
            public bool Disconnect()
            {
                if (_ddeClient != null)
                {
                    if (_connected)
                        _ddeClient.Disconnect();
                    _ddeClient.Dispose();
                }
                return true;
            }

            public bool Connect()
            {
                // Looks for the viewer process by the shell's regex first; without one it fails
                // early, sets ErrorString and creates no DDE client.
                Process process = Linear.Common.Utilities.Utils.FindProcessByName(ApplicationShell.regexAcroView, true);
                if (process == null)
                {
                    _error = @"No running instance of Adobe Acrobat Reader exists";
                    return false;
                }
                // Three service names are tried in order, Acrobat, AcroView and AcroViewR, and the
                // first that accepts a connection wins; Connect exceptions are swallowed so a
                // failure just moves on to the next name.
                _ddeClient = new DdeClient(@"Acrobat", "control");
                try
                {
                    _ddeClient.Connect();
                    _connected = true;
                }
                catch (Exception) { }
                if (_connected) return true;

                _ddeClient = new DdeClient(@"AcroView", "control");
                try
                {
                    _ddeClient.Connect();
                    _connected = true;
                }
                catch (Exception) { }
                if (_connected) return true;

                _ddeClient = new DdeClient(@"AcroViewR", "control");
                try
                {
                    _ddeClient.Connect();
                    _connected = true;
                }
                catch (Exception) { }
                if (_connected) return true;

                // Reached only when all three attempts failed, so this returns false; ErrorString
                // is left as it was.
                return _connected;
            }

            /// <summary>
            /// Sends a DocOpen command with the quoted path and returns whether Execute finished
            /// without throwing within the timeout; for "manual.pdf" the command is
            /// [docOpen("manual.pdf")].
            /// </summary>
            public bool OpenDocument(string docName, int timeoutMs)
            {
                bool b = false;
                if (!_connected)
                    throw new Exception("Not connected to Adobe Reader");
                try
                {
                    _ddeClient.Execute(string.Format(@"[docOpen(""{0}"")]", docName), timeoutMs);
                    b = true;
                }
                catch (Exception)
                { }
                return b;
            }

            /// <summary>
            /// Same pattern with two quoted arguments; docName "a.pdf" and destName "intro" give
            /// [DocGoToNameDest("a.pdf", "intro")]. Any failure, including a timeout, yields false
            /// instead of an exception.
            /// </summary>
            public bool GotoNamedDest(string docName, string destName, int timeoutMs)
            {
                bool b = false;
                if (!_connected)
                    throw new Exception("Not connected to Adobe Reader");
                try
                {
                    _ddeClient.Execute(string.Format(@"[DocGoToNameDest(""{0}"", ""{1}"")]", docName, destName), timeoutMs);
                    b = true;
                }
                catch (Exception)
                { }
                return b;
            }

            /// <summary>
            /// Same pattern as OpenDocument using docClose, so "manual.pdf" gives
            /// [docClose("manual.pdf")].
            /// </summary>
            public bool CloseDocument(string helpFile, int timeoutMs)
            {
                bool b = false;
                if (!_connected)
                    throw new Exception("Not connected to Adobe Reader");
                try
                {
                    _ddeClient.Execute(string.Format(@"[docClose(""{0}"")]", helpFile), timeoutMs);
                    b = true;
                }
                catch (Exception)
                { }
                return b;
            }

            public AcrobatHelper()
            {
                // Starts empty so ErrorString is never null, even before Connect runs.
                _error = String.Empty;
            }
        }

        public abstract partial class SelectionContextBase
        {

            /// <summary>
            /// Resolved once per context in the constructor and used by subclasses to fetch the
            /// property bag of each device page.
            /// </summary>
            protected global::PRINOMEX.PropertyStuff.IPagePropertyRegistry _propRegistry;
            /// <summary>
            /// Outer list has one entry per page, inner list holds that page's field values;
            /// subclasses build a new list on every read.
            /// </summary>
            public abstract List<List<FieldValuePair>> CurrentSettings { get; }

            public abstract void CopyValuesFrom(SelectionContextBase source);

            protected SelectionContextBase()
            {
                _propRegistry
                    = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            }

            public virtual bool CanCopy { get { return true; } }

            /// <summary>
            /// True when there are two or more pages, or one page with more than one value. One
            /// page holding one value gives false, one page with 40 values gives true, and an empty
            /// outer list gives false.
            /// </summary>
            public virtual bool MultipleSources
            {
                get
                {
                    if (CurrentSettings.Count > 1)
                        return true;
                    if ((CurrentSettings.Count > 0)
                        && (CurrentSettings[0].Count > 1))
                        return true;
                    return false;
                }
            }

            /// <summary>
            /// Returns "multiple" for multi-value selections; otherwise it looks up the chip named
            /// by the first value's page reference. Any failure inside the try, such as an empty
            /// outer list reaching index [0], yields "not totally sure".
            /// </summary>
            public virtual String TargetSummary
            {
                get
                {
                    if (MultipleSources)
                        return "multiple";
                    try
                    {
                        String pageName
                            = ObjectFactory.GetInstance<IProjectHierarchy>()
                                .GetChip(CurrentSettings[0][0].WorkingModes.PageRef.ChipId).NameWithoutAddress;
                        return String.Format("{0}", pageName);
                    }
                    catch
                    {
                        return "not totally sure";
                    }
                }
            }

            public virtual String SourceSummary
            {
                get
                {
                    return "unknown";
                }
            }

            public virtual string ToClipboardString()
            {
                // Defaults to the object's ToString text unless a subclass overrides it.
                return this.ToString();
            }

            public virtual bool CanPasteFrom(SelectionContextBase source)
            {
                // By default a paste is accepted from any source; subclasses may narrow this.
                return true;
            }

            #region Factories

            /// <summary>
            /// Each factory wraps its argument in a concrete context and returns it as the base
            /// type, so callers stay independent of the concrete classes; arguments are passed
            /// through unchecked.
            /// </summary>
            public static SelectionContextBase CreateDevicePage3Selection(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IDevicePage page)
            {
                return new DevicePageSelectionContext(page);
            }

            public static SelectionContextBase CreateChipSelection(IChip chip)
            {
                return new ChipSelectionContext(chip);
            }

            public static SelectionContextBase CreateHierarchySelection(IProjectHierarchy hierarchy)
            {
                return new HierarchySelectionContext(hierarchy);
            }

            public static SelectionContextBase CreateNullSelection()
            {
                return new NullSelection();
            }

            public static SelectionContextBase CreateListSelection(List<FieldValuePair> selected, IDevicePage page)
            {
                return new RegisterListSelectionContext(selected, page);
            }

            /// <summary>
            /// Builds the confirmation text from the given context's TargetSummary rather than this
            /// one's; a chip target named "U1" produces ...components in "U1"..., and a multi-value
            /// target produces "multiple".
            /// </summary>
            public string GetMultipleSourcePasteWarning(SelectionContextBase context)
            {
                String projectName = context.TargetSummary;
                String msg
                    = String.Format(@"Copying will change the values of components in ""{0}"".  This cannot be undone and cannot be reversed by LorveRia.  Continue?",
                        projectName);
                return msg;
            }

            public virtual bool CannRippleFrom(SelectionContextBase list)
            {
                // By default rippling is refused; subclasses may override to allow it.
                return false;
            }

            public static SelectionContextBase CreateRailSelection(MultiphaseRailGroup railGroup)
            {
                return new RailSelectionContext(railGroup);
            }

            public static SelectionContextBase CreateGroupSelection(IGroup group)
            {
                return new GroupSelectionContext(group);
            }


            #endregion

            #region Common helpers

            /// <summary>
            /// Copies one page's worth of source values into a destination bag. VOUT_MODE is
            /// written before VOUT_COMMAND because under PMBus the mode sets the data format the
            /// voltage command is read in. After that, every other value is matched by field name,
            /// with a fallback match on the command.
            /// </summary>
            protected void copyValuesToBag(List<FieldValuePair> sourceValues, OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag destBag)
            {
                FieldValuePair fvpSourceVoutMode = findVoutModeValue(sourceValues);
                FieldValuePair fvpSourceVout = findVoutValue(sourceValues);
                        
                if (fvpSourceVoutMode != null)
                {
                    // LT8665S parts keep their mode under a separate command name; the source mode
                    // is found under either name, so the mode carries over between chip types.
                    String voutModeName = (destBag.ChipInfo.MfrType == eMfrType.Lt8665S) ? CltPmbusCommand.VOUT_MODE_LT8665S.Name : CltPmbusCommand.VOUT_MODE.Name;
                    destBag.GetFieldValue(voutModeName).CopyValueFrom(fvpSourceVoutMode);
                }

                if (fvpSourceVout != null)
                {
                    destBag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).CopyValueFrom(fvpSourceVout);
                }

                foreach (FieldValuePair f in sourceValues)
                {
                    // VOUT_COMMAND is skipped here because it was already copied after the mode;
                    // VOUT_MODE may be copied a second time when its name matches, which writes
                    // the same value again.
                    if (!f.PmbusCommand.Equals(CltPmbusCommand.VOUT_COMMAND))
                    {
                        if (destBag.HasFieldValue(f.FieldInformation.Name))
                        {
                            FieldValuePair destValue = destBag.GetFieldValue(f.FieldInformation.Name);
                            destValue.CopyValueFrom(f);
                        }
                        else if (destBag.HasFieldValue(f.PmbusCommand.Command))
                        {
                            // Fallback for a destination that has the command but not the source
                            // field name.
                            FieldValuePair destValue = destBag.GetFieldValue(f.PmbusCommand.Command);
                            {
                                string sourceName = f.FieldInformation.Name;
                                string destName = destValue.PmbusCommand.Name;

                                // Copies only when both names agree after removing "LowerLimit"
                                // and "UpperLimit": "XLowerLimit" against "X" matches, but
                                // "XLowerLimit" against "Y" does not. The destination side uses
                                // the command name, not the field name.
                                if (sourceName.Replace("LowerLimit", "").Replace("UpperLimit", "") ==
                                    destName.Replace("LowerLimit", "").Replace("UpperLimit", ""))
                                {
                                    destValue.CopyValueFrom(f);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the first value whose field name is VOUT_COMMAND, or null when there is
            /// none; with null the caller skips the early voltage copy.
            /// </summary>
            private FieldValuePair findVoutValue(List<FieldValuePair> values)
            {
                foreach (FieldValuePair fvp in values)
                {
                    if (fvp.FieldInformation.Name == CltPmbusCommand.VOUT_COMMAND.Name)
                    {
                        return fvp;
                    }
                }
                return null;
            }

            /// <summary>
            /// Accepts either mode name and returns the first match, or null, so only one mode
            /// value is used even if both are present.
            /// </summary>
            private FieldValuePair findVoutModeValue(List<FieldValuePair> values)
            {
                foreach (FieldValuePair fvp in values)
                {
                    if ((fvp.FieldInformation.Name == CltPmbusCommand.VOUT_MODE.Name) ||
                        (fvp.FieldInformation.Name == CltPmbusCommand.VOUT_MODE_LT8665S.Name))
                    {
                        return fvp;
                    }
                }
                return null;
            }

            #endregion


            /// <summary>
            /// Wraps a single value. CurrentSettings builds a fresh one-page, one-value list, so
            /// MultipleSources is false for it.
            /// </summary>
            public class SingleRegisterSelectionContext : SelectionContextBase
            {
                private FieldValuePair _fvp;

                public SingleRegisterSelectionContext(FieldValuePair fvp)
                {
                    _fvp = fvp;
                }

                public override String SourceSummary
                {
                    get
                    {
                        return String.Format(@"""{0}""", _fvp.FieldInformation.Name);
                    }
                }

                public override String TargetSummary
                {
                    get
                    {
                        return SourceSummary;
                    }
                }

                public override List<List<FieldValuePair>> CurrentSettings
                {
                    get
                    {
                        List<List<FieldValuePair>> list = new List<List<FieldValuePair>>();
                        list.Add(new List<FieldValuePair>());
                        list[0].Add(_fvp);
                        return list;
                    }
                }

                /// <summary>
                /// Looks only at the source's first page and copies every entry whose field name
                /// matches; with duplicate names the last match wins, and a source with no pages
                /// throws on index [0].
                /// </summary>
                public override void CopyValuesFrom(SelectionContextBase source)
                {
                    foreach (FieldValuePair f in source.CurrentSettings[0])
                    {
                        if (f.FieldInformation.Name.Equals(_fvp.FieldInformation.Name))
                        {
                            _fvp.CopyValueFrom(f);
                        }
                    }
                }
            }

            /// <summary>
            /// Represents the whole project as a paste target; it cannot be a copy source, so
            /// CurrentSettings throws and CanCopy is false.
            /// </summary>
            public class HierarchySelectionContext : SelectionContextBase
            {
                private IProjectHierarchy _hierarchy;

                public HierarchySelectionContext(IProjectHierarchy hierarchy)
                {
                    this._hierarchy = hierarchy;
                }

                public override String SourceSummary
                {
                    get
                    {
                        return String.Format("project");
                    }
                }

                public override String TargetSummary
                {
                    get
                    {
                        return String.Format("project");
                    }
                }

                public override bool CanCopy
                {
                    get { return false; }
                }

                public override List<List<FieldValuePair>> CurrentSettings
                {
                    get
                    {
                        throw new Exception("Can't copy from a Project");
                    }
                }

                public override bool MultipleSources
                {
                    get
                    {
                        return true;
                    }
                }

                /// <summary>
                /// The page index restarts for each visible chip and advances only when the source
                /// page count equals that chip's page count. A two-page source pasted onto a
                /// two-page chip maps page 0 to 0 and page 1 to 1, while a four-page chip gets
                /// source page 0 on all four pages.
                /// </summary>
                public override void CopyValuesFrom(SelectionContextBase source)
                {
                    foreach (IChip c in _hierarchy.AllUserVisibleChips)
                    {
                        int i = 0;
                        foreach (IDevicePage dp in c.DevicePages)
                        {
                            // The source's CurrentSettings is rebuilt on each read, so every page
                            // copy reads the source's current values.
                            copyValuesToBag(source.CurrentSettings[i], _propRegistry.GetPageBag(dp.PageRef));
                            if (source.CurrentSettings.Count == c.DevicePages.Length)
                                i++;
                        }
                    }
                }
            }

            /// <summary>
            /// CurrentSettings copies each device page's current values into its own new list, in
            /// the chip's page order.
            /// </summary>
            public class ChipSelectionContext : SelectionContextBase
            {
                private IChip _chip;

                public ChipSelectionContext(IChip chip)
                {
                    _chip = chip;
                }

                public override String SourceSummary
                {
                    get
                    {
                        return String.Format(@"chip ""{0}""", _chip.NameWithoutAddress);
                    }
                }

                public override String TargetSummary
                {
                    get
                    {
                        return SourceSummary;
                    }
                }

                public override List<List<FieldValuePair>> CurrentSettings
                {
                    get
                    {
                        List<List<FieldValuePair>> list = new List<List<FieldValuePair>>();
                        foreach (IDevicePage dp in _chip.DevicePages)
                        {
                            List<FieldValuePair> tmp = new List<FieldValuePair>();
                            tmp.AddRange(_propRegistry.GetPageBag(dp.PageRef).AllCurrentValues);
                            list.Add(tmp);
                        }
                        return list;
                    }
                }

                /// <summary>
                /// Uses the same index rule as the project target: pages pair one-to-one only when
                /// the source has exactly as many pages as this chip; otherwise every page receives
                /// the source's first page.
                /// </summary>
                public override void CopyValuesFrom(SelectionContextBase source)
                {
                    int i = 0;
                    foreach (IDevicePage dp in _chip.DevicePages)
                    {
                        copyValuesToBag(source.CurrentSettings[i], _propRegistry.GetPageBag(dp.PageRef));
                        if (source.CurrentSettings.Count == _chip.DevicePages.Length)
                            i++;
                    }
                }
            }

            /// <summary>
            /// Same shape as the chip context, but its pages are the rail group's member channels.
            /// </summary>
            public class RailSelectionContext : SelectionContextBase
            {
                private MultiphaseRailGroup _railGroup;

                public RailSelectionContext(MultiphaseRailGroup railGroup)
                {
                    _railGroup = railGroup;
                }

                public override String SourceSummary
                {
                    get
                    {
                        return String.Format(@"""{0}""", _railGroup.RailName);
                    }
                }

                public override String TargetSummary
                {
                    get
                    {
                        return SourceSummary;
                    }
                }

                public override List<List<FieldValuePair>> CurrentSettings
                {
                    get
                    {
                        List<List<FieldValuePair>> list = new List<List<FieldValuePair>>();
                        foreach (IDevicePage dp in _railGroup.MemberChannels)
                        {
                            List<FieldValuePair> tmp = new List<FieldValuePair>();
                            tmp.AddRange(_propRegistry.GetPageBag(dp.PageRef).AllCurrentValues);
                            list.Add(tmp);
                        }
                        return list;
                    }
                }

                /// <summary>
                /// Pairs member channels with source pages by position only when the counts match;
                /// otherwise each channel receives the source's first page.
                /// </summary>
                public override void CopyValuesFrom(SelectionContextBase source)
                {
                    int i = 0;
                    foreach (IDevicePage dp in _railGroup.MemberChannels)
                    {
                        copyValuesToBag(source.CurrentSettings[i], _propRegistry.GetPageBag(dp.PageRef));
                        if (source.CurrentSettings.Count == _railGroup.MemberChannels.Count)
                            i++;
                    }
                }
            }

            public partial class DevicePageSelectionContext : SelectionContextBase
            {
                /// <summary>
                /// The page whose name is quoted in SourceSummary.
                /// </summary>
                private IDevicePage _devicePage;

                public DevicePageSelectionContext(IDevicePage page)
                {
                    _devicePage = page;
                }

                public override String SourceSummary
                {
                    get
                    {
                        return String.Format(@"""{0}""", _devicePage.Name);
                    }
                }
            }
        }
    }
}
