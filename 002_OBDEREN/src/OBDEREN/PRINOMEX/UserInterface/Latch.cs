using System;

namespace OBDEREN.PRINOMEX.UserInterface
{
	/// <summary>
	/// Guards an action against re-entry: while the action runs, a second call made from inside
	/// it (for example through an event it raises) is skipped.
	/// </summary>
	public class Latch
	{
		private bool _inside;

		public void RunInsideLatch(Action action)
		{
			if (_inside)
			{
				return;
			}
			_inside = true;
			try
			{
				action();
			}
			finally
			{
				_inside = false;
			}
		}
	}
}
