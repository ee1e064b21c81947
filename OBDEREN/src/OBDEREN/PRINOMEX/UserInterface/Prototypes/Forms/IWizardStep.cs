/*
 * One wizard page that initializes into, and shows in, a container control and reports AllowNext.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    using System.Windows.Forms;

    public interface IWizardStep
    {
        bool AllowNext { get; }

        void Initialize(Control container);
        void DefaultSettings();
        void Show(Control container);
    }
}
