/*
 * Wraps a tree node (ILeaf) and a subject string as the key for a screen, and answers what kind of
 * node it is and which device page stands for it. CreatePresenter runs ScreenBuilder, a visitor
 * that the node calls back through AcceptVisitor; each callback except the hierarchy one ends by
 * starting a device page presenter. The chip and group callbacks set the application controller's
 * DisallowChangeSelected flag during the switch and clear it in finally. Equality and hashing
 * combine node and subject.
 */
using System;
using OBDEREN.PRINOMEX.UserInterface.Suites;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow
{
    public class ScreenSubject : IScreenSubject
    {
        /// <summary>
        /// Subject used when only a node is given.
        /// </summary>
        public static readonly string EDIT = "edit";
        private ILeaf _leaf;
        private string _subject;

        public ScreenSubject(ILeaf leaf, string subject)
        {
            _leaf = leaf;
            _subject = subject;
        }

        public ScreenSubject(ILeaf leaf)
            : this(leaf, EDIT)
        {
        }

        #region IScreenSubject Members

        public bool IsDevicePage
        {
            get { return _leaf is IDevicePage; }
        }

        public bool IsDeviceChip
        {
            get { return _leaf is IChip; }
        }

        public IDevicePage DevicePage
        {
            get
            {
                // The checks run in order, so a node matching several types takes the first
                // branch. A chip, rail or page yields a page, as does a group whose
                // FirstDevicePage is not null. Any other node gives null, and a chip with no pages
                // throws at index 0.
                if (_leaf is IChip)
                    return (_leaf as IChip).DevicePages[0];
                else if (_leaf is IGroup)
                    return (_leaf as IGroup).FirstDevicePage;
                else if (_leaf is MultiphaseRailGroup)
                {
                    return (_leaf as MultiphaseRailGroup).MemberChannels[0];
                }
                else if (_leaf is IDevicePage)
                    return _leaf as IDevicePage;



                return null;
            }
        }

        public bool IsGroup
        {
            get { return _leaf is IGroup; }
        }

        /// <summary>
        /// Chips and pages count even without checking their contents. A group counts only if it
        /// has a first page, and every other node gives false.
        /// </summary>
        public bool HasAnyDevicePages
        {
            get
            {
                if (IsDeviceChip)
                    return true;
                if (IsDevicePage)
                    return true;
                if (IsGroup && (_leaf as IGroup).FirstDevicePage != null)
                    return true;
                return false;
            }
        }

        public IGroup Group
        {
            get
            {
                if (_leaf is IGroup)
                    return _leaf as IGroup;
                return null;
            }
        }

        public bool IsHierarchy
        {
            // True for any node that is not a group, page or chip, including a null node.
            get { return !IsGroup && !IsDevicePage && !IsDeviceChip; } 
        }

        #endregion

        public override int GetHashCode()
        {
            // A null part counts as 0, so with no node and no subject the hash is 0.
            return (_leaf != null ? _leaf.GetHashCode() : 0) + 29 * (_subject != null ? _subject.GetHashCode() : 0);
        }

        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            ScreenSubject other = obj as ScreenSubject;
            if (other == null)
                return false;
            // When this node is null the nodes are not compared, and the subjects alone decide.
            if (_leaf != null && !Object.Equals(_leaf, other._leaf))
                return false;
            if (!Object.Equals(_subject, other._subject))
                return false;
            return true;
        }

        public override string ToString()
        {
            return _subject + ":" + (_leaf != null ? _leaf.ToString() : "<unavailable>");
        }

        public virtual IPresenter CreatePresenter()
        {
            // A new builder for each call, because the builder holds the presenter it produces.
            ScreenBuilder builder = new ScreenBuilder(_leaf);
            return builder.BuildPresenter();
        }

        internal class ScreenBuilder : IVisitor
        {
            private readonly ILeaf _leaf;
            private IPresenter _presenter;

            public ScreenBuilder(ILeaf leaf)
            {
                _leaf = leaf;
            }

            public IPresenter BuildPresenter()
            {
                // The node calls back one Process method, which sets _presenter. ProcessHierarchy
                // sets nothing, so a hierarchy node gets null.
                _leaf.AcceptVisitor(this);
                return _presenter;
            }

            #region IVisitor Members

            public void ProcessHierarchy(IProjectHierarchy hierarchy)
            {
            }

            public void ProcessChip(IChip chip)
            {
                IApplicationController appController = ObjectFactory.GetInstance<IApplicationController>();

                IScreenSubject previousScreenSubject = appController.LastScreenSubject;
                // Only when the last subject was a page on this same chip is its page number
                // carried over.
                bool isSameChip = false;
                // The earlier page number is carried over only when the last subject was a device
                // page on this same chip.
                if(previousScreenSubject != null && 
                    !ReferenceEquals(previousScreenSubject,this) &&
                    previousScreenSubject.IsDevicePage &&
                    ReferenceEquals(chip, previousScreenSubject.DevicePage.Chip))
                {
                    isSameChip = true;
                }
                
                try
                {
                    // Raised during the page switch and cleared in finally, even if the switch
                    // throws.
                    appController.DisallowChangeSelected = true;
                    int newPageNumber = 0;
                    if (isSameChip && previousScreenSubject!= null && previousScreenSubject.IsDevicePage)
                    {
                        // PageNum is used directly as the index into DevicePages. If the previous
                        // page was page 2 of this chip, DevicePages[2] opens; otherwise page 0
                        // opens.
                        newPageNumber = previousScreenSubject.DevicePage.PageRef.PageNum;
                    }

                    ProcessDevicePage(chip.DevicePages[newPageNumber]);
                }
                finally
                {
                    appController.DisallowChangeSelected = false;
                }

                // Log the select of a chip
                // LorveRia Analytics
                AppObservability.Instance.AddLogEntry(AppObservability.LogEventType.select, new string[] { chip.GetChipInfo.ModelName });
            }

            public void ProcessDevicePage(IDevicePage devicePage)
            {
                // The presenter starts editing the page before it is stored as the result.
                IDevicePagePresenter presenter = ObjectFactory.GetInstance<IDevicePagePresenter>();
                presenter.StartEditing(devicePage);
                _presenter = presenter;
            }

            public void ProcessRail(MultiphaseRailGroup rail)
            {
                // Ideally we would show the rail page, then we could get rid of this method
                ProcessDevicePage(rail.MemberChannels[0]);
            }

            public void ProcessGroup(IGroup group)
            {
                // Temporary measure.  Should simply show the combined status registers, etc without going so far as to 
                // switch to a different page within one of the member devices
                IApplicationController appController = ObjectFactory.GetInstance<IApplicationController>();
                try
                {
                    // The same flag pattern as ProcessChip, around opening the group's first page.
                    appController.DisallowChangeSelected = true;
                    ProcessDevicePage(group.FirstDevicePage);
                }
                finally
                {
                    appController.DisallowChangeSelected = false;
                }
            }

            #endregion
        }
    }
}
