
/*
 * Preferences view exposing one read-write ConstantlyPingDevices setting.
 */
namespace OBDEREN.PRINOMEX.UserInterface
{
    public interface IAppPreferencesView
    {
        bool ConstantlyPingDevices { get; set; }
    }
}
