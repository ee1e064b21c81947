/*
 * Opacity is a set-only float, so callers cannot read it back.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public interface IOpaqueElement
    {
        float Opacity { set; }
    }
}
