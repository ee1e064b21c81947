/*
 * Edits a chip's seven-bit bus address, entered as hex text, through an input dialog. Start reads
 * the current address with the private GetAddressVisitor and seeds the dialog. Ready parses the
 * typed text on every check. Execute parses it again, writes it with SetAddressVisitor and then
 * refreshes the node and its parent while events are suspended. Both private visitors handle only
 * chips and throw for any other leaf, which is why IsValid accepts only IChip subjects.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using Linear.Common;
using System;
using System.Drawing;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    public class EditAddressCommand : CommandBase, IDialogCommand, ICommand, IVisitor, IValidatedCommand, IEmphasisCommand
    {
        /// <summary>
        /// Shared dialog state: Start writes its name and initial value, and Ready and Execute read
        /// PropertyValue back.
        /// </summary>
        protected readonly IInputCommand _inputDialog;
        private readonly ITreeNode _node;
        private readonly TaggedLeaf _subject;
        /// <summary>
        /// The controller argument is not stored; EmphasisLevel fetches the controller through
        /// ObjectFactory instead.
        /// </summary>
        public EditAddressCommand(ITreeNode node, TaggedLeaf subject, IInputCommand inputDialog, IApplicationController controller)
        {
            _node = node;
            _subject = subject;
            _inputDialog = inputDialog;
            this._text = "Edit Address";
        }

        public ButtonEmphasisState EmphasisLevel
        {
            get
            {
                // While the system is online the button is shown muted; otherwise it has normal
                // emphasis.
                return ObjectFactory.GetInstance<IApplicationController>().SystemOnline ? ButtonEmphasisState.Muted : ButtonEmphasisState.Normal;
                
            }
        }

        public IDialogControl Control
        {
            get { return this._inputDialog; }
        }

        public bool Ready
        {
            get
            {
                string _str = this._inputDialog.PropertyValue;
                // Empty or null input is rejected without attempting a parse.
                if (string.IsNullOrEmpty(_str)) { return false; }
                byte _b = 0; bool _convertOk = false;
                // Any parse or range failure is caught, so Ready reports false instead of
                // throwing; for example "7F" gives true, while "80" and "G1" give false.
                try
                {
                    _b = parseInputAddress();
                    _convertOk = true;
                }
                catch { }
                return _convertOk;
            }
        }

        private byte parseInputAddress()
        {
            // Base-16 parse, so "3A" becomes 58; text above FF makes Convert.ToByte throw.
            byte _b = Convert.ToByte(this._inputDialog.PropertyValue, 16);
            // Values above 127 (2^7 - 1) do not fit seven bits and are rejected by throwing; for
            // example "80" is 128.
            if ((_b) > (Math.Pow(2, 7) - 1)) { throw new Exception(); }
            return _b;
        }

        public void Start()
        {
            // The current address is read through a visitor, so a subject that is not a chip
            // throws NotImplementedException here.
            GetAddressVisitor _v = new GetAddressVisitor();
            this._subject.AcceptVisitor(_v);
            this._inputDialog.PropertyName = this._text;
            // Upper-case hex without a prefix, so address 58 shows as "3A", which
            // parseInputAddress reads back unchanged.
            this._inputDialog.InitialValue = string.Format("{0:X}", _v.Address.SevenBitAddress);
            // The dialog label ends as the subject's name followed by " Address".
            this._inputDialog.PropertyName = string.Format("{0} Address", this._subject.Name);
        }

        public bool NeedsOk
        {
            get { return true; }
        }

        public string OkText
        {
            get { return "Change"; }
        }

        public string CancelText
        {
            get { return "Revert"; }
        }

        public Size ControlSize
        {
            get
            {
                // The size comes from the concrete InputCommand; the as-cast yields null for any
                // other IInputCommand type.
                Size _size = (this._inputDialog as InputCommand).Size;
                return _size;
            }
        }

        public Control BottomRightControl
        {
            get
            {
                return this._inputDialog.BottomRightControl;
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
            get { return OBDEREN.PRINOMEX.UserInterface.Graphics.Pictures.EditAddress; }
        }

        public bool IsValid
        {
            get
            {
                return (this._subject is IChip);
            }
        }

        public override void Execute()
        {

            
            // Parsing repeats Ready's checks; if the input would fail them, the exception
            // propagates out of Execute before anything is written.
            byte clock = this.parseInputAddress();

            // The chip is changed only after a successful parse, and only chips are handled by
            // this visitor.
            this._subject.AcceptVisitor(new SetAddressVisitor(clock));

            // Both refreshes run inside the suspension scope, which the using block ends even if a
            // refresh throws.
            using (ObjectFactory.GetInstance<IEventPublisher>().SuspendAllEvents())
            {
                this._node.RefreshParent();
                this._node.RefreshSelf();
            }
        }

        public void ProcessChip(IChip chip)
        {
            this._text = "Change Address: " + chip.NameWithoutAddress;
        }

        public void ProcessDevicePage(IDevicePage devicePage)
        {
            _text = "Edit Address";
        }

        public void ProcessRail(MultiphaseRailGroup rail)
        {
            _text = "Edit Address";
        }

        public void ProcessGroup(IGroup group)
        {
            _text = "Edit Group Address";
        }

        public void ProcessHierarchy(IProjectHierarchy hierarchy)
        {
            _text = "Edit Address";
        }

        private class SetAddressVisitor : IVisitor
        {
            /// <summary>
            /// Holds a value already range-checked by parseInputAddress.
            /// </summary>
            private byte _7bitaddress;

            public SetAddressVisitor(byte newSevenBitAddress)
            {
                this._7bitaddress = newSevenBitAddress;
            }
            public void ProcessHierarchy(IProjectHierarchy hierarchy)
            {
                throw new NotImplementedException();
            }
            public void ProcessChip(IChip chip)
            {
                chip.Change7BitAddress(this._7bitaddress);
            }
            public void ProcessDevicePage(IDevicePage devicePage)
            {
                throw new NotImplementedException();
            }
            public void ProcessRail(MultiphaseRailGroup rail)
            {
                throw new NotImplementedException();
            }
            public void ProcessGroup(IGroup group)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Captures the visited chip's current address for Start; the address is set only when the
        /// visited leaf is a chip.
        /// </summary>
        private class GetAddressVisitor : IVisitor
        {
            private PmBusAddress _address;
            public PmBusAddress Address { get { return this._address; } }
            public void ProcessHierarchy(IProjectHierarchy hierarchy)
            {
                throw new NotImplementedException();
            }
            public void ProcessChip(IChip chip)
            {
                this._address = chip.Address;
            }
            public void ProcessDevicePage(IDevicePage devicePage)
            {
                throw new NotImplementedException();
            }
            public void ProcessRail(MultiphaseRailGroup rail)
            {
                throw new NotImplementedException();
            }
            public void ProcessGroup(IGroup group)
            {
                throw new NotImplementedException();
            }
        }
    }
}
