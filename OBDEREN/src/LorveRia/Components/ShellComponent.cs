/*
 * Declares an empty internal component class with only a parameterless constructor.
 */
namespace LorveRia.Components
{
  internal class ShellComponent
  {
    public ShellComponent()
    {
    }
  }
}
