using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
	public class CommandSet
	{
		/// <summary>
		/// Gets the objects that contain information
		/// about the commands. For example, the command to display
		/// a query has text 'Display query', a picture, etc.
		/// </summary>
		public ICommand[] Commands
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns a copy, so callers cannot add or remove commands through this array.
				return _commands.ToArray();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExecuteCommand(string text)
		{
			// Lookup is by display text and exact, case-sensitive match; with duplicate texts the
			// first added command wins.
			var command = _commands.Find(c => c.Text == text);
			// An unknown name throws instead of doing nothing, so a misspelled command name
			// surfaces at once.
			if (command != null)
				command.Execute();
			else
				throw new ApplicationException("Unknown command: " + text);
		}


		#region Adding Commands

		/// <summary>
		/// Adds a command that can be executed.
		/// </summary>
		/// <param name="command"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddCommand(ICommand command)
		{
			_commands.Add(command);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommandExpression AddCommand(string text)
		{
			// The expression shares this set's list; nothing is added until ThatCalls runs, so a
			// chain without it registers no command.
			return new CommandExpression(text, _commands);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ExecuteCommand(IPresenter presenter, string commandName)
		{
			// presenter will give us a new set of commands
			var commandSet = new CommandSet();
			// A fresh set is built on every call, so the presenter's current state decides which
			// commands exist.
			presenter.ConfigureCommands(commandSet);
			// then, execute the command we want
			commandSet.ExecuteCommand(commandName);
		}

		#endregion


		/// <summary>
		/// Wraps an ICommand object into an intermediate expression
		/// to avoid extraneous code in client.
		/// </summary>
		public class CommandExpression
		{
			/// <summary>
			/// Provides access to the ICommand objects.
			/// </summary>
			readonly List<ICommand> _list;
			readonly string _text;
			Graphics.Pictures _picture;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CommandExpression(string text, List<ICommand> list)
			{
				_text = text;
				_list = list;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CommandExpression WithPicture(Graphics.Pictures picture)
			{
				_picture = picture;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ThatCalls(VoidHandler handler)
			{
				// Captures the picture set so far; calling WithPicture after this has no effect on
				// the added command.
				ICommand command = new GenericCommand(handler, _text, _picture);
				_list.Add(command);
			}
		}

		readonly List<ICommand> _commands;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommandSet()
		{
			_commands = new List<ICommand>();
		}
	}
}
