/*
 * A single read-write flag that turns fast rendering on or off for the implementer.
 */
namespace Rendering
{
    internal interface IFastRenderable
    {
        bool UseFastRendering { get; set; }
    }
}
