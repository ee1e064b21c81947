/*
 * Collects the fault and warning entries for one chip and its pages and renders them as a text
 * report. FaultGroupList holds FaultInfo entries, each pairing an eChannelFaults value with a
 * fault-or-warning tag, and drops None values. PageFaultList owns one fault group and one warning
 * group for a single page. ChipFaultList holds the chip-level groups plus one PageFaultList per
 * page added. Callers fill a ChipFaultList through its Add methods, then read AnyFaults or
 * ToString, which walk the chip groups and then each page's groups.
 */
using System.Collections.Generic;
using System.Linq;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class FaultGroupList
    {
        /// <summary>
        /// Entries are kept in insertion order, and ToString lists them in that order.
        /// </summary>
        private List<FaultInfo> _faultList;
        private IChip _chip;
        /// <summary>
        /// Null marks a chip-level group, which is what IsChipLevel tests.
        /// </summary>
        private IDevicePage _page;

        #region Constructors

        public FaultGroupList(IChip chip, IDevicePage page)
        {
            _faultList = new List<FaultInfo>();
            _chip = chip;
            _page = page;
        }
        #endregion

        #region Properties

        public bool IsChipLevel
        {
            get
            {
                return _page == null;
            }
        }

        public string GroupReferenceString
        {
            get
            {
                if (IsChipLevel)
                {
                    return string.Format("Chip {0}", _chip.Name);
                }
                else
                {
                    return string.Format("Chip {0}", _page.Name);
                }
            }
        }

        /// <summary>
        /// Counts stored entries only; None values passed to AddFault or AddWarning never raise it.
        /// </summary>
        public int Length
        {
            get { return _faultList.Count; }
        }
        #endregion

        #region Public functions

        public void AddFault(eChannelFaults fault)
        {
            // None is dropped here, so an empty value adds no entry and leaves Length at zero.
            if (fault != eChannelFaults.None)
            {
                _faultList.Add(new FaultInfo(eFaultType.Fault, fault));
            }
        }

        public void AddWarning(eChannelFaults warn)
        {
            if (warn != eChannelFaults.None)
            {
                _faultList.Add(new FaultInfo(eFaultType.Warning, warn));
            }
        }

        /// <summary>
        /// Joins each entry's ShortFaultString with ", ": entries X and Y give "X, Y", and an empty
        /// group gives an empty string.
        /// </summary>
        public override string ToString()
        {
            List<string> strList = new List<string>();
            foreach (FaultInfo fault in _faultList)
            {
                strList.Add(fault.ShortFaultString);
            }
            return string.Join(", ", strList.ToArray());
        }

        #endregion
    }

    public class FaultInfo
    {
        #region Fields

        private eChannelFaults _fault;
        private eFaultType _faultType;

        #endregion

        #region Constructor

        public FaultInfo(eFaultType faultType, eChannelFaults fault)
        {
            _faultType = faultType;
            _fault = fault;
        }
        #endregion

        #region Public Properties

        public eChannelFaults Fault
        {
            get
            {
                return _fault;
            }
        }

        public eFaultType FaultType
        {
            get
            {
                return _faultType;
            }
        }
        #endregion

        #region Public Virtual Properties

        /// <summary>
        /// The base text is the enum value's ToString result; subclasses may override it.
        /// </summary>
        public virtual string ShortFaultString
        {
            get
            {
                return _fault.ToString();
            }
        }
        #endregion

    }

    public class PageFaultList
    {
        private IDevicePage _page;
        private FaultGroupList _pageFaults;
        private FaultGroupList _pageWarnings;

        /// <summary>
        /// The page must not be null because page.Chip is read here, so both groups are page-level
        /// and IsChipLevel is false for them.
        /// </summary>
        public PageFaultList(IDevicePage page)
        {
            _page = page;
            _pageFaults = new FaultGroupList(page.Chip, page);
            _pageWarnings = new FaultGroupList(page.Chip, page);
        }

        #region Public Properties

        public FaultGroupList PageFaults
        {
            get
            {
                return _pageFaults;
            }
        }

        public FaultGroupList PageWarnings
        {
            get
            {
                return _pageWarnings;
            }
        }

        /// <summary>
        /// True once at least one non-None fault has been added through AddPageFaults.
        /// </summary>
        public bool AnyFaults
        {
            get
            {
                return (_pageFaults != null && _pageFaults.Length > 0) ? true : false;
            }
        }

        public IDevicePage Page
        {
            get
            {
                return _page;
            }
        }

        public bool AnyWarnings
        {
            get
            {
                return (_pageWarnings != null && _pageWarnings.Length > 0) ? true : false;
            }
        }
        #endregion

        #region Public Functions

        /// <summary>
        /// Each value yielded by FaultUtils.splitFaults becomes a fault entry, and AddFault drops
        /// None values; repeated calls append to the same group.
        /// </summary>
        public void AddPageFaults(eChannelFaults faults)
        {
            foreach (eChannelFaults f in FaultUtils.splitFaults(faults))
            {
                _pageFaults.AddFault(f);
            }
        }

        /// <summary>
        /// Same as AddPageFaults, but entries go to the warning group and are tagged as warnings.
        /// </summary>
        public void AddPageWarnings(eChannelFaults faults)
        {
            foreach (eChannelFaults f in FaultUtils.splitFaults(faults))
            {
                _pageWarnings.AddWarning(f);
            }
        }

        #endregion
    }

    public class ChipFaultList
    {
        private IChip _chip;
        /// <summary>
        /// _chipFaults and _chipWarnings stay null until their matching Add method runs, so
        /// ChipFaults and ChipWarnings can return null; the any-helpers below check for that.
        /// </summary>
        private FaultGroupList _chipFaults;
        private FaultGroupList _chipWarnings;
        /// <summary>
        /// Gets one entry per AddPageFaultsAndWarnings call, in call order.
        /// </summary>
        private List<PageFaultList> _pageFaultsAndWarnings;

        public ChipFaultList(IChip chip)
        {
            _pageFaultsAndWarnings = new List<PageFaultList>();
            _chip = chip;
        }

        #region Public Properties

        public FaultGroupList ChipFaults
        {
            get
            {
                return _chipFaults;
            }
        }

        public FaultGroupList ChipWarnings
        {
            get
            {
                return _chipWarnings;
            }
        }

        /// <summary>
        /// True if there are chip-level faults or any page has faults; warnings do not count here.
        /// </summary>
        public bool AnyFaults
        {
            get
            {
                return (anyChipFaults || anyPageFaults);
            }
        }

        #endregion

        #region Helper Properties

        private bool anyChipFaults
        {
            get
            {
                if (_chipFaults != null && _chipFaults.Length > 0)
                {
                    return true;
                }

                return false;
            }
        }

        private bool anyChipWarnings
        {
            get
            {
                if (_chipWarnings != null && _chipWarnings.Length > 0)
                {
                    return true;
                }

                return false;
            }
        }

        private bool anyPageFaults
        {
            get
            {
                // Returns at the first page that has faults; an empty list gives false.
                if (_pageFaultsAndWarnings == null || _pageFaultsAndWarnings.Count == 0)
                {
                    return false;
                }
                foreach (PageFaultList pageFaultList in _pageFaultsAndWarnings)
                {
                    if (pageFaultList.AnyFaults)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        private bool anyPageWarnings 
        {
            get{

                if (_pageFaultsAndWarnings == null || _pageFaultsAndWarnings.Count == 0)
                {
                    return false;
                }
                foreach (PageFaultList pageFaultList in _pageFaultsAndWarnings)
                {
                    if (pageFaultList.AnyWarnings)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Used only by ToString, so that a chip with warnings but no faults still gets a report.
        /// </summary>
        private bool anyWarnings
        {
            get
            {
                return (anyChipWarnings || anyPageWarnings);
            }
        }
        #endregion

        #region Public Functions

        /// <summary>
        /// Builds a new group each call, replacing any earlier one, so only the faults from the
        /// last call remain.
        /// </summary>
        public void AddChipLevelFaults(eChannelFaults faults)
        {
            _chipFaults = new FaultGroupList(_chip, null);

            foreach (eChannelFaults fault in FaultUtils.splitFaults(faults))
            {
                _chipFaults.AddFault(fault);
            }
        }


        /// <summary>
        /// Follows the same replacement rule as AddChipLevelFaults, but takes its entries from
        /// faults.AllSetItems instead of FaultUtils.splitFaults.
        /// </summary>
        public void AddChipLevelFaultsBitArray(ChannelFaults faults)
        {
            _chipFaults = new FaultGroupList(_chip, null);

            foreach (eChannelFaults fault in faults.AllSetItems)
            {
                _chipFaults.AddFault(fault);
            }
        }

        /// <summary>
        /// Replaces any earlier chip warning group, so only the warnings from the last call are
        /// kept.
        /// </summary>
        public void AddChipLevelWarnings(eChannelFaults faults)
        {
            _chipWarnings = new FaultGroupList(_chip, null);

            foreach (eChannelFaults fault in FaultUtils.splitFaults(faults))
            {
                _chipWarnings.AddWarning(fault);
            }
        }

        /// <summary>
        /// Always appends a fresh PageFaultList, so adding the same page twice keeps both entries
        /// and ToString lists that page twice.
        /// </summary>
        public void AddPageFaultsAndWarnings(IDevicePage page, eChannelFaults faults, eChannelFaults warnings)
        {
            PageFaultList pageFaultWarn = new PageFaultList(page);
            pageFaultWarn.AddPageFaults(faults);
            pageFaultWarn.AddPageWarnings(warnings);

            _pageFaultsAndWarnings.Add(pageFaultWarn);
        }

        /// <summary>
        /// With no faults and no warnings this returns "No Faults". Otherwise it appends sections
        /// in this order: chip faults, each faulting page in insertion order, chip warnings, then
        /// each page with warnings, and every line ends in "\n". For example, chip faults X, Y plus
        /// page P with warning Z give "Faults for Chip at &lt;NameWithoutAddress&gt;: X,
        /// Y\nWarnings for Page P: Z\n".
        /// </summary>
        public override string ToString()
        {
            string retStr = "No Faults";
            if ((this.AnyFaults == true) || (this.anyWarnings == true))
            {
                retStr = string.Empty;
                if (this.anyChipFaults)
                {
                    retStr += string.Format("Faults for Chip at {0}: {1}\n", _chip.NameWithoutAddress, _chipFaults.ToString());
                }

                if (anyPageFaults == true)
                {
                    foreach (PageFaultList pageFaultList in _pageFaultsAndWarnings)
                    {
                        if (pageFaultList.AnyFaults)
                        {
                            retStr += string.Format("Faults for Page {0}: {1}\n", pageFaultList.Page.Name, pageFaultList.PageFaults.ToString());
                        }
                    }
                }

                // The leading "\n" adds a blank line before the chip warnings only when they
                // exist; page warnings have no such separator.
                if (this.anyChipWarnings)
                {
                    retStr += string.Format("\nWarnings for Chip on {0}: {1}\n", _chip.NameWithoutAddress, _chipWarnings.ToString());
                }

                if (anyPageWarnings == true)
                {
                    foreach (PageFaultList pageFaultList in _pageFaultsAndWarnings)
                    {
                        if (pageFaultList.AnyWarnings)
                        {
                            retStr += string.Format("Warnings for Page {0}: {1}\n", pageFaultList.Page.Name, pageFaultList.PageWarnings.ToString());
                        }
                    }
                }
            }

            return retStr;
        }
        #endregion
    }
}
