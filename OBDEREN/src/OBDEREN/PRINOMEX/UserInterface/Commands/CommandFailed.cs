/*
 * Holds one exception as a read-only value: the constructor stores whatever it receives, including
 * null, and the Exception property returns it unchanged.
 */
using System;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
	public class CommandFailed
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommandFailed(Exception exception)
		{
			_exception = exception;
		}

		public Exception Exception
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{ 
				return _exception; 
			}
		}

		#region Fields

		readonly Exception _exception;

		#endregion
	}
}
