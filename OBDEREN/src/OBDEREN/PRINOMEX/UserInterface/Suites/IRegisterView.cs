/*
 * The base for register views: a low-level property grid, a Start call taking header text,
 * refresh, rebuild and clear operations, and a selection-change event.
 */
using System;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;

namespace OBDEREN.PRINOMEX.UserInterface.Suites
{
    public interface IRegisterView
    {
        CltLowLevelPropertyGrid Grid { get; }
        
        void Start(string headerText);
        void RefreshRegisterDisplay();
        void RefreshTelemetryStatusDisplay();
        event EventHandler SelectedPropsChanged;

        void RebuildRegisterDisplay();

        void ClearDisplay();
    }
}
