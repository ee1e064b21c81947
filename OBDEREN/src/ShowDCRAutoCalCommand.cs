/*
 * Provides a tree-node command that opens the DCR autocal panel through the application
 * controller. Validity first requires the standard-PMBus preference. It then runs a private
 * visitor over the subject: hierarchies, chips, pages and groups need their hierarchy to report
 * something online and something found, while rails are checked directly. The autocal window is
 * resolved from ObjectFactory at construction and backs the dialog members. The visitor methods
 * only refresh the label text.
 */
using System.Drawing;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;

namespace OBDEREN.PRINOMEX.UserInterface.Commands {
	using lJ0JeNlhA6HyY5T4sa = global::Pqvc5Pd0xotQUJ4w2f.mtA0a3PkOVw2NnYt5P;
	public class ShowDCRAutoCalCommand : CommandBase, IValidatedCommand, ICommand, IVisitor, IEmphasisCommand {
		private readonly ITreeNode _node;
		private readonly TaggedLeaf _subject;
		private readonly IDCRAutocal _dcrAutocalWindow;

		public ShowDCRAutoCalCommand(ITreeNode node, TaggedLeaf subject, IApplicationController controller) {
			_node = node;
			_subject = subject;
			// The window is resolved once per command instance, so Control, ControlSize and
			// BottomRightControl all refer to the same object.
			_dcrAutocalWindow = ObjectFactory.GetInstance<IDCRAutocal>();
			
			_text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(611666);
		}
		
		public ITreeNode Node {
			get { return _node; }
		}

		public TaggedLeaf Subject {
			get { return _subject; }
		}

		public bool IsValid {
			get {
				// This check comes first, so the subject is never visited unless the preference is
				// set.
				if (!global::PRINOMEX.PropertyStuff.AppPreferences.Instance.IsStandardPmbusDevice) return false;
				CheckValid visitor = new CheckValid();
				_subject.AcceptVisitor(visitor);
				return visitor.Valid;
			}
		}

		/// <summary>
		/// Valid starts false, and a hierarchy with no children leaves it unchanged, so an empty
		/// hierarchy reads as invalid. Each Process call overwrites the flag, so only the last
		/// visit counts.
		/// </summary>
		private class CheckValid : IVisitor
		{
			private bool _valid;
			public bool Valid
			{
				get { return _valid; }
			}

			public void ProcessHierarchy(IProjectHierarchy hierarchy)
			{
				if (hierarchy.Children.Length != 0)
				{
					_valid = hierarchy.AnyOnline && hierarchy.AnyFound;
				}
			}

			public void ProcessChip(IChip chip)
			{
				_valid = chip.Hierarchy.AnyOnline && chip.Hierarchy.AnyFound;
			}

			public void ProcessDevicePage(IDevicePage devicePage)
			{
				_valid = devicePage.Hierarchy.AnyOnline && devicePage.Hierarchy.AnyFound;
			}

			public void ProcessRail(MultiphaseRailGroup rail)
			{
				_valid = rail.AnyOnline && rail.AnyFound;
			}

			public void ProcessGroup(IGroup group)
			{
				// Groups go through the hierarchy check, including its rule for a hierarchy with
				// no children.
				ProcessHierarchy(group.Hierarchy);
			}
		}

		public IDialogControl Control
		{
			get { return _dcrAutocalWindow; }
		}

		public bool Ready
		{
			get { return true; }
		}

		public bool NeedsOk
		{
			get { return false; }
		}

		public Size ControlSize
		{
			get
			{
				// Size is read through the concrete Obderen3883DCRAutoCal type.
				var size = (_dcrAutocalWindow as Obderen3883DCRAutoCal).Size;
				return size;
			}
		}

		public Control BottomRightControl
		{
			get { return _dcrAutocalWindow.BottomRightControl; }
		}

		public void Start()
		{
		}
		public void ProcessHierarchy(IProjectHierarchy hierarchy) {
			updateText();
		}

		public void ProcessChip(IChip chip) {
			updateText();
		}

		public void ProcessDevicePage(IDevicePage devicePage) {
			updateText();
		}

		public void ProcessRail(MultiphaseRailGroup rail) {
			updateText();
		}

		public void ProcessGroup(IGroup group) {
			updateText();
		}

		private void updateText() {
			_text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(611666);
		}

		public override void Execute() {
			ObjectFactory.GetInstance<IApplicationController>().ShowDCRAutocalPanel();
		}

		public override string Text {
			get {
				// The label is recomputed on every read rather than taken from the value stored by
				// the constructor or the visitor methods.
				_text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(611666);
				return _text;
			}
		}

		public override Pictures Picture {
			get { return Pictures.ShowFaultLog; }
		}

		public ButtonEmphasisState EmphasisLevel
		{
			get
			{
				bool isValid = IsValid;
				// Whatever the validity result, the button emphasis is Normal.
				return ButtonEmphasisState.Normal;
			}
		}
	}
}
