/*
 * Enumerations for a wizard: four range choices, and why the wizard was cancelled, with None as
 * zero.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public enum eObderen2933RangeChoice
    {
        HiRange,
        MediumRange,
        LowRange,
        PrecisionRange
    }

    public enum eWizardCancelReason
    {
        None,
        WorkOffline,
        OpenProject
    }
}
