/*
 * Internal read-write flag that turns fast rendering on or off.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    internal interface IFastRender
    {
        bool UseFastRendering { get; set; }
    }
}
