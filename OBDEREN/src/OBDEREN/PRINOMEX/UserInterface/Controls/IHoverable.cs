/*
 * Element with a hover Scaling whose hover state is switched on or off.
 */
using Prodige.Drawing;

using OBDEREN.PRINOMEX.UserInterface.Graphics;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public interface IHoverable
    {
        Scaling HoverScaling { get; }
        void DoHoverState(bool hovering);
    }
}
