/*
 * Dockable dialog plugin that supplies a UserControl for hosting, plus menu and toolbar entries.
 */
using System.Windows.Forms;

namespace LorveRia.Plugin
{
    public interface IDockableDialogExtension : IDialogExtension, ILorveRiaPlugin, IToolbarExtension, IMenuExtension
    {
        UserControl DialogControl { get; }
    }
}
