/*
 * Reboots every user-visible chip in the project hierarchy of the selected leaf. Each Process
 * method, in this class and in its two private visitors, maps the leaf to its hierarchy and works
 * there. The label counts the visible chips, CheckValid admits the command only when the hierarchy
 * has children and something is online, found and able to reboot, and ResetVisitor reboots the
 * chips one by one. Execute holds the hierarchy's comms lock and the subject's temporary
 * connection during the reset, then refreshes the parent node and shows any exception in a message
 * box.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using Linear.Common;
using System;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    [SepBefore]
    public class RebootDradaViaand : CommandBase, IValidatedCommand, ICommand, IVisitor, IEmphasisCommand
    {
        private readonly ITreeNode _node;
        private readonly TaggedLeaf _subject;
        public RebootDradaViaand(ITreeNode node, TaggedLeaf subject)
        {
            _node = node;
            _subject = subject;
        }

        public ITreeNode Node => this._node;

        public TaggedLeaf Subject => this._subject;
    

        public bool IsValid
        {
            get{
                CheckValid _v = new CheckValid();
                this._subject.AcceptVisitor(_v);
                return _v.Valid;
            }
        }


        public ButtonEmphasisState EmphasisLevel
        {
            // Always muted, whatever the online state.
            get { return ButtonEmphasisState.Muted; }
        }

        public void ProcessHierarchy(IProjectHierarchy hierarchy)
        {
            // With a null hierarchy the label stays "Reboot " with a trailing space; otherwise,
            // for example, 3 visible chips give "Reboot Chips (3 Found)".
            _text = "Reboot ";
            if (hierarchy != null)
            {
                _text += string.Format("Chips ({0} Found)", hierarchy.NumUserVisibleChips);
            }
            

        }

        public void ProcessChip(IChip chip)
        {
            this.ProcessHierarchy(chip.Hierarchy);
        }


        public void ProcessDevicePage(IDevicePage devicePage)
        {
            this.ProcessHierarchy(devicePage.Hierarchy);
        }

        public void ProcessRail(MultiphaseRailGroup rail)
        {
            this.ProcessHierarchy(rail.Hierarchy);
        }

        public void ProcessGroup(IGroup group)
        {
            this.ProcessHierarchy(group.Hierarchy);
        }

        public override void Execute()
        {
            try
            {
                
                // The using blocks nest, so the comms lock is taken before the temporary
                // connection and released after it, and the parent refresh still runs under the
                // lock.
                using (this._subject.Hierarchy.DisposableLockWithComms)
                {
                    using (this._subject.TemporaryConnection)
                    {
                        this._subject.AcceptVisitor(new ResetVisitor());
                    }
                    this._node.RefreshParent();
                
                }
            }
            catch (Exception e)
            {
                // Catches exceptions from locking, connecting, rebooting or refreshing; the loop
                // stops at the failing chip, so chips rebooted before it stay rebooted.
                ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError("Could not reboot chips", string.Format("Exception: {0}", e.Message)));
            }
        }

        public override string Text
        {
            get
            {
                if (string.IsNullOrEmpty(_text))
                {
                    this._subject.AcceptVisitor(this);
                }
                return _text;
            }
        }

        public override OBDEREN.PRINOMEX.UserInterface.Graphics.Pictures Picture
        {
            get { return OBDEREN.PRINOMEX.UserInterface.Graphics.Pictures.MfrReset; }
        }

        private class ResetVisitor : IVisitor
        {

            public void ProcessHierarchy(IProjectHierarchy hierarchy)
            {
                foreach (IChip _chip in hierarchy.AllUserVisibleChips)
                {
                    // Chips that cannot reboot, or that have communication disabled, are skipped
                    // rather than failing the whole pass.
                    if (!_chip.GetChipInfo.SupportsReboot || !_chip.EnableCommunication) { continue; }

                    // Each reboot runs in its own temporary mux connection, which is disposed
                    // before the next chip.
                    using (_chip.UsingTemporaryMuxConnection)
                    {
                        _chip.RebootChip();
                        // After the reboot, the last-written cache is invalidated and cached
                        // writes are flagged as needed, both before the mux connection closes.
                        _chip.InvalidateLastWrittenCache();
                        _chip.MarkUpdateCacheWritesAsNeeded();
                    }

                }
            }

            public void ProcessChip(IChip chip)
            {
                this.ProcessHierarchy(chip.Hierarchy);
            }

            public void ProcessDevicePage(IDevicePage devicePage)
            {
                // Device pages reach the hierarchy through their chip.
                this.ProcessHierarchy(devicePage.Chip.Hierarchy);
            }

            public void ProcessRail(MultiphaseRailGroup rail)
            {
                this.ProcessHierarchy(rail.Hierarchy);
            }

            public void ProcessGroup(IGroup group)
            {
                this.ProcessHierarchy(group.Hierarchy);
            }
        }

        private class CheckValid : IVisitor
        {
            /// <summary>
            /// Stays false when the hierarchy has no children.
            /// </summary>
            private bool _valid = false;
            public bool Valid { get { return this._valid; } }
            public void ProcessHierarchy(IProjectHierarchy hierarchy)
            {
                if (hierarchy.Children.Length > 0)
                {
                    // Needs at least one online item and one found item, and then at least one
                    // chip that supports reboot; the second line can only keep or clear the first
                    // result.
                    this._valid = hierarchy.AnyOnline && hierarchy.AnyFound;
                    this._valid = _valid && hierarchy.AnyChipSupportsReboot();
                }
    
            }

            public void ProcessChip(IChip chip)
            {
                this.ProcessHierarchy(chip.Hierarchy);
            }

            public void ProcessDevicePage(IDevicePage devicePage)
            {
                this.ProcessHierarchy(devicePage.Chip.Hierarchy);
            }

            public void ProcessRail(MultiphaseRailGroup rail)
            {
                this.ProcessHierarchy(rail.Hierarchy);
            }

            public void ProcessGroup(IGroup group)
            {
                this.ProcessHierarchy(group.Hierarchy);
            }
        }
    }
}
