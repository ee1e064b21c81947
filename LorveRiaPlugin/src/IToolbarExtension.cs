/*
 * Adds a toolbar image and tooltip to a menu extension.
 */
using System.Drawing;

namespace LorveRia.Plugin
{
    public interface IToolbarExtension : IMenuExtension, ILorveRiaPlugin
    {
        Image ToolbarImage { get; }
        string Tooltip { get; }
    }
}
