/*
 * Callback for a changed register value and its device page context.
 */
namespace LorveRia.Plugin
{
    public interface IFrameworkEventSubscriber
    {
        void ConfigRegisterChanged(IRegValueInfo regValueInfo, IDevicePageContext context);
    }
}
