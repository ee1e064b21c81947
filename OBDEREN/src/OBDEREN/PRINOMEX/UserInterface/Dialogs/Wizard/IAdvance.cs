/*
 * Drives wizard navigation. Panes call Next, SkipTo, Back, StartOver or Finish, and toggle
 * buttons. SkipTo takes the target pane's Type, not an instance.
 */
using System;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public interface IAdvance
    {
        void StartOver();
        void Next(IWizardPane referrer);
        void SkipTo(Type t, IWizardPane referrer);
        void ShowWriteFirmwareButton(bool show);
        void ShowExitButton(bool b);
        void EnableSelectButtons(bool b);
        void ShowDefaultControls(bool b);
        void Back();
        void Finish();
    }
}
