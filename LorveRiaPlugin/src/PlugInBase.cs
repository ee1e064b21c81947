/*
 * Derives a bit mask from the menu and toolbar interfaces that a concrete subclass implements.
 */
using System.Windows.Forms;

namespace LorveRia.Plugin
{
    public abstract class PlugInBase
    {
        /// <summary>
        /// Return the type of the plugin
        /// </summary>
        public int Type
        {
            // Because IToolbarExtension extends IMenuExtension, a toolbar plugin sets both bits, 1
            // | 2 = 3; a menu-only plugin yields 1, and neither yields 0.
            get 
            {
                int Type = 0;
                if (this is IMenuExtension)
                    Type |= 1;
                if (this is IToolbarExtension)
                    Type |= 2;

                return (Type);
            }
        }
    }
}
