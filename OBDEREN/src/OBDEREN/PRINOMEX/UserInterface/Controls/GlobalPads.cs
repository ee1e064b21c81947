namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Picture of the chip's global pads on the dashboards, next to Voens. Its drawing is not in
	/// the first commit; the dashboards only create it, and show or hide it.
	/// </summary>
	public class GlobalPads : Prodige.Drawing.Picture
	{
	}
}
