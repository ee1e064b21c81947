namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
	public partial class CltLowLevelPropertyGrid
	{
		/// <summary>
		/// Ctrl+A in the active shell: the grid that holds the focus selects all its registers.
		/// </summary>
		void _keyWatcher_CtrlA()
		{
			if (this.ContainsFocus)
			{
				SelectAll();
			}
		}
	}
}
