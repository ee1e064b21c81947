/*
 * Provides a Copy command bound to a tree node. Whether it is available comes from the
 * controller's ContextValidForCopy flag, and running it only calls the controller's Copy, so all
 * copy state lives in the controller and none in this object.
 */
using System.Runtime.CompilerServices;

using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
	public class CopyCommand : CommandBase, IValidatedCommand
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CopyCommand(ITreeNode node, TaggedLeaf subject, IApplicationController controller) 
		{
			_controller = controller;
			_node = node;
			_text = "Copy";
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
				// The flag is read on every access rather than cached, so validity follows the
				// controller's current context.
				return _controller.ContextValidForCopy;
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Execute()
		{
			// Exceptions thrown by Copy are not caught here and propagate to whoever runs the
			// command.
			_controller.Copy();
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
				return Pictures.Copy;
			}
		}

		readonly ITreeNode _node;
		readonly IApplicationController _controller;
	}
}
