/*
 * Supports copy and paste of register settings between device pages, groups and register lists,
 * and packages design-rule-check results and demo-board address scan data. Each selection context
 * exposes its values as a list of pages, where each page is a list of field/value pairs. A paste
 * reads the source's CurrentSettings and writes into the target's values or property bags. Before
 * that, CanPasteFrom or CannRippleFrom decides whether the page and field layout fit. Pasting a
 * register list can change a destination's VOUT exponent, and the changes are gathered per page
 * and shown in one notice at the end.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using ICSharpCode.SharpZipLib.Zip;
using OBDEREN;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using PRINOMEX.Domain;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using Application = System.Windows.Forms.Application;
using System.Net.NetworkInformation;
using WeifenLuo.WinFormsUI.Docking;
using Microsoft.Win32;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class ApplicationController : IApplicationController, IStartable, ISystemObserver,
        IProjectOpener, IProjectSaver, IProjectExporter, IListener<HierarchyChanged>
    {
        #region Nested members
        public abstract partial class SelectionContextBase
        {
            public partial class DevicePageSelectionContext : SelectionContextBase
            {
                /// <summary>
                /// Names the single rail or channel page that is being pasted into.
                /// </summary>
                public override string TargetSummary
                {
                    get
                    {
                        return String.Format(Properties.Resources.RailChannel, _devicePage.Name);
                    }
                }

                /// <summary>
                /// Returns exactly one page, built from the page bag's AllPageVals for this device
                /// page.
                /// </summary>
                public override List<List<FieldValuePair>> CurrentSettings
                {
                    get
                    {
                        List<List<FieldValuePair>> ret = new List<List<FieldValuePair>>();
                        List<FieldValuePair> retPage = new List<FieldValuePair>();
                        retPage.AddRange(_propRegistry.GetPageBag(_devicePage.PageRef).AllPageVals);
                        ret.Add(retPage);
                        return ret;
                    }
                }

                /// <summary>
                /// Only the first source page is used, so a multi-page source would lose every page
                /// after index 0; CanPasteFrom guards against that.
                /// </summary>
                public override void CopyValuesFrom(SelectionContextBase source)
                {
                    copyValuesToBag(source.CurrentSettings[0], _propRegistry.GetPageBag(_devicePage.PageRef));
                }

                /// <summary>
                /// Paste is allowed only when the source exposes exactly one page, matching the
                /// single page this context writes.
                /// </summary>
                public override bool CanPasteFrom(SelectionContextBase source)
                {
                    return source.CurrentSettings.Count == 1;
                }
            }

            /// <summary>
            /// Selection of a whole group, where each device page in the group becomes one page of
            /// settings.
            /// </summary>
            public class GroupSelectionContext : SelectionContextBase
            {
                IGroup _group;

                public GroupSelectionContext(IGroup group)
                {
                    _group = group;
                }

                /// <summary>
                /// The same group-name text serves as both source and target description.
                /// </summary>
                public override string SourceSummary
                {
                    get
                    {
                        return string.Format(Properties.Resources.Supergroup, _group.Name);
                    }
                }

                public override string TargetSummary
                {
                    get
                    {
                        return SourceSummary;
                    }
                }

                /// <summary>
                /// Builds one inner list per device page from each bag's AllCurrentValues, in the
                /// order AllDevicePages yields them. CopyValuesFrom on another group relies on that
                /// order to pair pages by index.
                /// </summary>
                public override List<List<FieldValuePair>> CurrentSettings
                {
                    get
                    {
                        List<List<FieldValuePair>> ret = new List<List<FieldValuePair>>();
                        foreach (IDevicePage devPage in _group.AllDevicePages)
                        {
                            List<FieldValuePair> retPage = new List<FieldValuePair>();
                            retPage.AddRange(_propRegistry.GetPageBag(devPage.PageRef).AllCurrentValues);
                            ret.Add(retPage);
                        }
                        return ret;
                    }
                }

                /// <summary>
                /// When the source page count equals NumTotalDevicePages, pages are paired one to
                /// one by index. Otherwise the index stays at 0, so every page in the group
                /// receives the source's first page. For example, a one-page source pasted onto a
                /// three-page group writes that page three times.
                /// </summary>
                public override void CopyValuesFrom(SelectionContextBase source)
                {
                    int sourcePageIndex = 0;
                    foreach (IDevicePage devicePage in _group.AllDevicePages)
                    {
                        copyValuesToBag(source.CurrentSettings[sourcePageIndex], _propRegistry.GetPageBag(devicePage.PageRef));
                        if (source.CurrentSettings.Count == _group.NumTotalDevicePages)
                        {
                            sourcePageIndex++;
                        }
                    }
                }
            }

            /// <summary>
            /// Stands for "nothing selected": copy and paste are both refused, and reading or
            /// writing settings throws.
            /// </summary>
            public class NullSelection : SelectionContextBase
            {
                public override List<List<FieldValuePair>> CurrentSettings
                {
                    get
                    {
                        throw new NotSupportedException();
                    }
                }

                public override bool CanCopy
                {
                    get
                    {
                        return false;
                    }
                }

                public override void CopyValuesFrom(SelectionContextBase source)
                {
                    throw new NotSupportedException();
                }

                public override bool CanPasteFrom(SelectionContextBase source)
                {
                    return false;
                }
            }

            /// <summary>
            /// Selection of individual register rows, possibly spread over several pages. The rows
            /// are held as one flat list, which is treated as a single page.
            /// </summary>
            public class RegisterListSelectionContext : SelectionContextBase
            {
                List<FieldValuePair> _values;

                /// <summary>
                /// Only the values are kept; the page argument is not stored.
                /// </summary>
                public RegisterListSelectionContext(List<FieldValuePair> values, IDevicePage page)
                {
                    _values = values;
                }

                /// <summary>
                /// With exactly one row, the text names that register. Otherwise it shows the row
                /// count.
                /// </summary>
                public override string TargetSummary
                {
                    get
                    {
                        if (_values.Count == 1)
                        {
                            return String.Format(Properties.Resources.Register, _values[0].FieldInformation.Name);
                        }
                        else
                        {
                            return String.Format(Properties.Resources.DeviceRegisterCount, _values.Count);
                        }

                    }
                }

                public override string SourceSummary
                {
                    get
                    {
                        return TargetSummary;
                    }
                }

                /// <summary>
                /// Wraps the stored row list, as it is, as the only page, so the source's
                /// CurrentSettings[0] is this context's list itself.
                /// </summary>
                public override List<List<FieldValuePair>> CurrentSettings
                {
                    get
                    {
                        List<List<FieldValuePair>> ret = new List<List<FieldValuePair>>();
                        ret.Add(_values);
                        return ret;
                    }
                }

                public override bool CanCopy
                {
                    get
                    {
                        return true;
                    }
                }

                /// <summary>
                /// Records, for one page, the exponent it had before the paste and the one it was
                /// switched to. Page starts empty and is filled in after the copy by matching
                /// PageRef against the project's chips.
                /// </summary>
                private class ExponentCopy
                {
                    int _oldExponent;
                    int _newExponent;
                    IPageRef _pageRef;
                    IDevicePage _page;

                    public ExponentCopy(int oldExponent, IPageRef pageRef)
                    {
                        _oldExponent = oldExponent;
                        _pageRef = pageRef;
                    }

                    public int OldExponent
                    {
                        get
                        {
                            return _oldExponent;
                        }
                    }

                    public int NewExponent
                    {
                        get
                        {
                            return _newExponent;
                        }
                        set
                        {
                            _newExponent = value;
                        }
                    }

                    public IPageRef PageRef
                    {
                        get
                        {
                            return _pageRef;
                        }
                    }

                    public IDevicePage Page
                    {
                        get
                        {
                            return _page;
                        }
                        set
                        {
                            _page = value;
                        }
                    }

                }

                /// <summary>
                /// Skips null rows and puts each value in UI form at the front of the buffer, so
                /// the text comes out in reverse row order. For example, rows A, B, C give
                /// "C\r\nB\r\nA\r\n".
                /// </summary>
                public override string ToClipboardString()
                {
                    StringBuilder settingsString = new StringBuilder();
                    foreach (FieldValuePair pair in _values)
                    {
                        if (pair != null)
                        {
                            settingsString.Insert(0, $"{pair.CurrentValue.ConvertToUIType(pair.PmbusCommand, pair.WorkingModes)}\r\n");
                        }
                    }
                    return settingsString.ToString();
                }

                /// <summary>
                /// RepeatSourceListToDestByNumber cycles through the source rows by position.
                /// MatchedDest copies only where field names are equal.
                /// </summary>
                private enum eCopyType
                {
                    RepeatSourceListToDestByNumber,
                    MatchedDest
                };

                public override bool CanPasteFrom(SelectionContextBase source)
                {
                    return source.CurrentSettings.Count == 1;
                }

                /// <summary>
                /// A ripple needs a single-page source holding exactly one value. The destination
                /// must have a non-null first row, and every non-null row must share that row's
                /// field name, so one value can fill several rows of the same register.
                /// </summary>
                public override bool CannRippleFrom(SelectionContextBase source)
                {
                    bool canPaste = source.CurrentSettings.Count == 1;
                    canPaste = canPaste && source.CurrentSettings[0].Count == 1;
                    canPaste = canPaste && _values.Count >= 1 && _values[0] != null;
                    if (canPaste)
                    {
                        //We can only ripple to a matching field name
                        String fieldName = _values[0].FieldInformation.Name;
                        foreach (FieldValuePair pair in _values)
                        {
                            if (pair != null && !pair.FieldInformation.Name.Equals(fieldName))
                            {
                                canPaste = false;
                                break;
                            }
                        }
                    }
                    return canPaste;
                }

                /// <summary>
                /// Copies the VOUT mode and VOUT command first, then chooses a copy type and walks
                /// every destination row. Exponent changes are gathered per page and reported in
                /// one notice at the end.
                /// </summary>
                public override void CopyValuesFrom(SelectionContextBase source)
                {
                    // Keyed by page, so several rows on the same page give only one warning entry.
                    Dictionary<IPageRef, ExponentCopy> exponentWarnings = new Dictionary<IPageRef, ExponentCopy>();

                    //When we do our copy, exponents are very important, so we
                    //  will check for a vout mode first.
                    FieldValuePair srcPair = findVoutModeValue(source.CurrentSettings[0]);
                    // Both helper results are checked for null, so a source without these fields
                    // skips the step.
                    FieldValuePair srcVoutPair = findVoutValue(source.CurrentSettings[0]);
                    // The mode is copied to any destination row named VOUT_MODE or
                    // VOUT_MODE_LT8665S. This happens before the general loop below, so later rows
                    // on those pages are written after the exponent is set.
                    if ((srcPair != null) && (srcPair.CurrentValue != null))
                    {
                        foreach (FieldValuePair destPair in _values)
                        {
                            if ((destPair != null) && ((destPair.FieldInformation.Name == CltPmbusCommand.VOUT_MODE.Name) || (destPair.FieldInformation.Name == CltPmbusCommand.VOUT_MODE_LT8665S.Name)))
                            {
                                destPair.CopyValueFrom(srcPair);
                            }
                        }
                    }

                    // VOUT_COMMAND is copied next, after the mode, so the command value is set
                    // once the exponent is in place.
                    if ((srcVoutPair != null) && (srcVoutPair.CurrentValue != null))
                    {
                        foreach (FieldValuePair destPair in _values)
                        {
                            if ((destPair != null) && (destPair.FieldInformation.Name == CltPmbusCommand.VOUT_COMMAND.Name))
                            {
                                destPair.CopyValueFrom(srcVoutPair);
                            }
                        }
                    }
                    // Distinct source field names. Duplicates are dropped, so a source with two
                    // VOUT_COMMAND rows counts as one name.
                    List<string> srcFieldNames = new List<string>();
                    foreach (FieldValuePair pair in source.CurrentSettings[0])
                    {
                        string fieldName = pair.FieldInformation.Name;
                        if (!srcFieldNames.Contains(fieldName))
                        {
                            srcFieldNames.Add(fieldName);
                        }
                    }
                    // Collects the distinct destination names, skipping nulls, and notes whether
                    // any destination name also appears in the source.
                    bool anyMatchingSrcProps = false;
                    List<string> destFieldNames = new List<string>();
                    foreach (FieldValuePair pair in _values)
                    {
                        if (pair != null)
                        {
                            string fieldName = pair.FieldInformation.Name;
                            if (!destFieldNames.Contains(fieldName))
                            {
                                destFieldNames.Add(fieldName);
                            }
                            if (srcFieldNames.Contains(fieldName))
                            {
                                anyMatchingSrcProps = true;
                            }
                        }
                    }
                    // If the source has no more distinct names than the destination, rows repeat
                    // by position. Otherwise name matching is used when any name overlaps, and
                    // positional repeat is used when none does. For example, source {VOUT_COMMAND,
                    // VOUT_MAX} and destination {VOUT_COMMAND} give 2 > 1 with a match, so only
                    // VOUT_COMMAND is copied.
                    eCopyType copyType;
                    if (srcFieldNames.Count <= destFieldNames.Count)
                    {
                        copyType = eCopyType.RepeatSourceListToDestByNumber;
                    }
                    else
                    {
                        copyType = (anyMatchingSrcProps)
                            ? eCopyType.MatchedDest
                            : eCopyType.RepeatSourceListToDestByNumber;
                    }

                    // This is the raw row count of the source page, duplicates included, so the
                    // positional cycle covers every source row.
                    int numPropertiesPerPage = source.CurrentSettings[0].Count;
                    // The index i moves forward only in the positional branch, and it also moves
                    // forward for null destination rows, which keeps i lined up with _values.
                    int i = 0;
                    foreach (FieldValuePair destPair in _values)
                    {
                        // Each destination row is compared with every source row, so a source
                        // holding the same name twice writes that row twice and the last match
                        // wins.
                        if (copyType == eCopyType.MatchedDest)
                        {
                            foreach (FieldValuePair srcPair2 in source.CurrentSettings[0])
                            {
                                if ((destPair != null) && (srcPair2.FieldInformation.Name == destPair.FieldInformation.Name))
                                {
                                    //Exponent special case - if we're copying a 16 bit float, and the exponents don't match,
                                    //  show a warning.
                                    if (destPair.DataType == PmBusDataValue.eDataType.LinearFloat16 && destPair.WorkingModes.VoutExponentValue == 0)
                                        if (destPair.WorkingModes.VoutExponentValue != srcPair2.WorkingModes.VoutExponentValue)
                                        {
                                            // The first change on a page stores the old exponent.
                                            // Later changes on that page only overwrite
                                            // NewExponent, so the warning shows the earliest old
                                            // value and the latest new value.
                                            if (!exponentWarnings.ContainsKey(destPair.Wrapper.PageRef))
                                                exponentWarnings.Add(destPair.Wrapper.PageRef, new ExponentCopy(destPair.WorkingModes.VoutExponentValue, destPair.Wrapper.PageRef));
                                            exponentWarnings[destPair.Wrapper.PageRef].NewExponent = srcPair2.WorkingModes.VoutExponentValue;
                                            // The destination takes the source's exponent before
                                            // its value is copied, so the value is read in the
                                            // source's scale.
                                            destPair.WorkingModes.VoutExponentValue = srcPair2.WorkingModes.VoutExponentValue;
                                        }

                                    destPair.CopyValueFrom(srcPair2);
                                }
                            }
                        }
                        else if (copyType == eCopyType.RepeatSourceListToDestByNumber)
                        {
                            // Maps the destination position into the source cycle. For example,
                            // with 2 source rows and 5 destination rows, srcIndex runs 0, 1, 0, 1,
                            // 0.
                            int srcIndex = i % numPropertiesPerPage;
                            if (_values.Count > srcIndex && _values[i] != null)
                            {
                                //Exponent special case check
                                if (_values[i].DataType == PmBusDataValue.eDataType.LinearFloat16 && _values[i].WorkingModes.VoutExponentValue == 0)
                                    if (_values[i].WorkingModes.VoutExponentValue != source.CurrentSettings[0][srcIndex].WorkingModes.VoutExponentValue)
                                    {
                                        // Uses the same per-page bookkeeping as the matched
                                        // branch: the old exponent is recorded once, and the new
                                        // exponent tracks the last change.
                                        if (!exponentWarnings.ContainsKey(_values[i].Wrapper.PageRef))
                                            exponentWarnings.Add(_values[i].Wrapper.PageRef, new ExponentCopy(_values[i].WorkingModes.VoutExponentValue, _values[i].Wrapper.PageRef));
                                        exponentWarnings[_values[i].Wrapper.PageRef].NewExponent = source.CurrentSettings[0][srcIndex].WorkingModes.VoutExponentValue;
                                        _values[i].WorkingModes.VoutExponentValue = source.CurrentSettings[0][srcIndex].WorkingModes.VoutExponentValue;

                                    }

                                _values[i].CopyValueFrom(source.CurrentSettings[0][srcIndex]);
                                _values[i].CopyValueFrom(source.CurrentSettings[0][srcIndex]);
                            }
                            i++;
                        }
                    }

                    // Warnings are shown only if some exponent changed. Each page is found by
                    // walking every user-visible chip's device pages, so the warning text can use
                    // the page name.
                    if (exponentWarnings.Count > 0)
                    {
                        StringBuilder verboseExponentInfo = new StringBuilder();
                        IList<IChip> allChips = ObjectFactory.GetInstance<IProjectHierarchy>().AllUserVisibleChips.ToList();
                        foreach (IChip chip in allChips)
                        {
                            foreach (IDevicePage devPage in chip.DevicePages)
                            {
                                if (exponentWarnings.ContainsKey(devPage.PageRef))
                                {
                                    exponentWarnings[devPage.PageRef].Page = devPage;
                                }
                            }
                        }
                        verboseExponentInfo.AppendLine(Properties.Resources.ExponentWarningHeader);
                        foreach (ExponentCopy warning in exponentWarnings.Values)
                        {
                            // Writes one line per affected page, using the page name, the old
                            // exponent and the new exponent.
                            verboseExponentInfo.AppendFormat(Properties.Resources.ExponentWarningItem, warning.Page.Name, warning.OldExponent, warning.NewExponent);
                        }
                        ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateInfo(Properties.Resources.PasteExponentWarning, verboseExponentInfo.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Pairs a design-rule-check result with the device page it refers to and a reference name.
        /// All three are set in the constructor and are read-only afterward.
        /// </summary>
        public class ReferencedDRCResult
        {
            private string _referenceName;
            private IDevicePage _page;
            private DRCResult _result;

            public ReferencedDRCResult(IDevicePage page, string referenceName, DRCResult result)
            {
                _referenceName = referenceName;
                _result = result;
                _page = page;
            }


            public IDevicePage Page
            {
                get
                {
                    return _page;
                }
            }


            public string ReferenceName
            {
                get
                {
                    return _referenceName;
                }
            }

            public DRCResult Result
            {
                get
                {
                    return _result;
                }
            }
        }

        /// <summary>
        /// Holds errors, warnings and performance warnings in separate lists. FullList merges them
        /// according to the user's preferences, and TruncatedList limits the merge to 20 entries.
        /// </summary>
        public class DRCResults
        {
            #region Non-public member data
            private List<ReferencedDRCResult> _referencedWarnings;
            private List<ReferencedDRCResult> _referencedErrors;
            private List<ReferencedDRCResult> _referencedPerformanceWarnings;
            #endregion

            public DRCResults(List<ReferencedDRCResult> referencedWarnings, List<ReferencedDRCResult> referencedErrors, List<ReferencedDRCResult> referencedPerformanceWarnings)
            {
                _referencedWarnings = referencedWarnings;
                _referencedErrors = referencedErrors;
                _referencedPerformanceWarnings = referencedPerformanceWarnings;
            }

            /// <summary>
            /// Caps the reported count at 20. For example, 35 violations give 20 and 7 give 7.
            /// </summary>
            public int NumTruncatedViolations
            {
                get
                {
                    return Math.Min(NumTotalViolations, 20);
                }
            }

            /// <summary>
            /// Builds a new list on each call, with errors always first, then warnings and then
            /// performance warnings, each unless its class is set to be ignored. Because the list
            /// is new, changing it leaves the stored lists as they are.
            /// </summary>
            public List<ReferencedDRCResult> FullList
            {
                get
                {
                    List<ReferencedDRCResult> ret = new List<ReferencedDRCResult>();
                    ret.AddRange(_referencedErrors);
                    if (!AppPreferences.Instance.IgnoreWarningClassDRCs)
                    {
                        ret.AddRange(_referencedWarnings);
                    }
                    if (!AppPreferences.Instance.IgnorePerformanceClassDRCs)
                    {
                        ret.AddRange(_referencedPerformanceWarnings);
                    }
                    return ret;
                }
            }

            /// <summary>
            /// Calling NumTotalViolations and NumTruncatedViolations each rebuilds FullList. With
            /// more than 20 entries, everything from index 20 on is removed from this copy; for
            /// example, 25 entries keep the first 20.
            /// </summary>
            public List<ReferencedDRCResult> TruncatedList
            {
                get
                {
                    List<ReferencedDRCResult> drcResultList = FullList;
                    if (NumTotalViolations > NumTruncatedViolations)
                    {
                        drcResultList.RemoveRange(20, drcResultList.Count - 20);
                    }
                    return drcResultList;
                }
            }

            /// <summary>
            /// Counts only the classes that the preferences currently include, so the total changes
            /// when those settings change.
            /// </summary>
            public int NumTotalViolations
            {
                get
                {
                    return FullList.Count;
                }
            }

            /// <summary>
            /// These accessors return the stored lists themselves, with no preference filtering.
            /// </summary>
            public List<ReferencedDRCResult> ReferencedWarnings
            {
                get
                {
                    return _referencedWarnings;
                }
            }

            public List<ReferencedDRCResult> ReferencedErrors
            {
                get
                {
                    return _referencedErrors;
                }
            }

            public List<ReferencedDRCResult> ReferencedPerformanceWarnings
            {
                get
                {
                    return _referencedPerformanceWarnings;
                }
            }
        }

        /// <summary>
        /// Script log whose only output is appended text written to the console; clear, status and
        /// update do nothing.
        /// </summary>
        public class programScriptLog : IScriptLog
        {
            public void clearLog()
            {
            }

            public void setLogStatus(eLogStatus status)
            {
            }

            public void appendLogText(string text)
            {
                System.Console.WriteLine(text);
            }

            public void updateLog()
            {
            }
        }
        /// <summary>
        /// Starts with an empty rail address substitution map; the board base field is left at its
        /// default.
        /// </summary>
        public class BoardResolutionResult
        {

            private int _boardBase;

            private Dictionary<int, int> _railAddressSubstitutions;

            public BoardResolutionResult()
            {
                _railAddressSubstitutions = new Dictionary<int, int>();
            }
        }

        /// <summary>
        /// Built with one empty BoardResolutionResult per demo-board part number found in the
        /// enumeration results. AnyConflicts stays at its default false unless something assigns
        /// it.
        /// </summary>
        public class DemoBoardAddressResolutionResults
        {
            private bool _anyConflicts;

            private Dictionary<int, BoardResolutionResult> _boardResults;
            /// <summary>
            /// Only the keys of the enumeration results are used; the scan data in each entry is
            /// not read here.
            /// </summary>
            public DemoBoardAddressResolutionResults(Dictionary<int, DemoBoardEnumResults> allBoardEnumResults)
            {
                _boardResults = new Dictionary<int, BoardResolutionResult>();
                foreach (int demoBoardPartNum in allBoardEnumResults.Keys)
                {
                    BoardResolutionResult result = new BoardResolutionResult();
                    _boardResults[demoBoardPartNum] = result;
                }
            }

            /// <summary>
            /// The private constructor leaves the board map empty.
            /// </summary>
            private DemoBoardAddressResolutionResults()
            {
                _boardResults = new Dictionary<int, BoardResolutionResult>();
            }

            /// <summary>
            /// Neither constructor sets this flag.
            /// </summary>
            public bool AnyConflicts
            {
                get
                {
                    return _anyConflicts;
                }
            }

            /// <summary>
            /// Returns the live dictionary, so callers can add or replace board entries.
            /// </summary>
            public Dictionary<int, BoardResolutionResult> BoardResults
            {
                get
                {
                    return _boardResults;
                }
            }
        }

        public partial class DemoBoardEnumResults
        {
            /// <summary>
            /// Address and chip-type collections for one demo board. Every collection is created
            /// empty, so none of them is null after construction.
            /// </summary>
            private List<int> _railOrChannelAddresses;

            private List<int> _nonPmBusAddresses;
            private Dictionary<int, eMfrType> _chipTypes;

            private List<int> _actualGlobalAddressAcks;

            private List<int> _ackedAddresses;



            /// <summary>
            /// After the empty list is made, the acked list is replaced by the caller's list
            /// itself, so later changes made through either reference are seen by both.
            /// </summary>
            public DemoBoardEnumResults(List<int> ackedAddresses)
            {
                _railOrChannelAddresses = new List<int>();
                _nonPmBusAddresses = new List<int>();
                _chipTypes = new Dictionary<int, eMfrType>();
                _actualGlobalAddressAcks = new List<int>();
                _ackedAddresses = new List<int>();
                _ackedAddresses = ackedAddresses;
            }

            /// <summary>
            /// Private constructor that gives every collection, the acked list included, a fresh
            /// empty instance.
            /// </summary>
            private DemoBoardEnumResults()
            {
                _railOrChannelAddresses = new List<int>();
                _nonPmBusAddresses = new List<int>();
                _chipTypes = new Dictionary<int, eMfrType>();
                _actualGlobalAddressAcks = new List<int>();
                _ackedAddresses = new List<int>();
            }

        }
        #endregion
    }
}
