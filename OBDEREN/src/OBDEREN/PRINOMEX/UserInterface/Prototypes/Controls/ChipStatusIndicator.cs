/*
 * Declares fixed integer indexes, 0 through 5, for status images inside an otherwise empty class.
 */
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls {
	public class ChipStatusIndicator {
		public enum eImageIndex : int {
			System = 0,
			Chip = 1,
			SphereGreenLit = 2,
			SphereRed = 3,
			RailNotResponding = 4,
			ChipNotResponding = 5,
		}
	}
}
