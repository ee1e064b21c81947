/*
 * Removes a chip, or the first chip of a module group, through the application controller. The
 * first read of Text passes this object as a visitor to the subject, and the matching Process
 * method fills the shared _text label; later reads reuse it. IsValid admits only chips and module
 * groups, which are the two cases Execute acts on.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    public class DeleteCommand : CommandBase, ICommand, IVisitor, IValidatedCommand
    {
        private readonly ITreeNode _node;
        /// <summary>
        /// The leaf that both labels the command, through the visitor calls, and is removed by
        /// Execute.
        /// </summary>
        private readonly TaggedLeaf _subject;
        public DeleteCommand(ITreeNode node, TaggedLeaf subject)
        {
            _node = node;
            _subject = subject;
        }

        public ITreeNode Node => this._node;

        public TaggedLeaf Subject => this._subject;
    
        public void ProcessHierarchy(IProjectHierarchy hierarchy)
        {
            _text = "Delete this object for me please";
        }
        public void ProcessChip(IChip chip)
        {
            this._text = "Delete this chip: " + chip.NameWithoutAddress; 
        }
        public void ProcessDevicePage(IDevicePage devicePage)
        {
            _text = "Delete this object for me please";
        }
        public void ProcessRail(MultiphaseRailGroup rail)
        {
            _text = "Delete this object for me please";
        }
        public void ProcessGroup(IGroup group)
        {
            // Only a ModuleGroup gets a named label; any other IGroup falls back to the generic
            // text, and IsValid rejects those anyway.
            _text = group is ModuleGroup ? string.Format("Delete this group: {0}", (group.Name)) : "Delete this object for me please";
        }
        public override void Execute()
        {
            if (this._subject is IChip)
            {
                ObjectFactory.GetInstance<IApplicationController>().RemoveChip(this.Subject as IChip);
            }
            else if (_subject is ModuleGroup)
            {
                var _b = this.Subject as ModuleGroup;
                if (_b != null)
                {
                    // The group is removed by way of the chip at index 0; an empty Chips
                    // collection would throw here.
                    ObjectFactory.GetInstance<IApplicationController>().RemoveChip(_b.Chips[0]);
                }
            }
        }

        public override string Text
        {
            get
            {
                // The label is built lazily on first read; a null or empty _text sends the subject
                // through the visitor methods above.
                if (string.IsNullOrEmpty(_text))
                {
                    _subject.AcceptVisitor(this);
                }
                return _text;
            }
        }
        public override OBDEREN.PRINOMEX.UserInterface.Graphics.Pictures Picture
        {
            get { return OBDEREN.PRINOMEX.UserInterface.Graphics.Pictures.DeleteChip; }
        }

        public bool IsValid
        {
            get
            {
                return (_subject is IChip || _subject is ModuleGroup);
            }
        }
    }
}
