/*
 * Shared UI state: the selected chip, the current project, what kind of selection is active, and a
 * lock object. eSelectionType starts with Nothing, which is also its default value.
 */
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;


using OBDEREN.PRINOMEX.Domain;


namespace OBDEREN.PRINOMEX.UserInterface
{
    public enum eSelectionType
    {
        Nothing,
        Systems,
        System,
        Device,
    }
    
    public interface IUIState
    {      
        IPmbusChip SelectedChip { get; }
        /// <summary>
        /// Typed as object, so it can be used directly in a lock statement shared by code that
        /// touches the system.
        /// </summary>
        object SystemLock { get; }
        IPmbusProject PmbusProject { get; set; }
        eSelectionType SelectionType{get;}
        void SelectDevice(IPmbusDevicePageDefinition device);
    }
}
