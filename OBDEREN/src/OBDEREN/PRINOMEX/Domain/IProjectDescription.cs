/*
 * Holds a project's name and a user-written description.
 */
namespace OBDEREN.PRINOMEX.Domain
{
  public interface IProjectDescription
  {
    string Name { get; set; }
    string UserDescription { get; set; }
  }
}
