/*
 * Declares a presenter class whose constructor does nothing and which holds no state.
 */
using OBDEREN.PRINOMEX.UserInterface.Dialogs;

namespace OBDEREN.PRINOMEX.UserInterface
{
	public class CltAppPreferencesPresenter
	{
		public CltAppPreferencesPresenter()
		{
		}
	}
}
