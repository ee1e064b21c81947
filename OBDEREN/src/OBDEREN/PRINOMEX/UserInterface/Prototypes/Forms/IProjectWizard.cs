/*
 * Contract for a creation wizard that exposes its current step and completion flags and returns an
 * IPmbusProject from FinishProject.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    using OBDEREN.PRINOMEX.Domain;

    public interface IProjectWizard
    {
        IPmbusProject FinishProject();
        void StartCreationWizard(string filename, string projectName);

        bool FinishAllowed { get; }

        bool HasNextStep { get; }

        bool IsComplete { get; }

        IWizardStep CurrentStep { get; }
    }
}
