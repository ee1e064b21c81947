/*
 * Provides a tree-node command that opens the fault log panel through the application controller
 * and sets how strongly its button is emphasised. Validity first asks the project hierarchy from
 * ObjectFactory whether any chip supports fault logs. It then visits the subject, mapping each
 * node kind to a hierarchy that counts as valid once it has children. Emphasis builds on validity
 * and raises attention only when the hierarchy reports fault logs present. The panel resolved at
 * construction backs the dialog members.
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
	public class ShowFaultLogCommand : CommandBase, IValidatedCommand, ICommand, IVisitor, IEmphasisCommand {
		private readonly ITreeNode _node;
		private readonly TaggedLeaf _subject;
		private readonly IFaultLogPanel _faultLogWindow;

		public ShowFaultLogCommand(ITreeNode node, TaggedLeaf subject, IApplicationController controller) {
			_node = node;
			_subject = subject;
			_faultLogWindow = ObjectFactory.GetInstance<IFaultLogPanel>();
			
			_text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(611764);
		}
		
		public ITreeNode Node {
			get { return _node; }
		}

		public TaggedLeaf Subject {
			get { return _subject; }
		}

		public bool IsValid {
			get {
				var projectHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
				// This global check comes before the subject is visited, so no subject is
				// inspected when no chip supports fault logs.
				if (!projectHierarchy.AnyChipSupportsFaultLog())
				{
					return false;
				}

				CheckValid visitor = new CheckValid();
				_subject.AcceptVisitor(visitor);
				return visitor.Valid;
			}
		}

		/// <summary>
		/// Online and found state are not consulted here: a subject whose hierarchy has at least
		/// one child is valid. The flag only ever goes from false to true, so an empty hierarchy
		/// yields false.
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
					_valid = true;
				}
			}

			public void ProcessChip(IChip chip)
			{
				ProcessHierarchy(chip.Hierarchy);
			}

			public void ProcessDevicePage(IDevicePage devicePage)
			{
				// Pages reach the hierarchy through their chip rather than directly.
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

		}

		public IDialogControl Control
		{
			get { return _faultLogWindow; }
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
				// Size is read through the concrete FaultLogPanel type.
				var size = (_faultLogWindow as FaultLogPanel).Size;
				return size;
			}
		}

		public Control BottomRightControl
		{
			get { return _faultLogWindow.BottomRightControl; }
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
			// This uses key 611838, not the 611666 used by the constructor, so after any visit the
			// stored label comes from this key.
			_text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(611838);
		}

		public override void Execute() {
			ObjectFactory.GetInstance<IApplicationController>().ShowFaultLogPanel();
		}

		public override string Text {
			get {
				// Recomputed on every read with the same key as updateText, so Text never returns
				// the constructor's value.
				_text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(611838);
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
				// With no chip that supports fault logs, IsValid is false and the result is Muted.
				// A valid subject with AnyFaultLogsPresent true gives AttentionRequired. A valid
				// subject with no logs present is Muted again.
				bool isValid = IsValid;
				if (!isValid)
				{
					return ButtonEmphasisState.Muted;
				}
	
				// The hierarchy is fetched again from ObjectFactory rather than taken from the
				// subject, so attention reflects fault logs anywhere in the project.
				IProjectHierarchy hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
				if (hierarchy.AnyFaultLogsPresent)
				{
					return ButtonEmphasisState.AttentionRequired;
				}
				
				return ButtonEmphasisState.Muted;
			}
		}
	}
}
