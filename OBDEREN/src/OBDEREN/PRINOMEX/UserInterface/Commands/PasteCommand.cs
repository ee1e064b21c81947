/*
 * Provides a Paste command bound to a tree node. Whether it is available comes from the
 * controller's ContextValidForPaste flag. Running it calls the controller's Paste and turns any
 * exception into an error notice, so a failed paste never escapes Execute.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
	public class PasteCommand : CommandBase, IValidatedCommand
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PasteCommand(ITreeNode node, TaggedLeaf subject, IApplicationController controller) 
		{
			_controller = controller;
			_node = node;
			_text = "Paste";
		}

		public ITreeNode Node
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{ 
				return _node; 
			}
		}

		public bool IsValid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The flag is evaluated on each read, so the result reflects the controller's
				// state at that moment.
				return _controller.ContextValidForPaste;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Execute()
		{
			try
			{
				_controller.Paste();
			}
			catch (Exception ex)
			{
				// Any exception is reported through the message box creator resolved from
				// ObjectFactory, using the text "Paste" and the exception's message, after which
				// Execute returns normally.
				ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError("Paste", ex.Message));
			}
		}

		public override string Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{ 
				return _text; 
			}
		}

		public override Pictures Picture
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return Pictures.Paste;
			}
		}

		readonly ITreeNode _node;
		readonly IApplicationController _controller;
	}
}
