/*
 * Edits the name of a tagged leaf through an input dialog. The label text is built once by
 * visiting the subject, and Start seeds the dialog with that label and the current name. Ready
 * allows OK only for a non-empty entry, and Execute writes the entry back and refreshes the tree
 * nodes. The remaining dialog properties return fixed values or pass through to the input control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Commands.Projects
{
    public class EditNameCommand :
        CommandBase,
        Dialogs.IDialogCommand,
        Domain.IVisitor,
        IValidatedCommand
    {
        protected readonly Controls.IInputCommand _inputDialog;

        private readonly UserInterface.TreeNodes.ITreeNode _node;
        private readonly Domain.TaggedLeaf _subject;

        public EditNameCommand(
            UserInterface.TreeNodes.ITreeNode node,
            Domain.TaggedLeaf subject,
            Controls.IInputCommand inputDialog,
            IApplicationController controller)
        {
            _node = node;
            _subject = subject;
            _inputDialog = inputDialog;
        }

        public string OkText => @"OK";

        public string CancelText => @"Cancel";

        public Dialogs.IDialogControl Control => _inputDialog;

        /// <summary>
        /// Null and empty entries both count as not ready, so a blank name cannot be confirmed,
        /// though whitespace-only text still passes.
        /// </summary>
        public bool Ready
        {
            get
            {
                var value = _inputDialog.PropertyValue;
                if (string.IsNullOrEmpty(value))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Reads the _text field rather than the Text property, so it does not trigger the visit
        /// itself and shows whatever label has already been set.
        /// </summary>
        public void Start()
        {
            _inputDialog.PropertyName = _text;
            _inputDialog.InitialValue = _subject.Name;
            _inputDialog.Text = string.Format(@"Edit name for (current value = ""{0}"")", _subject.Name);
        }

        public bool NeedsOk => true;

        public Size ControlSize => new Size(290, 41);

        public System.Windows.Forms.Control BottomRightControl => _inputDialog.BottomRightControl;

        /// <summary>
        /// Built lazily: while _text is null or empty, the subject is visited and the matching
        /// Process method sets it, e.g. a device page named "Page1" gives "Property Name: Page1".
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

        public override Graphics.Pictures Picture => Graphics.Pictures.Edit2;

        /// <summary>
        /// Only these three subject kinds qualify, even though the visitor also handles groups and
        /// hierarchies.
        /// </summary>
        public bool IsValid => _subject is Domain.Protocols.PmBus.IChip ||
                               _subject is Domain.Protocols.PmBus.IDevicePage ||
                               _subject is Domain.MultiphaseRailGroup;

        /// <summary>
        /// Assigns the entered value without checking Ready again, then refreshes the parent node
        /// before the node itself.
        /// </summary>
        public override void Execute()
        {
            _subject.Name = _inputDialog.PropertyValue;
            _node.RefreshParent();
            _node.RefreshSelf();
        }

        public void ProcessChip(Domain.Protocols.PmBus.IChip chip)
        {
            // Chips use NameWithoutAddress for the label, whereas the other kinds use Name.
            _text = @"Property Name: " + chip.NameWithoutAddress;
        }

        public void ProcessDevicePage(Domain.Protocols.PmBus.IDevicePage devicePage)
        {
            _text = @"Property Name: " + devicePage.Name;
        }

        public void ProcessRail(Domain.MultiphaseRailGroup rail)
        {
            _text = @"Property Name: " + rail.Name;
        }

        public void ProcessGroup(Domain.Protocols.PmBus.IGroup group)
        {
            _text = @"Property Name: " + group.Name;
        }

        public void ProcessHierarchy(Domain.IProjectHierarchy hierarchy)
        {
            _text = @"Property Name: " + hierarchy.Name;
        }
    }
}
