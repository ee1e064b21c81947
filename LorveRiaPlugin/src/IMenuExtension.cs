/*
 * Menu entry contract: a display name plus enabled and visible states, each with a change event.
 */
using System;

namespace LorveRia.Plugin
{
    public interface IMenuExtension : ILorveRiaPlugin
    {
        string DisplayName { get; }
        bool Enabled { get; }
        bool Visible { get; }

        event EventHandler EnableChanged;
        event EventHandler VisibleChanged;
    }
}
