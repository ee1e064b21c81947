
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class PopupRailStatusSummary
    {
    }
}
