/*
 * Parameterless void delegate, visible only inside this assembly.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes
{
    internal delegate void UpdateDelegate();
}
