/*
 * Dialog control that reports a chosen eGroupOperation, exposes a BottomRightControl, and is moved
 * on by integer step through UpdateCycleStep.
 */
using System.Windows.Forms;
using IEnumerable = System.Collections.IEnumerable;



using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;


using OBDEREN.PRINOMEX.Domain;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public interface IOperationChoiceCommand : IDialogControl
    {
        eGroupOperation Operation {get;}
        Control BottomRightControl{get;}
        void UpdateCycleStep(int i);
    }    
 }
