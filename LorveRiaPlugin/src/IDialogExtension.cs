/*
 * Lets a dialog plugin report how it is shown and whether its instance is reused.
 */
namespace LorveRia.Plugin
{
    public interface IDialogExtension : ILorveRiaPlugin
    {
        DialogType ShowType { get; }
        bool ReuseInstance { get; }
    }
}
