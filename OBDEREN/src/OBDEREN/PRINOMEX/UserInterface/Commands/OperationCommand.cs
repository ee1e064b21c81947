/*
 * Toggles the OPERATION setting of the pages reached from a tree node's subject. If every
 * inspected page is off, it sets them On; otherwise it sets them ImmediateOff. The subject is a
 * TaggedLeaf that accepts visitors, and each part of the command sends it a different one. IsValid
 * uses CheckValid to test the whole hierarchy. Text uses this command to build the confirmation
 * sentence. Execute uses OperationSetterVisitor to do the writes. The target value is recomputed
 * by a CurrentOperationChecker on every read of currentOperation, so Text and Execute agree only
 * while page states stay unchanged between them.
 */
using System;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    public class OperationCommand : CommandBase, IValidatedCommand, IVisitor
    {
        #region IValidatedCommand Members

        /// <summary>
        /// A new CheckValid starts with _valid false. Every one of its Process methods defers to
        /// the subject's hierarchy, so validity depends on the whole project, not just the selected
        /// node.
        /// </summary>
        public bool IsValid
        {
            get
            {
                CheckValid cv = new CheckValid();
                _subject.AcceptVisitor(cv);
                return cv.Valid;
            }
        }

        #endregion

        private readonly ITreeNode _node;
        public ITreeNode Node
        {
            get
            {
                return _node;
            }
        }

        private readonly TaggedLeaf _subject;

        public TaggedLeaf Subject
        {
            get { return _subject; }
        }

        public OperationCommand(ITreeNode node, TaggedLeaf subject)
        {
            _node = node;
            _subject = subject;
        }

        /// <summary>
        /// Each read walks the subject's pages again. For example, a chip with two pages, both
        /// SoftOff, yields On. If one page is On, the result is ImmediateOff.
        /// </summary>
        private eOperation currentOperation
        {
            get
            {
                CurrentOperationChecker cc = new CurrentOperationChecker();
                _subject.AcceptVisitor(cc);
                return cc.Operation;
            }
        }

        #region IVisitor Members

        /// <summary>
        /// Each Process method only fills _text, using the same sentence for every node kind. For
        /// example, a chip named U1 whose pages are all off gives "All channels on device U1 will
        /// be turned On".
        /// </summary>
        public void ProcessHierarchy(IProjectHierarchy hierarchy)
        {
            _text = String.Format("All channels on device {0} will be turned {1}", hierarchy.Name, currentOperation);
        }

        public void ProcessChip(IChip chip)
        {
            _text = String.Format("All channels on device {0} will be turned {1}", chip.Name, currentOperation);
        }

        public void ProcessDevicePage(IDevicePage devicePage)
        {
            _text = String.Format("All channels on device {0} will be turned {1}", devicePage.Name, currentOperation);
        }

        public void ProcessRail(MultiphaseRailGroup rail)
        {
            _text = String.Format("All channels on device {0} will be turned {1}", rail.Name, currentOperation);
        }

        public void ProcessGroup(IGroup group)
        {
            _text = String.Format("All channels on device {0} will be turned {1}", group.Name, currentOperation);
        }

        #endregion

        public override void Execute()
        {
            // The target is read once, before any write. Reading it after some pages had changed
            // could give a different value partway through.
            OperationSetterVisitor osv = new OperationSetterVisitor(currentOperation);
            // The OPERATION writes go to the chips, over a connection held for them, inside the
            // comms lock so that no poll changes the page between a PAGE and its OPERATION.
            using (_subject.Hierarchy.DisposableLockWithComms)
            using (_subject.TemporaryConnection)
            {
                _subject.AcceptVisitor(osv);
            }
            // Runs after both scopes are disposed, so the lock and connection are released before
            // the tree refreshes.
            _node.RefreshParent();
        }

        /// <summary>
        /// The sentence is built on first read and then cached. Later changes in page state do not
        /// update it unless _text is null or empty.
        /// </summary>
        public override string Text
        {
            get
            {
                if (string.IsNullOrEmpty(_text))
                {
                    _subject.AcceptVisitor(this);
                }
                return _text;
            }
        }

        /// <summary>
        /// The same picture is returned whether the command turns pages on or off.
        /// </summary>
        public override Pictures Picture
        {
            get { return Pictures.Delete; }
        }

        /// <summary>
        /// Carries one fixed operation down to the pages and writes it into each page's
        /// WorkingConfig. The cast throws InvalidCastException if a page's WorkingConfig is not a
        /// DevicePageWorkingConfig.
        /// </summary>
        private class OperationSetterVisitor : IVisitor
        {
            private eOperation _operationToSet;

            public OperationSetterVisitor(eOperation operationToSet)
            {
                _operationToSet = operationToSet;
            }

            #region IVisitor Members

            /// <summary>
            /// Only user-visible chips are written, the same set CurrentOperationChecker inspects
            /// for a hierarchy.
            /// </summary>
            public void ProcessHierarchy(IProjectHierarchy hierarchy)
            {
                foreach (IChip c in hierarchy.AllUserVisibleChips)
                {
                    ProcessChip(c);
                }
          
            }

            public void ProcessChip(IChip chip)
            {
                foreach (IDevicePage p in chip.DevicePages)
                {
                    ProcessDevicePage(p);
                }
           
            }

            public void ProcessDevicePage(IDevicePage devicePage)
            {
                ((DevicePageWorkingConfig)devicePage.WorkingConfig).OPERATION = _operationToSet;
            }

            /// <summary>
            /// A rail changes only its member channels, not the other pages on their chips.
            /// </summary>
            public void ProcessRail(MultiphaseRailGroup rail)
            {
                foreach (IDevicePage p in rail.MemberChannels)
                {
                    ProcessDevicePage(p);
                }

            }

            /// <summary>
            /// The group's chips and its own pages are changed, the same set the checker looks at.
            /// </summary>
            public void ProcessGroup(IGroup group)
            {
                foreach (IChip c in group.AllChips)
                {
                    ProcessChip(c);
                }

                foreach (IDevicePage p in group.Pages)
                {
                    ProcessDevicePage(p);
                }
            
            }

            #endregion
        }

        /// <summary>
        /// Validity rests only on the hierarchy that owns the subject, whatever the node kind.
        /// </summary>
        private class CheckValid : IVisitor
        {
            private bool _valid;

            public bool Valid
            {
                get { return _valid; }
            }

            #region IVisitor Members

            public void ProcessHierarchy(IProjectHierarchy hierarchy)
            {
                // A hierarchy with no children leaves _valid at its default of false.
                if (hierarchy.Children.Length > 0)
                {
                    _valid = hierarchy.AnyOnline && hierarchy.AnyFound;
                    // Because of &&, AnyChipSupportsOperation is called only when some chip is
                    // both online and found.
                    _valid = _valid && hierarchy.AnyChipSupportsOperation();
                }
            }

            public void ProcessChip(IChip chip)
            {
                ProcessHierarchy(chip.Hierarchy);
            }

            public void ProcessDevicePage(IDevicePage devicePage)
            {
                ProcessHierarchy(devicePage.Chip.Hierarchy);
            }

            public void ProcessRail(MultiphaseRailGroup rail)
            {
                ProcessHierarchy(rail.Hierarchy);

            }

            public void ProcessGroup(IGroup group)
            {
                ProcessHierarchy(group.Hierarchy);
            }

            #endregion

        }
    }

    /// <summary>
    /// Yields On when every inspected page is ImmediateOff or SoftOff, else ImmediateOff.
    /// </summary>
    public class CurrentOperationChecker : IVisitor
    {
        /// <summary>
        /// Starts true, so a subject with no pages at all reports On.
        /// </summary>
        private bool _allOff;

        public eOperation Operation
        {
            get { return _allOff ? eOperation.On : eOperation.ImmediateOff; }
        }

        public CurrentOperationChecker()
        {
            _allOff = true;
        }

        #region IVisitor Members

        /// <summary>
        /// The return inside the inner loop ends the whole scan at the first page that is not off,
        /// skipping the remaining chips.
        /// </summary>
        public void ProcessHierarchy(IProjectHierarchy hierarchy)
        {
            foreach(IChip chip in hierarchy.AllUserVisibleChips)
            {
                foreach (IDevicePage page in chip.DevicePages)
                {
                    if (!isOff(((DevicePageWorkingConfig)page.WorkingConfig).OPERATION))
                    {
                        _allOff = false;
                        return;
                    }
                }
            }
        }

        public void ProcessChip(IChip chip)
        {
            foreach (IDevicePage page in chip.DevicePages)
            {
                if (!isOff(((DevicePageWorkingConfig)page.WorkingConfig).OPERATION))
                {
                    _allOff = false;
                    return;
                }
            }
            return;
        }

        public void ProcessDevicePage(IDevicePage devicePage)
        {
            if (!isOff(((DevicePageWorkingConfig)devicePage.WorkingConfig).OPERATION))
            {
                _allOff = false;
                return;
            }
 
        }

        public void ProcessRail(MultiphaseRailGroup rail)
        {
            foreach (IDevicePage page in rail.MemberChannels)
            {
                if (!isOff(((DevicePageWorkingConfig)page.WorkingConfig).OPERATION))
                {
                    _allOff = false;
                    return;
                }
            }
        }

        /// <summary>
        /// The group's chips are checked first, then its own pages. A page reached both ways is
        /// simply checked twice.
        /// </summary>
        public void ProcessGroup(IGroup group)
        {
            foreach (IChip chip in group.AllChips)
            {
                foreach (IDevicePage page in chip.DevicePages)
                {
                    if (!isOff(((DevicePageWorkingConfig)page.WorkingConfig).OPERATION))
                    {
                        _allOff = false;
                        return;
                    }
                }
            }

            foreach (IDevicePage page in group.Pages)
            {
                if (!isOff(((DevicePageWorkingConfig)page.WorkingConfig).OPERATION))
                {
                    _allOff = false;
                    return;
                }
            }
        }

        #endregion


        /// <summary>
        /// Only ImmediateOff and SoftOff count as off; any other value counts as on.
        /// </summary>
        private bool isOff(eOperation op)
        {
            return op == eOperation.ImmediateOff || op == eOperation.SoftOff;
        }
    }
}
