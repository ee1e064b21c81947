/*
 * Describes a named template with a description that starts a creation wizard for a file and
 * project name.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    using OBDEREN.PRINOMEX.Domain;

    public interface IProjectTemplate
    {
        string Description { get; }

        string Name { get; }

        IProjectWizard StartCreationWizard(string filename, string projectName);
    }
}
